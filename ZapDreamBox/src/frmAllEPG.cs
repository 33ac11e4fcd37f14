/*
 * Shows an XMLTV programme guide for the services in the receiver's bouquets and lets the user
 * turn a programme into a recording timer on the receiver. On load, Initialize reads
 * data/Complet.xml and offers a download when the file is missing or stale. It then pairs each
 * receiver service with a guide channel, saves those pairs as JSON, fills the channel filter and
 * calls RefreshEpg. RefreshEpg runs DisplayTvGrid, which uses FilterXmlOnMyOwnChannels (cached in
 * _myOwnlistTvProgrammes) and FillListView, which builds each row in CreateListViewItem. Heavy
 * work runs in Task.Run, and control updates happen in continuations on the UI scheduler. The
 * _isPopulating flag stops event handlers from refreshing or re-sorting while code is changing the
 * controls itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using NLog;
using ZapDreamBox.Helpers;
using System.IO.Compression;
using System.Text;
using ZapDreamBoxLibrary;
using ZapDreamBoxLibrary.DataObject;
using Logo = ZapDreamBoxLibrary.Logo;
using Logos = ZapDreamBoxLibrary.Logos;
using ZapDreamBoxLibrary.Helper;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;
using System.ComponentModel;
using System.Xml;

namespace ZapDreamBox
{
    public partial class frmAllEPG : Form
    {
        #region Declarations

        private readonly NLog.Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Pairs of receiver service and guide channel, read back from data/ChannelReferences.json;
        /// they decide which programmes are kept and which channels the filter combo offers.
        /// </summary>
        private List<GuideTvChannelReference> _channelReferences;
        /// <summary>
        /// Bouquets passed in, minus any LastScanned user bouquet; read by matching, by the combo
        /// fill and by the matching dialog.
        /// </summary>
        private readonly BouquetList _bouquetList;
        /// <summary>
        /// Filled by LoadDontCareChannel and handed to the channel matching dialog; services listed
        /// here are skipped during matching.
        /// </summary>
        private List<GuideTvChannelReference> _dontCareChannels;
        private readonly DreamBoxSettings _dreamBox;
        /// <summary>
        /// Start of the first programme in the file; set by IsTooOld and SetCalendarDate.
        /// </summary>
        private DateTime _firstXmlDate;
        private HourPart _hourPart;
        private readonly Logos _imageListLogos;
        /// <summary>
        /// While true, combChannels_SelectedIndexChanged and listEPG_ColumnClick do nothing, so
        /// code can change the controls without starting a refresh or a sort.
        /// </summary>
        private bool _isPopulating;
        /// <summary>
        /// Day of the last programme at 23:59, used to decide whether the file is out of date.
        /// </summary>
        private DateTime _lastXmlDate;
        /// <summary>
        /// Programmes whose channel has a saved mapping. FilterXmlOnMyOwnChannels rebuilds it only
        /// when it is null or empty, so Initialize sets it to null to force a rebuild after a new
        /// file is loaded.
        /// </summary>
        private List<tvProgramme> _myOwnlistTvProgrammes;
        /// <summary>
        /// One order shared by all columns; each header click flips it, whichever column is
        /// clicked.
        /// </summary>
        private SortOrder _sortOrder = SortOrder.Ascending;
        private readonly Stopwatch _stopWatch = new Stopwatch();
        private readonly Translations _trans;
        /// <summary>
        /// 0 means the missing-file prompt may still be shown; it is set to 1 around a download so
        /// the nested Initialize that follows does not ask again.
        /// </summary>
        private int _tryDownloadFileAgain;
        /// <summary>
        /// Deserialized guide: the channel array is searched by id and display name, and the
        /// programme array is read in file order.
        /// </summary>
        private tv _xmlTv;
        /// <summary>
        /// {API_KEY} is replaced with the stored key at download time. The app.config appSettings
        /// entry XMLTV_DOWNLOAD_URL, when present, takes the place of this address.
        /// </summary>
        private static readonly string XmlTvDownloadUrl = System.Configuration.ConfigurationManager.AppSettings["XMLTV_DOWNLOAD_URL"] ?? "https://calbero.com/api/xmltv/{API_KEY}.xml.gz";
        /// <summary>
        /// Lowest Jaro-Winkler score, on normalized names, that GetTvChannel accepts as a fuzzy
        /// match.
        /// </summary>
        private const double FuzzyMatchThreshold = 0.90;
        /// <summary>
        /// Substring that marks a programme title as a provider placeholder rather than a real
        /// programme; see IsUpsellPlaceholder.
        /// </summary>
        private const string UpsellTitleMarker = "calbero.com/StripeAbo";
        #endregion

        #region Constructor

        /// <summary>
        /// Only prepares controls and in-memory state; the guide file and the channel matching are
        /// loaded later, from frmAllEPG_Load.
        /// </summary>
        public frmAllEPG(BouquetList channels, DreamBoxSettings dreamBox, Translations translations, Logos imageListlogos)
        {
            InitializeComponent();

            _trans = translations;
            // Setting Text on these drop-down lists selects the item whose text equals the stored
            // number of minutes.
            combBefore.Text = ZapEnigma2.Properties.Settings.Default.AddBeforeRecord.ToString();
            combAfter.Text = ZapEnigma2.Properties.Settings.Default.AddAfterRecord.ToString();
            listEPG.Font = new Font(listEPG.Font.FontFamily, ZapEnigma2.Properties.Settings.Default.FontSize);
            this._dreamBox = dreamBox;
            _imageListLogos = imageListlogos;
            // Sorting by ImageIndex first means the logos are appended in index order, which the
            // +1 offset in CreateListViewItem depends on.
            _imageListLogos.Sort((x1, x2) => x1.ImageIndex.CompareTo(x2.ImageIndex));
            foreach (var logo in imageListlogos)
            {
                // The designer image list already holds one clock image, so each logo is added
                // after it, one slot past its own ImageIndex.
                listEPG.SmallImageList.Images.Add(logo.Image);
            }
            this._isPopulating = true;
            this._bouquetList = FilterGuideBouquets(channels);
            _hourPart = DayPart.GetFromNow();
            this._isPopulating = false;

            Translate();
        }
       
        #endregion
           /// <summary>
           /// Returns a copy of the bouquet list that carries IsError and Message but leaves out
           /// LastScanned bouquets; null in gives null out, and the list passed in is not changed.
           /// </summary>
           private static BouquetList FilterGuideBouquets(BouquetList bouquets)
        {
            if (bouquets == null)
            {
                return null;
            }

            var filtered = new BouquetList
            {
                IsError = bouquets.IsError,
                Message = bouquets.Message
            };

            foreach (var bouquet in bouquets)
            {
                if (IsLastScannedBouquet(bouquet)) continue;
                filtered.Add(bouquet);
            }

            return filtered;
        }

        private static bool IsLastScannedBouquet(Bouquet bouquet)
        {
            // A null bouquet or one with an empty reference is not treated as LastScanned and is
            // kept.
            if (bouquet == null || string.IsNullOrEmpty(bouquet.Reference)) return false;
            return bouquet.Reference.IndexOf("userbouquet.LastScanned.", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #region Methods

        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so frame 1 is the direct caller;
        /// the result is the name of the type that declares the caller, not the method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCurrentMethod()
        {
            var st = new StackTrace();
            var sf = st.GetFrame(1);

            return sf.GetMethod().ReflectedType?.Name;
        }

        public void StartWatch()
        {
        }

        public void EndWatch(string currentMethod)
        {
        }

        /// <summary>
        /// Replaces fixed captions with translation table entries looked up by numeric key. Only
        /// the first four column headers are translated; Year, Rate and Star keep their designer
        /// text.
        /// </summary>
        private void Translate()
        {
            StartWatch();
            fileToolStripMenuItem.Text = _trans[82];
            quitToolStripMenuItem.Text = _trans[4];
            timerToolStripMenuItem.Text = _trans[83];
            showTimersToolStripMenuItem.Text = _trans[85];
            groupBoxTimer.Text = _trans[83];
            lblAddMinutesBefore.Text = _trans[67];
            lblAddMinutesAfter.Text = _trans[68];
            lblSearch.Text = _trans[71];

            listEPG.Columns[0].Text = _trans[72];
            listEPG.Columns[1].Text = _trans[20];
            listEPG.Columns[2].Text = _trans[73];
            listEPG.Columns[3].Text = _trans[74];

            Text = _trans[90];
            EndWatch(GetCurrentMethod());
        }

        private async void listEPG_Click(object sender, EventArgs e)
        {
            // Every row's Tag is the MyChannelMergeXmlTv set in CreateListViewItem, so this cast
            // holds for any row in the list.
            var epg = (MyChannelMergeXmlTv) listEPG.SelectedItems[0].Tag;
            await GetDetails(epg);
        }

        /// <summary>
        /// The picture is started on the UI thread. The text is built off the UI thread, and the
        /// TextBox is written only in the continuation on the UI scheduler.
        /// </summary>
        private async Task GetDetails(MyChannelMergeXmlTv p)
        {
            if (listEPG.SelectedItems.Count > 0)
            {
                StartWatch();
                // Captured here on the UI thread so the continuation below can write the TextBox
                // on that thread while the text is built on a pool thread.
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                // A programme with an icon URL loads it through PictureBox.LoadAsync; a programme
                // without one clears the picture.
                LoadImage(p.XmlTvProgramme);
                await Task.Run(async () =>
                {
                    // The three helpers are started before anything is awaited, so they run side
                    // by side, and each is awaited only where its text is appended.
                    var category = GetCategory(p.XmlTvProgramme?.category);
                    var description = GetDescription(p.XmlTvProgramme?.desc);
                    var credits = GetCredits(p.XmlTvProgramme?.credits);
                    var s = new StringBuilder();
                    s.Append(p.XmlTvProgramme?.title);
                    // For example a title with date 1999 gives "Title (1999)"; a programme with no
                    // date still gets the empty brackets.
                    s.Append(" (").Append(p.XmlTvProgramme?.date).Append(")");
                    if (!string.IsNullOrEmpty(p.XmlTvProgramme?.subtitle))
                    {
                        s.Append(Environment.NewLine);
                        s.Append(p.XmlTvProgramme?.subtitle);
                    }

                    // The category block is added only when the programme has a category array;
                    // the description and credits blocks are always added, even when empty.
                    if (p.XmlTvProgramme?.category != null)
                    {
                        s.Append(Environment.NewLine).Append(Environment.NewLine);
                        s.Append(await category);
                    }

                    s.Append(Environment.NewLine).Append(Environment.NewLine);
                    s.Append(await description);
                    s.Append(Environment.NewLine).Append(Environment.NewLine);
                    s.Append(await credits);
                    return s.ToString();

                }).ContinueWith(task =>
                {
                    txtDescription.ResetText();
                    // task.Result does not block here because the continuation starts only after
                    // the text task has finished.
                    txtDescription.Text = Common.Clean(task.Result);
                }, scheduler);
                EndWatch(GetCurrentMethod());
            }
        }

        /// <summary>
        /// Looks up the logo under the name Common.GetLogoChannel derives from the service name,
        /// then under its HD twin: "abchd" falls back to "abc", and "abc" falls back to "abchd".
        /// Returns null when neither is in the list.
        /// </summary>
        private async Task<Logo> GetLogo(string serviceName)
        {
            return await Task.Run(() =>
            {
                var logoName = Common.GetLogoChannel(serviceName);
                var logo = _imageListLogos[logoName];
                if (logo == null)
                {
                    if (logoName.EndsWith("hd"))
                    {
                        logoName = logoName.Substring(0, logoName.Length - 2);
                        logo = _imageListLogos[logoName];
                    }
                    else
                    {
                        logoName = logoName + "hd";
                        logo = _imageListLogos[logoName];
                    }

                    if (logo == null)
                    {
                        _log.Trace("Logo '{0}' not found. Service Name: '{1}'", logoName, serviceName);
                    }
                }
                return logo;
            });
        }

        private async void frmAllEPG_Load(object sender, EventArgs e)
        {
            // The wait cursor stays until Initialize, including any download it starts, has
            // finished.
            Cursor.Current = Cursors.WaitCursor;
             await Initialize(true);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The order matters: the guide must be loaded before matching, matching reloads
        /// _channelReferences, and the combo and the list both read those references.
        /// </summary>
        private async Task Initialize(bool loadComboBox)
        {
            ResetControls();
            listEPG.Items.Clear();
            _myOwnlistTvProgrammes = null;
            // LoadXmlTv may download a fresh file, and that path calls Initialize(false) again
            // before this call carries on.
            _xmlTv = await LoadXmlTv();
            var channelFound = await SaveMatchingChannelBetweenDreamboxAndXmlTv();
            await LoadComboBoxChannels();

            _isPopulating = true;
            // Index 0 is the "Tous" root item, so index 1 is the first real channel; with only the
            // root there is no selection, and RefreshEpg then shows all channels.
            if (combChannels.Items.Count > 1)
            {
                combChannels.SelectedIndex = 1;
                combChannels.SelectedItem = combChannels.Items[1];
            }

            SetCalendarDate();
            _isPopulating = false;

            // The one refresh for this load, since the selection above was made with events held
            // back.
            await RefreshEpg();

            picProgram.Visible = true;
        }

        /// <summary>
        /// Reports the file as too old once now is past 23:59 on the day of the last programme. For
        /// example, if the last programme starts on day D, the file stays current until D 23:59.
        /// This takes the first and last array entries as the range, so it depends on the file
        /// listing programmes in start order.
        /// </summary>
        private bool IsTooOld()
        {
            if (_xmlTv?.programme != null)
            {
                _firstXmlDate = _xmlTv.programme[0].StartDate;
                if (_xmlTv.programme.Length > 1)
                {
                    // With only one programme this branch is skipped and _lastXmlDate keeps
                    // whatever value it already had.
                    _lastXmlDate = _xmlTv.programme[_xmlTv.programme.Length - 1].StartDate.Date
                        .AddHours(23)
                        .AddMinutes(59);
                }

                if (_lastXmlDate < DateTime.Now)
                {
                    return true;
                }

                // When the file ends with upsell placeholders, judge its age by the real programmes.
                var lastProg = _xmlTv.programme[_xmlTv.programme.Length - 1];
                if (IsUpsellPlaceholder(lastProg))
                {
                    // Real end of the guide: the latest start among programmes that are not
                    // placeholders, again stretched to 23:59 of that day.
                    var maxRealDate = DateTime.MinValue;
                    foreach (var p in _xmlTv.programme)
                    {
                        if (IsUpsellPlaceholder(p)) continue;
                        if (p.StartDate > maxRealDate) maxRealDate = p.StartDate;
                    }
                    var realLastDay = maxRealDate.Date.AddHours(23).AddMinutes(59);
                    if (realLastDay < DateTime.Now)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool IsUpsellPlaceholder(tvProgramme programme)
        {
            // A null programme or a null title does not count as a placeholder; the match on the
            // marker ignores case.
            return programme?.title != null
                && programme.title.IndexOf(UpsellTitleMarker, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Keeps all real programmes and only the first placeholder for each channel and day,
        /// keeping their order. For example, three placeholders on one channel on one day become
        /// one, while placeholders on two different days stay as two.
        /// </summary>
        private static List<tvProgramme> CollapseUpsellPlaceholders(List<tvProgramme> programmes)
        {
            var seen = new HashSet<string>();
            var result = new List<tvProgramme>(programmes.Count);
            foreach (var p in programmes)
            {
                if (IsUpsellPlaceholder(p))
                {
                    // The key is the channel id plus the start day in yyyyMMdd, so placeholders at
                    // different times on the same day share one key.
                    var key = p.channel + "|" + p.StartDate.ToString("yyyyMMdd");
                    if (!seen.Add(key)) continue;
                }
                result.Add(p);
            }
            return result;
        }

        /// <summary>
        /// Recomputes the same first and last dates as IsTooOld, without the age test.
        /// </summary>
        private void SetCalendarDate()
        {
            StartWatch();
            _isPopulating = true;
            if (_xmlTv != null && _xmlTv.programme != null)
            {
                _firstXmlDate = _xmlTv.programme[0].StartDate;
                if (_xmlTv.programme.Length > 1)
                {
                    _lastXmlDate = _xmlTv.programme[_xmlTv.programme.Length - 1].StartDate.Date.AddHours(23)
                        .AddMinutes(59);
                }
            }

            _isPopulating = false;
            EndWatch(GetCurrentMethod());
        }

        /// <summary>
        /// Builds one combo entry for each service in each bouquet that has a saved mapping, so a
        /// service listed in two bouquets shows up twice. The list is built on a pool thread and
        /// the combo is rebuilt in the UI continuation.
        /// </summary>
        private async Task LoadComboBoxChannels()
        {
            StartWatch();
            _isPopulating = true;
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            await Task.Run(() =>
            {
                var result = new List<ComboBoxItem>();
                // If the references, the bouquets or the guide are missing, the combo ends up
                // holding only the root item.
                if (_channelReferences != null && _bouquetList != null && _xmlTv != null)
                {
                    foreach (var bouquet in _bouquetList)
                    {
                        foreach (var service in bouquet.Channels.Services)
                        {
                            var channel =
                                _channelReferences.FirstOrDefault(x => x.Service.Reference == service.Reference);
                            if (channel != null)
                            {
                                result.Add(new ComboBoxItem
                                {
                                    Name = service.Name,
                                    Service = service,
                                    XmlTvChannel = channel.XmlTvChannel
                                });
                            }
                        }
                    }
                }

                return result;
            }).ContinueWith(task =>
            {
                combChannels.Items.Clear();
                // The root item has no channel; RefreshEpg treats it as "all channels".
                combChannels.Items.Add(new ComboBoxItem {Name = "Tous", IsRoot = true});
                foreach (var item in task.Result)
                {
                    combChannels.Items.Add(item);
                }

                combChannels.DisplayMember = "Name";
            }, scheduler);
            // Runs only after the combo has been rebuilt, because the awaited task is the
            // ContinueWith task.
            _isPopulating = false;
            EndWatch(GetCurrentMethod());
        }

        /// <summary>
        /// Starts its body on the UI scheduler, so it runs on the UI thread and can show the
        /// matching dialog owned by this form. When the bouquets or the guide are missing, it
        /// returns an empty list and _channelReferences is not reloaded.
        /// </summary>
        private async Task<List<GuideTvChannelReference>> SaveMatchingChannelBetweenDreamboxAndXmlTv()
        {
            var channels = new List<GuideTvChannelReference>();
            if (_bouquetList != null && _xmlTv != null)
            {
                var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
                channels = await Task.Factory.StartNew(() =>
                {
                    var matchingChannels = GetMatchingChannels();
                    var result = new List<GuideTvChannelReference>();
                    var dontCareChannel = LoadDontCareChannel();
                    var savedReferences = LoadReferenceChannel();
                    var report = new MatchingReport();

                    // Per-service order of attempts: skip separators, skip don't-care channels,
                    // keep the saved mapping, try an exact or fuzzy name match, then the
                    // MatchChannels.txt table, and finally ask the user. Cancelling the dialog
                    // leaves the service orphaned.
                    foreach (var bouquet in _bouquetList)
                    {
                        foreach (var service in bouquet.Channels.Services)
                        {
                            if (service.Reference.EndsWith(service.Name))
                            {
                                continue; //This is a separator channel no need to process
                            }

                            if (dontCareChannel.Exists(x => service.Reference == x.Service.Reference))
                            {
                                report.DontCare++;
                                continue; //This channel cannot be found in XmlTV, it's not a problem no need to process
                            }

                            // Counted only for services that passed the separator and don't-care
                            // checks above.
                            report.TotalEnigma2Services++;
                            tvChannel tvChannel;
                            ChannelMatchKind kind = ChannelMatchKind.None;
                            // A saved mapping (from an earlier match or the matching dialog) is
                            // kept while its channel is still in the guide.
                            var savedId = savedReferences.FirstOrDefault(x => x.Service?.Reference == service.Reference)?.XmlTvChannel?.id;
                            // When a saved mapping's channel is found, kind stays None, so the
                            // report counts that service in none of the match buckets.
                            tvChannel = _xmlTv.channel.FirstOrDefault(x => x.id == savedId) ?? GetTvChannel(service.Name, out kind);
                            if (kind == ChannelMatchKind.Exact) report.MatchedExact++;
                            else if (kind == ChannelMatchKind.Fuzzy)
                            {
                                report.MatchedFuzzy++;
                                // tvChannel cannot be null here, because GetTvChannel sets Fuzzy
                                // only when it returns a channel.
                                report.FuzzyMatches.Add($"'{service.Name}' -> '{tvChannel.displayname}'");
                            }

                            if (tvChannel == null)
                            {
                                // Table rows are matched on the exact, case-sensitive service
                                // name. Each row's guide name then goes through the same
                                // exact-or-fuzzy lookup, and the first row that resolves wins.
                                foreach (var unknownChannel in matchingChannels.Where(x =>
                                             x.DreamBoxChannel.Equals(service.Name)).ToList())
                                {
                                    tvChannel = GetTvChannel(unknownChannel.XmlTvChannel);
                                    if (tvChannel != null)
                                    {
                                        report.MatchedViaTable++;
                                        break;
                                    }
                                }

                                //Not Ok let the operator decide
                                if (tvChannel == null)
                                {
                                    // The three closest guide channels by similarity, with no
                                    // threshold, offered to the user as first choices.
                                    var suggestions = GetTopSuggestions(service.Name, 3);
                                    using (var frm = new frmChannelReference(_xmlTv.channel, service.Name, suggestions))
                                    {
                                        if (frm.ShowDialog(this) == DialogResult.OK)
                                        {
                                            tvChannel = frm.SelectedTvChannel;
                                            // A channel marked DontCare is saved to the don't-care
                                            // list so later runs skip this service. tvChannel
                                            // stays non-null, so the service is still added to the
                                            // result below.
                                            if (tvChannel.DontCare)
                                            {
                                                dontCareChannel.Add(new GuideTvChannelReference
                                                {
                                                    XmlTvChannel = tvChannel,
                                                    Service = service
                                                });
                                                report.DontCare++;
                                            }
                                            else
                                            {
                                                // Manual choices are appended as "receiver
                                                // name;guide name", one per line, the form
                                                // GetMatchingChannels reads back.
                                                AppendMatchingChannelInFile(service.Name + ";" + tvChannel.displayname);
                                                report.MatchedManual++;
                                            }
                                        }
                                    }
                                }
                            }

                            if (tvChannel != null)
                            {
                                result.Add(new GuideTvChannelReference
                                {
                                    XmlTvChannel = tvChannel, Service = service
                                });
                            }
                            else
                            {
                                // Orphaned services get no reference, so their programmes are left
                                // out of the list.
                                report.Orphaned++;
                                report.OrphanedNames.Add(service.Name);
                            }
                        }
                    }

                    // Both files are rewritten on every run. The result replaces
                    // ChannelReferences.json completely, so a service that was not matched this
                    // time loses its saved mapping.
                    SaveDontCareChannel(dontCareChannel);
                    SaveReferenceChannel(result);
                    // Reloads from disk so the field holds the deserialized copy of what was just
                    // written.
                    _channelReferences = LoadReferenceChannel();
                    LogMatchingReport(report);
                    return result;
                }, CancellationToken.None, TaskCreationOptions.None, scheduler);
            }

            return channels;
        }

        private void LogMatchingReport(MatchingReport report)
        {
            // One summary line at Info level; the fuzzy pairs and the orphan names follow only
            // when there are any.
            _log.Info(report.FormatSummary());
            if (report.FuzzyMatches.Count > 0)
            {
                _log.Info("Fuzzy matches: " + string.Join(", ", report.FuzzyMatches));
            }
            if (report.OrphanedNames.Count > 0)
            {
                _log.Warn("Orphaned Enigma2 channels (no XMLTV match): " + string.Join(", ", report.OrphanedNames));
            }
        }

        /// <summary>
        /// Writes the list as indented JSON to data/ChannelReferences.json under the application
        /// folder, creating the folder first when needed and replacing any earlier file.
        /// </summary>
        private void SaveReferenceChannel(List<GuideTvChannelReference> channels)
        {
            StartWatch();
            var folder = Path.Combine(Application.StartupPath, "data");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            var json = JsonConvert.SerializeObject(channels, Formatting.Indented);
            using (var sw = new StreamWriter(Path.Combine(folder, "ChannelReferences.json")))
            {
                sw.Write(json);
            }

            EndWatch(GetCurrentMethod());
        }

        private void SaveDontCareChannel(List<GuideTvChannelReference> channels)
        {
            StartWatch();
            var folder = Path.Combine(Application.StartupPath, "data");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // If serialization throws, the exception goes to the console and DontCareChannel.json
            // is still written, empty.
            var json = string.Empty;
            try
            {
                json = JsonConvert.SerializeObject(channels, Formatting.Indented);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            using (var sw = new StreamWriter(Path.Combine(folder, "DontCareChannel.json")))
            {
                sw.Write(json);
            }

            EndWatch(GetCurrentMethod());
        }

        /// <summary>
        /// Also resets _channelReferences as a side effect. Without the file it returns an empty
        /// list; with the file it returns whatever the JSON deserializes to.
        /// </summary>
        public List<GuideTvChannelReference> LoadReferenceChannel()
        {
            StartWatch();
            _channelReferences = new List<GuideTvChannelReference>();
            var folder = Path.Combine(Application.StartupPath, "data");

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            if (File.Exists(Path.Combine(folder, "ChannelReferences.json")))
            {
                using (var sw = new StreamReader(Path.Combine(folder, "ChannelReferences.json")))
                {
                    var data = sw.ReadToEnd();
                    _channelReferences = JsonConvert.DeserializeObject<List<GuideTvChannelReference>>(data);
                }
            }

            EndWatch(GetCurrentMethod());
            return _channelReferences;
        }

        /// <summary>
        /// Same pattern as LoadReferenceChannel for DontCareChannel.json; it also assigns
        /// _dontCareChannels, which the matching dialog receives.
        /// </summary>
        public List<GuideTvChannelReference> LoadDontCareChannel()
        {
            StartWatch();
            _dontCareChannels = new List<GuideTvChannelReference>();
            var folder = Path.Combine(Application.StartupPath, "data");

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            if (File.Exists(Path.Combine(folder, "DontCareChannel.json")))
            {
                using (var sw = new StreamReader(Path.Combine(folder, "DontCareChannel.json")))
                {
                    var data = sw.ReadToEnd();
                    _dontCareChannels = JsonConvert.DeserializeObject<List<GuideTvChannelReference>>(data);
                }
            }

            EndWatch(GetCurrentMethod());
            return _dontCareChannels;
        }

        /// <summary>
        /// Which lookup produced a channel in GetTvChannel: None when nothing matched, or when the
        /// caller found the channel another way.
        /// </summary>
        enum ChannelMatchKind { None, Exact, Fuzzy }

        /// <summary>
        /// Same lookup when the caller needs no match kind, for example in the MatchChannels.txt
        /// table path.
        /// </summary>
        private tvChannel GetTvChannel(string channel)
        {
            return GetTvChannel(channel, out _);
        }

        /// <summary>
        /// Both names are normalized with StringSimilarity.NormalizeChannelName. The first guide
        /// channel whose normalized name equals the target, ignoring case, is returned at once as
        /// Exact. Otherwise the highest Jaro-Winkler score wins if it is at least 0.90: a best
        /// score of 0.93 is accepted as Fuzzy and 0.88 returns null. A null guide or a blank name
        /// returns null.
        /// </summary>
        private tvChannel GetTvChannel(string channel, out ChannelMatchKind kind)
        {
            StartWatch();
            kind = ChannelMatchKind.None;
            if (_xmlTv == null || string.IsNullOrWhiteSpace(channel))
            {
                EndWatch(GetCurrentMethod());
                return null;
            }

            var normChannel = StringSimilarity.NormalizeChannelName(channel);

            // Exact match (case-insensitive, after normalization), otherwise keep the closest candidate
            tvChannel bestMatch = null;
            double bestScore = 0;
            foreach (var tvc in _xmlTv.channel)
            {
                var normCandidate = StringSimilarity.NormalizeChannelName(tvc.displayname);
                if (normCandidate.Equals(normChannel, StringComparison.OrdinalIgnoreCase))
                {
                    kind = ChannelMatchKind.Exact;
                    EndWatch(GetCurrentMethod());
                    return tvc;
                }
                var s = StringSimilarity.JaroWinkler(normCandidate, normChannel);
                // Strictly greater, so on a tie the earlier channel in the guide keeps the place.
                if (s > bestScore)
                {
                    bestScore = s;
                    bestMatch = tvc;
                }
            }

            EndWatch(GetCurrentMethod());
            if (bestMatch != null && bestScore >= FuzzyMatchThreshold)
            {
                kind = ChannelMatchKind.Fuzzy;
                _log.Info($"Fuzzy channel match '{channel}' -> '{bestMatch.displayname}' (score {bestScore:F2})");
                return bestMatch;
            }
            return null;
        }

        /// <summary>
        /// Scores every guide channel against the normalized name and takes the top max.
        /// OrderByDescending is stable, so tied channels stay in guide order.
        /// </summary>
        private List<tvChannel> GetTopSuggestions(string channel, int max = 3)
        {
            if (_xmlTv == null || string.IsNullOrWhiteSpace(channel)) return new List<tvChannel>();
            var target = StringSimilarity.NormalizeChannelName(channel);
            return _xmlTv.channel
                .Select(tv => new { Channel = tv, Score = StringSimilarity.JaroWinkler(StringSimilarity.NormalizeChannelName(tv.displayname), target) })
                .OrderByDescending(x => x.Score)
                .Take(max)
                .Select(x => x.Channel)
                .ToList();
        }

        /// <summary>
        /// Builds one row on a pool thread; FillListView adds it to the list later, on the UI
        /// thread. The sub-item order has to match the column order: date, channel, title, genre,
        /// year, rating, star. The colour code below reaches index 6, the star column, by position.
        /// </summary>
        private async Task<ListViewItem> CreateListViewItem(tvProgramme p, List<string> categories,
            TaskScheduler uiScheduler)
        {
            var xItem = new ListViewItem();
            var channel = GetChannel(p.channel);
            // Compares ids case-sensitively, unlike GetChannel. The result is null when the
            // programme's channel has no mapping, and btnAddTimer_Click checks for that.
            var channelReference = _channelReferences.FirstOrDefault(x => x.XmlTvChannel.id == p.channel);
            // The category and logo lookups are started here and awaited further down, so they
            // overlap with building the row.
            var category = GetCategory(p.category);
            var logo = GetLogo(channel);
            // Needed so the per-sub-item colours below are used instead of the row's colours.
            xItem.UseItemStyleForSubItems = false;
            // The start is shown with its date and the stop as a time only, for example
            // "...20:50-22:40".
            xItem.Text = $"{p.StartDate:yyyy/MM/dd HH:mm}-{p.StopDate:HH:mm}";
            xItem.SubItems.Add(channel);
            xItem.SubItems.Add(Common.Clean(p.title));
            xItem.SubItems.Add(await category);
            xItem.SubItems.Add(p.date);
            xItem.SubItems.Add(GetMovieRating(p.rating));
            var star = GetStarRating(p.starRating, out var isImdb);
            xItem.SubItems.Add(star);
            // Each comma-separated setting entry is trimmed and used as a case-insensitive regex
            // against the programme's first category only. A programme without categories is
            // tested against an empty string.
            if (categories.Any(x => Regex.IsMatch((p.category?[0] ?? ""), x.Trim(), RegexOptions.IgnoreCase)))
            {
                foreach (ListViewItem.ListViewSubItem subItem in xItem.SubItems)
                {
                    subItem.ForeColor = ZapEnigma2.Properties.Settings.Default.EpgForeColor;
                    subItem.BackColor = ZapEnigma2.Properties.Settings.Default.EpgBackColor;
                }

                // Read by FillListView to count the highlighted rows.
                p.IsPartOfUserCategory = true;
            }

            // Captures the score before the slash: "7.4/10 (1500)" gives 7.4, and "8/10" gives 8.
            var matchStar = @"^([\d]{1,2}\.?(?:[\d]{1,2})?)/";
            // Only IMDB scores on programmes that have not started yet are colour-coded.
            if (isImdb && Regex.IsMatch(star, matchStar) && p.StartDate > DateTime.Now)
            {
                // Parsed with the invariant culture so the dot is read as the decimal separator
                // whatever the system locale is.
                if (decimal.TryParse(
                        Regex.Match(star, matchStar).Groups[1].Value,
                        NumberStyles.Number, CultureInfo.InvariantCulture,
                        out var res))
                {
                    // Bands: 7 and above is bold white on dark green, 6.5 up to 7 is black on
                    // green-yellow, 6 up to 6.5 is white on orange, and anything lower is white on
                    // dark red. For example, 6.8 falls in the green-yellow band.
                    if (res >= 7)
                    {
                        xItem.SubItems[6].BackColor = Color.DarkGreen;
                        xItem.SubItems[6].ForeColor = Color.White;
                        xItem.SubItems[6].Font = new Font(listEPG.Font.FontFamily, listEPG.Font.Size,
                            FontStyle.Bold);
                    }
                    else if (res >= 6.5M && res < 7)
                    {
                        xItem.SubItems[6].BackColor = Color.GreenYellow;
                        xItem.SubItems[6].ForeColor = Color.Black;
                    }
                    else if (res >= 6 && res < 6.5M)
                    {
                        xItem.SubItems[6].BackColor = Color.DarkOrange;
                        xItem.SubItems[6].ForeColor = Color.White;
                    }
                    else
                    {
                        xItem.SubItems[6].BackColor = Color.DarkRed;
                        xItem.SubItems[6].ForeColor = Color.White;
                    }
                }
            }

            var tag = new MyChannelMergeXmlTv
            {
                DreamBoxChannel = channelReference,
                XmlTvProgramme = p
            };
            xItem.Tag = tag;

            if (logo != null)
            {
                await logo;

                // +1 skips the designer's clock image, which sits at index 0 ahead of the logos.
                if (logo.Result != null) xItem.ImageIndex = logo.Result.ImageIndex + 1;
            }

            // Programmes that have already ended get grey text, which also replaces the highlight
            // and rating foreground colours.
            if (p.StopDate < DateTime.Now)
            {
                foreach (ListViewItem.ListViewSubItem subItem in xItem.SubItems)
                {
                    subItem.ForeColor = Color.LightGray;
                }
            }

            return xItem;
        }

        /// <summary>
        /// Uses the first IMDB entry with a usable value and sets isImdb. Otherwise it takes the
        /// first usable entry of any system and prefixes that system's name, for example "Press:
        /// 3/5". With no usable entry it returns "" and isImdb stays false.
        /// </summary>
        private string GetStarRating(tvStarRating[] rating, out bool isImdb)
        {
            isImdb = false;
            if (rating == null || rating.Length == 0) return "";

            // Prefer an IMDB rating, otherwise fall back to whatever rating is available.
            foreach (var r in rating)
            {
                if (!IsImdbStarRating(r)) continue;
                var formatted = FormatStarRatingValue(r);
                if (formatted.Length == 0) continue;
                isImdb = true;
                return formatted;
            }

            foreach (var r in rating)
            {
                var formatted = FormatStarRatingValue(r);
                if (formatted.Length == 0) continue;
                return string.IsNullOrEmpty(r.system) ? formatted : r.system + ": " + formatted;
            }

            return "";
        }

        private static bool IsImdbStarRating(tvStarRating rating)
        {
            if (rating == null) return false;
            // The system name is used when present; otherwise the value itself is checked for the
            // IMDB wording.
            var tag = string.IsNullOrEmpty(rating.system) ? rating.value : rating.system;
            if (string.IsNullOrEmpty(tag)) return false;
            return tag.IndexOf("IMDB", StringComparison.OrdinalIgnoreCase) >= 0
                || tag.IndexOf("Internet Movie Database", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Strips the IMDB prefixes and adds the vote count in brackets: value "IMDB: 7.2/10" with
        /// votes "1500" gives "7.2/10 (1500)". An empty or null value gives "".
        /// </summary>
        private static string FormatStarRatingValue(tvStarRating rating)
        {
            if (rating == null || string.IsNullOrEmpty(rating.value)) return "";
            var value = rating.value
                .Replace("Internet Movie Database:", "")
                .Replace("IMDB: ", "")
                .Trim();
            if (value.Length == 0) return "";
            if (!string.IsNullOrEmpty(rating.votes))
            {
                value = value + " (" + rating.votes.Trim() + ")";
            }
            return value;
        }

        /// <summary>
        /// Returns the rating text, except that "Tout Public" (any case) or a missing value gives
        /// an empty cell.
        /// </summary>
        private string GetMovieRating(tvProgrammeRating tvProgrammeRating)
        {
            var rating = "";
            if (tvProgrammeRating != null && tvProgrammeRating.value != null &&
                !tvProgrammeRating.value.Equals("Tout Public", StringComparison.OrdinalIgnoreCase))
            {
                rating = tvProgrammeRating.value;
            }

            return rating;
        }

        /// <summary>
        /// The maximum is rowCount + 1, so the callers' value updates, which go up to rowCount,
        /// stay in range. Update() forces a repaint, because the callers' loops keep the UI thread
        /// busy between awaits.
        /// </summary>
        private void SetProgressBar(int rowCount, string text = "Please wait...")
        {
            progressBar1.Value = 0;
            progressBar1.Visible = true;
            progressBar1.Maximum = rowCount + 1;
            progressBar1.Update();
            lblPleaseWait.Visible = true;
            lblPleaseWait.Text = text;
            lblPleaseWait.Update();
        }

        private void CloseProgressBar()
        {
            // Hides the bar and the wait label together.
            progressBar1.Visible = lblPleaseWait.Visible = false;
        }

        private void LoadImage(tvProgramme p)
        {
            var icon = p?.icon?.src;
            if (!string.IsNullOrEmpty(icon))
            {
                picProgram.LoadAsync(icon);
            }
            else
            {
                picProgram.Image = null;
                picProgram.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Lowercases both sides after running them through Common.RemoveDiacritics. It then checks
        /// title, subtitle, description, categories and credits in that order and returns true on
        /// the first field that contains the text. Credits are read without role labels, so a
        /// search does not match the role names.
        /// </summary>
        private async Task<bool> SearchInDescription(tvProgramme tvProgramme, string search)
        {
            var newSearch = Common.RemoveDiacritics(search, false)?.ToLower() ?? "";

            var title = tvProgramme.title;
            title = Common.RemoveDiacritics(title, false)?.ToLower();
            if (title != null && title.Contains(newSearch))
            {
                return true;
            }

            var subTitle = tvProgramme.subtitle;
            subTitle = Common.RemoveDiacritics(subTitle, false)?.ToLower();
            if (subTitle != null && subTitle.Contains(newSearch))
            {
                return true;
            }

            var desc = tvProgramme?.desc?.Value;
            desc = Common.RemoveDiacritics(desc, false)?.ToLower();
            if (desc != null && desc.Contains(newSearch))
            {
                return true;
            }

            var category = await GetCategory(tvProgramme?.category);
            category = Common.RemoveDiacritics(category, false)?.ToLower();
            if (category != null && category.Contains(newSearch))
            {
                return true;
            }

            var credits = await GetCredits(tvProgramme.credits, true);
            credits = Common.RemoveDiacritics(credits, false)?.ToLower();
            if (credits != null && credits.Contains(newSearch))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns bare line feeds into CRLF so the multiline TextBox shows the line breaks.
        /// </summary>
        private async Task<string> GetDescription(tvProgrammeDesc desc)
        {
            return await Task.Run(() =>
            {
                var description = "";
                if (desc?.Value != null)
                {
                    description = desc.Value.Replace("\n", "\r\n");
                }

                return description;
            });
        }

        /// <summary>
        /// With role labels each entry becomes "director: Name" plus a newline. With dontAddType
        /// only the names are kept, one per line. Null credits or no entries give "".
        /// </summary>
        private async Task<string> GetCredits(tvProgrammeCredits credits, bool dontAddType = false)
        {
            return await Task.Run(() =>
            {
                var description = new StringBuilder();
                if (credits?.Items?.Length > 0)
                {
                    for (var i = 0; i < credits.Items.Length; i++)
                    {
                        // Items and ItemsElementName are parallel arrays, so entry i's role is the
                        // element name at the same index.
                        var type = credits.ItemsElementName[i];
                        var name = credits.Items[i];
 
                        if (!dontAddType)
                        {
                            description.Append(type).Append(": ");
                        }

                        description.Append(Common.Clean(name)).Append(Environment.NewLine);
                    }
                }

                return description.ToString();
            });
        }

        /// <summary>
        /// Turns a null title into an empty string.
        /// </summary>
        private string GetTitle(string title)
        {
            var result = "";
            if (title != null)
            {
                result = title;
            }

            return result;
        }

        /// <summary>
        /// Joins distinct categories with " &gt; " and cuts the trailing separator: ["Film",
        /// "Drame", "Film"] gives "Film &gt; Drame". Null or empty input gives "".
        /// </summary>
        private async Task<string> GetCategory(string[] categories)
        {
            return await Task.Run(() =>
            {
                var category = new StringBuilder();
                var done = new List<string>();
                if (categories != null && categories.Length != 0)
                {
                    foreach (var id in categories)
                    {
                        if (!done.Contains(id))
                        {
                            category.AppendFormat("{0} > ", Common.Clean(id));
                            done.Add(id);
                        }
                    }
                }

                // Only the trailing " > " is ever at least three characters long, so this cut
                // never eats a category name.
                return category.Length > 3 ? category.Remove(category.Length - 3, 3).ToString() : category.ToString();
            });
        }

        /// <summary>
        /// Looks up the display name for a guide channel id, ignoring case; an unknown id or a
        /// missing guide gives "".
        /// </summary>
        private string GetChannel(string channelFromXmlTv)
        {
            StartWatch();
            var channel = "";
            if (_xmlTv != null)
            {
                var tvChannel = _xmlTv.channel.FirstOrDefault(x => x.id.Equals(channelFromXmlTv, StringComparison.OrdinalIgnoreCase));
                if (tvChannel != null)
                {
                    channel = tvChannel.displayname;
                }
            }

            EndWatch(GetCurrentMethod());
            return channel;
        }

        /// <summary>
        /// Returns the guide channel's icon URL, or "" when the id is unknown or the channel has no
        /// icon.
        /// </summary>
        private string GetChannelIcon(string channelFromXmlTv)
        {
            var icon = "";
            var tvChannel = _xmlTv?.channel.FirstOrDefault(x => x.id.Equals(channelFromXmlTv, StringComparison.OrdinalIgnoreCase));
            if (tvChannel?.icon != null)
            {
                icon = tvChannel.icon.src;
            }

            return icon;
        }

        /// <summary>
        /// Reads data/Complet.xml on a pool thread. A missing or zero-length file leads to the
        /// download prompt; a file that fails to parse is renamed as corrupt and also leads to the
        /// prompt. After a successful read, a stale file leads to a different prompt. Either
        /// download reloads the form through Initialize before this returns.
        /// </summary>
        private async Task<tv> LoadXmlTv()
        {
            StartWatch();
            var askToDownloadAgain = false;
            var path = Path.Combine(Application.StartupPath, "data");
            var fileName = "";
            try
            {
                await Task.Run(() =>
                {
                    fileName = Path.Combine(path, "Complet.xml");
                    if (!File.Exists(fileName) || new FileInfo(fileName).Length == 0)
                    {
                        askToDownloadAgain = true;
                        return;
                    }

                    // The XML reader is created with default settings, which reject a DOCTYPE, so
                    // the line referencing xmltv.dtd has to be removed first.
                    CleanDtdReference(fileName);

                    using (var fs = new FileStream(fileName, FileMode.Open))
                    {
                        using (var reader = XmlReader.Create(fs))
                        {
                            var serializer = new XmlSerializer(typeof(tv));

                            _xmlTv = serializer.Deserialize(reader) as tv;
                        }
                    }

                    // A good read resets the guard, so a later missing file may prompt again.
                    _tryDownloadFileAgain = 0;
                });
            }
            catch (Exception ex)
            {
                // Keeps the unreadable file under a timestamped name so the next load does not
                // parse it again.
                File.Move(fileName,
                    Path.Combine(path, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + "_Complet_Corrupt.xml"));

                Log(ex.Message);
                askToDownloadAgain = true;
            }

            // The guard stops the nested Initialize that runs after a download from asking again
            // when the new file is still missing.
            if (askToDownloadAgain && _tryDownloadFileAgain == 0)
            {
                if (MessageBox.Show(this,
                        "It seems you have not the complete XmlTv file, do you want that I download it ?", " Guide TV",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _tryDownloadFileAgain = 1;
                    await DownloadXmltvFile();
                }
            }
            else if (IsTooOld() && MessageBox.Show(this,
                         "It seems XmlTv file is too Old, do you want download the new version of Guide TV ?",
                         " Guide TV", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                await DownloadXmltvFile();
                _tryDownloadFileAgain = 1;
            }

            EndWatch(GetCurrentMethod());
            return _xmlTv;
        }

        /// <summary>
        /// Copies the file to a .new sibling without any line that mentions xmltv.dtd (ignoring
        /// case), then swaps that copy into place.
        /// </summary>
        private void CleanDtdReference(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                string line = null;
                string pattern = @"xmltv\.dtd";
                using (var sr = new StreamReader(fileName, Encoding.UTF8))
                using (var sw = new StreamWriter(fileName + ".new", false, Encoding.UTF8))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (!Regex.IsMatch(line, pattern, RegexOptions.IgnoreCase))
                        {
                            sw.WriteLine(line);
                        }
                    }
                }

                File.Delete(fileName);
                File.Move(fileName + ".new", fileName);
            }
        }

        /// <summary>
        /// Reloads the whole form only after a successful download; on failure the previous file
        /// and view stay as they are.
        /// </summary>
        private async Task DownloadXmltvFile()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (await DownloadXmlTvFile(XmlTvDownloadUrl))
            {
                await Initialize(false);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Downloads to a scratch file, unpacks it, checks it and cleans it, and replaces
        /// data/Complet.xml only at the end. Every failure returns false and leaves the previous
        /// guide file in place.
        /// </summary>
        private async Task<bool> DownloadXmlTvFile(string url)
        {
            StartWatch();
            ResetControls();
            var path = Path.Combine(Application.StartupPath, "data");
            // displayUrl keeps the {API_KEY} placeholder and is the only form written to the log,
            // so the key never appears there.
            var displayUrl = url;
            var effectiveUrl = url;
            string resolvedApiKey = null;
            if (url.Contains("{API_KEY}"))
            {
                resolvedApiKey = ApiKeyStore.Get();
                if (string.IsNullOrWhiteSpace(resolvedApiKey))
                {
                    await Log("XmlTv API key is missing for '" + displayUrl + "'. Open 'Preferences' menu to set it.");
                    MessageBox.Show(this,
                        "calbero.com API key is missing.\n\n1) Create an account at https://calbero.com\n2) Get your API key from your personal space\n3) Enter it via the 'Preferences' menu",
                        "API Key required",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EndWatch(GetCurrentMethod());
                    return false;
                }
                // The key is escaped so any reserved characters cannot change the path of the URL.
                effectiveUrl = url.Replace("{API_KEY}", Uri.EscapeDataString(resolvedApiKey));
            }
            var finalFile = Path.Combine(path, "Complet.xml");
            var tempFile = Path.Combine(path, "Complet2.xml");
            var stagedFile = Path.Combine(path, "Complet.new.xml");
            var zipFile = Path.Combine(path, "Complet");
            string downloadedFile = null;
            try
            {
                await Log("Trying to download file from url: " + displayUrl);

                // Removes leftovers of an earlier interrupted run before writing anything new.
                SafeDelete(tempFile);
                SafeDelete(stagedFile);
                SafeDelete(zipFile);

                // For ".../key.xml.gz", GetExtension gives ".gz", the inner name "key.xml" gives
                // ".xml", and the download lands in data/Complet.xml.gz.
                var extension = Path.GetExtension(effectiveUrl);
                var fileNameToExtract = string.Empty;
                if (extension != null && extension.Equals(".gz", StringComparison.OrdinalIgnoreCase))
                {
                    fileNameToExtract = Path.GetFileNameWithoutExtension(effectiveUrl);
                    extension = Path.GetExtension(fileNameToExtract) + ".gz";
                }

                downloadedFile = zipFile + extension;
                string serverFileName = null;

                using (var wc = new MyWebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705;)");
                    await wc.DownloadFileTaskAsync(new Uri(effectiveUrl), downloadedFile);
                    // The server's suggested file name, when present, carries the quota and error
                    // signals checked just below.
                    var disposition = wc.ResponseHeaders?["Content-Disposition"];
                    if (!string.IsNullOrEmpty(disposition))
                    {
                        serverFileName = ExtractFileNameFromContentDisposition(disposition);
                    }
                }

                // Quota hit, as signalled by the file name: the user is told and the downloaded
                // file is dropped.
                if (!string.IsNullOrEmpty(serverFileName) && serverFileName.IndexOf("TooManyDownload", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    await Log("Too many download, you reached your limit — If you want more download of XmlTv, please go to https://calbero.com/StripeAbo and read how increase your license.");
                    ShowQuotaMessageBox();
                    SafeDelete(downloadedFile);
                    EndWatch(GetCurrentMethod());
                    return false;
                }

                if (!string.IsNullOrEmpty(serverFileName) && serverFileName.IndexOf("Error", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    await Log("An error occurs, is your Api Key is correct ?");
                    SafeDelete(downloadedFile);
                    EndWatch(GetCurrentMethod());
                    return false;
                }

                string pickedFile = null;
                // From the extracted .xml files it picks the first one that is neither one of this
                // method's working files nor a renamed corrupt file.
                if (extension != null && extension.Equals(".zip", StringComparison.OrdinalIgnoreCase))
                {
                    await Log("Extracting zip file...");
                    ZipFile.ExtractToDirectory(zipFile, path);
                    foreach (var candidate in Directory.GetFiles(path, "*.xml"))
                    {
                        var name = Path.GetFileName(candidate);
                        if (string.Equals(name, "Complet.xml", StringComparison.OrdinalIgnoreCase)) continue;
                        if (string.Equals(name, "Complet2.xml", StringComparison.OrdinalIgnoreCase)) continue;
                        if (string.Equals(name, "Complet.new.xml", StringComparison.OrdinalIgnoreCase)) continue;
                        if (name.IndexOf("Corrupt", StringComparison.OrdinalIgnoreCase) >= 0) continue;
                        pickedFile = candidate;
                        break;
                    }
                }
                else if (extension != null && extension.EndsWith(".gz", StringComparison.OrdinalIgnoreCase))
                {
                    var fi = new FileInfo(downloadedFile);
                    var ok = await DecompressGzip(fi, stagedFile);
                    if (!ok)
                    {
                        await Log("Gzip decompression failed for '" + displayUrl + "' — keeping previous EPG.");
                        SafeDelete(downloadedFile);
                        SafeDelete(stagedFile);
                        EndWatch(GetCurrentMethod());
                        return false;
                    }
                    pickedFile = stagedFile;
                }

                if (pickedFile == null || !File.Exists(pickedFile))
                {
                    await Log("No usable XML produced from '" + displayUrl + "' — keeping previous EPG.");
                    SafeDelete(downloadedFile);
                    EndWatch(GetCurrentMethod());
                    return false;
                }

                await Log("Cleaning data file...");
                // Read as lines so the empty check, the quota check and the DTD cleanup can each
                // go over the same array.
                var lines = File.ReadAllLines(pickedFile);
                if (lines.Length == 0)
                {
                    await Log("Downloaded XML is empty for '" + displayUrl + "' — keeping previous EPG.");
                    SafeDelete(downloadedFile);
                    SafeDelete(pickedFile);
                    EndWatch(GetCurrentMethod());
                    return false;
                }

                // The provider can also send the quota notice as the file body, so the content is
                // checked as well as the header.
                if (ContainsQuotaMarker(lines))
                {
                    await Log("calbero.com returned TooManyDownload payload — keeping previous EPG.");
                    ShowQuotaMessageBox();
                    SafeDelete(downloadedFile);
                    SafeDelete(pickedFile);
                    EndWatch(GetCurrentMethod());
                    return false;
                }

                for (var i = 0; i < lines.Length; i++)
                {
                    if (lines[i] != null && lines[i].IndexOf("xmltv.dtd", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // The line is blanked rather than removed, so the DOCTYPE goes while the
                        // line count stays the same.
                        lines[i] = string.Empty;
                    }
                }

                File.WriteAllLines(tempFile, lines, Encoding.UTF8);
                if (!File.Exists(tempFile) || new FileInfo(tempFile).Length == 0)
                {
                    await Log("Cleaned XML ended up empty for '" + displayUrl + "' — keeping previous EPG.");
                    SafeDelete(tempFile);
                    SafeDelete(downloadedFile);
                    SafeDelete(pickedFile);
                    EndWatch(GetCurrentMethod());
                    return false;
                }

                await Log("Cleanup " + extension + " file...");
                // The old file is deleted only now, after the cleaned copy has been written and
                // found non-empty.
                SafeDelete(finalFile);
                File.Move(tempFile, finalFile);
                SafeDelete(downloadedFile);
                if (!string.Equals(pickedFile, finalFile, StringComparison.OrdinalIgnoreCase))
                {
                    SafeDelete(pickedFile);
                }
                await Log("OK, finished downloading new file.");
                EndWatch(GetCurrentMethod());
                return true;
            }
            catch (Exception ex)
            {
                // The raw and escaped forms of the key are both masked, since an exception message
                // may contain either form of the request URL.
                var baseMsg = ex.Message;
                if (ex.InnerException != null) baseMsg = baseMsg + " - " + ex.InnerException.Message;
                if (resolvedApiKey != null)
                {
                    baseMsg = baseMsg.Replace(resolvedApiKey, "***").Replace(Uri.EscapeDataString(resolvedApiKey), "***");
                }
                await Log("A problem occurs when download file '" + displayUrl + "', error:  " + baseMsg);
                SafeDelete(downloadedFile);
                SafeDelete(stagedFile);
                SafeDelete(tempFile);
                EndWatch(GetCurrentMethod());
                return false;
            }
        }

        /// <summary>
        /// Ignores null or empty paths and missing files, and swallows any delete error, so cleanup
        /// never throws.
        /// </summary>
        private static void SafeDelete(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path)) File.Delete(path);
            }
            catch { }
        }

        /// <summary>
        /// Matches either wording of the quota notice, ignoring case; null lines are skipped.
        /// </summary>
        private static bool ContainsQuotaMarker(string[] lines)
        {
            foreach (var line in lines)
            {
                if (line == null) continue;
                if (line.IndexOf("TOO MANY DOWNLOAD", StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
                if (line.IndexOf("TooManyDownload", StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        private void ShowQuotaMessageBox()
        {
            MessageBox.Show(this,
                "calbero.com daily download quota reached.\n\nFor more downloads and the complete 11-day guide, a subscription is available at\nhttps://calbero.com/StripeAbo\n\nYour previous EPG file has been kept.",
                "Quota reached",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reads the quoted, plain or UTF-8'' form: 'attachment; filename="Guide.xml"' gives
        /// "Guide.xml", and "filename*=UTF-8''x.xml" gives "x.xml". It returns null when there is
        /// no filename parameter.
        /// </summary>
        private static string ExtractFileNameFromContentDisposition(string disposition)
        {
            var match = System.Text.RegularExpressions.Regex.Match(disposition,
                @"filename\*?=(?:UTF-8''|"")?([^"";]+)""?",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value.Trim() : null;
        }

        /// <summary>
        /// All three streams are closed before the size check, so the check sees the complete
        /// output. Any exception or an empty result is logged and returns false.
        /// </summary>
        public async Task<bool> DecompressGzip(FileInfo fileToDecompress, string outputPath)
        {
            try
            {
                using (var originalFileStream = fileToDecompress.OpenRead())
                {
                    using (var decompressedFileStream = File.Create(outputPath))
                    {
                        using (var decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                        {
                             await decompressionStream.CopyToAsync(decompressedFileStream);
                        }
                    }
                }

                if (!File.Exists(outputPath) || new FileInfo(outputPath).Length == 0)
                {
                    await Log("Gzip decompression produced an empty file.");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                await Log(ex.Message);
                return false;
            }
        }

        #endregion

        #region Form events

        private void frmAllEPG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The two drop-down values are kept as the default margins for the next session.
            ZapEnigma2.Properties.Settings.Default.AddBeforeRecord = Convert.ToInt32(combBefore.Text);
            ZapEnigma2.Properties.Settings.Default.AddAfterRecord = Convert.ToInt32(combAfter.Text);
            ZapEnigma2.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Adds a receiver timer for the selected row, widened by the chosen margins. A row whose
        /// channel has no mapped receiver service only gets a translated message in the description
        /// box.
        /// </summary>
        private async void btnAddTimer_Click(object sender, EventArgs e)
        {
            if (listEPG.SelectedItems.Count > 0)
            {
                StartWatch();
                var epg = (MyChannelMergeXmlTv) listEPG.SelectedItems[0].Tag;

                if(epg?.DreamBoxChannel?.Service?.Reference== null)
                {
                    await Log(_trans[88]);
                }
                else
                {
                    var bl = new Enigma2BusinessLogic(_dreamBox);

                    var evt = new ZapDreamBoxLibrary.Event();

                    evt.ServiceReference = epg.DreamBoxChannel.Service.Reference;

                    // Minutes become seconds: "5" before and "10" after give 300 and 600.
                    var before = Convert.ToInt32(combBefore.Text) * 60;
                    var after = Convert.ToInt32(combAfter.Text) * 60;

                    evt.Start = Common.GetDreamBoxEpgStartEvent(epg.XmlTvProgramme.StartDate, before);
                    evt.Duration = Common.GetDreamBoxEpgDuration(epg.XmlTvProgramme.StopDate, epg.XmlTvProgramme.StartDate, before, after);
                    evt.Title = epg.XmlTvProgramme.title;
                    evt.Description = epg.XmlTvProgramme.desc?.Value;

                    var res = await bl.AddTimer(evt, 0, 0);
                    // The receiver's answer carries its state as the text "False" on failure; its
                    // StateText is then shown to the user.
                    if (res.State == "False")
                    {
                        MessageBox.Show(this, res.StateText, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        statusLabel.Text = "Record Added: " + epg.XmlTvProgramme.title;
                    }
                }

                EndWatch(GetCurrentMethod());
            }
        }

        #region Shortcuts

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing runs frmAllEPG_FormClosing, which saves the margins.
            Close();
        }

        private void showTimersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Timer list shown as a modal window; the guide waits until it closes.
            using (var frmtimer = new frmTimer(_dreamBox, _trans))
            {
                frmtimer.ShowDialog();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// A null channel means all mapped channels. Placeholders are collapsed per channel and day
        /// before display, and rows are copied one at a time with progress updates before
        /// FillListView draws them.
        /// </summary>
        private async Task DisplayTvGrid(tvChannel tvChannel)
        {
            if (_xmlTv != null)
            {
                StartWatch();
                var list = new List<tvProgramme>();

                // Makes sure the mapped-programme cache exists before filtering it by channel id.
                await FilterXmlOnMyOwnChannels();

                List<tvProgramme> newList;
                if (tvChannel != null)
                {
                    newList = _myOwnlistTvProgrammes.Where(x => x.channel == tvChannel.id).ToList();
                }
                else
                {
                    newList = _myOwnlistTvProgrammes.ToList();
                }

                newList = CollapseUpsellPlaceholders(newList);

                var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                SetProgressBar(newList.Count, "Please wait...");


                // Each step is awaited, including its UI continuation, so the items are added in
                // order and progressBar1 is touched only on the UI thread.
                for (var index = 0; index < newList.Count; index++)
                {
                    var index1 = index;
                    await Task.Run(() =>
                    {
                        return newList[index1];
                    }).ContinueWith(task =>
                    {
                        if (task.Result != null)
                        {
                            list.Add(task.Result);
                        }

                        progressBar1.Value = index1;
                        progressBar1.Update();
                    }, uiScheduler);
                }
                CloseProgressBar();

                EndWatch(GetCurrentMethod());
                await FillListView(list);
            }
        }

        /// <summary>
        /// Builds the cache once from the guide's programme array, keeping only programmes whose
        /// channel id has a saved mapping. A non-empty cache is returned as it is. Without
        /// references the cache is left as it is, possibly null.
        /// </summary>
        public async Task<List<tvProgramme>> FilterXmlOnMyOwnChannels()
        {
            StartWatch();
            if (_channelReferences != null)
            {
                if (_myOwnlistTvProgrammes == null || _myOwnlistTvProgrammes.Count == 0)
                {
                    if (_xmlTv?.programme != null)
                    {
                        SetProgressBar(_xmlTv.programme.Length, "Please wait...");
                        Cursor.Current = Cursors.WaitCursor;
                        var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                        _myOwnlistTvProgrammes = new List<tvProgramme>();
                        var i = 0;
                        for (var index = 0; index < _xmlTv.programme.Length; index++)
                        {
                            var index1 = index;
                            await Task.Run(() =>
                            {
                                var tvprogramme = _xmlTv.programme[index1];
                                if (_channelReferences.Exists(x => x.XmlTvChannel.id == tvprogramme.channel))
                                {
                                    return tvprogramme;
                                }

                                return null;
                                
                            }).ContinueWith(task =>
                            {
                                if (task.Result != null)
                                {
                                    _myOwnlistTvProgrammes.Add(task.Result);
                                }

                                // Repaints only on counts 1, 21, 41 and so on, to limit redraw
                                // work on large files.
                                if (i % 20 == 1)
                                {
                                    progressBar1.Value = i;
                                    progressBar1.Update();
                                }

                                i++;
                            }, uiScheduler);
                        }

                        Cursor.Current = Cursors.Default;
                        CloseProgressBar();
                    }
                }
            }

            EndWatch(GetCurrentMethod());
            return _myOwnlistTvProgrammes;
        }

        /// <summary>
        /// Builds the rows one at a time off the UI thread, then adds them in a single AddRange
        /// between BeginUpdate and EndUpdate, so the list repaints once instead of once per row. A
        /// null list clears the view.
        /// </summary>
        private async Task FillListView(List<tvProgramme> list)
        {
            StartWatch();
            _isPopulating = true;
            // The highlight patterns come from the comma-separated setting saved by
            // MnuHighlightCategories_Click.
            var types = ZapEnigma2.Properties.Settings.Default.EpgCategories.Split(',').ToList();
            listEPG.Items.Clear();
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            var nbreHighlight = 0;

            if (list != null)
            {
                var xItems = new List<ListViewItem>();
                SetProgressBar(list.Count, "Please wait...");
                listEPG.BeginUpdate();
                var i = 0;
                foreach (var p in list)
                {
                    // Each row is awaited before the next starts, so row order follows the list
                    // and the counters change only on the UI thread.
                    await Task.Run(async () => await CreateListViewItem(p, types, uiScheduler)).ContinueWith(task =>
                    {
                        var xItem = task.Result;
                        if (((MyChannelMergeXmlTv) xItem.Tag).XmlTvProgramme.IsPartOfUserCategory)
                        {
                            nbreHighlight++;
                        }

                        xItems.Add(xItem);
                        progressBar1.Value = i;
                        progressBar1.Update();
                        i++;
                    }, uiScheduler);
                }

                listEPG.Items.AddRange(xItems.ToArray());
                listEPG.EndUpdate();
                listEPG.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            // Resetting to ascending means the next header click sorts descending.
            _sortOrder = SortOrder.Ascending;
            ReOrderListView(0, _sortOrder);
            _isPopulating = false;
            // A null list leaves the count empty in the status text.
            statusLabel.Text = $"{list?.Count} programs found.";

            //sets Year Column to Automatic 
            listEPG.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

            listEPG.Columns[5].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

            CloseProgressBar();
            EndWatch(GetCurrentMethod());
        }

        /// <summary>
        /// Moves the filter to the root item with events held back, so the search covers all
        /// channels without a refresh first. Empty search text leaves the current list in place.
        /// </summary>
        private async Task FillZapGuideTv(string search)
        {
            StartWatch();
            _isPopulating = true;
            combChannels.SelectedIndex = 0;
            _isPopulating = false;
            if (!string.IsNullOrEmpty(search))
            {
                var list = await Search(search);
                await FillListView(list);
            }

            EndWatch(GetCurrentMethod());
        }

        /// <summary>
        /// Scans the mapped-programme cache one programme at a time and keeps only programmes that
        /// have not ended yet and whose text fields contain the search text.
        /// </summary>
        private async Task<List<tvProgramme>> Search(string search)
        {
            StartWatch();
            var list = new List<tvProgramme>();

            _myOwnlistTvProgrammes = await FilterXmlOnMyOwnChannels();
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            SetProgressBar(_myOwnlistTvProgrammes.Count, "Please wait...");
            var i = 0;
            for (var i1 = 0; i1 < _myOwnlistTvProgrammes.Count; i1++)
            {
                var i2 = i1;
                await Task.Run(async () =>
                {
                    var tvprogramme = _myOwnlistTvProgrammes[i2];
                    if (tvprogramme.StopDate > DateTime.Now)
                    {
                        if (await SearchInDescription(tvprogramme, search))
                        {
                            return tvprogramme;
                        }
                    }

                    return null;
                }).ContinueWith(task =>
                {
                    if (task.Result != null)
                    {
                        list.Add(task.Result);
                    }

                    if (i % 20 == 1)
                    {
                        progressBar1.Value = i;
                        progressBar1.Update();
                    }

                    i++;
                }, uiScheduler);
            }

            CloseProgressBar();
            EndWatch(GetCurrentMethod());
            return list;
        }

        /// <summary>
        /// Appends a line to the description box and scrolls to it, always on the UI thread;
        /// download progress and errors show up there.
        /// </summary>
        private async Task Log(string msg)
        {
            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            await Task.Factory.StartNew(() =>
            {
                txtDescription.Text = txtDescription.Text + msg + "\r\n";
                txtDescription.SelectionStart = txtDescription.Text.Length;
                txtDescription.ScrollToCaret();
                txtDescription.Update();
            }, CancellationToken.None, TaskCreationOptions.None, scheduler);
        }

        private void listEPG_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            if (_isPopulating) return;
            
            // The toggle is shared by all columns, so switching to another column after an
            // ascending sort gives a descending sort.
            _sortOrder = _sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            ReOrderListView(e.Column, _sortOrder);
        }

        /// <summary>
        /// Setting ListViewItemSorter makes the ListView sort at once with the new sorter. Nothing
        /// happens while _isPopulating is true.
        /// </summary>
        private void ReOrderListView(int columnIndex, SortOrder sortOrder)
        {
             if (!_isPopulating)
             {
                var lvwColumnSorter = new ListViewColumnSorter();
                lvwColumnSorter.SortColumn = columnIndex;
                lvwColumnSorter.Order = sortOrder;
                _sortOrder = lvwColumnSorter.Order;
                listEPG.ListViewItemSorter = lvwColumnSorter;
                listEPG.ArrangeIcons(ListViewAlignment.Top);
                listEPG.AutoResizeColumn(3, ColumnHeaderAutoResizeStyle.ColumnContent);
             }
        }

        private async void btnSearch_Click(object sender, EventArgs e)
        {
            // btnSearch is the form's AcceptButton, so Enter in the search box also starts the
            // search.
            Cursor.Current = Cursors.WaitCursor;
            if (_xmlTv != null)
            {
                await FillZapGuideTv(txtSearch.Text);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns the matched emission prefix followed by the last ten characters of the URL; a
        /// URL that does not match gives "".
        /// </summary>
        private string GetReference(string url)
        {
            var reg = new
                Regex(@"http://telepoche.guidetele.com/programmes-tv/emission/[0-9]+Z?/");
            if (reg.IsMatch(url))
            {
                return reg.Match(url).Value + url.Substring(url.Length - 10);
            }

            return "";
        }

        private async void combChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made by code while _isPopulating is set are ignored; only user changes
            // refresh the list.
            if (!_isPopulating)
            {
                await RefreshEpg();
            }
        }

        private async void dtPicker_ValueChanged(object sender, EventArgs e)
        {
            if (!_isPopulating)
            {
                await RefreshEpg();
            }
        }

        /// <summary>
        /// Clears the picture, the description text and the search box; RefreshEpg and the download
        /// path call it first.
        /// </summary>
        private void ResetControls()
        {
            picProgram.Image = null;
            txtDescription.ResetText();
            txtSearch.ResetText();
        }

        /// <summary>
        /// A real channel item shows only that channel's programmes; the root item or no selection
        /// shows all mapped channels.
        /// </summary>
        private async Task RefreshEpg()
        {
            ResetControls();
            var comboBoxItem = (ComboBoxItem) combChannels.SelectedItem;
            if (comboBoxItem != null && !comboBoxItem.IsRoot)
            {
                await DisplayTvGrid(comboBoxItem.XmlTvChannel);
            }
            else if (comboBoxItem == null || comboBoxItem.IsRoot)
            {
                await DisplayTvGrid(null);
            }
        }

        /// <summary>
        /// If the earliest mapped programme starts today, the current file is taken as recent and
        /// the user is asked before a new download. An empty cache gives DateTime.MinValue, which
        /// goes straight to the download, as does a missing guide.
        /// </summary>
        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            if (_xmlTv != null)
            {
                _myOwnlistTvProgrammes = await FilterXmlOnMyOwnChannels();
                var firstTvProgramme = _myOwnlistTvProgrammes?.OrderBy(x => x.StartDate).Select(x => x.StartDate)
                    .FirstOrDefault();
                if (firstTvProgramme?.Date == DateTime.Now.Date)
                {
                    if (MessageBox.Show(this,
                            "It seems you have already the recent Guide TV, do you want to download again the complete Guide Tv ?",
                            "Download", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        await DownloadXmltvFile();
                    }
                }
                else
                {
                    await DownloadXmltvFile();
                }
            }
            else
            {
                await DownloadXmltvFile();
            }
        }

        private void searchOnAllocinéToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listEPG.SelectedItems.Count > 0)
            {
                var epg = (MyChannelMergeXmlTv) listEPG.SelectedItems[0].Tag;

                try
                {
                    // The title is cleaned, lowercased and URL-encoded before being added to the
                    // search query.
                    var url = "http://www.allocine.fr/rechercher/?q=" +
                              System.Web.HttpUtility.UrlEncode(Common.Clean(epg.XmlTvProgramme.title?.ToLower()));
                    // Any failure to open the browser is written to the console and otherwise
                    // ignored.
                    new Process {StartInfo = new ProcessStartInfo(url)}.Start();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        private void searchOnIMDBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listEPG.SelectedItems.Count > 0)
            {
                var epg = (MyChannelMergeXmlTv) listEPG.SelectedItems[0].Tag;

                try
                {
                    // Same as the other search entry, but the title keeps its case.
                    var url = "http://www.imdb.com/find?s=all&q=" +
                              System.Web.HttpUtility.UrlEncode(Common.Clean(epg.XmlTvProgramme.title));
                    new Process {StartInfo = new ProcessStartInfo(url)}.Start();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Reads MatchChannels.txt from the application folder, one "receiver name;guide name" pair
        /// per line. "Channel A HD;Channel A" is kept, while blank lines and lines that do not
        /// split into exactly two non-empty parts are skipped. A missing file gives an empty list.
        /// </summary>
        private List<UnknownChannel> GetMatchingChannels()
        {
            var matchingChannels = new List<UnknownChannel>();
            var file = Path.Combine(Application.StartupPath, "MatchChannels.txt");
            if (File.Exists(file))
            {
                using (var sr = new StreamReader(file))
                {
                    while (sr.Peek() != -1)
                    {
                        var line = sr.ReadLine();
                        if (!string.IsNullOrEmpty(line) && !string.IsNullOrEmpty(line.Trim()))
                        {
                            var items = line.Split(new[] {";"}, StringSplitOptions.RemoveEmptyEntries);
                            if (items.Length == 2)
                            {
                                var unknownChannel = new UnknownChannel();
                                unknownChannel.DreamBoxChannel = items[0];
                                unknownChannel.XmlTvChannel = items[1];
                                matchingChannels.Add(unknownChannel);
                            }
                        }
                    }
                }
            }

            return matchingChannels;
        }

        private void AppendMatchingChannelInFile(string value)
        {
            var file = Path.Combine(Application.StartupPath, "MatchChannels.txt");
            // Adds a single line at the end of MatchChannels.txt, creating the file if it does not
            // exist.
            File.AppendAllText(file, value + Environment.NewLine);
        }

        private void txtSearch_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text lets a new search replace the old one at once.
            txtSearch.SelectAll();
        }

        /// <summary>
        /// Copies the chosen file over data/Complet.xml and reloads everything. A copy or reload
        /// error is shown and also logged to the description box.
        /// </summary>
        private async void mnuOpenXmlTvFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Multiselect = false;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.Filter = "*.xml|*.xml";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                var path = Path.Combine(Application.StartupPath, "data");
                try
                {
                    File.Copy(openFileDialog1.FileName, Path.Combine(path, "Complet.xml"), true);
                    await Initialize(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "An error occurs to copy the selected file in folder " + path, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    await Log(ex.Message);
                }
            }
        }

        private void MnuListXmlTvDownloadFiles_Click(object sender, EventArgs e)
        {
            // The dialog behind the Preferences menu entry, where the download messages point the
            // user to enter the API key.
            using (var frmXmlTvList = new frmListXmlTv())
            {
                frmXmlTvList.ShowDialog(this);
            }
        }

        private async void MnuHighlightCategories_Click(object sender, EventArgs e)
        {
            using (var frm = new frmEpgHighlightCat())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // The new patterns and colours are saved first, and the refresh then rebuilds
                    // every row so the highlighting uses them.
                    ZapEnigma2.Properties.Settings.Default.EpgCategories = frm.Categories;
                    ZapEnigma2.Properties.Settings.Default.EpgForeColor = frm.ForegroundColor;
                    ZapEnigma2.Properties.Settings.Default.EpgBackColor = frm.BackgroundColor;
                    ZapEnigma2.Properties.Settings.Default.Save();
                    await RefreshEpg();
                }
            }
        }

        private async void mnuMatchEnigma2Channels_Click(object sender, EventArgs e)
        {
            // On OK the dialog's references replace the saved ones. Initialize runs matching
            // again, and because it keeps saved mappings first, these choices survive while their
            // channels stay in the guide.
            using (var frm = new ZapEnigma2.frmAllEpgMatchingChannel(_bouquetList, _xmlTv, _channelReferences,
                       _dontCareChannels))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    _channelReferences = frm.ChannelReferences;
                    SaveReferenceChannel(_channelReferences);
                    await Initialize(false);
                }
            }
        }

        private async void mnuGetMoreDetails_Click(object sender, EventArgs e)
        {
            if (listEPG.SelectedItems.Count > 0)
            {
                var epg = (MyChannelMergeXmlTv) listEPG.SelectedItems[0].Tag;
                if (!string.IsNullOrEmpty(epg.XmlTvProgramme?.url))
                {
                    try
                    {
                        // Only absolute http or https URLs are opened; any other value is logged
                        // at debug level and ignored.
                        if (Uri.TryCreate(epg.XmlTvProgramme.url, UriKind.Absolute, out var detailsUri) &&
                            (detailsUri.Scheme == Uri.UriSchemeHttp || detailsUri.Scheme == Uri.UriSchemeHttps))
                        {
                            new Process {StartInfo = new ProcessStartInfo(detailsUri.AbsoluteUri)}.Start();
                        }
                        else
                        {
                            _log.Debug("Programme url '{0}' is not a web address.", epg.XmlTvProgramme.url);
                        }
                    }
                    catch (Exception ex)
                    {
                        _log.Debug(ex, ex.Message);
                    }
                }
            }
        }
    }
}
