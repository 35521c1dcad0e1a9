using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace FluoMiniSuit.Tests
{
    [CollectionDefinition("device")]
    public class DeviceCollection
    {
    }

    /// <summary>
    /// Runs stubs/sensor_device.py with the given sensors (JSON, ' for ") in a new folder and makes
    /// that folder the current one, where the program opens "COMn".
    /// </summary>
    public sealed class SensorDevice : IDisposable
    {
        readonly Process process;
        readonly string oldDirectory = Environment.CurrentDirectory;
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public SensorDevice(params string[] sensors)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "sensors.json"), "[" + string.Join(",", sensors).Replace('\'', '"') + "]");
            string script = Path.Combine(Root, "stubs", "sensor_device.py");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" sensors.json .")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
            Environment.CurrentDirectory = folder;
        }

        public static string Root
        {
            get
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(path, "stubs")))
                {
                    path = Path.GetDirectoryName(path.TrimEnd(Path.DirectorySeparatorChar));
                }
                return path;
            }
        }

        /// <summary>
        /// Sends one command to the stand-in on its own connection and returns the reply line.
        /// </summary>
        public static string Ask(string port, string command)
        {
            using (SerialPort serialPort = Open(port))
            {
                serialPort.WriteLine(command);
                return serialPort.ReadLine().Trim();
            }
        }

        /// <summary>
        /// Reads EEPROM bytes from the stand-in with the device's read frame.
        /// </summary>
        public static int[] ReadEeprom(string port, int first, int count)
        {
            int[] bytes = new int[count];
            using (SerialPort serialPort = Open(port))
            {
                for (int i = 0; i < count; i++)
                {
                    serialPort.Write(new byte[] { 2, (byte)'R', (byte)(first + i), 1, 3 }, 0, 5);
                    serialPort.ReadByte();
                    bytes[i] = serialPort.ReadByte();
                    serialPort.ReadByte();
                }
            }
            return bytes;
        }

        static SerialPort Open(string port)
        {
            // The stand-in drops what the program left unread once it sees the port closed.
            Thread.Sleep(200);
            SerialPort serialPort = new SerialPort { PortName = port, BaudRate = 19200, ReadTimeout = 5000,
                Encoding = Encoding.GetEncoding("iso-8859-1") };
            serialPort.Open();
            return serialPort;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDirectory;
            process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
