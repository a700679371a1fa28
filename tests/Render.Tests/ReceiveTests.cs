/*
 * Tests the receive tab by clicking Main's handlers on a freshly opened form, then polling the log
 * box, button captions and private fields read through Ui until a condition holds. The receiver
 * tests rewrite subcribe/config.xml through WithConfig with a free loopback port and one channel,
 * and put the original text back afterward; the settings test restores it by hand. Process ids are
 * captured while a child process runs so that Gone can confirm it ended after the second click.
 * One test holds the chosen port with its own listener so the receiver exits at once.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace Render.Tests
{
    // Tab "Nhận video mới": the receiver and upload server stand-ins (subcribe/subcribes.exe,
    // subcribe/upload.exe) and the ExpressVPN one (ExpressVPN/ExpressVPN.CLI.exe), copied there
    // by the build.
    public class ReceiveTests
    {
        /// <summary>
        /// The file sits in the application folder and is shared by every run, which is why each
        /// test that writes it restores its saved text.
        /// </summary>
        private static readonly string SubcribeConfig = Path.Combine(Ui.AppFolder, "subcribe", "config.xml");

        // A loopback port inside numPortSubcribe's range that nothing listens on now.
        private static int FreePort()
        {
            // Starts at a random port from 9000 to 9899, so concurrent runs are less likely to
            // collide. A SocketException means the port is busy, and the loop moves on to the next
            // one.
            for (int port = 9000 + new Random().Next(900); ; port++)
            {
                try
                {
                    var probe = new TcpListener(IPAddress.Loopback, port);
                    // The probe is stopped before returning, so the port is free again for the
                    // receiver to bind.
                    probe.Start();
                    probe.Stop();
                    return port;
                }
                catch (SocketException) { }
            }
        }

        // Writes subcribe/config.xml with the given port and channel list, runs the test, restores it.
        private static void WithConfig(int port, Action test)
        {
            // The raw text is kept so the finally block can write back exactly what was there, not
            // a re-serialised XElement.
            string saved = File.ReadAllText(SubcribeConfig);
            var root = XElement.Parse(saved);
            root.SetElementValue("txtPort", port);
            // One channel entry with four pipe-separated fields, matching the receiver's log of
            // one channel named K01.
            root.SetElementValue("richSubcribes", "K01|nhom1|UCabc|#tag");
            root.Save(SubcribeConfig);
            try
            {
                test();
            }
            finally
            {
                File.WriteAllText(SubcribeConfig, saved);
            }
        }

        private static string Log(Main main) => Ui.Get<RichTextBox>(main, "richLogSubcribe").Text;

        private static void WaitFor(Main main, Func<bool> condition)
        {
            try
            {
                // The timeout is rethrown with the log text attached, so a failure shows what the
                // child process printed.
                Ui.WaitUntil(condition, 30);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("log: " + Log(main));
            }
        }

        private static bool Gone(int pid)
        {
            try
            {
                // GetProcessById throws ArgumentException when no process has that id, which also
                // counts as gone.
                return Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        [Fact]
        public void ReceiverStartsWithTheSavedSettingsShowsItsOutputAndStops()
        {
            int port = FreePort();
            WithConfig(port, () =>
            {
                using (var main = Ui.Open())
                {
                    var button = Ui.Get<Button>(main, "btnStartNewVideo");
                    // The same handler both starts and stops: the first click starts the process
                    // and the second stops it, with the button caption switching between the two
                    // states.
                    Ui.Click(main, "btnStartNewVideo_Click");
                    WaitFor(main, () => Log(main).Contains("Đang nhận video tại http://127.0.0.1:" + port));
                    Assert.Contains("Theo dõi 1 kênh: K01", Log(main));
                    Assert.Equal("Dừng nhận video", button.Text);
                    // The id is read while the process runs, so the check after stopping does not
                    // rely on the field.
                    int pid = Ui.Get<Process>(main, "_externalProcess").Id;

                    Ui.Click(main, "btnStartNewVideo_Click");
                    WaitFor(main, () => button.Text == "Bắt đầu nhận video" && Gone(pid));
                    Assert.Contains("Đã dừng tiến trình thành công.", Log(main));
                    Assert.False(Ui.Get<bool>(main, "_isProcessRunning"));
                }
            });
        }

        [Fact]
        public void UploadServerStartsShowsItsOutputAndStops()
        {
            using (var main = Ui.Open())
            {
                var button = Ui.Get<Button>(main, "btnStartUpload");
                Ui.Click(main, "btnStartUpload_Click");
                // The upload server is confirmed to have started once its output line appears in
                // the shared log box.
                WaitFor(main, () => Log(main).Contains("Thư mục tải lên"));
                Assert.Equal("Dừng Server Upload", button.Text);
                Assert.True(Ui.Get<bool>(main, "_isProcessRunningUpload"));
                int pid = Ui.Get<Process>(main, "_externalProcessUpload").Id;

                Ui.Click(main, "btnStartUpload_Click");
                WaitFor(main, () => button.Text == "Bắt đầu Server Upload" && Gone(pid));
                Assert.False(Ui.Get<bool>(main, "_isProcessRunningUpload"));
            }
        }

        [Fact]
        public void SaveConfigSubcribeBringsEveryFieldBackAfterARestart()
        {
            string saved = File.ReadAllText(SubcribeConfig);
            // The same dictionaries set the fields and check them after a restart, so any field
            // added to the save must also be loaded.
            var texts = new Dictionary<string, string>
            {
                ["txtTokenYoutubeV3"] = "key-1", ["txtTele"] = "bot:token", ["txtGroupTele"] = "-100200",
                ["txtWebhook"] = "http://127.0.0.1:9100", ["txtFolderExpress"] = "/opt/express",
                ["txtCountry"] = "UK - London,Japan - Tokyo", ["txtTimeRange"] = "6:50",
            };
            var numbers = new Dictionary<string, decimal>
            {
                ["numRenewSubcribe"] = 240, ["numCheckSubcribe"] = 150, ["numPortSubcribe"] = 9123, ["numRotationVpn"] = 35,
            };
            try
            {
                using (var main = Ui.Open())
                {
                    foreach (var pair in texts) Ui.Get<TextBox>(main, pair.Key).Text = pair.Value;
                    foreach (var pair in numbers) Ui.Get<NumericUpDown>(main, pair.Key).Value = pair.Value;
                    Ui.Get<RichTextBox>(main, "richListSubcribe").Text = "K01|nhom1|UCabc|#a\nK02|nhom2|UCdef|#b";
                    Ui.Click(main, "btnSaveConfigSubcribe_Click");
                }
                // A new form reads every value from the saved config.xml.
                using (var main = Ui.Open())
                {
                    foreach (var pair in texts) Assert.Equal(pair.Value, Ui.Get<TextBox>(main, pair.Key).Text);
                    foreach (var pair in numbers) Assert.Equal(pair.Value, Ui.Get<NumericUpDown>(main, pair.Key).Value);
                    Assert.Equal("K01|nhom1|UCabc|#a\nK02|nhom2|UCdef|#b", Ui.Get<RichTextBox>(main, "richListSubcribe").Text);
                }
            }
            finally
            {
                File.WriteAllText(SubcribeConfig, saved);
            }
        }

        [Fact]
        public void ChooseCountryFillsTheCheckedExpressVpnLocationsAndReportsAMissingFolder()
        {
            using (var main = Ui.Open())
            {
                var country = Ui.Get<TextBox>(main, "txtCountry");
                Ui.Get<TextBox>(main, "txtFolderExpress").Text = Path.Combine(Ui.AppFolder, "ExpressVPN");
                country.Text = "UK - London";
                bool wasChecked = false;
                // Inside the dialog, the item already in txtCountry must be the only one checked.
                // Adding Japan - Tokyo and confirming should give a comma-joined text in list
                // order.
                using (Ui.Answer(main, form =>
                {
                    var list = form.Controls.OfType<CheckedListBox>().Single();
                    wasChecked = list.CheckedItems.Cast<string>().SequenceEqual(new[] { "UK - London" });
                    list.SetItemChecked(list.Items.IndexOf("Japan - Tokyo"), true);
                    Ui.Reply(DialogResult.OK)(form);
                }))
                {
                    Ui.Click(main, "btnSelectCountry_Click");
                }
                Assert.True(wasChecked);
                Assert.Equal("UK - London,Japan - Tokyo", country.Text);

                // No ExpressVPN in the folder: a message, and the countries stay.
                Ui.Get<TextBox>(main, "txtFolderExpress").Text = Path.Combine(Path.GetTempPath(), "no-expressvpn-here");
                string message = null;
                using (Ui.Answer(main, form =>
                {
                    message = form.Text;
                    Ui.Reply(DialogResult.OK)(form);
                }))
                {
                    Ui.Click(main, "btnSelectCountry_Click");
                }
                Assert.Equal("Lỗi", message);
                Assert.Equal("UK - London,Japan - Tokyo", country.Text);
            }
        }

        [Fact]
        public void OpeningTheUploadManagerTabListsTheChannelsOfDataDb()
        {
            using (var main = Ui.Open())
            {
                var tabs = Ui.Get<TabControl>(main, "tabControl1");
                // Selecting tabPage3 is enough to fill dgvProfile, which must then have a
                // code_tiktok column.
                tabs.SelectedTab = Ui.Get<TabPage>(main, "tabPage3");
                Assert.NotNull(Ui.Get<DataGridView>(main, "dgvProfile").Columns["code_tiktok"]);
            }
        }

        [Fact]
        public void StopAfterTheReceiverHasExitedResetsTheButton()
        {
            // The port is taken, so the receiver ends at once with Python's error in the log.
            int port = FreePort();
            // The listener holds the port for the whole test and is stopped only in the finally
            // block, after the form is closed.
            var taken = new TcpListener(IPAddress.Loopback, port);
            taken.Start();
            try
            {
                WithConfig(port, () =>
                {
                    using (var main = Ui.Open())
                    {
                        Ui.Click(main, "btnStartNewVideo_Click");
                        WaitFor(main, () => Log(main).Contains("Tiến trình đã kết thúc."));
                        Assert.Contains("Address already in use", Log(main));
                        // After the receiver exits by itself, the button still shows its stop
                        // caption.
                        Assert.Equal("Dừng nhận video", Ui.Get<Button>(main, "btnStartNewVideo").Text);

                        // Clicking stop after the process has already ended only resets the button
                        // and flag, without logging an error.
                        Ui.Click(main, "btnStartNewVideo_Click");
                        WaitFor(main, () => Ui.Get<Button>(main, "btnStartNewVideo").Text == "Bắt đầu nhận video");
                        Assert.DoesNotContain("Lỗi", Log(main));
                        Assert.False(Ui.Get<bool>(main, "_isProcessRunning"));
                    }
                });
            }
            finally
            {
                taken.Stop();
            }
        }
    }
}
