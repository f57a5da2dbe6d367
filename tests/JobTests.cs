/*
 * Drives the device client from start to result. Each test builds a Client around the form, sets
 * controls or calls private handlers by name, then asserts on four kinds of outcome: what the form
 * shows, what a test Server received, which balloon tips appeared, and what landed in the config
 * or the port folder. Readings arrive through a SerialLine made in the client's folder, and the
 * saved port opens on that line. The first test instead runs the program's own entry point on a
 * separate thread, because the form lives on that thread's message loop and can only be inspected
 * from there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace com.mirolia.device.tests
{
    // One test for each thing the program does, from its start to its result.
    public class JobTests
    {
        [Fact]
        public void startShowsTrayConnectsAndExitQuitsOnYes()
        {
            // The Server exists before the program starts, so the program's connection check at
            // start-up has something to reach.
            using (Server server = new Server("http://localhost:8080/mbtcie/"))
            {
                // MiroliaPort.path is static and gets a fresh folder here. The trailing backslash
                // matters because file names are built by plain concatenation, as in path + device
                // + "_port.txt".
                MiroliaPort.path = Client.newFolder() + "\\";
                List<String> seen = new List<String>();
                List<String> captions = null;
                // The program's message loop runs on this thread. The Forms timer is created here,
                // so its ticks run on that loop, where the form's controls may be touched.
                Thread program = new Thread(() =>
                {
                    System.Windows.Forms.Timer check = new System.Windows.Forms.Timer();
                    check.Interval = 200;
                    check.Tick += delegate
                    {
                        DeviceClient form = Client.openForms().OfType<DeviceClient>().FirstOrDefault();
                        // Each tick returns early until four things hold: the form exists, the
                        // form is hidden (the program starts in the tray), the server has seen a
                        // connection check, and the success balloon has shown.
                        if (form == null || form.Visible || server.count("Dock1|TEST_DEVICE|CONNECTION CHECK") == 0 || !Client.balloon("Successfully Communicated to Server", 0))
                        {
                            return;
                        }
                        // Stopped before any inspecting, so a later tick can't run this again
                        // while the Exit dialog is open.
                        check.Stop();
                        // The controls are private fields, so they are read by reflection from the
                        // live form.
                        Func<String, Object> field = name => typeof(DeviceClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        NotifyIcon tray = (NotifyIcon)field("trayIcon");
                        seen.Add(tray.Text + " " + tray.Visible);
                        seen.Add(String.Join(",", ((ComboBox)field("cmbPorts")).Items.Cast<String>()));
                        seen.Add(((TextBox)field("txtHost")).Text + ":" + ((TextBox)field("txtSvrPort")).Text + " " + ((CheckBox)field("ckSecurePort")).Checked);
                        // Menu item 1 is Exit. Answering Yes ends the program, which lets Invoke
                        // return and the thread finish.
                        captions = Client.answer("Yes", () => ((ContextMenu)field("trayMenu")).MenuItems[1].PerformClick());
                    };
                    check.Start();
                    // Invoke blocks on this thread until the program's loop ends.
                    typeof(DeviceClient).Assembly.EntryPoint.Invoke(null, null);
                });
                program.Start();
                // Gives up after 60 seconds. A false result means the program never quit.
                Assert.True(program.Join(60000), "the program quit");
                // The expected values are the tray text "Micro Devices" with the icon visible, the
                // port list equal to the machine's serial ports in the same order, and host
                // localhost:8080 with the secure box unchecked.
                Assert.Equal(new[] { "Micro Devices True", String.Join(",", SerialPort.GetPortNames()), "localhost:8080 False" }, seen);
                // Exactly one dialog appeared, the Exit confirmation.
                Assert.Equal(new[] { "Close Serial Devices" }, captions);
            }
        }

        // Under Xvfb, with no window manager, a window can't be minimized: the close button's
        // job shows as a close that is refused without asking.
        [Fact]
        public void trayShowsWindowCloseIsRefusedAndExitNoKeepsRunning()
        {
            using (Client client = new Client(false))
            {
                Form form = client.form;
                // Captured once: item 0 is Show and item 1 is Exit.
                MenuItem[] menu = client.get<ContextMenu>("trayMenu").MenuItems.Cast<MenuItem>().ToArray();
                menu[0].PerformClick();
                Assert.True(Client.pump(() => form.Visible), "Show");
                form.Hide();
                client.click("trayIcon_DoubleClick");
                Assert.True(Client.pump(() => form.Visible), "double-click");
                // An empty list means Close raised no dialog at all, as the comment above the test
                // explains.
                Assert.Empty(Client.answer("Yes", () => form.Close()));
                // Answering No to Exit still shows the confirmation, but the program keeps
                // running.
                Assert.Equal(new[] { "Close Serial Devices" }, Client.answer("No", () => menu[1].PerformClick()));
                // Even after a refused Exit, Close is refused again without asking, and the form
                // stays undisposed.
                Assert.Empty(Client.answer("Yes", () => form.Close()));
                Assert.False(form.IsDisposed, "still running");
            }
        }

        [Fact]
        public void saveAndConnectStoresHostAndConnectsOverHttps()
        {
            using (Client client = new Client())
            using (Server secure = new Server("https://localhost:8443/mbtcie/"))
            {
                CheckBox ckSecurePort = client.get<CheckBox>("ckSecurePort");
                // The finally block puts the box back whatever the asserts do.
                ckSecurePort.Checked = true;
                try
                {
                    client.get<TextBox>("txtSvrPort").Text = "8443";
                    client.click("btnConnect_Click");
                    Assert.Equal("https://localhost:8443", Client.config("host"));
                    // The check reaches only the server listening on 8443.
                    Assert.True(secure.received("Dock1|TEST_DEVICE|CONNECTION CHECK"));
                    Assert.True(Client.balloon("Successfully Communicated to Server"));
                }
                finally
                {
                    ckSecurePort.Checked = false;
                }
            }
        }

        [Fact]
        public void testMessageReachesServer()
        {
            using (Client client = new Client())
            {
                client.click("btnTestMsg_Click");
                // Two checks are expected: one made at start and one from the button.
                Assert.True(Client.pump(() => client.server.count("Dock1|TEST_DEVICE|CONNECTION CHECK") == 2));
                Assert.True(Client.balloon("Successfully Communicated to Server"));
            }
        }

        [Fact]
        public void locationIsSavedAndSentAsToken()
        {
            using (Client client = new Client())
            {
                // The location replaces Dock1 as the first token of every message.
                client.get<TextBox>("txtLocation").Text = "Yard9";
                client.click("btnUpdateLocation_Click");
                Assert.Equal("Yard9", Client.config("location"));
                client.click("btnTestMsg_Click");
                Assert.True(client.server.received("Yard9|TEST_DEVICE|CONNECTION CHECK"));
            }
        }

        [Fact]
        public void portIsSavedStartedStoppedAndDeleted()
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                TextBox txtBaudRate = client.get<TextBox>("txtBaudRate");
                Button btnOpen = client.get<Button>("btnOpen");
                // Selecting an unsaved port enables the settings panel with defaults: 9600 baud, 8
                // data bits, and the button reading "No Port".
                client.select(line.device);
                Assert.True(client.get<Panel>("panel1").Enabled);
                Assert.Equal("9600 8 No Port", txtBaudRate.Text + " " + client.get<NumericUpDown>("numDataBits").Value + " " + btnOpen.Text);
                // Saving with the baud changed to 19200 writes the port file and opens the port at
                // that rate.
                MiroliaPort port = client.save(line.device, "RFID", () => txtBaudRate.Text = "19200");
                String file = MiroliaPort.path + line.device + "_port.txt";
                Assert.True(File.Exists(file) && port.IsOpen && port.BaudRate == 19200, "saved and opened");
                Assert.Equal("Stop Port", btnOpen.Text);
                // The open button toggles between Stop Port and Start Port, closing and reopening
                // the same port object.
                client.click("btnOpen_Click");
                Assert.False(port.IsOpen);
                Assert.Equal("Start Port", btnOpen.Text);
                client.click("btnOpen_Click");
                Assert.True(port.IsOpen);
                // The box is cleared first, so the 19200 seen after reselecting must have come
                // from the saved settings.
                txtBaudRate.Text = "";
                client.select(line.device);
                Assert.Equal("19200 RFID", txtBaudRate.Text + " " + client.get<ComboBox>("cmbDevice").SelectedItem);
                // Delete answers its dialog with OK, then both closes the port and removes its
                // file.
                Assert.Equal(new[] { "Delete successful" }, Client.answer("OK", () => client.click("btnDelete_Click")));
                Assert.False(port.IsOpen || File.Exists(file), "closed and removed");
            }
        }

        [Fact]
        public void tokenNameIsCopiedToClipboard()
        {
            using (Client client = new Client(false))
            {
                client.get<ComboBox>("cmbDevice").SelectedItem = "Scale";
                // The token is the location and the device type joined by a dot.
                Assert.Equal("Dock1.Scale", client.get<TextBox>("txtToken").Text);
                client.click("btnCopy_Click");
                Assert.Equal("Dock1.Scale", Clipboard.GetText());
            }
        }

        // Saves a port for the device on a serial line, sends it the bytes and gives back what the
        // device's reading box shows, once the server has the reading.
        private static String read(String device, String bytes, String box, String sent, Action<Client> settings = null)
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                // settings is optional. When it is null, the save changes nothing beyond the
                // device type.
                MiroliaPort port = client.save(line.device, device, () => settings?.Invoke(client));
                line.send(port, bytes);
                Assert.True(client.server.received("Dock1|" + device + "|" + sent), sent);
                String text = client.get<TextBox>(box).Text;
                // The box shows the reading followed by this separator and the port name, so the
                // text before the separator is the reading alone.
                String shown = "   |   " + line.device + "   |   ";
                Assert.Contains(shown, text);
                return text.Substring(0, text.IndexOf(shown));
            }
        }

        [Fact]
        public void scaleReadingIsShownAndSent()
        {
            // Leading spaces and the unit are dropped: " 120 lb" is shown and sent as 120.
            Assert.Equal("120", read("Scale", " 120 lb\r\n", "txtScale", "120"));
        }

        [Fact]
        public void truckScaleReadingIsShownAndFrameSent()
        {
            // With indicator 0, the box shows the weight 1234, but the server receives the frame
            // text, not the weight.
            Assert.Equal("1234", read("TruckScale", "\u0002" + "4 0001234000000\r", "txtTruckScale", " 4 0001234000000" + "0",
                c => c.get<ComboBox>("cmbScaleIndicator").SelectedIndex = 0));
        }

        [Fact]
        public void rfidReadingIsShownAndSent()
        {
            Assert.Equal("982000123456789", read("RFID", "982 000123456789\r\n", "txtRFID", "982000123456789"));
        }

        [Fact]
        public void uhfReadingIsShownAndSent()
        {
            // The same value results whether or not the line starts with "EPC ".
            Assert.Equal("DD9014000000000", read("UHF", "EPC EP: 3008 33B2 DDD9 0140 0000 0000\r\n", "txtUHF", "DD9014000000000"));
            Assert.Equal("DD9014000000000", read("UHF", "EP: 3008 33B2 DDD9 0140 0000 0000\r\n", "txtUHF", "DD9014000000000"));
        }

        [Fact]
        public void barcodeReadingIsShownAndSent()
        {
            Assert.Equal("PEN12,LOT7", read("Barcode", "PEN12,LOT7\r\n", "txtBarcode", "PEN12,LOT7"));
        }

        [Fact]
        public void heightReadingIsShownAndSent()
        {
            // The "H:" prefix and the unit are dropped, leaving 52.5.
            Assert.Equal("52.5", read("Hip", "H: 52.5 in\r\n", "txtHeight", "52.5"));
        }

        [Fact]
        public void temperatureReadingIsShownAndSent()
        {
            Assert.Equal("101.3", read("Temperature", "T: 101.3F\r\n", "txtTemp", "101.3"));
        }

        [Fact]
        public void gpsReadingIsShownAndSent()
        {
            // The leading "$" is dropped and the rest of the sentence is kept whole.
            Assert.Equal("GPGLL,4916,N,12311,W", read("GPS", "$GPGLL,4916,N,12311,W\r\n", "txtGPS", "GPGLL,4916,N,12311,W"));
        }

        [Fact]
        public void clearEmptiesEveryReadingBox()
        {
            using (Client client = new Client(false))
            {
                String[] boxes = { "txtScale", "txtTruckScale", "txtRFID", "txtUHF", "txtBarcode", "txtHeight", "txtTemp", "txtGPS" };
                foreach (String box in boxes)
                {
                    // Every box is filled first, so an empty result proves the clear emptied each
                    // one.
                    client.get<TextBox>(box).Text = "1";
                }
                client.click("btnClear_Click");
                Assert.All(boxes, box => Assert.Equal("", client.get<TextBox>(box).Text));
            }
        }

        [Fact]
        public void loggingTracesRawMessagesInfoAndErrors()
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                MiroliaPort port = client.save(line.device, "RFID");
                CheckBox ckLogging = client.get<CheckBox>("ckLogging");
                // Trace.Listeners is global. The listener is added after the first save and
                // removed in finally, so it catches only this test's traffic.
                Trace.Listeners.Add(listener);
                try
                {
                    ckLogging.Checked = true;
                    line.send(port, "123\r\n");
                    // A save on a path with no serial line behind it can't open the port. That
                    // raises the "Port in use" balloon and the logged error.
                    client.save(client.folder + "/none", "Scale");
                    Assert.True(Client.balloon("Port in use"), "the port that can't open");
                    // With logging off, 456 is still sent, but nothing about it is traced.
                    ckLogging.Checked = false;
                    line.send(port, "456\r\n");
                    Assert.True(client.server.received("Dock1|RFID|456"));
                }
                finally
                {
                    Trace.Listeners.Remove(listener);
                    ckLogging.Checked = false;
                }
            }
            // Read after the using blocks, once every write has finished.
            String text = log.ToString();
            Assert.Contains("  RAW MESSAGE: 123\r\n", text);
            Assert.Contains("  INFO:  Sent Message Dock1|RFID|123", text);
            Assert.Contains(" ERROR:  ", text);
            Assert.DoesNotContain("456", text);
        }

        [Fact]
        public void timerClosesIdlePortAndReopensIt()
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                // The timeout is 1 second.
                MiroliaPort port = client.save(line.device, "RFID", () => client.get<NumericUpDown>("numPortTimeout").Value = 1);
                // Setting the last read 2 seconds back makes the port look idle longer than its
                // timeout.
                port.lastReadTime = DateTime.Now.AddSeconds(-2);
                // One tick both closes the idle port and reopens it, as the two balloons show.
                client.click("portTimer_Tick");
                Assert.True(Client.balloon("Closed Port"), "idle port closed");
                Assert.True(Client.balloon("Re-Opened Port"), "closed port reopened");
                // Reopening resets the idle time, so the port isn't closed again on the next tick.
                Assert.True(port.IsOpen && port.lastReadTime > DateTime.Now.AddSeconds(-1), "open and idle time reset");
            }
        }
    }
}
