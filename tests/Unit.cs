using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// The logger unit's stand-in (stubs/device.py), started on a port link of its own.
    /// </summary>
    public sealed class Unit : IDisposable
    {
        static int nextPort = 40;
        readonly Process process;
        public string Port { get; } = "/dev/ttyUSB" + nextPort++;

        public Unit(params string[] options)
        {
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Repo("stubs/device.py") + "\" --port " + Port + " " + string.Join(" ", options))
            {
                UseShellExecute = false
            });
            App.WaitUntil(() => File.Exists(Port), 10);
        }

        public static string Repo(string path) => Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../..", path));

        // Sends one command as the tool does and returns the reply.
        public string Send(string command)
        {
            using (SerialPort port = new SerialPort(Port, 115200))
            {
                port.Open();
                port.WriteLine(command);
                Thread.Sleep(500);
                // Mono waits for data even when none has come
                return port.BytesToRead == 0 ? "" : port.ReadExisting();
            }
        }

        // Ends the stand-in, which takes its port link away as an unplugged unit does.
        public void Unplug()
        {
            if (process.HasExited) return;
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit();
        }

        public void Dispose() => Unplug();
    }
}
