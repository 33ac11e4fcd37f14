/*
 * Drives the Guide TV window (frmAllEPG) end to end against the receiver and the guide files in
 * the application's data folder. Each test opens the window through OpenGuide, which saves the
 * test API key, loads the receiver's bouquets and channels, shows the window and, through Listed,
 * answers its download and channel prompts until programmes are listed. The tests then click the
 * window's controls and call its handlers, and check the window, the JSON and XML files in the
 * data folder, the stored API key, the saved settings or the receiver's timer list. Asked is
 * static and shared by every test, and only the first test clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;
using ZapDreamBoxLibrary;
using ZapDreamBoxLibrary.BusinessLogic;
using ZapDreamBoxLibrary.DataObject;
using ZapDreamBoxLibrary.Helper;

namespace ZapDreamBox.Tests
{
    public class GuideTests
    {
        /// <summary>
        /// The key OpenGuide saves before every opening, so each test starts with a key in the
        /// store whatever an earlier test left there.
        /// </summary>
        private const string Key = "ZAPTESTKEY";

        /// <summary>
        /// The guide's working folder beside the executable; Complet.xml and the JSON channel files
        /// the tests read all live here.
        /// </summary>
        private static readonly string Data = Path.Combine(Application.StartupPath, "data");

        /// <summary>
        /// The XMLTV guide file; the first test deletes it so that opening the guide has to
        /// download it again.
        /// </summary>
        private static readonly string Guide = Path.Combine(Data, "Complet.xml");

        /// <summary>
        /// A second client for the same receiver, used only to read back the timer the guide added.
        /// </summary>
        private static readonly Enigma2BusinessLogic Receiver = new Enigma2BusinessLogic(Ui.Receiver);

        /// <summary>
        /// The receiver channels the guide asked about.
        /// </summary>
        private static readonly List<string> Asked = new List<string>();

        /// <summary>
        /// Opens Guide TV as the main window does, answering its download question (yes) and its
        /// channel question ("Not in the guide") until the programmes are listed.
        /// </summary>
        private static async Task<frmAllEPG> OpenGuide()
        {
            // The main window creates the data folder at its start.
            Directory.CreateDirectory(Data);
            ApiKeyStore.Save(Key);
            // The receiver's bouquets and channels, which the guide matches against its XMLTV
            // channels and which give rows their DreamBoxChannel.
            var bouquets = await new DataLayerBusinessLogic().GetEnigma2BouquetsAndChannels(Ui.Receiver, false);
            var guide = new frmAllEPG(bouquets, Ui.Receiver, TranslateTool.GetTranslations("English"), new Logos());
            // The answers start first: Show runs the guide's Load, which may ask before it returns.
            var listed = Listed(guide);
            guide.Show();
            await listed;
            return guide;
        }

        /// <summary>
        /// Answers every visible message box with Yes and every channel question with "Not in the
        /// guide", recording each asked channel name, until the guide has rows and has settled. The
        /// last text argument lists the open forms with their visibility and the guide's
        /// description text.
        /// </summary>
        private static async Task Listed(frmAllEPG guide)
        {
            await Ui.Until(() =>
            {
                // Any visible form whose type name contains MessageBox counts as one. ToList takes
                // a copy because clicking Yes closes the box and changes Application.OpenForms
                // during the loop. The & is stripped so that "&Yes" matches, and First throws when
                // a box has no Yes button.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName.Contains("MessageBox")).ToList())
                {
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                }

                // Each question is recorded before it is answered, so Asked gets one entry per
                // question, repeats included, which is why the tests compare Asked.Distinct().
                foreach (var question in Application.OpenForms.OfType<frmChannelReference>().Where(f => f.Visible).ToList())
                {
                    Asked.Add(Ui.Get<Label>(question, "lblServiceName").Text);
                    var choices = Ui.Get<ListBox>(question, "listChannels");
                    // FindIndex gives -1 if the choice is missing, and -1 clears the list's
                    // selection before OK.
                    choices.SelectedIndex = choices.Items.Cast<object>().ToList().FindIndex(c => c.ToString() == "Not in the guide");
                    Ui.Get<Button>(question, "btnOK").PerformClick();
                }

                // Settled: after a download the Load goes on to load the guide a second time.
                return Ui.Get<ListView>(guide, "listEPG").Items.Count > 0 && !Ui.Get<bool>(guide, "_isPopulating") &&
                       !Ui.Get<ProgressBar>(guide, "progressBar1").Visible && Ui.Settled;
            }, "the guide's programmes " + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Visible)) + " " + Ui.Get<TextBox>(guide, "txtDescription").Text, 120);
        }

        /// <summary>
        /// The guide's rows in display order; each row's Tag carries the guide programme and, when
        /// matched, the receiver channel.
        /// </summary>
        private static ListViewItem[] Rows(frmAllEPG guide) => Ui.Get<ListView>(guide, "listEPG").Items.Cast<ListViewItem>().ToArray();

        /// <summary>
        /// The cast fails for a row whose Tag holds anything else.
        /// </summary>
        private static tvProgramme Programme(ListViewItem row) => ((MyChannelMergeXmlTv)row.Tag).XmlTvProgramme;

        [Fact]
        public void Open_DownloadsTheMissingGuideMatchesTheChannelsAndRemembersThoseNotInIt()
        {
            Ui.Run(async () =>
            {
                // File.Delete does nothing for a missing file but throws when its folder is
                // missing, so the folder is created first.
                Directory.CreateDirectory(Data);
                // Removing the guide, both JSON files and MatchChannels.txt makes the opening
                // download the guide and ask about channels again.
                foreach (var file in new[] { Guide, Path.Combine(Data, "DontCareChannel.json"), Path.Combine(Data, "ChannelReferences.json"),
                             Path.Combine(Application.StartupPath, "MatchChannels.txt") })
                {
                    File.Delete(file);
                }

                // Asked is static, so questions from earlier tests are removed before this one
                // counts them.
                Asked.Clear();
                var guide = await OpenGuide();

                var dontCare = JsonConvert.DeserializeObject<List<GuideTvChannelReference>>(File.ReadAllText(Path.Combine(Data, "DontCareChannel.json")));
                // Exactly one receiver channel is asked about, and answering "Not in the guide"
                // must store it in DontCareChannel.json. A channel the guide matched without
                // asking, Canal Azur to Canal d'Azur, must be in ChannelReferences.json, and
                // separators must not be.
                Assert.Equal(new[] { "Jeunesse Arc-en-Ciel" }, Asked.Distinct());
                Assert.Equal(Asked.Distinct(), dontCare.Select(d => d.Service.Name));
                var references = JsonConvert.DeserializeObject<List<GuideTvChannelReference>>(File.ReadAllText(Path.Combine(Data, "ChannelReferences.json")));
                Assert.Contains(references, r => r.Service.Name == "Canal Azur" && r.XmlTvChannel.displayname == "Canal d'Azur");
                Assert.DoesNotContain(references, r => r.Service.IsSeparator);
                var combo = Ui.Get<ComboBox>(guide, "combChannels");
                // The filter's first entry is Tous, and the selected channel's display name must
                // equal the channel column (SubItems[1]) of the first row.
                Assert.Equal("Tous", ((ComboBoxItem)combo.Items[0]).Name);
                Assert.Equal(((ComboBoxItem)combo.SelectedItem).XmlTvChannel.displayname, Rows(guide)[0].SubItems[1].Text);
            });
        }

        [Fact]
        public void Details_ShowTitleYearSubtitleCategoriesDescriptionAndCredits()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                // A programme with both credits and a date, so the year and a credit line are sure
                // to appear.
                var row = Rows(guide).First(r => Programme(r).credits != null && Programme(r).date != null);
                var programme = Programme(row);
                // The click handler reads the selected row, so the row is selected before the
                // call.
                row.Selected = true;
                // A control changed from another thread then fails, as under a debugger on Windows.
                Control.CheckForIllegalCrossThreadCalls = true;

                // Called directly with the guide as sender, standing in for a click on the list.
                Ui.Call(guide, "listEPG_Click", guide, EventArgs.Empty);

                var text = Ui.Get<TextBox>(guide, "txtDescription");
                try
                {
                    await Ui.Until(() => text.Text.Length > 0, "the details");
                }
                finally
                {
                    // Turned off in finally so that a failed wait does not leave the check on for
                    // later tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                // Expected text: title with the year in parentheses first, then the description,
                // the first credit as "role: name", and the first category.
                Assert.StartsWith($"{programme.title} ({programme.date})", text.Text);
                Assert.Contains(programme.desc.Value, text.Text);
                Assert.Contains($"{programme.credits.ItemsElementName[0]}: {programme.credits.Items[0]}", text.Text);
                Assert.Contains(programme.category[0], text.Text);
            });
        }

        [Fact]
        public void Filter_ShowsOnlyTheChosenChannelAndTousShowsThemAll()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                var combo = Ui.Get<ComboBox>(guide, "combChannels");

                // Index 0 is Tous, so index 2 is a single guide channel.
                combo.SelectedIndex = 2;
                var name = ((ComboBoxItem)combo.SelectedItem).XmlTvChannel.displayname;
                // The filter has applied once every row's channel column shows that channel.
                await Ui.Until(() => Rows(guide).All(r => r.SubItems[1].Text == name), "the channel's programmes");
                // Waits for the population to end, so the next change is not overtaken by a pass
                // still under way.
                await Listed(guide);

                combo.SelectedIndex = 0;
                // More than two distinct channels shows the filter was lifted rather than moved to
                // another single channel.
                await Ui.Until(() => Rows(guide).Select(r => r.SubItems[1].Text).Distinct().Count() > 2, "every channel's programmes");
            });
        }

        [Fact]
        public void Search_FindsComingProgrammesByTheirCredits()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                // The last credited person of a programme that has not ended yet, so the search is
                // sure to have a hit.
                var actor = Rows(guide).Select(Programme).First(p => p.StopDate > DateTime.Now && p.credits != null).credits.Items.Last();
                Ui.Get<TextBox>(guide, "txtSearch").Text = actor;

                Ui.Call(guide, "btnSearch_Click", guide, EventArgs.Empty);

                // A search resets the filter to Tous; credits?. makes a programme without credits
                // count as a miss.
                await Ui.Until(() => Ui.Get<ComboBox>(guide, "combChannels").SelectedIndex == 0 && Rows(guide).All(r => Programme(r).credits?.Items.Contains(actor) == true), "the search");
                await Listed(guide);
                // Programmes that have already ended are left out of search results.
                Assert.All(Rows(guide), r => Assert.True(Programme(r).StopDate > DateTime.Now));
            });
        }

        [Fact]
        public void Sort_ClickingAColumnHeaderSortsByIt()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();

                // Column 2 is the title; after this click the titles must be in descending order,
                // ignoring case under the current culture.
                Ui.Call(guide, "listEPG_ColumnClick", guide, new ColumnClickEventArgs(2));

                var titles = Rows(guide).Select(r => r.SubItems[2].Text).ToList();
                Assert.Equal(titles.OrderByDescending(t => t, StringComparer.CurrentCultureIgnoreCase), titles);
            });
        }

        [Fact]
        public void AddForRecord_AddsATimerOnTheMatchingReceiverChannel()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                // Over three hours ahead, so the timer, which starts 5 minutes earlier, is still
                // in the future; only rows with a matched receiver channel can be recorded.
                var row = Rows(guide).First(r => Programme(r).StartDate > DateTime.Now.AddHours(3) && ((MyChannelMergeXmlTv)r.Tag).DreamBoxChannel != null);
                var merge = (MyChannelMergeXmlTv)row.Tag;
                row.Selected = true;
                // Minutes before and after are given as the combo boxes' text, not their
                // selection.
                Ui.Get<ComboBox>(guide, "combBefore").Text = "5";
                Ui.Get<ComboBox>(guide, "combAfter").Text = "10";

                Ui.Get<ToolStripMenuItem>(guide, "addThisProgramForRECORDToolStripMenuItem").PerformClick();

                // The status label shows "Record Added: " and the title once the timer was added.
                await Ui.Until(() => Ui.Get<ToolStripStatusLabel>(guide, "statusLabel").Text == "Record Added: " + merge.XmlTvProgramme.title, "the timer");
                // Single throws if no timer or more than one timer has this channel and title, so
                // a timer left by an earlier run makes this fail.
                var timer = (await Receiver.GetTimerList()).Timers.Single(t => t.ServiceReference == merge.DreamBoxChannel.Service.Reference && t.Name == merge.XmlTvProgramme.title);
                // Times are Unix seconds as text, taking the local offset: a programme from 20:00
                // to 21:00 gives a timer from 19:55 to 21:10.
                Assert.Equal(new DateTimeOffset(merge.XmlTvProgramme.StartDate.AddMinutes(-5)).ToUnixTimeSeconds().ToString(), timer.TimeBegin);
                Assert.Equal(new DateTimeOffset(merge.XmlTvProgramme.StopDate.AddMinutes(10)).ToUnixTimeSeconds().ToString(), timer.TimeEnd);
            });
        }

        [Fact]
        public void Update_DownloadsTheGuideWithTheKeyAndReloadsIt()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                // Marks the current file with a comment before </tv>; the download has replaced it
                // once the marker is gone.
                File.WriteAllText(Guide, File.ReadAllText(Guide).Replace("</tv>", "<!-- old --></tv>"));

                // btnUpdate_Click asks first and waits for the answer; Yes lets the download go
                // ahead.
                await Ui.WhileModal(() => Ui.Call(guide, "btnUpdate_Click", guide, EventArgs.Empty), async () =>
                    Assert.Equal("Download", await Ui.MessageBoxAnswered("Yes")));

                await Ui.Until(() => !File.ReadAllText(Guide).Contains("<!-- old -->"), "the new guide", 60);
                await Listed(guide);
                // The reloaded guide must still contain Canal d'Azur, and the saved file must not
                // reference xmltv.dtd.
                var channels = Ui.Get<tv>(guide, "_xmlTv").channel.Select(c => c.displayname).ToList();
                Assert.Contains("Canal d'Azur", channels);
                Assert.DoesNotContain("xmltv.dtd", File.ReadAllText(Guide));
            });
        }

        [Fact]
        public void Update_AMissingOrWrongKeyOrTheQuotaKeepsThePreviousGuide()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                var previous = File.ReadAllText(Guide);
                // Reading the guide's own URL means each case varies only the key or the port.
                var url = Ui.Get<string>(guide, "XmlTvDownloadUrl");

                ApiKeyStore.Save("");
                // Started without awaiting, because its message box has to be answered before the
                // call can finish.
                var missing = Ui.CallAsync<bool>(guide, "DownloadXmlTvFile", url);
                Assert.Equal("API Key required", await Ui.MessageBoxAnswered());
                Assert.False(await missing);

                ApiKeyStore.Save("WRONGKEY");
                // A wrong key gives false and a hint in the description box, with no message box.
                Assert.False(await Ui.CallAsync<bool>(guide, "DownloadXmlTvFile", url));
                Assert.Contains("is your Api Key is correct", Ui.Get<TextBox>(guide, "txtDescription").Text);

                ApiKeyStore.Save(Key);
                // A URL differing only in its port, which must answer with "Quota reached".
                var quota = Ui.CallAsync<bool>(guide, "DownloadXmlTvFile", url.Replace(":18090/", ":18091/"));
                Assert.Equal("Quota reached", await Ui.MessageBoxAnswered());
                Assert.False(await quota);
                // None of the three failures may change the saved guide.
                Assert.Equal(previous, File.ReadAllText(Guide));
            });
        }

        [Fact]
        public void OpenXmlTvFile_CopiesTheChosenFileAndReloads()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                var chosen = Path.Combine(Path.GetTempPath(), "chosen-guide.xml");
                var programmes = Ui.Get<tv>(guide, "_xmlTv").programme.Length;
                // The copy has </tv> moved to its very end, then loses its last programme, so the
                // reload is seen as a count one lower: 500 programmes become 499.
                File.WriteAllText(chosen, File.ReadAllText(Guide).Replace("</tv>", "") + "</tv>");
                var xml = File.ReadAllText(chosen);
                var last = xml.LastIndexOf("<programme ", StringComparison.Ordinal);
                // Cuts from the last "<programme " through its "</programme>": the length is the
                // closing tag's index plus its length minus that start.
                File.WriteAllText(chosen, xml.Remove(last, xml.IndexOf("</programme>", last, StringComparison.Ordinal) + "</programme>".Length - last));

                await Ui.WhileModal(() => Ui.Call(guide, "mnuOpenXmlTvFile_Click", guide, EventArgs.Empty),
                    () => Ui.FileChosen(Ui.Get<OpenFileDialog>(guide, "openFileDialog1"), chosen));

                // ?. makes the check false, rather than throw, while _xmlTv is null.
                await Ui.Until(() => Ui.Get<tv>(guide, "_xmlTv")?.programme.Length == programmes - 1, "the chosen guide");
                // The chosen file replaces Complet.xml; TrimEnd ignores differences in trailing
                // whitespace.
                Assert.Equal(File.ReadAllText(chosen).TrimEnd(), File.ReadAllText(Guide).TrimEnd());
                await Listed(guide);
            });
        }

        [Fact]
        public void Preferences_SavesOrClearsTheApiKey()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                await Ui.WhileModal(() => Ui.Call(guide, "MnuListXmlTvDownloadFiles_Click", guide, EventArgs.Empty), async () =>
                {
                    var preferences = await Ui.Opened<frmListXmlTv>();
                    Assert.Equal(Key, Ui.Get<TextBox>(preferences, "txtApiKey").Text);
                    // Surrounding spaces must be trimmed before the key is saved.
                    Ui.Get<TextBox>(preferences, "txtApiKey").Text = " OTHERKEY ";
                    Ui.Get<Button>(preferences, "btnOK").PerformClick();
                });
                Assert.Equal("OTHERKEY", ApiKeyStore.Get());

                await Ui.WhileModal(() => Ui.Call(guide, "MnuListXmlTvDownloadFiles_Click", guide, EventArgs.Empty), async () =>
                {
                    var preferences = await Ui.Opened<frmListXmlTv>();
                    // An empty key must remove the stored key, not store an empty one.
                    Ui.Get<TextBox>(preferences, "txtApiKey").Text = "";
                    Ui.Get<Button>(preferences, "btnOK").PerformClick();
                });
                Assert.False(ApiKeyStore.Exists());
            });
        }

        [Fact]
        public void HighlightCategories_AreSavedAndPaintTheMatchingProgrammes()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                // The first category of the first programme that has any.
                var category = Rows(guide).Select(Programme).First(p => p.category != null).category[0];
                await Ui.WhileModal(() => Ui.Call(guide, "MnuHighlightCategories_Click", guide, EventArgs.Empty), async () =>
                {
                    var dialog = await Ui.Opened<frmEpgHighlightCat>();
                    // ^ and $ anchor the pattern so that only that exact category matches.
                    Ui.Get<TextBox>(dialog, "txtCategories").Text = "^" + category + "$";
                    dialog.GetType().GetProperty("BackgroundColor").SetValue(dialog, Color.Gold);
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });

                await Ui.Until(() => Rows(guide).Any(r => r.SubItems[2].BackColor == Color.Gold), "the highlighted programmes");
                await Listed(guide);
                // A row must be gold exactly when its first category is the chosen one; a
                // programme without categories stays unpainted.
                Assert.All(Rows(guide), r => Assert.Equal(Programme(r).category?[0] == category, r.SubItems[2].BackColor == Color.Gold));
                // Reload reads the settings back from storage, so the assertions show they were
                // saved and not only held in memory.
                ZapEnigma2.Properties.Settings.Default.Reload();
                Assert.Equal("^" + category + "$", ZapEnigma2.Properties.Settings.Default.EpgCategories);
                Assert.Equal(Color.Gold, ZapEnigma2.Properties.Settings.Default.EpgBackColor);
            });
        }

        [Fact]
        public void MatchChannels_TheEditedMappingIsSavedAndKeptByTheReload()
        {
            Ui.Run(async () =>
            {
                var guide = await OpenGuide();
                string service = null, channel = null;
                await Ui.WhileModal(() => Ui.Call(guide, "mnuMatchEnigma2Channels_Click", guide, EventArgs.Empty), async () =>
                {
                    var dialog = await Ui.Opened<ZapEnigma2.frmAllEpgMatchingChannel>();
                    var services = Ui.Get<ListView>(dialog, "listServices");
                    var channels = Ui.Get<ListBox>(dialog, "listGuideChannels");
                    // A channel marked "not in the guide" is skipped by the reload: it cannot be assigned.
                    services.Items.Cast<ListViewItem>().First(r => r.Text == "Jeunesse Arc-en-Ciel").Selected = true;
                    // A guide channel is selected, yet btnAssign must stay disabled for that
                    // service.
                    channels.SelectedIndex = 0;
                    Assert.False(Ui.Get<Button>(dialog, "btnAssign").Enabled);
                    var row = services.Items.Cast<ListViewItem>().First(r => r.Text == "Rivage TV");
                    row.Selected = true;
                    // Rivage TV gets Horizon 2; the row's second column shows the assignment
                    // before OK.
                    channels.SelectedIndex = channels.Items.Cast<object>().ToList().FindIndex(c => c.ToString() == "Horizon 2");
                    Ui.Get<Button>(dialog, "btnAssign").PerformClick();
                    service = row.Text;
                    channel = row.SubItems[1].Text;
                    Ui.Get<Button>(dialog, "btnOK").PerformClick();
                });

                // OK reloads the guide, and the mapping must survive that reload in
                // ChannelReferences.json.
                await Listed(guide);
                Assert.Equal("Horizon 2", channel);
                var references = JsonConvert.DeserializeObject<List<GuideTvChannelReference>>(File.ReadAllText(Path.Combine(Data, "ChannelReferences.json")));
                Assert.Equal("Horizon 2", references.Single(r => r.Service.Name == service).XmlTvChannel.displayname);
                // Deleted so the edited mapping does not carry over into the next test's opening.
                File.Delete(Path.Combine(Data, "ChannelReferences.json"));
            });
        }
    }
}
