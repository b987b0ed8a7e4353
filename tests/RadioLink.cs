using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GARDAREL.Tests
{
    /// <summary>
    /// Runs the radio stand-in (Radio.exe) with a link in a folder of its own, and points
    /// WIN32_SERIALPORT_DIR at that folder.
    /// </summary>
    sealed class RadioLink : IDisposable
    {
        internal string Dir { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        internal string Link { get { return Path.Combine(Dir, "GX6500 (Radio)"); } }
        internal string FlashFile { get { return Path.Combine(Dir, "flash.bin"); } }
        private readonly Process _Process;

        internal RadioLink(string flashID = null)
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("WIN32_SERIALPORT_DIR", Dir);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Radio.exe");
            _Process = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" \"GX6500 (Radio)\" 01.02.03 \"{1}\" {2}", exe, FlashFile, flashID)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>Stops the stand-in, so that nothing answers on the port.</summary>
        internal void Pause()
        {
            Process.Start("kill", "-STOP " + _Process.Id).WaitForExit();
        }

        public void Dispose()
        {
            _Process.Kill();
            _Process.WaitForExit();
            Directory.Delete(Dir, true);
        }
    }
}
