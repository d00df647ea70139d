using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Galritro.Tests
{
    /// <summary>
    /// The unit stand-in of stubs/psd-unit behind a pseudo-terminal link of the tests' own.
    /// </summary>
    sealed class PsdUnit : IDisposable
    {
        public const string Port = "/dev/ttyUSB8";
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/psd-unit"));
        readonly Process _socat;

        /// <summary>
        /// Starts the stand-in on a copy of its factory file with the given lines changed
        /// ("NAME=value"; a bare "NAME" removes the command).
        /// </summary>
        public PsdUnit(string sn = null, string systemSettings = null, params string[] factoryChanges)
        {
            FactoryFile = Path.GetTempFileName();
            SetFactory(factoryChanges);
            var start = new ProcessStartInfo("socat", "PTY,link=" + Port + ",raw,echo=0 EXEC:\"mono " + Stubs + "/bin/psd-unit.exe " + FactoryFile + "\"");
            start.UseShellExecute = false;
            if (sn != null)
                start.EnvironmentVariables["PSD_SN"] = sn;
            if (systemSettings != null)
                start.EnvironmentVariables["PSD_SYSTEM_SETTINGS"] = systemSettings;
            _socat = Process.Start(start);
            while (!File.Exists(Port))
                Thread.Sleep(50);
        }

        public string FactoryFile { get; private set; }

        /// <summary>
        /// Rewrites the factory file from the stand-in's own with the given changes.
        /// </summary>
        public void SetFactory(params string[] changes)
        {
            var lines = File.ReadAllLines(Path.Combine(Stubs, "factory.txt"));
            foreach (var change in changes)
            {
                var name = change.Split('=')[0] + "=";
                var index = Array.FindIndex(lines, line => line.StartsWith(name));
                lines[index] = change.Contains("=") ? change : "#";
            }
            File.WriteAllLines(FactoryFile, lines);
        }

        /// <summary>Stops (true) or resumes the stand-in, as a unit that stops answering.</summary>
        public void Pause(bool stop)
        {
            Signal(stop ? "STOP" : "CONT");
        }

        void Signal(string signal)
        {
            Process.Start("kill", "-" + signal + " " + _socat.Id).WaitForExit();
        }

        public void Dispose()
        {
            Signal("CONT");
            Signal("TERM");
            _socat.WaitForExit();
            File.Delete(FactoryFile);
            while (File.Exists(Port))
                Thread.Sleep(50);
        }
    }
}
