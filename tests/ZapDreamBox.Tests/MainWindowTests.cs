using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Xunit;
using ZapDreamBoxLibrary;
using ZapDreamBoxLibrary.BusinessLogic;
using Timer = ZapDreamBoxLibrary.Timer;

namespace ZapDreamBox.Tests
{
    public class MainWindowTests
    {
        private static readonly Enigma2BusinessLogic Receiver = new Enigma2BusinessLogic(Ui.Receiver);

        /// <summary>
        /// The main window after File > Connect has finished.
        /// </summary>
        private static async Task<FrmMain> Connected()
        {
            var main = new FrmMain();
            Ui.UseStandIns();
            main.Show();
            Ui.Call(main, "LoadData");
            await Ui.Until(() => Ui.Get<Button>(main, "btnGo").Enabled, "the connection to finish", 60);
            return main;
        }

        private static ListViewItem[] Rows(FrmMain main) => Ui.Get<ListView>(main, "listChannels").Items.Cast<ListViewItem>().ToArray();

        private static async Task<string> Playing() => (await Receiver.GetSubServiceList()).Services[0].Reference;

        [Fact]
        public void Start_ShowsTheEnglishTextsAndTheLanguageMenu()
        {
            Ui.Run(async () =>
            {
                var main = new FrmMain();
                main.Show();
                await Task.Yield();

                Assert.Matches(@"^ZapDreamBox v\.\S+ \[Enigma2\]$", main.Text);
                Assert.Equal("Connect (Refresh)", Ui.Get<ToolStripMenuItem>(main, "mnuForceConnect").Text);
                Assert.Equal("Current Program", Ui.Get<ListView>(main, "listChannels").Columns[2].Text);
                var edit = Ui.Get<ToolStripMenuItem>(main, "mnuEdit");
                var languages = edit.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == "Language");
                Assert.Contains("English", languages.DropDownItems.Cast<ToolStripItem>().Select(m => m.Text));
            });
        }

        [Fact]
        public void Connect_ListsChannelsRecordingsCurrentProgrammesPlayingChannelSignalAndRecording()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();

                var model = (await Receiver.About()).About.Model;
                Assert.Contains(model, Ui.Get<TextBox>(main, "txtMsg").Text);
                var bouquets = await new DataLayerBusinessLogic().GetEnigma2BouquetsAndChannels(Ui.Receiver, false);
                var rows = Rows(main);
                Assert.Equal(bouquets.SelectMany(b => b.Channels.Services.Select(s => b.Name + "/" + s.Name)),
                    rows.Where(r => r.Tag is Service).Select(r => r.Text + "/" + r.SubItems[1].Text));
                Assert.All(rows.Where(r => r.Tag is Service s && !s.IsSeparator), r => Assert.NotEqual("", r.SubItems[2].Text));

                var movies = (await Receiver.GetMovieList()).Movies.Where(m => m.FileName.EndsWith(".ts")).ToList();
                var records = rows.Where(r => r.Tag is Movie).ToList();
                Assert.Equal(movies.Count, records.Count);
                Assert.All(records, r => Assert.Equal("RECORD", r.Text));

                var playing = Ui.Get<ListViewItem>(main, "_currentSelectedChannel");
                Assert.Equal(await Playing(), ((Service)playing.Tag).Reference);
                Assert.Equal("Watch " + ((Service)playing.Tag).Name, Ui.Get<Button>(main, "btnWatchChannel").Text);
                Assert.Contains("dB", Ui.Get<ToolStripStatusLabel>(main, "stripSnrDb").Text);

                var recording = (await Receiver.GetTimerList()).Timers.First(t => t.State == "2");
                Assert.True(Ui.Get<bool>(main, "_isRecording"));
                Assert.Equal(Color.FromArgb(194, 0, 0), rows.First(r => r.Tag is Service s && s.Reference == recording.ServiceReference).BackColor);

                // Connecting again rebuilds the rows, and the playing channel's new row is marked.
                Ui.Call(main, "LoadData");
                await Ui.Until(() => Ui.Get<Button>(main, "btnGo").Enabled, "the second connection", 60);
                playing = Ui.Get<ListViewItem>(main, "_currentSelectedChannel");
                Assert.Contains(playing, Rows(main));
                Assert.Equal(Color.FromArgb(255, 230, 255), playing.BackColor);
            });
        }

        [Fact]
        public void Connect_AReceiverErrorIsLoggedAndTheEpgPassFinishes()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                ZapEnigma2.Properties.Settings.Default.Password = "wrongpw";
                Ui.Call(main, "LoadData");
                await Ui.Until(() => Ui.Get<Button>(main, "btnGo").Enabled, "Connect to come back", 60);

                var log = Ui.Get<TextBox>(main, "txtMsg").Text;
                Assert.Contains("(401) Unauthorized", log);
                Assert.Equal(2, log.Split('\n').Count(l => l.EndsWith("Refreshing EPG finished.\r")));
                Assert.True(Ui.Get<System.Windows.Forms.Timer>(main, "timer1").Enabled);
            });
        }

        [Fact]
        public void Watch_ZapsThenOpensTheStreamInVlc()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var current = await Playing();
                var row = Rows(main).First(r => r.Tag is Service s && !s.IsSeparator && s.Reference != current);
                var service = (Service)row.Tag;
                row.Selected = true;
                var started = Ui.VlcStarts().Count;

                Ui.Call(main, "listChannels_DoubleClick", main, EventArgs.Empty);

                await Ui.Until(() => Ui.VlcStarts().Count > started, "VLC to start");
                Assert.EndsWith("\thttp://root:dreambox@127.0.0.1:8001/" + service.Reference, Ui.VlcStarts().Last());
                Assert.Equal(service.Reference, await Playing());
            });
        }

        [Fact]
        public void JustZap_ZapsWithoutVlc()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var current = await Playing();
                var row = Rows(main).Last(r => r.Tag is Service s && !s.IsSeparator && s.Reference != current);
                row.Selected = true;
                var started = Ui.VlcStarts().Count;

                Ui.Call(main, "justZapToolStripMenuItem_Click", main, EventArgs.Empty);

                await Ui.Until(() => Ui.Get<Service>(main, "_currentChannel")?.Reference == ((Service)row.Tag).Reference, "the zapped channel to be highlighted");
                Assert.Equal(((Service)row.Tag).Reference, await Playing());
                Assert.Equal(started, Ui.VlcStarts().Count);
            });
        }

        [Fact]
        public void PlayRecording_OpensTheRecordingFileInVlc()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var row = Rows(main).First(r => r.Tag is Movie);
                row.Selected = true;
                var started = Ui.VlcStarts().Count;

                Ui.Call(main, "listChannels_DoubleClick", main, EventArgs.Empty);

                await Ui.Until(() => Ui.VlcStarts().Count > started, "VLC to start");
                Assert.EndsWith($"\thttp://root:dreambox@127.0.0.1:{Ui.ReceiverPort}/file?file={HttpUtility.UrlEncode(((Movie)row.Tag).FileName)}",
                    Ui.VlcStarts().Last());
            });
        }

        [Fact]
        public void Preferences_SavesTheConnectionSettingsAndUsesThemAtOnce()
        {
            Ui.Run(async () =>
            {
                var main = new FrmMain();
                main.Show();
                Ui.UseStandIns();
                await Ui.WhileModal(() => Ui.Call(main, "preferencesToolStripMenuItem_Click", main, EventArgs.Empty), async () =>
                {
                    var dialog = await Ui.Opened<frmNetwork>();
                    Ui.Get<TextBox>(dialog, "txtAddress").Text = "localhost";
                    Ui.Get<TextBox>(dialog, "txtPassword").Text = "secret";
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });

                Assert.Equal("localhost", ZapEnigma2.Properties.Settings.Default.IpDreambox);
                Assert.Equal("secret", ZapEnigma2.Properties.Settings.Default.Password);
                var used = Ui.Get<DreamBoxSettings>(main, "_dreamboxSettings");
                Assert.Equal("localhost", used.IPAddress);
                Assert.Equal("secret", used.Password);
                Assert.Equal(Ui.ReceiverPort, used.Port);
            });
        }

        [Fact]
        public void Epg_ListsEventsMarksTimersAndAddsATimerWithTheMinutesBeforeAndAfter()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var recording = (await Receiver.GetTimerList()).Timers.First(t => t.State == "2");
                var row = Rows(main).First(r => r.Tag is Service s && s.Reference == recording.ServiceReference);
                row.Selected = true;

                var guide = System.IO.Path.Combine(Application.StartupPath, "data", "Complet.xml");
                if (!System.IO.File.Exists(guide))
                {
                    using (var web = new System.Net.WebClient())
                    using (var unzip = new System.IO.Compression.GZipStream(web.OpenRead("http://127.0.0.1:18090/api/xmltv/ZAPTESTKEY.xml.gz"), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new System.IO.StreamReader(unzip))
                    {
                        System.IO.File.WriteAllText(guide, reader.ReadToEnd().Replace("<!DOCTYPE tv SYSTEM \"xmltv.dtd\">", ""));
                    }
                }

                Ui.Call(main, "ctxMenuEPG_Click", main, EventArgs.Empty);
                var epg = await Ui.Opened<frmEPG>();
                var list = Ui.Get<ListView>(epg, "listEPG");
                await Ui.Until(() => list.Items.Count > 2, "the events");
                var marked = list.Items.Cast<ListViewItem>().First(i => i.ImageIndex == 0);
                Assert.Equal(Color.FromArgb(255, 230, 230), marked.SubItems[1].BackColor);
                var details = Ui.Get<TextBox>(epg, "txtDescription").Text;
                Assert.StartsWith(((Event)list.Items[0].Tag).Title, details);
                Assert.Contains("Category: ", details);

                var last = list.Items[list.Items.Count - 1];
                var evt = (Event)last.Tag;
                Ui.Get<TextBox>(epg, "txtSearch").Text = evt.Title;
                Ui.Get<Button>(epg, "btnSearch").PerformClick();
                Assert.Equal(evt.Title, ((Event)list.SelectedItems[0].Tag).Title);

                last.Selected = true;
                Ui.Get<ComboBox>(epg, "combBefore").Text = "5";
                Ui.Get<ComboBox>(epg, "combAfter").Text = "10";
                Ui.Get<Button>(epg, "btnAddTimer").PerformClick();
                Assert.Equal("RECORD", await Ui.MessageBoxAnswered());
                epg.Close();

                var start = long.Parse(evt.Start);
                var timer = (await Receiver.GetTimerList()).Timers.Single(t => t.ServiceReference == evt.ServiceReference && t.Name == evt.Title);
                Assert.Equal((start - 5 * 60).ToString(), timer.TimeBegin);
                Assert.Equal((start + long.Parse(evt.Duration) + 10 * 60).ToString(), timer.TimeEnd);
            });
        }

        [Fact]
        public void AddForRecord_AddsATimerForTheChannelsFirstEvent()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var row = Rows(main).Where(r => r.Tag is Service s && !s.IsSeparator).ElementAt(1);
                var service = (Service)row.Tag;
                row.Selected = true;
                var first = (await Receiver.GetEventList(service.Reference)).Events[0];

                Ui.Call(main, "mnuAddForRecord_Click", main, EventArgs.Empty);

                Assert.Equal("RECORD", await Ui.MessageBoxAnswered());
                var timer = (await Receiver.GetTimerList()).Timers.Single(t => t.ServiceReference == service.Reference && t.Name == first.Title);
                Assert.Equal(first.Start, timer.TimeBegin);
            });
        }

        [Fact]
        public void ShowTimer_ListsTimersAndDeletesTheCheckedOnes()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var timers = (await Receiver.GetTimerList()).Timers;
                await Ui.WhileModal(() => Ui.Call(main, "showTimerToolStripMenuItem_Click", main, EventArgs.Empty), async () =>
                {
                    var window = await Ui.Opened<frmTimer>();
                    var list = Ui.Get<ListView>(window, "listTimers");
                    await Ui.Until(() => list.Items.Count == timers.Count, "the timers");
                    var rows = list.Items.Cast<ListViewItem>().ToList();
                    Assert.All(rows.Where(r => ((Timer)r.Tag).State == "2"), r => Assert.True(r.SubItems[1].ForeColor == Color.Red && r.Text.EndsWith("(Recording)")));
                    Assert.All(rows.Where(r => ((Timer)r.Tag).State == "3"), r => Assert.True(r.Checked && r.ForeColor == Color.LightSlateGray));
                    Assert.Equal(rows.Where(r => ((Timer)r.Tag).State != "3"), rows.Where(r => !r.Checked));

                    Ui.Get<Button>(window, "btnDelete").PerformClick();
                    await Ui.Until(() => list.Items.Count == timers.Count(t => t.State != "3"), "the ended timers' rows to go");
                    Assert.DoesNotContain((await Receiver.GetTimerList()).Timers, t => t.State == "3");

                    // A delete the receiver refuses is shown, and its row stays.
                    var refused = Ui.Receiver;
                    refused.Password = "wrongpw";
                    typeof(frmTimer).GetField("_dreamBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(window, refused);
                    list.Items[0].Checked = true;
                    Ui.Get<Button>(window, "btnDelete").PerformClick();
                    await Ui.MessageBoxAnswered();
                    Assert.Equal(timers.Count(t => t.State != "3"), list.Items.Count);
                    window.Close();
                });
            });
        }

        [Fact]
        public void DeleteMovie_DeletesTheRecordingAndItsRow()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var row = Rows(main).Last(r => r.Tag is Movie);
                var movie = (Movie)row.Tag;
                row.Selected = true;

                Ui.Call(main, "mnuDeleteMovie_Click", main, EventArgs.Empty);

                await Ui.Until(() => !Rows(main).Contains(row), "the row to go");
                Assert.DoesNotContain((await Receiver.GetMovieList()).Movies, m => m.ServiceReference == movie.ServiceReference);
            });
        }

        [Fact]
        public void DownloadMovie_CopiesTheRecordingOrReportsTheFailure()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var row = Rows(main).First(r => r.Tag is Movie);
                var movie = (Movie)row.Tag;
                row.Selected = true;
                var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".ts");

                await Ui.WhileModal(() => Ui.Call(main, "mnuDownloadMovie_Click", main, EventArgs.Empty),
                    () => Ui.FileChosen(Ui.Get<SaveFileDialog>(main, "saveFileDialog1"), file));

                Assert.Equal(long.Parse(movie.FileSize), new System.IO.FileInfo(file).Length);
                var trans = TranslateTool.GetTranslations("English");
                var missing = new Movie { FileName = "/media/hdd/movie/none.ts", Title = "none" };
                var failed = new frmDownload(missing, file, Ui.Receiver, trans);
                failed.ShowDialog();
                Assert.StartsWith("Download failed: ", failed.Error);
                System.IO.File.Delete(file);
            });
        }

        [Fact]
        public void Power_SendsTheStateAndLogsTheStandby()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();

                Ui.Get<ToolStripMenuItem>(main, "mnuDeepStandby").PerformClick();
                await Ui.Until(() => Ui.Get<TextBox>(main, "txtMsg").Text.Contains("New Power State: DeepStandby"), "the new power state");
                Assert.Equal("false", (await Receiver.SetPowerState(EnumPowerState.RestartEnigma)).InstandBy);
            });
        }

        [Fact]
        public void WebRemote_SendsKeysAndVolumeAndShowsTheAnswer()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                await Ui.WhileModal(() => Ui.Call(main, "mnuWebRemote_Click", main, EventArgs.Empty), async () =>
                {
                    var remote = await Ui.Opened<frmRemote>();
                    var status = Ui.Get<Label>(remote, "lblStatus");
                    Ui.Get<Button>(remote, "btnMenu").PerformClick();
                    await Ui.Until(() => status.Text.Contains("139"), "the key's answer");
                    var before = int.Parse((await Receiver.SetVolume("set50")).Current);
                    Ui.Get<Button>(remote, "btnVolumeUp").PerformClick();
                    await Ui.Until(() => status.Text.Contains("Volume: 55"), "the volume's answer");
                    remote.Close();
                });
            });
        }

        [Fact]
        public void FontSize_BiggerAndSmallerResizeTheListAndAreSaved()
        {
            Ui.Run(async () =>
            {
                var main = new FrmMain();
                main.Show();
                var list = Ui.Get<ListView>(main, "listChannels");
                var size = list.Font.Size;
                Ui.Get<ToolStripMenuItem>(main, "mnuFontBigger").PerformClick();
                Assert.Equal(size + 1, list.Font.Size);
                Assert.Equal(size + 1, ZapEnigma2.Properties.Settings.Default.FontSize);
                Ui.Get<ToolStripMenuItem>(main, "ctxtMenuFontSmaller").PerformClick();
                Assert.Equal(size, list.Font.Size);
                ZapEnigma2.Properties.Settings.Default.Reload();
                Assert.Equal(size, ZapEnigma2.Properties.Settings.Default.FontSize);
                await Task.Yield();
            });
        }

        [Fact]
        public void Language_RelabelsTheWindowAndIsSaved()
        {
            Ui.Run(async () =>
            {
                var main = new FrmMain();
                main.Show();
                var menu = Ui.Get<ToolStripMenuItem>(main, "mnuEdit").DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == "Language");
                try
                {
                    menu.DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == "Test").PerformClick();
                    Assert.Equal("Test Edit", Ui.Get<ToolStripMenuItem>(main, "mnuEdit").Text);
                    ZapEnigma2.Properties.Settings.Default.Reload();
                    Assert.Equal("Test", ZapEnigma2.Properties.Settings.Default.Language);
                }
                finally
                {
                    menu.DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == "English").PerformClick();
                }

                Assert.Equal("Edit", Ui.Get<ToolStripMenuItem>(main, "mnuEdit").Text);
                await Task.Yield();
            });
        }

        [Fact]
        public void About_ShowsTheProductAndVersion()
        {
            Ui.Run(async () =>
            {
                var main = new FrmMain();
                main.Show();
                await Ui.WhileModal(() => Ui.Call(main, "AboutToolStripMenuItem_Click", main, EventArgs.Empty), async () =>
                {
                    var about = await Ui.Opened<AboutBox>();
                    Assert.Equal("ZapDreamBox", Ui.Get<Label>(about, "lblProductName").Text);
                    Assert.StartsWith("Version ", Ui.Get<Label>(about, "lblVersion").Text);
                    about.Close();
                });
            });
        }

        [Fact]
        public void Quit_SavesTheBoundsThatTheNextStartRestores()
        {
            Ui.Run(async () =>
            {
                var main = new FrmMain();
                main.Show();
                main.SetBounds(40, 30, 700, 500);
                Ui.Get<ToolStripMenuItem>(main, "mnuQuit").PerformClick();
                await Task.Yield();

                var next = new FrmMain();
                next.Show();
                Assert.Equal(new Rectangle(40, 30, 700, 500), next.Bounds);
            });
        }

        [Fact]
        public void Background_PollingFollowsThePlayingChannelAndTheRecordingIndicatorBlinks()
        {
            Ui.Run(async () =>
            {
                var main = await Connected();
                var other = Rows(main).Select(r => r.Tag).OfType<Service>().Last(s => !s.IsSeparator && s.Reference != Ui.Get<Service>(main, "_currentChannel").Reference);
                await Receiver.Zap(other.Reference);

                Ui.Call(main, "timer2_Tick", main, EventArgs.Empty);
                await Ui.Until(() => Ui.Get<Service>(main, "_currentChannel").Reference == other.Reference, "the new playing channel");
                Assert.Equal("Watch " + other.Name, Ui.Get<Button>(main, "btnWatchChannel").Text);

                var indicator = Ui.Get<PictureBox>(main, "picRecording");
                var shown = indicator.Visible;
                Ui.Call(main, "timerRecording_Tick", main, EventArgs.Empty);
                Assert.NotEqual(shown, indicator.Visible);
            });
        }
    }
}
