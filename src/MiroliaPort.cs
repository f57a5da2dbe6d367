/*
 * Holds a serial port's line settings together with the device and read options the client keeps
 * for it, and saves and restores them as text. writeDataToFile and loadPortFromFile must agree on
 * every key, and both find the file through getFileName, which reads the static path on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;

namespace com.mirolia.device
{
    // A serial port with the device settings the client keeps for it. Each port is saved to its
    // own file, "<PortName>_port.txt" in path, one "name=value" line per setting.
    public class MiroliaPort : SerialPort
    {
        /// <summary>
        /// Changing this redirects every later save, load and delete, since the file name is built
        /// afresh on each call.
        /// </summary>
        public static String path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\ports\\";

        public String device;
        public String scaleIndicator;
        public int sampleSize = 1;
        public bool readLine;
        public int bufferTime;
        public int portTimeout;
        /// <summary>
        /// Not written to the file, so a loaded port starts with the default DateTime.
        /// </summary>
        public DateTime lastReadTime;

        private static String getFileName(String portName)
        {
            return path + portName + "_port.txt";
        }

        public static void writeDataToFile(MiroliaPort port)
        {
            String file = getFileName(port.PortName);
            // A port name such as /dev/ttyUSB0 puts the file in a folder of its own.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Overwrites any earlier file for the port. A null device or scaleIndicator is written
            // as an empty value, because string concatenation treats null as empty. Bools and
            // enums are written by name, such as True or None, which the Parse calls in
            // loadPortFromFile accept.
            File.WriteAllLines(file, new String[]
            {
                "PortName=" + port.PortName,
                "device=" + port.device,
                "scaleIndicator=" + port.scaleIndicator,
                "BaudRate=" + port.BaudRate,
                "DataBits=" + port.DataBits,
                "Handshake=" + port.Handshake,
                "Parity=" + port.Parity,
                "StopBits=" + port.StopBits,
                "sampleSize=" + port.sampleSize,
                "readLine=" + port.readLine,
                "bufferTime=" + port.bufferTime,
                "portTimeout=" + port.portTimeout
            });
        }

        public static MiroliaPort loadPortFromFile(String portName)
        {
            String file = getFileName(portName);
            if (!File.Exists(file))
            {
                // A port that was never saved gives null rather than an exception.
                return null;
            }
            Dictionary<String, String> values = new Dictionary<String, String>();
            foreach (String line in File.ReadAllLines(file))
            {
                // Splits at the first '=', so a value may itself contain '='. A line without one
                // is skipped, and a repeated key keeps its last value.
                int split = line.IndexOf("=");
                if (split != -1)
                {
                    values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            MiroliaPort port = new MiroliaPort();
            // A missing key makes the indexer throw KeyNotFoundException, and a malformed number
            // or enum name makes its Parse call throw, so one bad line fails the whole load. The
            // returned port has not been opened.
            port.PortName = values["PortName"];
            // An empty value was a setting that was never chosen.
            port.device = values["device"] == "" ? null : values["device"];
            port.scaleIndicator = values["scaleIndicator"] == "" ? null : values["scaleIndicator"];
            port.BaudRate = Int32.Parse(values["BaudRate"]);
            port.DataBits = Int32.Parse(values["DataBits"]);
            port.Handshake = (Handshake)Enum.Parse(typeof(Handshake), values["Handshake"]);
            port.Parity = (Parity)Enum.Parse(typeof(Parity), values["Parity"]);
            port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), values["StopBits"]);
            port.sampleSize = Int32.Parse(values["sampleSize"]);
            port.readLine = Boolean.Parse(values["readLine"]);
            port.bufferTime = Int32.Parse(values["bufferTime"]);
            port.portTimeout = Int32.Parse(values["portTimeout"]);
            return port;
        }

        public static void deleteFile(String portName)
        {
            File.Delete(getFileName(portName));
        }
    }
}
