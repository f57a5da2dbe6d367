/*
 * Runs as a tray application that reads text from serial devices and forwards each reading to a
 * SOAP web service through CIEWebServiceClient. OnLoad builds the controls, opens the saved ports
 * whose names the system lists, and connects to the service. openPort hooks a device-specific
 * DataReceived handler; the handler reads and cleans the text on the serial event thread and
 * passes it through Invoke to a set...Text method on the form's thread, which shows it and calls
 * sendMessage. The ports and handlers dictionaries, both keyed by port name, hold each tracked
 * port and the delegate hooked to it, and must change together. The serviceInitialized and
 * serverConnectionError flags decide whether sendMessage calls the service at all, while two
 * timers clear the error flag and close idle ports or reopen closed ones.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel;
using System.Reflection;
using com.mirolia.device.soapService;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace com.mirolia.device
{
    public partial class DeviceClient : Form
    {
        private String url = "[http]://[host]:[port]/mbtcie";
        /// <summary>
        /// Replaced on every connectToWebService call; the old client is closed, or aborted if
        /// faulted, before the new one is built.
        /// </summary>
        private CIEWebServiceClient service;
        /// <summary>
        /// Cleared at the start of each connection attempt and set only when a connection check
        /// message succeeds in sendMessage; while false, every device reading is dropped before any
        /// service call.
        /// </summary>
        private bool serviceInitialized = false;
        /// <summary>
        /// Static so that the static handleError can read it. The logging check box sets it
        /// together with debugRaw.
        /// </summary>
        private static bool debug = false;
        private static bool debugRaw = false;
        /// <summary>
        /// Static flag driven by the secure port check box; it picks the binding configuration in
        /// connectToWebService and the URL scheme in getURL and getConfigurationURL.
        /// </summary>
        private static bool useSecurePort = false;

        /// <summary>
        /// One port object per device kind. openPort points the matching field at the port it
        /// opens, and in line-reading mode the RFID, UHF and barcode handlers poll BytesToRead on
        /// these fields.
        /// </summary>
        MiroliaPort scalePort = new MiroliaPort();
        MiroliaPort truckScalePort = new MiroliaPort();
        MiroliaPort heightPort = new MiroliaPort();
        MiroliaPort rfidPort = new MiroliaPort();
        MiroliaPort barcodePort = new MiroliaPort();
        MiroliaPort tempPort = new MiroliaPort();
        MiroliaPort gpsPort = new MiroliaPort();
        MiroliaPort uhfPort = new MiroliaPort();

        List<byte> byte_buffer = new List<byte>();

        /// <summary>
        /// The form starts hidden, so the tray icon's balloons are the main way errors and port
        /// events reach the user.
        /// </summary>
        NotifyIcon trayIcon;
        ContextMenu trayMenu;
        /// <summary>
        /// Passed as the balloon timeout in milliseconds, so a balloon asks for 30 seconds on
        /// screen.
        /// </summary>
        const int DELAY = 30000;
        /// <summary>
        /// Set by the tray Exit item so that DeviceClient_FormClosing asks for confirmation instead
        /// of only minimizing; reset when the user declines.
        /// </summary>
        private bool contextExitEvent = false;
        /// <summary>
        /// Items of cmbDevice and the exact strings that openPort and lookupPortByDevice compare
        /// against a port's device, so a spelling change here must be matched in those methods.
        /// </summary>
        private String[] devices = { "Scale", "TruckScale", "RFID", "Barcode", "Hip", "Temperature", "GPS", "UHF" };
        /// <summary>
        /// Items of cmbScaleIndicator. The truck scale handler appends the index of the port's
        /// entry to each frame, and setTruckScaleText parses the first format only when that digit
        /// is 0.
        /// </summary>
        private String[] scaleIndicators = { "Fairbanks/Mettler Toledo Output", "Rice Lake/Fairbanks/Avery WeighTronix/IDS/Cardinal/B-Tek Output" };
        /// <summary>
        /// sendMessage treats any message equal to this text as a connection check, which skips the
        /// connection gating and, on success, marks the service initialized.
        /// </summary>
        private String connectionCheck = "CONNECTION CHECK";
        /// <summary>
        /// Every tracked port, keyed by port name. lookupPort and lookupPortByDevice scan it, and
        /// portTimer_Tick reopens any closed port that is still here.
        /// </summary>
        private Dictionary<String, MiroliaPort> ports = new Dictionary<String, MiroliaPort>();
        /// <summary>
        /// The delegate hooked to each port, kept so the same one can be unhooked; openPort calls
        /// Add, which throws on a key that is already present.
        /// </summary>
        private Dictionary<String, SerialDataReceivedEventHandler> handlers = new Dictionary<String, SerialDataReceivedEventHandler>();
        /// <summary>
        /// Cached location sent with every message; getLocationValue reloads it from the "location"
        /// setting when it is empty.
        /// </summary>
        private String strLocation = "";
        private String previousHost = "";
        /// <summary>
        /// Count of scale readings in the current averaging window; reset with scaleTotalSample
        /// when the window fills, on an IOException, and when the scale port is closed.
        /// </summary>
        private int scaleSample = 0;
        /// <summary>
        /// Running sum of the readings counted in scaleSample; it is an int, so the window's total
        /// must stay within Int32 range.
        /// </summary>
        private int scaleTotalSample = 0;
        /// <summary>
        /// STX character that marks the start of a truck scale frame; the frame runs from it to the
        /// next carriage return.
        /// </summary>
        private char startOfText = (char)0x02;
        /// <summary>
        /// Set when a service call fails. Until a later call succeeds or attemptReconnection clears
        /// it, sendMessage returns early for every non-test message.
        /// </summary>
        private bool serverConnectionError = false;
        /// <summary>
        /// While true, the next failure shows an error balloon; after a failure it turns false, so
        /// repeated failures stay silent and the next success shows a success balloon and sets it
        /// back to true.
        /// </summary>
        private bool showServerConnectionError = true;
        private Thread loadTestThread = null;


        /// <summary>
        /// The constructor builds only the tray icon and its menu; the form's controls are created
        /// later in OnLoad, so no control can be used here.
        /// </summary>
        public DeviceClient()
        {
            // Adds a process-wide callback for HTTPS connections made through ServicePointManager;
            // a server certificate is accepted only when no SSL policy error is reported.
            ServicePointManager.ServerCertificateValidationCallback +=
                delegate (Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    return sslPolicyErrors == SslPolicyErrors.None;
                };
            // Set before the window exists: changing it once the window is created recreates the
            // window, and Mono then raises OnLoad a second time, building every control twice.
            ShowInTaskbar = false;
            // The tray menu's Show restores the hidden form, and Exit goes through OnExit so
            // closing asks for confirmation.
            trayMenu = new ContextMenu();
            trayMenu.MenuItems.Add("Show", OnShow);
            trayMenu.MenuItems.Add("Exit", OnExit);

            trayIcon = new NotifyIcon();
            trayIcon.Text = "Micro Devices";

            // The icon path is built from the executable's directory with a backslash separator,
            // so tray.ico is expected beside the executable.
            String s = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            s = s + "\\tray.ico";
            // Requests the 16 by 16 image from the icon file for the tray.
            trayIcon.Icon = new System.Drawing.Icon(s, 16, 16);
            trayIcon.ContextMenu = trayMenu;
            trayIcon.Visible = true;
            trayIcon.DoubleClick += new EventHandler(trayIcon_DoubleClick);
        }

        /// <summary>
        /// Waits five seconds, then starts testLoad; as an async void method it returns to its
        /// caller at the first await.
        /// </summary>
        private async void startTest()
        {
            await Task.Delay(5 * 1000);
            await testLoad();
        }

        private async Task testLoad()
        {
            // Sends a truck scale message every 25 milliseconds; the bound is so large that the
            // loop runs for as long as the process does. Each send goes straight to sendMessage,
            // so it skips the frame parsing and the text box but still obeys the connection
            // gating.
            for (long i = 0; i < 10000000000000; i++)
            {
                // Even iterations send one weight frame and odd iterations the other, so the
                // receiver sees the value alternate.
                if (i % 2 == 0)
                {
                    sendMessage("truckScale", "    22222LG 1");
                }
                else
                {
                    sendMessage("truckScale", "    33333LG 1");
                }
                await Task.Delay(25);
            }

        }

        /// <summary>
        /// Controls exist only after InitializeComponent, so it runs first. setupComboData must
        /// precede loadFiles, which opens only ports listed in cmbPorts, and the host fields and
        /// secure flag must be filled from configuration before connectToWebService reads them. A
        /// missing or malformed "host" setting makes the Uri constructor in extractHost throw here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeComponent();
            // BeginInvoke queues Hide to run after the window has been shown, so the application
            // starts with only the tray icon visible.
            BeginInvoke(new MethodInvoker(Hide)); // Hide form window once it has been shown.
            ShowInTaskbar = false; // Remove from taskbar.
            base.OnLoad(e);
            setupComboData();
            lockPortEditPanel();
            loadFiles();
            txtHost.Text = extractHost();
            txtSvrPort.Text = extractPort();
            // Setting Checked raises ckSecure_CheckedChanged when the value changes, which sets
            // useSecurePort before connectToWebService chooses the binding; when the value stays
            // false, useSecurePort is already false.
            ckSecurePort.Checked = extractSecurePort();
            previousHost = txtHost.Text;
            addToolTip();

            // The assembly version is appended to the window title.
            String subTitle = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Text = Text + " " + subTitle;

            // connectToWebService catches its own exceptions and reports them in a balloon, so
            // this handler sees only what escapes that method or the debug line.
            try
            {
                connectToWebService();
                if (debug) { Trace.WriteLine(DateTime.Now.ToString() + "  INFO:  Serial Device Initialized with connection to " + getConfig("host")); }
            }
            catch (Exception ex)
            {
                handleError(ex);
                MessageBox.Show("Error connecting to the server at " + getConfig("host"), "Error Connecting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (debug) { Trace.WriteLine(DateTime.Now.ToString() + "  INFO:  Serial Device FAILED to Initialize with connection to " + getConfig("host")); }
                
            }
            // The designer already enables both timers; reconnectTimer ticks every 30 seconds and
            // portTimer every 15.
            reconnectTimer.Start();
            portTimer.Start();
        }

        private void addToolTip()
        {
            // Adds a tooltip to the copy-token button, which shows only an image.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(this.btnCopy, "Copy token to the clipboard");
        }

        /// <summary>
        /// The flag is set before Application.Exit raises FormClosing, so DeviceClient_FormClosing
        /// asks for confirmation instead of cancelling the close and minimizing.
        /// </summary>
        private void OnExit(Object sender, EventArgs e)
        {
            if (debug) { Trace.WriteLine(DateTime.Now.ToString() + "  INFO:  System is shutting down"); }
            contextExitEvent = true;
            Application.Exit();
        }

        private void OnShow(Object sender, EventArgs e)
        {
            showForm();
        }

        /// <summary>
        /// Ports are closed first and on both dispose paths, so serial handles are released even
        /// when the finalizer calls this method.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            closeOpenPorts();
            if (isDisposing && (components != null))
            {
                components.Dispose();
            }

            if (isDisposing)
            {
                // Disposing the tray icon removes it from the notification area when the form goes
                // away.
                trayIcon.Dispose();
            }

            base.Dispose(isDisposing);
        }

        private void DeviceClient_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window entirely, leaving only the tray icon to bring it back.
            if (FormWindowState.Minimized == this.WindowState) { Hide(); }
        }

        private void trayIcon_DoubleClick(object Sender, EventArgs e)
        {
            showForm();
        }

        /// <summary>
        /// The form is shown before its state is set to Normal, because a hidden form does not
        /// appear by changing WindowState alone.
        /// </summary>
        private void showForm()
        {
            this.Show();
            WindowState = FormWindowState.Normal;
            this.BringToFront();
        }

        /// <summary>
        /// The button's text is the toggle state: "Start Port" opens the selected port and anything
        /// else closes it, so every place that sets the text must keep it in step with IsOpen. A
        /// port not yet in ports has no settings to open with, so the user is told to save it
        /// first.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            String key = (string)cmbPorts.SelectedItem;
            MiroliaPort port = lookupPort(key);
            if (port != null)
            {
                if (btnOpen.Text == "Start Port")
                {
                    openPort(port);
                    btnOpen.Text = "Stop Port";
                }
                else
                {
                    closePort(port);
                    btnOpen.Text = "Start Port";
                }
            }
            else
            {
                MessageBox.Show("Please setup the port to be used prior to starting", "Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A tracked port loads its settings into the edit panel and sets the button from IsOpen;
        /// an untracked port name gets the default settings with the panel unlocked so it can be
        /// saved.
        /// </summary>
        private void cmbPorts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbPorts.SelectedItem != null)
            {
                String key = (string)cmbPorts.SelectedItem;
                MiroliaPort port = lookupPort(key);
                lblPortProps.Text = key;

                if (port != null)
                {
                    loadUIWithPort(port);
                    btnOpen.Enabled = true;
                    if (port.IsOpen)
                    {
                        btnOpen.Text = "Stop Port";
                    }
                    else
                    {
                        btnOpen.Text = "Start Port";
                    }
                }
                else
                {
                    btnOpen.Enabled = false;
                    btnOpen.Text = "No Port";
                    loadDefaults();
                    panel1.Enabled = true;
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFields();
        }

        /// <summary>
        /// At startup no port is selected, so the panel shows defaults and stays disabled until
        /// cmbPorts_SelectionChangeCommitted unlocks it.
        /// </summary>
        private void lockPortEditPanel()
        {
            loadDefaults();
            panel1.Enabled = false;
            lblPortProps.Text = "No Port Selected";
        }

        /// <summary>
        /// savePortData opens the port, so the button is switched to offer stopping it. A malformed
        /// baud rate or an empty combo box makes savePortData throw; the catch here reports it, but
        /// any old port for that name has by then been removed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (validatePortData())
                {
                    savePortData();
                    MessageBox.Show("The port/device has been saved.", "Save Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnOpen.Enabled = true;
                    btnOpen.Text = "Stop Port";
                }
            }
            catch (Exception ex)
            {
                handleError(ex);
                MessageBox.Show("An error occurred while attempting to save the port/device.", "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Steps run in order: close the port, delete its saved file, reset the panel, then drop it
        /// from ports and handlers so portTimer_Tick stops reopening it. lookupPort returns null
        /// for an unsaved port, and closePort and removePort both accept null.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            String key = (string)cmbPorts.SelectedItem;
            MiroliaPort port = lookupPort(key);
            closePort(port);
            MiroliaPort.deleteFile(key);
            loadDefaults();
            removePort(port);
            MessageBox.Show("The port has been deleted.", "Delete successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            btnOpen.Enabled = false;
            btnOpen.Text = "No Port";
            clearPortFields();
        }

        /// <summary>
        /// The URL built from the text boxes is saved as "host" first, because connectToWebService
        /// reads it back through getURL; if the save is refused, the connection uses the old
        /// setting.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            updateConfig("host", getConfigurationURL());
            connectToWebService();
            previousHost = txtHost.Text;
        }

        private void txtLocation_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing a window that is not minimized is cancelled and turned into a minimize, which in
        /// turn hides the form. Only when the form is minimized, or Exit was chosen from the tray,
        /// does the user get a Yes/No prompt, and declining cancels the close and clears
        /// contextExitEvent.
        /// </summary>
        private void DeviceClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState == FormWindowState.Minimized || contextExitEvent)
            {
                DialogResult dialog = MessageBox.Show("Are you sure you want to close the Serial Device Client?", "Close Serial Devices", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog != DialogResult.Yes)
                {
                    e.Cancel = true;
                    contextExitEvent = false;
                }
            }
            else
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// One signature shared by every set...Text method, so each can re-invoke itself on the
        /// form's thread.
        /// </summary>
        private delegate void setTextDelegate(string value, string device, String name);

        /// <summary>
        /// Invoke is synchronous, so the serial event thread waits while the form's thread shows
        /// the value and runs sendMessage, which can block for the three-second service timeout.
        /// The text box shows value, port name and time with both a 24-hour hour and an AM/PM
        /// designator.
        /// </summary>
        private void setRFIDText(string t, string device, String name)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setRFIDText), t, device, name);
            }
            else
            {
                txtRFID.Clear();
                sendMessage(device, t);
                txtRFID.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
            }
        }

        private void setUHFText(string t, string device, String name)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setUHFText), t, device, name);
            }
            else
            {
                txtUHF.Clear();
                sendMessage(device, t);
                txtUHF.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
            }
        }

        /// <summary>
        /// Runs on the serial event thread. The port is found by device name rather than from
        /// sender, so lookupPortByDevice's last "RFID" match is the one read.
        /// </summary>
        private void serialPortRFID_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("RFID");
                // Per closeAndRemoveHandlers, a closed port is left as it is, so an event that
                // arrives after closing is dropped without reading.
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    // Each event counts as activity, so portTimer_Tick measures the inactivity
                    // timeout from here.
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        // Without line mode the handler sleeps bufferTime milliseconds to let the
                        // rest of a message arrive, then takes everything buffered. At 9600 baud
                        // with 10 bits per byte, a 100 ms wait admits about 96 more bytes.
                        System.Threading.Thread.Sleep(port.bufferTime);
                        data = port.ReadExisting();
                    }
                    else
                    {
                        // Line mode keeps appending until Environment.NewLine appears, which is
                        // "\r\n" on Windows and "\n" on Mono under Linux; the loop polls without
                        // sleeping, and the first append turns the null string into the read text.
                        bool loop = false;
                        while (!loop)
                        {
                            if (rfidPort.BytesToRead > 0)
                            {
                                data = data + port.ReadExisting();
                                if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                {
                                    loop = true;
                                }
                            }
                        }
                    }
                    if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                    if (data != null && data.Length > 0)
                    {
                        // cleanNumericData keeps the first run of digits after spaces are removed,
                        // so " 00123 AB\r\n" becomes "00123".
                        data = cleanNumericData(data);
                        setRFIDText(data, port.device, port.PortName);
                    }
                }
            }
            catch (System.IO.IOException)
            {
                return;
            }
        }

        /// <summary>
        /// Same reading scheme as the RFID handler, except that a power-off event text closes the
        /// port and other text must pass cleanUHFData before it is forwarded.
        /// </summary>
        private void serialPortUHF_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("UHF");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        System.Threading.Thread.Sleep(port.bufferTime);
                        data = port.ReadExisting();
                    }
                    else
                    {
                        bool loop = false;
                        while (!loop)
                        {
                            if (uhfPort.BytesToRead > 0)
                            {
                                data = data + port.ReadExisting();
                                if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                {
                                    loop = true;
                                }
                            }
                        }
                    }
                    if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                    if (data != null && data.Length > 0)
                    {
                        // This event text from the reader closes the port, and the reading is not
                        // forwarded. The idle timer (portTimer) will try to reopen the port on a
                        // later tick.
                        if (data.Contains("#@EVT0002"))
                        {
							if (port.IsOpen)
							{
                                try
                                {
                                    port.Close();
                                    trayIcon.ShowBalloonTip(DELAY, "Closed Port", "Port: " + port.PortName + " has closed due to power-off of device.", ToolTipIcon.Warning);
                                }
                                catch(Exception){}
							}
						}
                        else
                        {
                            // Only a line carrying exactly 24 hex digits survives cleanUHFData, as
                            // its last 15 digits; anything else becomes empty and is not
                            // forwarded.
                            data = cleanUHFData(data);
                            if (data != null && data.Length > 0 && data != " ")
                            {
                                setUHFText(data, port.device, port.PortName);
                            }
                        }
                    }
                }
            }
            catch (System.IO.IOException)
            {
                return;
            }
        }

        /// <summary>
        /// Shows the cleaned barcode and forwards it; Invoke keeps the serial thread waiting until
        /// the send finishes.
        /// </summary>
        private void setBarText(string t, string device, String name)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setBarText), t, device, name);
            }
            else
            {
                txtBarcode.Clear();
                sendMessage(device, t);
                txtBarcode.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
            }
        }

        /// <summary>
        /// Same reading scheme as the RFID handler, but its IOException catch is the only one, so
        /// other exceptions leave the handler uncaught.
        /// </summary>
        private void serialPortBar_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("Barcode");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        System.Threading.Thread.Sleep(port.bufferTime);
                        data = port.ReadExisting();
                    }
                    else
                    {
                        bool loop = false;
                        while (!loop)
                        {
                            if (barcodePort.BytesToRead > 0)
                            {
                                data = data + port.ReadExisting();
                                if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                {
                                    loop = true;
                                }
                            }
                        }
                    }
                    if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                    if (data != null && data.Length > 0)
                    {
                        data = cleanAlphaNumericData(data);
                        setBarText(data, port.device, port.PortName);
                    }

                }
            }
            catch (System.IO.IOException)
            {
                return;
            }
        }

        /// <summary>
        /// Runs on the form's thread with the averaged weight. Text that does not parse leaves
        /// weight at 0, so only weights above 50 are sent and shown; the box is cleared either way,
        /// so a small reading leaves it empty.
        /// </summary>
        private void setScaleText(string t, string device, String name)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setScaleText), t, device, name);
            }
            else
            {
                txtScale.Clear();
                int weight = 0;

                try
                {
                    weight = Int32.Parse(t);
                }
                catch (Exception){}

                if (weight > 50)
                {
                    sendMessage(device, t);
                    txtScale.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
                }
            }
        }

        /// <summary>
        /// Averages sampleSize consecutive readings before forwarding one value; the counters are
        /// fields shared across events, so a window can span many DataReceived calls.
        /// </summary>
        private void serialPortScale_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("Scale");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    try
                    {
                        String data = null;
                        port.lastReadTime = System.DateTime.Now;
                        if (!port.readLine)
                        {
                            System.Threading.Thread.Sleep(port.bufferTime);
                            data = port.ReadExisting();
                        }
                        else
                        {
                            bool loop = false;
                            while (!loop)
                            {
                                if (port.BytesToRead > 0)
                                {
                                    data = data + port.ReadExisting();
                                    if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                    {
                                        loop = true;
                                    }
                                }
                            }
                        }
                        if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                        if (data != null && data.Length > 0)
                        {
                            data = cleanNumericData(data);
                            // Cleaned text with no digits makes int.Parse throw a FormatException;
                            // the outer catch logs it and the window's counters stay as they were.
                            scaleTotalSample = scaleTotalSample + int.Parse(data);
                            scaleSample++;
                            // sampleSize comes from numSample (1 to 10). With a size of 1 each
                            // reading is forwarded at once.
                            if (scaleSample == port.sampleSize)
                            {
                                // The average is rounded, so 3 samples totalling 1001 give 334.
                                String avgWeight = Math.Round((double)scaleTotalSample / scaleSample).ToString();
                                scaleSample = 0;
                                scaleTotalSample = 0;
                                setScaleText(avgWeight, port.device, port.PortName);
                            }
                        }

                    }
                    catch (System.IO.IOException)
                    {
                        // An I/O failure mid-window discards the partial sum, so readings before
                        // and after the failure are not averaged together.
                        scaleSample = 0;
                        scaleTotalSample = 0;
                        return;
                    }
                }
            }
            catch (Exception exe)
            {
                handleError(exe);
            }
        }

        /// <summary>
        /// data is the frame from STX to carriage return, with STX turned into a space and the
        /// indicator index appended as a final digit. That digit picks the parsing branch; the full
        /// string, digit included, is what sendMessage forwards once the weight parses.
        /// </summary>
        private void setTruckScaleText(string data, string device, String name)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setTruckScaleText), new object[] { data, device, name });
            }
            else
            {
                txtTruckScale.Clear();
                String tons = "";

                //Fairbanks/Mettler Toledo Output
                if (data.EndsWith("0"))
                {
                    // The character at index 2 is read as a bit field: its binary digits are
                    // reversed so arr[i] is bit i, and bit 1 set marks a negative weight. For 'B'
                    // (0x42, binary 1000010) the reversed array is 0100001, so arr[1] is '1' and
                    // the weight is negated.
                    char[] arr = Convert.ToString((byte)data[2], 2).ToCharArray();
                    Array.Reverse(arr);
                    // The weight is the six characters from index 4 with spaces removed; for
                    // example " xB 001234..." gives "001234".
                    tons = data.Substring(4, 6).Replace(" ", "");
                    if (arr[1] == '1')
                    {
                        tons = "-" + tons;
                    }
                }
                else //Rice Lake/Fairbanks/Avery WeighTronix/IDS/Cardinal/B-Tek Output
                {
                    // Runs of seven '&' or ':' are read as zero, so such a frame yields weight 0
                    // instead of failing to parse.
                    data = data.Replace("&&&&&&&", "0000000").Replace(":::::::", "0000000");
                    // The weight is characters 1 to 8 with spaces removed; " +  12345LG1" gives
                    // "+12345", which TryParse accepts as 12345.
                    tons = data.Substring(1, 8).Replace(" ", "");
                }
                int weight = 0;
                if (Int32.TryParse(tons, out weight))
                {
                    sendMessage(device, data);
                    txtTruckScale.AppendText(weight + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
                }

            }
        }

        /// <summary>
        /// Unlike the other handlers, line mode here only skips the sleep: one ReadExisting is
        /// taken either way, and a frame is used only when STX and a following carriage return both
        /// arrive in that read.
        /// </summary>
        private void serialPortTruckScale_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("TruckScale");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        System.Threading.Thread.Sleep(port.bufferTime);
                    }
                    data = port.ReadExisting();
                    // Text before the first STX is skipped, and when several frames arrive in one
                    // read only the first is used.
                    int sotIndex = data.IndexOf(startOfText);
                    int eotIndex = -1;
                    if (sotIndex != -1) {
                        eotIndex = data.IndexOf('\r', data.IndexOf(startOfText));
                    }
                    if (sotIndex > -1 && eotIndex > -1)
                    {
                        data = data.Substring(sotIndex, (eotIndex-sotIndex));
                        if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                        data = data.Replace(startOfText, ' ');
                        // FindStringExact returns -1 when the saved indicator text is not listed,
                        // which appends "-1"; that ends in 1, so setTruckScaleText takes the
                        // second format's branch.
                        data = data + cmbScaleIndicator.FindStringExact(port.scaleIndicator).ToString();
                        setTruckScaleText(data, port.device, port.PortName);
                    }
                }
            }
            catch (Exception exe)
            {
                handleError(exe);
            }
        }

        /// <summary>
        /// Shows the cleaned height value and forwards it through sendMessage on the form's thread.
        /// </summary>
        private void setHeightText(string t, string device, String name)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setHeightText), t, device, name);
            }
            else
            {
                txtHeight.Clear();
                sendMessage(device, t);
                txtHeight.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
            }
        }

        /// <summary>
        /// Reads the port saved under device "Hip" with the shared scheme, then keeps the first run
        /// of digits and dots.
        /// </summary>
        private void serialPortHeight_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("Hip");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        System.Threading.Thread.Sleep(port.bufferTime);
                        data = port.ReadExisting();
                    }
                    else
                    {
                        bool loop = false;
                        while (!loop)
                        {
                            if (port.BytesToRead > 0)
                            {
                                data = data + port.ReadExisting();
                                if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                {
                                    loop = true;
                                }
                            }
                        }
                    }
                    if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                    if (data != null && data.Length > 0)
                    {
                        // cleanDecimalData removes spaces and keeps the first run of digits and
                        // dots, so "H: 72.5 in" yields "72.5".
                        data = cleanDecimalData(data);
                        setHeightText(data, port.device, port.PortName);
                    }
                }
            }
            catch (Exception exe)
            {
                handleError(exe);
            }
            
        }

        private void setTempText(string t, string device, String name)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setTempText), t, device, name);
            }
            else
            {
                txtTemp.Clear();
                sendMessage(device, t);
                txtTemp.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
            }
        }

        /// <summary>
        /// Same scheme as the "Hip" handler for the "Temperature" device, with the same decimal
        /// cleaning.
        /// </summary>
        private void serialPortTemp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("Temperature");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        System.Threading.Thread.Sleep(port.bufferTime);
                        data = port.ReadExisting();
                    }
                    else
                    {
                        bool loop = false;
                        while (!loop)
                        {
                            if (port.BytesToRead > 0)
                            {
                                data = data + port.ReadExisting();
                                if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                {
                                    loop = true;
                                }
                            }
                        }
                    }
                    if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                    if (data != null && data.Length > 0)
                    {
                        data = cleanDecimalData(data);
                        setTempText(data, port.device, port.PortName);
                    }
                }
            }
            catch (Exception exe)
            {
                handleError(exe);
            }
        }

        private void setGPSText(string t, string device, String name)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new setTextDelegate(setGPSText), t, device, name);
            }
            else
            {
                txtGPS.Clear();
                sendMessage(device, t);
                txtGPS.AppendText(t + "   |   " + name + "   |   " + DateTime.Now.ToString("HH:mm:ss tt"));
            }
        }

        /// <summary>
        /// Same scheme for the "GPS" device, cleaned with cleanAlphaNumericData, so a dot ends the
        /// kept text: "$GP,12.5" yields "GP,12".
        /// </summary>
        private void serialPortGPS_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                MiroliaPort port = lookupPortByDevice("GPS");
                if (!port.IsOpen)
                {
                    closeAndRemoveHandlers(port);
                }
                else
                {
                    String data = null;
                    port.lastReadTime = System.DateTime.Now;
                    if (!port.readLine)
                    {
                        System.Threading.Thread.Sleep(port.bufferTime);
                        data = port.ReadExisting();
                    }
                    else
                    {
                        bool loop = false;
                        while (!loop)
                        {
                            if (port.BytesToRead > 0)
                            {
                                data = data + port.ReadExisting();
                                if (data != null && data.IndexOf(Environment.NewLine) != -1)
                                {
                                    loop = true;
                                }
                            }
                        }
                    }
                    if (debugRaw) { Trace.WriteLine(DateTime.Now.ToString() + "  RAW MESSAGE: " + data); }
                    if (data != null && data.Length > 0)
                    {
                        data = cleanAlphaNumericData(data);
                        setGPSText(data, port.device, port.PortName);
                    }
                }
            }
            catch (Exception exe)
            {
                handleError(exe);
            }
        }

        private void setupComboData()
        {
            // The serial port list is read only here at load, so a port that appears later is not
            // offered until the application restarts.
            foreach (String port in SerialPort.GetPortNames())
            {
                cmbPorts.Items.Add(port);
            }
            foreach (string deviceName in devices)
            {
                cmbDevice.Items.Add(deviceName);
            }
            foreach(string indicator in scaleIndicators)
            {
                cmbScaleIndicator.Items.Add(indicator);
            }
        }

        /// <summary>
        /// Closes every tracked port but leaves its ports and handlers entries and hooked delegate
        /// in place. Only UnauthorizedAccessException is caught, so any other exception ends the
        /// loop and leaves Dispose.
        /// </summary>
        private void closeOpenPorts()
        {
            foreach (MiroliaPort port in ports.Values)
            {
                try
                {
                    if (port.IsOpen)
                    {
                        port.Close();
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    handleError(e);
                    trayIcon.ShowBalloonTip(DELAY, "Port in use", "Port: " + port.PortName + " is in use by another process.  Release this port up in order to connect", ToolTipIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Each branch hooks its device's handler, points the matching field at the port and
        /// records it in ports and handlers before opening. A device name outside the devices array
        /// matches no branch, so the port is opened without a handler and without being tracked.
        /// </summary>
        private void openPort(MiroliaPort port)
        {
            SerialDataReceivedEventHandler handler = null;
            if (port.device == "TruckScale")
            {
                handler = new SerialDataReceivedEventHandler(serialPortTruckScale_DataReceived);
                port.DataReceived += handler;
                truckScalePort = port;
                // addToPorts runs before handlers.Add because it removes any earlier entry for
                // this name, including its handlers entry, which would otherwise make Add throw on
                // the duplicate key.
                addToPorts(port.PortName, truckScalePort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "Scale")
            {
                handler = new SerialDataReceivedEventHandler(serialPortScale_DataReceived);
                port.DataReceived += handler;
                scalePort = port;
                addToPorts(port.PortName, scalePort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "RFID")
            {
                handler = new SerialDataReceivedEventHandler(serialPortRFID_DataReceived);
                port.DataReceived += handler;
                rfidPort = port;
                addToPorts(port.PortName, rfidPort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "UHF")
            {
                handler = new SerialDataReceivedEventHandler(serialPortUHF_DataReceived);
                port.DataReceived += handler;
                uhfPort = port;
                addToPorts(port.PortName, uhfPort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "Barcode")
            {
                handler = new SerialDataReceivedEventHandler(serialPortBar_DataReceived);
                port.DataReceived += handler;
                barcodePort = port;
                addToPorts(port.PortName, barcodePort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "Hip")
            {
                handler = new SerialDataReceivedEventHandler(serialPortHeight_DataReceived);
                port.DataReceived += handler;
                heightPort = port;
                addToPorts(port.PortName, heightPort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "Temperature")
            {
                handler = new SerialDataReceivedEventHandler(serialPortTemp_DataReceived);
                port.DataReceived += handler;
                tempPort = port;
                addToPorts(port.PortName, tempPort);
                handlers.Add(port.PortName, handler);
            }
            if (port.device == "GPS")
            {
                handler = new SerialDataReceivedEventHandler(serialPortGPS_DataReceived);
                port.DataReceived += handler;
                gpsPort = port;
                addToPorts(port.PortName, gpsPort);
                handlers.Add(port.PortName, handler);
            }
            try
            {
                port.Open();
                // Resetting the read time at open makes the inactivity timeout count from the open
                // rather than from an earlier read.
                port.lastReadTime = System.DateTime.Now;
            }
            catch (Exception ex)
            {
                handleError(ex);
                trayIcon.ShowBalloonTip(DELAY, "Port in use", "Port: " + port.PortName + " is in use by another process.  Release this port up in order to connect", ToolTipIcon.Warning);
                try
                {
                    trayIcon.ShowBalloonTip(DELAY, "Closing Port", "Port: " + port.PortName + " is being closed due to error while attempting to connect.", ToolTipIcon.Warning);
                    // After a failed open the port stays in ports with its handler hooked.
                    closePort(port);
                }
                catch (Exception ex2)
                {
                    handleError(ex2);
                }
            }
        }

        /// <summary>
        /// An existing entry for the key is first removed through removePort, which also drops its
        /// handlers entry; callers pass the port's own name as the key.
        /// </summary>
        private void addToPorts(String key, MiroliaPort value)
        {
            if (ports.ContainsKey(key))
            {
                removePort(value);
            }

            ports.Add(key, value);

        }
        /// <summary>
        /// Removing a port from ports also takes it out of portTimer_Tick's reopen loop, so this is
        /// the step that stops a port for good.
        /// </summary>
        private void removePort(MiroliaPort port)
        {
            if (port != null)
            {
                closeAndRemoveHandlers(port);
                ports.Remove(port.PortName);
                // A port that was already closed still has its handler hooked, so it is unhooked
                // here before its entry goes.
                if (handlers.ContainsKey(port.PortName))
                {
                    port.DataReceived -= handlers[port.PortName];
                }
                handlers.Remove(port.PortName);
            }
        }

        /// <summary>
        /// Nothing is done for a port that is already closed. Its handler then stays hooked and in
        /// handlers until removePort unhooks it.
        /// </summary>
        private void closeAndRemoveHandlers(MiroliaPort p)
        {
            // Only an open port is closed and unhooked. handlers must hold an entry for each open
            // port here, or the indexer throws KeyNotFoundException.
            if (p != null && p.IsOpen)
            {
                p.Close();
                // Clears a partial averaging window so readings from before the close are not
                // mixed with those after a reopen.
                if (p.device == "Scale")
                {
                    scaleSample = 0;
                    scaleTotalSample = 0;
                }
                SerialDataReceivedEventHandler devHandler = handlers[p.PortName];
                if (devHandler != null)
                {
                    p.DataReceived -= devHandler;
                    handlers.Remove(p.PortName);
                }
            }
        }

        /// <summary>
        /// Spaces are removed first, then the first run of digits is kept and everything after it
        /// dropped; a minus sign is lost. "ST,GS, 1 234kg" becomes "1234", and input with no digits
        /// gives "".
        /// </summary>
        private string cleanNumericData(String input)
        {
            String output = "";
            if (input != null && input.Length > 0)
            {
                input = input.Replace(" ", "");
                bool hitData = false;
                for (int i = 0; i < input.Length; i++)
                {
                    if (Char.IsDigit(input[i]))
                    {
                        output = output + input[i];
                        hitData = true;
                    }
                    else
                    {
                        if (hitData)
                        {
                            break;
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// After the prefix is removed, only text before the first carriage return is used, and a
        /// return at index 0 or none at all gives "". The part before the return is filtered to hex
        /// digits and must then be exactly 24 long; "000000000123456789ABCDEF" keeps its last 15,
        /// "123456789ABCDEF".
        /// </summary>
        private string cleanUHFData(String input)
        {
            String output = "";
            if (input != null && input.Length > 0)
            {
                // The "EP: " prefix and anything before it are stripped, wherever it appears.
                int index = input.IndexOf("EP: ");

                if (index >= 0) {
                    output = input.Substring(index + 4);
                }
                else {
                    output = input;
                }

                int index2 = output.IndexOf("\r");
                if (index2 > 0)
                {
                    output = output.Substring(0, index2);
                    output = cleanHexData(output);
                    if(output.Length == 24)
                    {
                        output = output.Substring(output.Length-15,15);
                    }
                    else
                    {
                        output = "";
                    }
                }
                else
                {
                    output = "";
                }               
            }
            return output;
        }

        /// <summary>
        /// Unlike the other cleaners, it keeps every hex digit anywhere in the text instead of
        /// stopping after the first run, so "AB:CD" gives "ABCD".
        /// </summary>
        private string cleanHexData(String input)
        {
            String output = "";
            if (input != null && input.Length > 0)
            {
                input = input.Replace(" ", "");

                for (int i = 0; i < input.Length; i++)
                {
                    if((input[i] >= '0' && input[i] <= '9') || (input[i] >= 'A' && input[i] <= 'F') || (input[i] >= 'a' && input[i] <= 'f'))
                    {
                        output = output + input[i];
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Like cleanNumericData but dots count as data, so repeated dots pass through: "1.2.3x"
        /// gives "1.2.3".
        /// </summary>
        private string cleanDecimalData(String input)
        {
            String output = "";
            if (input != null && input.Length > 0)
            {
                input = input.Replace(" ", "");
                bool hitData = false;
                for (int i = 0; i < input.Length; i++)
                {
                    if (Char.IsDigit(input[i]) || input[i] == '.')
                    {
                        output = output + input[i];
                        hitData = true;
                    }
                    else
                    {
                        if (hitData)
                        {
                            break;
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Char.IsLetterOrDigit accepts any Unicode letter or digit, not just ASCII ones; commas
        /// are kept so comma-separated fields stay joined.
        /// </summary>
        private string cleanAlphaNumericData(String input)
        {
            String output = "";
            if (input != null && input.Length > 0)
            {
                input = input.Replace(" ", "");
                bool hitData = false;
                for (int i = 0; i < input.Length; i++)
                {
                    if (Char.IsLetterOrDigit(input[i]) || input[i] == ',')
                    {
                        output = output + input[i];
                        hitData = true;
                    }
                    else
                    {
                        if (hitData)
                        {
                            break;
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// When logging is off the exception is discarded, so every caller that only calls this
        /// method swallows the error.
        /// </summary>
        public static void handleError(Exception e)
        {
            if (debug) { Trace.WriteLine(DateTime.Now.ToString() + " ERROR:  " + e.StackTrace + " Message:  " + e.Message); }
        }

        /// <summary>
        /// The configuration is reopened on each call, so a value saved by updateConfig is seen at
        /// once. A missing key makes Settings[key] null and its Value throws a
        /// NullReferenceException, which the ConfigurationException catch does not handle.
        /// </summary>
        private static String getConfig(String key)
        {
            Configuration appCon = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettings = appCon.AppSettings as AppSettingsSection;
            try
            {
                if (appSettings != null)
                {
                    return appSettings.Settings[key].Value;
                }
            }
            catch (ConfigurationException e)
            {
                handleError(e);
                MessageBox.Show(e.Message, "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Only an existing key can be updated, since Settings[key] is null for a missing one. A
        /// read-only or locked section shows a message and nothing is saved.
        /// </summary>
        private static void updateConfig(String key, String value)
        {
            Configuration appCon = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettings = appCon.AppSettings as AppSettingsSection;
            try
            {
                if (appSettings != null)
                {
                    if (!appSettings.IsReadOnly() && !appSettings.SectionInformation.IsLocked)
                    {
                        appSettings.Settings[key].Value = value;
                        appCon.Save();
                    }
                    else
                    {
                        MessageBox.Show("Unable to save the host configuration, you may not have write access to the configuration files.", "Unable To Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (ConfigurationException e)
            {
                handleError(e);
                MessageBox.Show(e.Message, "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only files naming a port in cmbPorts are opened, so setupComboData must have filled that
        /// list first.
        /// </summary>
        private void loadFiles()
        {
            if (Directory.Exists(MiroliaPort.path))
            {
                foreach (string f in Directory.GetFiles(MiroliaPort.path))
                {
                    // Saved port files are found by containing "COM" and ending ".txt". The port
                    // name is the text between the last backslash and the first underscore after
                    // it.
                    if (f.IndexOf("COM") != -1 && (f.EndsWith(".txt")))
                    {
                        // For a file such as "...\\COM3_Scale.txt", start points after the last
                        // backslash and length runs to the first underscore, giving "COM3"; a name
                        // without an underscore makes length negative and Substring throws.
                        int start = f.LastIndexOf("\\") + 1;
                        int length = f.IndexOf("_", start) - start;
                        MiroliaPort port = MiroliaPort.loadPortFromFile(f.Substring(start, length));
                        if (port != null && port.PortName != null)
                        {
                            foreach (Object item in cmbPorts.Items)
                            {
                                if (((String)item).Equals(port.PortName))
                                {
                                    openPort(port);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void loadDefaults()
        {
            // The combo boxes are bound to the enum values, which are listed in numeric order, so
            // index 0 of Parity is None and index 1 of StopBits is One.
            cmbHandShake.DataSource = Enum.GetValues(typeof(Handshake));
            cmbParity.DataSource = Enum.GetValues(typeof(Parity));
            cmbParity.SelectedIndex = 0;
            cmbStopBits.DataSource = Enum.GetValues(typeof(StopBits));
            cmbStopBits.SelectedIndex = 1;
            txtBaudRate.Text = "9600";
            numDataBits.Value = 8;
            numSample.Value = 1;
            // The location is re-read from configuration, so any unsaved text in txtLocation is
            // replaced by the stored value.
            strLocation = getLocationConfig();
            txtLocation.Text = strLocation;
            cmbDevice.SelectedIndex = -1;
            cmbScaleIndicator.SelectedIndex = -1;
            // A port timeout of 0 means portTimer_Tick never closes the port for inactivity.
            numPortTimeout.Value = 0;
        }

        /// <summary>
        /// serviceInitialized is cleared first, so device readings are dropped until the background
        /// connection check succeeds. A faulted client is aborted rather than closed, because
        /// closing a faulted WCF channel throws. The binding names chosen must exist in the
        /// application configuration.
        /// </summary>
        private void connectToWebService()
        {
            try
            {
                serviceInitialized = false;
                String endPoint = getURL();
                if (service != null)
                {
                    if (service.State == CommunicationState.Faulted)
                    {
                        service.Abort();
                    }
                    else
                    {
                        service.Close();
                    }
                }
                if (!useSecurePort)
                {
                    service = new CIEWebServiceClient("CIEWebServiceImplHTTP", endPoint);
                }
                else
                {
                    service = new CIEWebServiceClient("CIEWebServiceImplHTTPS", endPoint);
                }
                service.Endpoint.Address = new EndpointAddress(endPoint);
                System.ServiceModel.Channels.Binding binding = service.Endpoint.Binding;
                // All four binding timeouts and the operation timeout are three seconds, which
                // bounds how long a failing sendMessage blocks its thread.
                TimeSpan timeout = TimeSpan.FromSeconds(3);//seconds
                binding.OpenTimeout = timeout;
                binding.CloseTimeout = timeout;
                binding.SendTimeout = timeout;
                binding.ReceiveTimeout = timeout;
                service.Open();
                service.InnerChannel.OperationTimeout = timeout;

                // The connection check runs on its own thread so the form's thread is not held up
                // by a slow or absent server.
                Thread msgThread = new Thread(sendTestMessage);
                msgThread.Start();
            }
            catch (Exception)
            {
                trayIcon.ShowBalloonTip(DELAY, "Error Communicating to Server", "The connection settings for the server may be incorrect or the server is not started.", ToolTipIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the thread started by connectToWebService; its balloons go through showBalloon,
        /// and the check's result sets serviceInitialized.
        /// </summary>
        private void sendTestMessage()
        {
            showBalloon("Attempting to Communicate to Server", "The client is attempting to communicate to the server.", ToolTipIcon.Info);
            sendMessage("TEST_DEVICE", connectionCheck);
        }

        private void showBalloon(String title, String text, ToolTipIcon icon)
        {
            // Mono draws a balloon as a window of the calling thread, and X11 windows made and
            // closed from several threads can crash it, so the check's thread hands its balloons
            // to the form's thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<String, String, ToolTipIcon>(showBalloon), title, text, icon);
            }
            else
            {
                trayIcon.ShowBalloonTip(DELAY, title, text, icon);
            }
        }

        /// <summary>
        /// Called from the form's thread for readings and from background threads for connection
        /// checks, all through the one service client. Non-test messages are dropped while the
        /// service is uninitialized or in error. A failure shows one error balloon and sets the
        /// error flag, and after attemptReconnection clears that flag, the next real reading serves
        /// as the retry.
        /// </summary>
        private void sendMessage(String device, String message)
        {
            bool isTest = false;

            if (message == connectionCheck)
            {
                isTest = true;
            }

            if (!isTest)
            {
                if (!serviceInitialized || serverConnectionError)
                {
                    return;
                }
            }
            try
            {
                // The location is read on every send, so a change made with the Update button
                // applies to the next message.
                String location = getLocationValue();
                service.sendDeviceMessage(location, device, message);

                if (isTest)
                {
                    // Only a successful connection check marks the service initialized; ordinary
                    // readings cannot do it, since they never get past the early return.
                    serviceInitialized = true;
                }

                if (debug) { Trace.WriteLine(DateTime.Now.ToString() + "  INFO:  Sent Message " + location + "|" + device + "|" + message); }

                // A success after a silent failure, or any successful check, shows the success
                // balloon; the flags then reset so the next failure is reported again.
                if (!showServerConnectionError || isTest)
                {
                    showBalloon("Successfully Communicated to Server", "The connection to the server has been established.", ToolTipIcon.Info);
                }
                serverConnectionError = false;
                showServerConnectionError = true;

            }
            catch (Exception e)
            {
                serverConnectionError = true;
                handleError(e);
                if (showServerConnectionError || isTest)
                {
                    showBalloon("Error Communicating to Server", "The Host/Url for the server may be incorrect or the server is not started.", ToolTipIcon.Error);
                }
                showServerConnectionError = false;
            }
        }

        /// <summary>
        /// Runs every 30 seconds. It does not reconnect; it only clears the error flag once the
        /// service has been initialized, so the next reading tries the service again.
        /// </summary>
        private void attemptReconnection(object sender, EventArgs e)
        {
            if (serverConnectionError && serviceInitialized)
            {
                serverConnectionError = false;
            }
        }

        /// <summary>
        /// Clears only the displayed readings; no port, counter or connection state changes.
        /// </summary>
        private void clearFields()
        {
            txtTruckScale.Clear();
            txtScale.Clear();
            txtBarcode.Clear();
            txtHeight.Clear();
            txtRFID.Clear();
            txtTemp.Clear();
            txtGPS.Clear();
            txtUHF.Clear();
        }

        private void clearPortFields()
        {
            // Only the data bits field is reset; the other port fields keep their values until
            // loadDefaults or loadUIWithPort runs.
            numDataBits.Value = 8;
        }

        /// <summary>
        /// loadDefaults runs first so the enum data sources are bound before items are selected.
        /// The device is set before the indicator because its change handler clears the indicator,
        /// and ckReadLine is set before numBufferTime because its change handler zeroes the buffer
        /// time. Saved values outside the controls' ranges (data bits 5 to 8, sample 1 to 10,
        /// buffer up to 1000, timeout up to 100000) make NumericUpDown throw.
        /// </summary>
        private void loadUIWithPort(MiroliaPort p)
        {
            loadDefaults();
            panel1.Enabled = true;
            lblPortProps.Text = (string)cmbPorts.SelectedItem;
            cmbDevice.SelectedItem = p.device;
            cmbScaleIndicator.SelectedItem = p.scaleIndicator;
            txtBaudRate.Text = p.BaudRate.ToString();
            numDataBits.Value = p.DataBits;
            numSample.Value = p.sampleSize;
            cmbHandShake.SelectedItem = p.Handshake;
            cmbParity.SelectedItem = p.Parity;
            cmbStopBits.SelectedItem = p.StopBits;
            ckReadLine.Checked = p.readLine;
            numBufferTime.Value = p.bufferTime;
            numPortTimeout.Value = p.portTimeout;
        }



        /// <summary>
        /// The only check is that a TruckScale port has an indicator, since the truck scale handler
        /// parses frames by the indicator's index.
        /// </summary>
        private bool validatePortData()
        {
            bool passes = true;

            if(cmbDevice.Text == "TruckScale" && cmbScaleIndicator.SelectedIndex == -1)
            {
                trayIcon.ShowBalloonTip(DELAY, "Invalid Scale Indicator", "The Scale Indicator field has not been selected", ToolTipIcon.Error);
                passes = false;
            }
            return passes;
        }

        /// <summary>
        /// Any tracked port with this name is removed before the new one is built, so the old
        /// delegate is unhooked and the name is free for openPort. StopBits.None is changed to One
        /// because SerialPort rejects None. The settings are written to file before opening, so
        /// they are kept even if the open fails.
        /// </summary>
        private void savePortData()
        {
            String keyToRemove = (string)cmbPorts.SelectedItem;
            removePort(lookupPort(keyToRemove));
            MiroliaPort port = new MiroliaPort();
            port.PortName = (string)cmbPorts.SelectedItem;
            port.device = (string)cmbDevice.SelectedItem;
            port.scaleIndicator = (string)cmbScaleIndicator.SelectedItem;
            port.Handshake = (Handshake)cmbHandShake.SelectedItem;
            port.Parity = (Parity)cmbParity.SelectedItem;
            if (((StopBits)cmbStopBits.SelectedItem) == StopBits.None)
            {
                port.StopBits = StopBits.One;
            }
            else
            {
                port.StopBits = (StopBits)cmbStopBits.SelectedItem;
            }
            port.sampleSize = (int)numSample.Value;
            port.DataBits = (int)numDataBits.Value;
            // A baud rate that is not an integer throws here, after the old port was already
            // removed; btnSave_Click catches it.
            port.BaudRate = Int32.Parse(txtBaudRate.Text);
            port.readLine = ckReadLine.Checked;
            port.bufferTime = (int)numBufferTime.Value;
            port.portTimeout = (int)numPortTimeout.Value;
            MiroliaPort.writeDataToFile(port);
            openPort(port);
            loadUIWithPort(port);
        }

        /// <summary>
        /// Only UnauthorizedAccessException is handled here, with a balloon; other exceptions reach
        /// the caller.
        /// </summary>
        private void closePort(MiroliaPort p)
        {
            if (p != null)
            {
                try
                {
                    closeAndRemoveHandlers(p);
                }
                catch (UnauthorizedAccessException e)
                {
                    handleError(e);
                    trayIcon.ShowBalloonTip(DELAY, "Unable to close", "Port: " + p.PortName + " seems to be in use by another process.  Free this port up in order to connect", ToolTipIcon.Warning);
                }
            }
        }

        /// <summary>
        /// A linear scan comparing PortName; it returns the last match, or null when none matches
        /// or portName is null.
        /// </summary>
        private MiroliaPort lookupPort(String portName)
        {
            MiroliaPort result = null;
            foreach (var pair in ports)
            {
                if (pair.Value.PortName == portName)
                {
                    result = pair.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the last port whose device matches, so with two ports saved under one device
        /// only that last one is read by the device's handler.
        /// </summary>
        private MiroliaPort lookupPortByDevice(String deviceName)
        {
            MiroliaPort result = null;
            foreach (var pair in ports)
            {
                if (pair.Value != null && pair.Value.device == deviceName)
                {
                    result = pair.Value;
                }
            }
            return result;
        }

        private String getLocationConfig()
        {
            return getConfig("location");
        }

        /// <summary>
        /// A non-empty cached location is returned as is; otherwise it is reloaded from
        /// configuration and copied into txtLocation.
        /// </summary>
        private String getLocationValue()
        {
            if (strLocation != null && strLocation != "")
            {
                return strLocation;
            }
            else
            {
                strLocation = getLocationConfig();
                txtLocation.Text = strLocation;
                return strLocation;
            }
        }

        private String getURL()
        {
            String h = extractHost();
            String p = extractPort();
            String result = url;
            if (h != null)
            {
                result = result.Replace("[host]", h);
            }
            if (p != null)
            {
                result = result.Replace("[port]", p);
                // The scheme comes from the check box (useSecurePort), not from the stored host. The
                // scheme placeholder is filled only when a port was found.
                if (useSecurePort)
                {
                    result = result.Replace("[http]", "https");
                }
                else
                {
                    result = result.Replace("[http]", "http");
                }
            }
            return result;
        }

        private String getConfigurationURL()
        {
            String h = txtHost.Text;
            String p = txtSvrPort.Text;
            String result;
            if (useSecurePort)
            {
                result = "https://";
            }
            else
            {
                result = "http://";
            }
            if (h != null)
            {
                result = result + h;
            }
            if (p != null)
            {
                result = result + ":" + p;
            }
            return result;
        }

        private static String extractHost()
        {
            // The Uri constructor throws on a null or malformed setting, and this method catches
            // nothing.
            Uri myUri = new Uri(getConfig("host"));
            return myUri.Host;
        }

        private static String extractPort()
        {
            Uri myUri = new Uri(getConfig("host"));
            return myUri.Port.ToString();
        }

        private static bool extractSecurePort()
        {
            String host = getConfig("host");
            // Any occurrence of the lower-case substring "https" counts, including one inside a
            // host name.
            if (host.IndexOf("https") != -1)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// The token is the location and device joined by a dot, e.g. "Dock1.Scale". The indicator
        /// is cleared on every device change and enabled only for TruckScale, the one device whose
        /// frames need it.
        /// </summary>
        private void cmbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtLocation.Text != null && cmbDevice.SelectedItem != null)
            {
                txtToken.Text = txtLocation.Text + "." + cmbDevice.SelectedItem.ToString();
            }
            else
            {
                txtToken.Text = "";
            }
            cmbScaleIndicator.SelectedIndex = -1;
            if (cmbDevice.Text == "TruckScale")
            {
                cmbScaleIndicator.Enabled = true;
            }
            else
            {
                cmbScaleIndicator.Enabled = false;
            }
        }

        /// <summary>
        /// Both flags change together; because they are static, handleError and every handler see
        /// the new setting at once.
        /// </summary>
        private void ckLogging_CheckedChanged(object sender, EventArgs e)
        {
            if (ckLogging.Checked)
            {
                debugRaw = true;
                debug = true;
            }
            else
            {
                debugRaw = false;
                debug = false;
            }
        }

        /// <summary>
        /// Changes the scheme and binding used by the next connectToWebService or getURL call; an
        /// already open client keeps its binding.
        /// </summary>
        private void ckSecure_CheckedChanged(object sender, EventArgs e)
        {
            if (ckSecurePort.Checked)
            {
                useSecurePort = true;
            }
            else
            {
                useSecurePort = false;
            }
        }

        /// <summary>
        /// The buffer time is zeroed in both states; in line mode the handlers no longer sleep, so
        /// the field is disabled.
        /// </summary>
        private void ckReadLine_CheckedChanged(object sender, EventArgs e)
        {
            if (ckReadLine.Checked)
            {
                numBufferTime.Enabled = false;
                numBufferTime.Value = 0;
            }
            else
            {
                numBufferTime.Enabled = true;
                numBufferTime.Value = 0;
            }
        }


        /// <summary>
        /// Runs the connection check on the form's thread, which can block it for up to the
        /// three-second timeout; success marks the service initialized.
        /// </summary>
        private void btnTestMsg_Click(object sender, EventArgs e)
        {
            sendMessage("TEST_DEVICE", connectionCheck);
        }

        /// <summary>
        /// Empty text is ignored. The new location is cached in strLocation for the next message
        /// and saved to configuration; the token box is not updated.
        /// </summary>
        private void btnUpdateLocation_Click(object sender, EventArgs e)
        {
            if (txtLocation.Text != "")
            {
                strLocation = txtLocation.Text;
                updateConfig("location", txtLocation.Text);
            }
        }

        private void txtHost_Leave(object sender, EventArgs e)
        {
            previousHost = txtHost.Text;
        }

        /// <summary>
        /// Copies the current token text to the clipboard.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtToken.Text);
        }

        /// <summary>
        /// Runs every 15 seconds. A port idle longer than its portTimeout seconds is closed, and
        /// then every closed port still in ports is reopened in the same pass, including one that
        /// was just closed. With a 60-second timeout and a last read at 10:00:00, a tick at
        /// 10:01:05 closes the port and reopens it with a fresh read time. All exceptions are
        /// swallowed, so a port that cannot open is simply tried again next tick.
        /// </summary>
        private void portTimer_Tick(object sender, EventArgs e)
        {
            foreach (var port in ports)
            {
                MiroliaPort p = port.Value;
                if(p.portTimeout > 0 && p.lastReadTime.AddSeconds(p.portTimeout) < DateTime.Now  && p.IsOpen)
                {
                    try
                    {
                        p.Close();
                        trayIcon.ShowBalloonTip(DELAY, "Closed Port", "Port: " + p.PortName + " has closed due to inactivity.", ToolTipIcon.Warning);
                    }
                    catch (Exception) { }
                }

                try
                {
                    if (!p.IsOpen)
                    {
                        p.Open();
                        // The read time is reset on reopen so the port is not closed again for
                        // inactivity on the next tick.
                        p.lastReadTime = System.DateTime.Now;
                        trayIcon.ShowBalloonTip(DELAY, "Re-Opened Port", "Port: " + p.PortName + " has been re-opened.", ToolTipIcon.Warning);
                    }
                }
                catch (Exception) { }

            }
        }
    }
}
