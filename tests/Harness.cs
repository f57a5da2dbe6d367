using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace com.mirolia.device.tests
{
    // The real DeviceClient, created and shown as Application.Run shows it, with the server
    // stand-in it connects to. Its controls and handlers are reached as the designer names them.
    public class Client : IDisposable
    {
        private static readonly String configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        private static readonly String firstConfig = File.ReadAllText(configFile);
        private static readonly HashSet<Form> seenBalloons = new HashSet<Form>();
        private static readonly List<String> balloons = new List<String>();
        public readonly DeviceClient form;
        public readonly Server server;
        public readonly String folder = newFolder();

        static Client()
        {
            // The test runner's own threads must not be handed to the form's message loop.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public Client(bool withServer = true, String portFolder = null)
        {
            File.WriteAllText(configFile, firstConfig);
            MiroliaPort.path = (portFolder ?? folder) + "\\";
            server = withServer ? new Server("http://localhost:8080/mbtcie/") : null;
            noteBalloons(null, null);
            balloons.Clear();
            form = new DeviceClient();
            get<NotifyIcon>("trayIcon").BalloonTipShown += noteBalloons;
            form.Show();
            pump(() => !form.Visible);
            // The connection check's balloon is the last thing the check's thread does.
            if (!balloon(withServer ? "Successfully Communicated to Server" : "Error Communicating to Server"))
            {
                Dispose();
                Assert.Fail("connection check");
            }
        }

        public static String newFolder()
        {
            String folder = Path.Combine(Path.GetTempPath(), "device-client-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public T get<T>(String name)
        {
            return (T)typeof(DeviceClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public void click(String handler)
        {
            call(handler, form, EventArgs.Empty);
        }

        public Object call(String method, params Object[] args)
        {
            return typeof(DeviceClient).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        public static String config(String key)
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        // Selects the line's port in the Ports list, fills the port panel and presses Save.
        public MiroliaPort save(String portName, String device, Action settings = null)
        {
            select(portName);
            get<ComboBox>("cmbDevice").SelectedItem = device;
            if (settings != null)
            {
                settings();
            }
            Assert.Equal(new[] { "Save Successful" }, answer("OK", () => click("btnSave_Click")));
            return get<Dictionary<String, MiroliaPort>>("ports")[portName];
        }

        public void select(String portName)
        {
            ComboBox ports = get<ComboBox>("cmbPorts");
            if (!ports.Items.Contains(portName))
            {
                ports.Items.Add(portName);
            }
            ports.SelectedItem = portName;
            click("cmbPorts_SelectionChangeCommitted");
        }

        // Notes the title of each tray balloon as it is shown; Mono closes a balloon when the next
        // one is shown.
        private static void noteBalloons(Object sender, EventArgs e)
        {
            lock (balloons)
            {
                foreach (Form f in openForms())
                {
                    if (f.GetType().Name == "BalloonWindow" && seenBalloons.Add(f))
                    {
                        balloons.Add((String)f.GetType().GetProperty("Title").GetValue(f));
                    }
                }
            }
        }

        // Waits for a tray balloon with this title, shown since the last one found.
        public static bool balloon(String title, int ms = 10000)
        {
            return pump(() =>
            {
                noteBalloons(null, null);
                lock (balloons)
                {
                    return balloons.Remove(title);
                }
            }, ms);
        }

        // Runs the action, pressing the named button of each message box it shows, and gives
        // back the boxes' captions.
        public static List<String> answer(String button, Action action)
        {
            List<String> captions = new List<String>();
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form box in openForms())
                {
                    if (box.GetType().Name == "MessageBoxForm" && answered.Add(box))
                    {
                        captions.Add(box.Text);
                        box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return captions;
        }

        public static Form[] openForms()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // A balloon opened on another thread while the list was read.
                }
            }
        }

        public static bool pump(Func<bool> until, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            form.Dispose();
            File.WriteAllText(configFile, firstConfig);
            if (server != null)
            {
                server.Dispose();
            }
        }
    }

    // The server stand-in (stubs/cie-server) in its own process; it prints each message it gets.
    public class Server : IDisposable
    {
        private readonly Process process;
        private readonly List<String> lines = new List<String>();

        public Server(String prefix)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Environment.GetEnvironmentVariable("CIE_SERVER") + "\" " + prefix);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) =>
            {
                lock (lines)
                {
                    lines.Add(e.Data);
                }
            };
            process.BeginOutputReadLine();
            Assert.True(received("listening on " + prefix), "server stand-in started");
        }

        // Waits for the line "token|device|message".
        public bool received(String line, int ms = 10000)
        {
            return Client.pump(() => count(line) > 0, ms);
        }

        public int count(String line)
        {
            return all().Count(l => l == line);
        }

        public String[] all()
        {
            lock (lines)
            {
                return lines.ToArray();
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }

    // A line of the serial-line stand-in: socat joins the device end, which the program opens as
    // its port, to the far end, where the test writes what the device would send.
    public class SerialLine : IDisposable
    {
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly Object chars = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialData) }, null).Invoke(new Object[] { SerialData.Chars });
        public readonly String device;
        private readonly Process socat;
        private readonly FileStream far;

        public SerialLine(String folder, String name = "device")
        {
            device = Path.Combine(folder, name);
            String farEnd = device + ".far";
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + device + " pty,raw,echo=0,link=" + farEnd);
            Assert.True(Client.pump(() => File.Exists(device) && File.Exists(farEnd)), "socat started");
            far = new FileStream(farEnd, FileMode.Open, FileAccess.Write);
        }

        public void write(String text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            far.Write(bytes, 0, bytes.Length);
            far.Flush();
        }

        // Writes the device's bytes and, once they have arrived, raises the port's DataReceived
        // as the Windows serial driver does.
        public void send(SerialPort port, String text)
        {
            write(text);
            Assert.True(Client.pump(() => port.BytesToRead >= text.Length), "bytes arrived");
            raise(port);
        }

        public static void raise(SerialPort port)
        {
            onDataReceived.Invoke(port, new Object[] { chars });
        }

        public void Dispose()
        {
            far.Dispose();
            socat.Kill();
            socat.WaitForExit();
        }
    }
}
