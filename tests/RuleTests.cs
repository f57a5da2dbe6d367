/*
 * Checks the rules the readings rest on: scale averaging and its 50 threshold, truck scale frames
 * under both indicators, UHF length and the event that closes the port, read-line versus
 * buffer-time reading, the save checks, sending held back until a connection check succeeds, and
 * port settings read back from a folder. It uses the same harness as the job tests.
 * client.server.all() returns the received lines, and comparing them whole shows both what was
 * sent and what wasn't.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace com.mirolia.device.tests
{
    // The rules and error paths that the jobs rest on.
    public class RuleTests
    {
        [Fact]
        public void scaleSendsRoundedAverageOfSampleSizeAndOnlyAbove50()
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                // Sample size 3, so each message averages three readings.
                MiroliaPort port = client.save(line.device, "Scale", () => client.get<NumericUpDown>("numSample").Value = 3);
                // 333, 334 and 334 average about 333.67, which rounds to 334 and is sent. Three
                // readings of 50 average 50, which is not above 50, so nothing is sent for them.
                foreach (String weight in new[] { "333", "334", "334", "50", "50", "50" })
                {
                    line.send(port, weight + "\r\n");
                }
                Assert.Equal("", client.get<TextBox>("txtScale").Text);
                foreach (String weight in new[] { "51", "51", "51" })
                {
                    line.send(port, weight + "\r\n");
                }
                // Three readings of 51 average 51, which is above 50, so it is sent.
                Assert.True(client.server.received("Dock1|Scale|51"));
                // Exactly two scale messages went out, in this order.
                Assert.Equal(new[] { "Dock1|Scale|334", "Dock1|Scale|51" }, client.server.all().Where(l => l.StartsWith("Dock1|Scale|")));
            }
        }

        [Fact]
        public void truckScaleParsesEitherIndicatorWithSignAndDropsBrokenFrames()
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                ComboBox indicator = client.get<ComboBox>("cmbScaleIndicator");
                TextBox shown = client.get<TextBox>("txtTruckScale");
                MiroliaPort port = client.save(line.device, "TruckScale", () => indicator.SelectedIndex = 0);
                // Status byte 0x22 has bit 1 set: a negative weight.
                line.send(port, "\u0002" + "4\"0001234000000\r");
                Assert.StartsWith("-1234   |", shown.Text);
                // This frame has no leading STX, and the next has no closing CR. Neither leaves a
                // message on the server.
                line.send(port, "   45600LG\r");
                line.send(port, "\u0002   45600LG");
                // Saving again returns a new port object with indicator 1, so port is replaced.
                port = client.save(line.device, "TruckScale", () => indicator.SelectedIndex = 1);
                // The "&" frame still reaches the server, as "  0000000LG1" in the expected list
                // below.
                line.send(port, "\u0002 &&&&&&&LG\r");
                line.send(port, "\u0002   45600LG\r");
                Assert.True(client.server.received("Dock1|TruckScale|    45600LG1"));
                Assert.StartsWith("45600   |", shown.Text);
                // The expected messages are the negative frame under indicator 0, the "&" frame,
                // and the good frame under indicator 1. No message comes from either broken frame.
                Assert.Equal(new[] { "Dock1|TruckScale| 4\"0001234000000" + "0", "Dock1|TruckScale|  0000000LG1", "Dock1|TruckScale|    45600LG1" },
                    client.server.all().Where(l => l.StartsWith("Dock1|TruckScale|")));
            }
        }

        [Fact]
        public void uhfDropsOtherLengthsAndClosesPortOnPowerOffEvent()
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                MiroliaPort port = client.save(line.device, "UHF");
                // The EPC here is one group short, so it is neither shown nor sent.
                line.send(port, "EPC EP: 3008 33B2 DDD9 0140 0000 00\r\n");
                // This event line closes the port.
                line.send(port, "#@EVT0002\r\n");
                Assert.True(Client.balloon("Closed Port"));
                Assert.False(port.IsOpen);
                Assert.Equal("", client.get<TextBox>("txtUHF").Text);
                Assert.DoesNotContain(client.server.all(), l => l.StartsWith("Dock1|UHF|"));
            }
        }

        [Fact]
        public void readLineWaitsForNewlineAndBufferTimeReadsOnce()
        {
            using (Client client = new Client())
            using (SerialLine line = new SerialLine(client.folder))
            {
                CheckBox ckReadLine = client.get<CheckBox>("ckReadLine");
                MiroliaPort port = client.save(line.device, "RFID", () => ckReadLine.Checked = true);
                // In read-line mode the handler waits for the newline, so the two parts arrive as
                // one reading.
                readInTwoParts(port, line, "12", "34");
                Assert.True(client.server.received("Dock1|RFID|1234"), "read-line mode joins the parts");
                port = client.save(line.device, "RFID", () =>
                {
                    ckReadLine.Checked = false;
                    // With read-line off, the handler reads once after the 100 ms buffer time.
                    // That is long before the second part arrives 500 ms later.
                    client.get<NumericUpDown>("numBufferTime").Value = 100;
                });
                readInTwoParts(port, line, "56", "78");
                // Only the first part, 56, is sent.
                Assert.True(client.server.received("Dock1|RFID|56"), "buffer-time mode reads once");
            }
        }

        // Raises DataReceived once the first part has arrived, and writes the rest with its newline
        // half a second later.
        private static void readInTwoParts(MiroliaPort port, SerialLine line, String first, String rest)
        {
            line.write(first);
            // The first part must be in the port's buffer before the event is raised.
            Assert.True(Client.pump(() => port.BytesToRead >= first.Length));
            Task later = Task.Run(() =>
            {
                Thread.Sleep(500);
                line.write(rest + "\r\n");
            });
            // Raised on this thread while the task is still sleeping, so the handler starts with
            // only the first part available.
            SerialLine.raise(port);
            // The test waits for the late write, so it ends before the next step.
            later.Wait();
        }

        [Fact]
        public void saveRefusesTruckScaleWithoutIndicatorAndNonNumericBaudRate()
        {
            using (Client client = new Client(false))
            {
                client.select(client.folder + "/device");
                client.get<ComboBox>("cmbDevice").SelectedItem = "TruckScale";
                // A truck scale with no indicator is refused with a balloon, not a dialog.
                Assert.Empty(Client.answer("OK", () => client.click("btnSave_Click")));
                Assert.True(Client.balloon("Invalid Scale Indicator"));
                client.get<ComboBox>("cmbDevice").SelectedItem = "Scale";
                client.get<TextBox>("txtBaudRate").Text = "fast";
                // A non-numeric baud rate fails the save with a dialog.
                Assert.Equal(new[] { "Save Failed" }, Client.answer("OK", () => client.click("btnSave_Click")));
                // The folder is still empty, so neither refused save wrote a file.
                Assert.Empty(Directory.GetFileSystemEntries(client.folder));
            }
        }

        [Fact]
        public void readingsWaitForConnectionCheckAndAfterFailedSendForRetryTick()
        {
            using (Client client = new Client(false))
            using (SerialLine line = new SerialLine(client.folder))
            {
                MiroliaPort port = client.save(line.device, "RFID");
                using (Server server = new Server("http://localhost:8080/mbtcie/"))
                {
                    // Neither 111 nor 112 is sent: no check has succeeded yet, and the
                    // reconnection tick alone doesn't count as one.
                    line.send(port, "111\r\n");
                    client.click("attemptReconnection");
                    line.send(port, "112\r\n");
                    // The test message performs the connection check, after which 222 goes out.
                    client.click("btnTestMsg_Click");
                    line.send(port, "222\r\n");
                    Assert.True(server.received("Dock1|RFID|222"), "sent once the check has succeeded");
                    Assert.DoesNotContain(server.all(), l => l.StartsWith("Dock1|RFID|11"));
                }
                // The server is gone, so sending 333 fails and shows the error balloon.
                line.send(port, "333\r\n");
                Assert.True(Client.balloon("Error Communicating to Server"));
                using (Server again = new Server("http://localhost:8080/mbtcie/"))
                {
                    // After a failed send, readings stay held until the retry tick, even with a
                    // server back up. So 444 is never received.
                    line.send(port, "444\r\n");
                    client.click("attemptReconnection");
                    line.send(port, "555\r\n");
                    // After the retry tick, 555 is sent.
                    Assert.True(again.received("Dock1|RFID|555"), "sent after the retry tick");
                    Assert.True(Client.balloon("Successfully Communicated to Server"));
                    Assert.Equal(0, again.count("Dock1|RFID|444"));
                }
            }
        }

        // This machine lists no COM ports: the saved COM7 is a serial line in the working folder,
        // put in the Ports list by hand before the start's loadFiles runs again. Its parity stays
        // None, as a pseudo-terminal drops the parity bit.
        [Fact]
        public void savedPortIsReadBackFromFolderWithUnderscore()
        {
            String saved = Path.Combine(Client.newFolder(), "saved_ports");
            String workingFolder = Environment.CurrentDirectory;
            using (SerialLine line = new SerialLine(Client.newFolder(), "COM7"))
            {
                // The working folder becomes the line's folder, so the port name COM7 is found
                // there.
                Environment.CurrentDirectory = Path.GetDirectoryName(line.device);
                try
                {
                    MiroliaPort first;
                    using (Client client = new Client(false, saved))
                    {
                        first = client.save("COM7", "TruckScale", () =>
                        {
                            client.get<ComboBox>("cmbScaleIndicator").SelectedIndex = 1;
                            client.get<TextBox>("txtBaudRate").Text = "4800";
                            client.get<ComboBox>("cmbStopBits").SelectedItem = StopBits.Two;
                            client.get<NumericUpDown>("numSample").Value = 2;
                            client.get<NumericUpDown>("numPortTimeout").Value = 30;
                        });
                        // Closed so the second client can open the same line.
                        first.Close();
                    }
                    // The second client reads the same saved folder as the first.
                    using (Client client = new Client(true, saved))
                    {
                        client.get<ComboBox>("cmbPorts").Items.Add("COM7");
                        client.call("loadFiles");
                        MiroliaPort port = client.get<Dictionary<String, MiroliaPort>>("ports")["COM7"];
                        Assert.True(port.IsOpen, "reopened");
                        // Every setting read back matches what the first client saved.
                        Assert.Equal(settings(first), settings(port));
                        line.send(port, "\u0002   45600LG\r");
                        Assert.True(client.server.received("Dock1|TruckScale|    45600LG1"), "reading sent");
                    }
                }
                finally
                {
                    // The working folder is process-wide, so it is put back even when an assert
                    // fails.
                    Environment.CurrentDirectory = workingFolder;
                }
            }
        }

        /// <summary>
        /// Joins every setting into one string, so a single Equal shows any field that differs.
        /// </summary>
        private static String settings(MiroliaPort p)
        {
            return String.Join("|", p.PortName, p.device, p.scaleIndicator, p.BaudRate, p.DataBits, p.Handshake, p.Parity, p.StopBits, p.sampleSize, p.readLine, p.bufferTime, p.portTimeout);
        }
    }
}
