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
    // One test for each job of shared/JOBS.md, from its start to its result.
    public class JobTests
    {
        [Fact]
        public void startShowsTrayConnectsAndExitQuitsOnYes()
        {
            using (Server server = new Server("http://localhost:8080/mbtcie/"))
            {
                MiroliaPort.path = Client.newFolder() + "\\";
                List<String> seen = new List<String>();
                List<String> captions = null;
                Thread program = new Thread(() =>
                {
                    System.Windows.Forms.Timer check = new System.Windows.Forms.Timer();
                    check.Interval = 200;
                    check.Tick += delegate
                    {
                        DeviceClient form = Client.openForms().OfType<DeviceClient>().FirstOrDefault();
                        if (form == null || form.Visible || !server.received("Dock1|TEST_DEVICE|CONNECTION CHECK", 0))
                        {
                            return;
                        }
                        check.Stop();
                        Func<String, Object> field = name => typeof(DeviceClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        NotifyIcon tray = (NotifyIcon)field("trayIcon");
                        seen.Add(tray.Text + " " + tray.Visible);
                        seen.Add(String.Join(",", ((ComboBox)field("cmbPorts")).Items.Cast<String>()));
                        seen.Add(((TextBox)field("txtHost")).Text + ":" + ((TextBox)field("txtSvrPort")).Text + " " + ((CheckBox)field("ckSecurePort")).Checked);
                        captions = Client.answer("Yes", () => ((ContextMenu)field("trayMenu")).MenuItems[1].PerformClick());
                    };
                    check.Start();
                    typeof(DeviceClient).Assembly.EntryPoint.Invoke(null, null);
                });
                program.Start();
                Assert.True(program.Join(60000), "the program quit");
                Assert.Equal(new[] { "Micro Devices True", String.Join(",", SerialPort.GetPortNames()), "localhost:8080 False" }, seen);
                Assert.Equal(new[] { "Close Serial Devices" }, captions);
            }
        }
    }
}
