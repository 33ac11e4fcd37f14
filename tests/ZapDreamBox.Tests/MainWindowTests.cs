using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Xunit;
using ZapDreamBoxLibrary;
using ZapDreamBoxLibrary.BusinessLogic;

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
                var bouquets = await new DataLayerBusinessLogic().GetEnigma2BouqueAndChannels(Ui.Receiver, false);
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

                Ui.Call(main, "listView1_DoubleClick", main, EventArgs.Empty);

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

                Ui.Call(main, "listView1_DoubleClick", main, EventArgs.Empty);

                await Ui.Until(() => Ui.VlcStarts().Count > started, "VLC to start");
                Assert.EndsWith($"\thttp://root:dreambox@127.0.0.1:{Ui.ReceiverPort}/file?file={HttpUtility.UrlEncode(((Movie)row.Tag).FileName)}",
                    Ui.VlcStarts().Last());
            });
        }
    }
}
