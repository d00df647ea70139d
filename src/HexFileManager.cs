namespace Galritro
{
}
