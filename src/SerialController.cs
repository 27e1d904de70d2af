/*
 * Runs request/reply exchanges with a device over one shared static serial port at fixed settings
 * of 115200 baud, 8 data bits, no parity and one stop bit. PortCommand drives the sequence of
 * open, wake-up line, command, read and close, and the helpers return false or an empty string
 * instead of throwing when the port is closed.
 */
using System;
using System.IO.Ports;
using System.Text;

namespace assistant_tool_v2
{
    class SerialController
    {
        /// <summary>
        /// Only a prefix by default; it must hold a full port name such as "COM3" before PortOpen,
        /// which reads it each time it creates the port.
        /// </summary>
        public static string PortName { get; set; } = "COM";
        static int BaudRate { get; } = 115200;
        static Parity Parity { get; } = System.IO.Ports.Parity.None;
        static int DataBits { get; } = 8;
        static StopBits StopBits { get; } = System.IO.Ports.StopBits.One;
        public static SerialPort Port { get; set; } = new SerialPort();

        public static void PortOpen()
        {
            if (!Port.IsOpen)
            {
                // A new instance is built rather than reopening the old one, so a port disposed by
                // PortClose can be used again and any change to PortName takes effect.
                Port = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits);
                Port.Open();
                return;
            }
        }

        public static void PortClose()
        {
            if (Port.IsOpen)
            {
                Port.Close();
                Port.Dispose();
                return;
            }
        }

        public static bool PortWriteLine(string command)
        {
            if (Port.IsOpen)
            {
                Port.WriteLine(command);
                // Each write is followed by a fixed 500 ms pause, giving the device time to start
                // answering before a read.
                System.Threading.Thread.Sleep(500);
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool PortWrite(string command)
        {
            if (Port.IsOpen)
            {
                Port.Write(command);
                System.Threading.Thread.Sleep(500);
                return true;
            }
            else
            {
                return false;
            }
        }
        public static string PortRead()
        {
            string readValue = string.Empty;
            int bytesToRead = 0;
            if (Port.IsOpen)
            {
                // Polls up to 11 times with pauses of 0, 50, … 500 ms, about 2.75 s in all, and
                // returns an empty string if nothing arrived; it reads only what is buffered when
                // data is first seen.
                for (int i = 0; i <= 10; i++)
                {
                    System.Threading.Thread.Sleep(50 * i);
                    bytesToRead = Port.BytesToRead;
                    if (bytesToRead != 0)
                    {
                        break;
                    }
                }

                byte[] read = new byte[bytesToRead];
                // Mono's Read waits for data even when asked for none, so nothing is read then.
                if (bytesToRead != 0) Port.Read(read, 0, bytesToRead);
                readValue = Encoding.GetEncoding("ASCII").GetString(read).Replace("\0", "");
            }

            return readValue;
        }

        /// <summary>
        /// Opens the port, sends an empty line and then the command, and returns the reply: what has
        /// arrived, or, given waitRes, what arrived until it matched. The port is closed on every
        /// path.
        /// </summary>
        public static string PortCommand(string command, string waitRes = null)
        {
            try
            {
                PortOpen();
                // WriteLine adds the port's NewLine, so this sends two line endings; the reply it
                // triggers is read and dropped so the command's answer starts clean.
                PortWriteLine("\n");
                PortRead();
                PortWriteLine(command);
                return waitRes == null ? PortRead() : PortRead(waitRes);
            }
            finally
            {
                PortClose();
            }
        }

        public static string PortRead(string waitRes)
        {
            string readValue = string.Empty;
            TimeSpan timeout = new TimeSpan(0, 0, 15);
            DateTime start = DateTime.Now;

            if (Port.IsOpen)
            {
                // waitRes is a regular expression tested against all text gathered so far; the 15
                // s timeout counts from the last data received, so steady unmatched output keeps
                // the loop running.
                while (!System.Text.RegularExpressions.Regex.IsMatch(readValue, waitRes))
                {
                    //読み込むデータがあった時
                    if (Port.BytesToRead != 0)
                    {
                        //タイマの開始時刻を更新
                        start = System.DateTime.Now;
                        readValue += Port.ReadExisting();
                    }

                    //指定秒数以上返信が無かったとき
                    if (DateTime.Now - start > timeout)
                    {
                        //タイムアウト
                        break;
                    }
                }
            }
            return readValue;
        }
    }
}
