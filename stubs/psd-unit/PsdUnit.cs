// Stand-in for the 12-62 PSD unit: no machine here has the device. It speaks the unit's serial
// protocol on standard input and output (socat puts it behind a pseudo-terminal), keeps the
// settings as the text the programmer writes and gives them back on the queries.
//
// Usage: mono psd-unit.exe <factory file>; PSD_SN and PSD_SYSTEM_SETTINGS, when set, replace the
// factory serial string and system settings (an old or incompatible unit, other capabilities).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

static class PsdUnit
{
    static string _factoryFile;
    /// <summary>Plain settings by command name.</summary>
    static Dictionary<string, string> _settings;
    /// <summary>Indexed settings by command name, then entry number.</summary>
    static Dictionary<string, Dictionary<int, string>> _entries;

    static void Main(string[] args)
    {
        _factoryFile = args[0];
        LoadFactorySettings();

        var input = Console.OpenStandardInput();
        var output = Console.OpenStandardOutput();
        var command = new StringBuilder();
        int b;
        while ((b = input.ReadByte()) >= 0)
        {
            if (b == '\n')
                continue;
            if (b != '\r')
            {
                command.Append((char)b);
                continue;
            }
            var reply = Encoding.ASCII.GetBytes(Answer(command.ToString()) + "\r");
            command.Length = 0;
            output.Write(reply, 0, reply.Length);
            output.Flush();
        }
    }

    /// <summary>
    /// Reads "NAME=value" lines; "NAME[]=value" makes NAME an indexed command whose entries all
    /// start as value. The serial string and system settings given at start replace the file's.
    /// </summary>
    static void LoadFactorySettings()
    {
        _settings = new Dictionary<string, string>();
        _entries = new Dictionary<string, Dictionary<int, string>>();
        foreach (var line in File.ReadAllLines(_factoryFile))
        {
            var equals = line.IndexOf('=');
            if (line.StartsWith("#") || equals < 0)
                continue;
            var name = line.Substring(0, equals);
            var value = line.Substring(equals + 1);
            if (name.EndsWith("[]"))
                _entries[name.Substring(0, name.Length - 2)] = new Dictionary<int, string> { { -1, value } };
            else
                _settings[name] = value;
        }
        foreach (var setting in new[] { "SN", "PSD_SYSTEM_SETTINGS" })
            if (Environment.GetEnvironmentVariable("PSD_" + setting) != null)
                _settings[setting] = Environment.GetEnvironmentVariable("PSD_" + setting);
    }

    static string Answer(string command)
    {
        var name = command.TrimStart('*');
        var query = name.IndexOf('?');
        var equals = name.IndexOf('=');
        var value = equals < 0 ? null : name.Substring(equals + 1);
        if (query >= 0 && (equals < 0 || query < equals))
            return Query(name.Substring(0, query), value);
        if (equals >= 0)
            name = name.Substring(0, equals);

        switch (name)
        {
            case "PROG_MODE":
            case "RES":
            case "PSD_CHECKSUM_SET":
                return "OK";
            case "PSD_FACTORY_DEFAULTS":
                LoadFactorySettings();
                return "OK";
            case "SAL_SYSTEM_SETTINGS":
                name = "PSD_SYSTEM_SETTINGS";
                break;
        }
        if (value == null)
            return "Syntax Error";
        return Store(name, value);
    }

    static string Query(string name, string index)
    {
        Dictionary<int, string> entries;
        int entry;
        if (index == null && _settings.ContainsKey(name))
            return _settings[name];
        if (index == null || !_entries.TryGetValue(name, out entries))
            return "Syntax Error";
        if (!int.TryParse(index, out entry))
            return "ERROR";
        return entries.ContainsKey(entry) ? entries[entry] : entries[-1];
    }

    /// <summary>
    /// An empty value, or an entry number that is not a number, cannot be taken.
    /// </summary>
    static string Store(string name, string value)
    {
        Dictionary<int, string> entries;
        int entry;
        if (_entries.TryGetValue(name, out entries))
        {
            var comma = value.IndexOf(',');
            if (comma < 0 || !int.TryParse(value.Substring(0, comma), out entry))
                return "ERROR";
            entries[entry] = value.Substring(comma + 1);
            return "OK";
        }
        if (!_settings.ContainsKey(name))
            return "Syntax Error";
        if (value.Length == 0)
            return "ERROR";
        _settings[name] = value;
        return "OK";
    }
}
