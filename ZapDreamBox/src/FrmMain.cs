/*
 * Runs the main window of a client that controls a receiver through Enigma2BusinessLogic. One
 * ListView holds bouquet channels and recorded .ts movies, and each row's Tag is the Service or
 * Movie that the handlers branch on. Connecting (LoadData) builds DreamBoxSettings from the saved
 * settings and checks the box once. It then fills the channel rows, appends the movie rows, runs
 * the EPG pass and highlights the playing channel and any recording. Three timers keep the view
 * current, and most of the work is queued on the UI TaskScheduler so that continuations can touch
 * controls directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZapDreamBoxLibrary;
using System.IO;
using System.Drawing;
using System.Threading.Tasks;
using System.Web;
using System.Threading;
using System.Diagnostics;
using ZapDreamBoxLibrary.BusinessLogic;
using System.Configuration;
using NLog;
using Properties = ZapEnigma2.Properties;
using PowerState = ZapDreamBoxLibrary.PowerState;

namespace ZapDreamBox
{
    public partial class FrmMain : Form
    {
        #region Private Fields

        /// <summary>
        /// Stays true until GetVersionDreamBox succeeds, so the version check runs on the first
        /// successful connect only; a failed check leaves it true and the next connect retries.
        /// </summary>
        private bool _firstConnect = true;
        /// <summary>
        /// The Service last highlighted as playing. LightCurrentChannel compares references against
        /// it to skip redundant work, and ZapToChannel compares against it to skip zapping to the
        /// same channel.
        /// </summary>
        private Service _currentChannel;
        /// <summary>
        /// The row painted red for the active recording; IsRecording resets its colours to white on
        /// black when no recording is found.
        /// </summary>
        private ListViewItem _currentRecordingChannel;
        /// <summary>
        /// The row given the pink background as the playing channel; it is reset to white before
        /// another row is highlighted, and the Watch button selects it.
        /// </summary>
        private ListViewItem _currentSelectedChannel;
        private readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Stays null until Init finds a saved receiver address; every Enigma2BusinessLogic
        /// instance and every child window is built from it.
        /// </summary>
        private ZapDreamBoxLibrary.DreamBoxSettings _dreamboxSettings;
        /// <summary>
        /// Holds the guide window only while it is shown; a new one is created and disposed on each
        /// open.
        /// </summary>
        private frmAllEPG _frmAllEpg;
        /// <summary>
        /// Logo lookup built once in the constructor. Its ImageIndex values match the positions in
        /// listChannels.SmallImageList, so a found logo can be assigned straight to a row.
        /// </summary>
        private readonly Logos _imageListLogos;
        /// <summary>
        /// Last result of IsRecording; timerRecording_Tick blinks the icon only while it is true.
        /// </summary>
        private bool _isRecording;
        private readonly Stopwatch _stopWatch = new Stopwatch();
        /// <summary>
        /// Bouquets from the last connect, kept so the guide window can be given the same channel
        /// set.
        /// </summary>
        private BouquetList _bouquets;
        /// <summary>
        /// Translation table indexed by number. It is replaced when a language is chosen, and
        /// Translate copies its entries into the menu, button and column captions.
        /// </summary>
        private Translations _trans;
        /// <summary>
        /// Executable started for streams and movie files; it is reloaded from settings on every
        /// Init.
        /// </summary>
        private string _vlcPath;
        /// <summary>
        /// Read from the VLC_STREAM_PORT application setting and used as the port of live stream
        /// URLs, unlike movie URLs, which use the receiver's web port.
        /// </summary>
        private string _vlcStreamPort;

        #endregion Private Fields


        #region Public Constructors

        public FrmMain()
        {
            // Must run first: everything below uses controls that it creates.
            InitializeComponent();


            // Ensures a "data" folder exists beside the executable before anything can look for
            // it.
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "data")))
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "data"));
            }


            // Applies the saved font size to the list, keeping the family that the designer set.
            listChannels.Font = new Font(listChannels.Font.FontFamily, Properties.Settings.Default.FontSize);

            // Promotes pending files: each "*.pd_" or "*.ex_" present is moved over its ".pdb" or
            // ".exe" name. The old file is deleted first because File.Move throws when the target
            // already exists. Any failure in this block, including the settings upgrade, is
            // swallowed and construction goes on.
            try
            {
                if (File.Exists(Path.Combine(Application.StartupPath, "ZapDreamBox.pd_")))
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, "ZapDreamBox.pdb")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "ZapDreamBox.pdb"));
                    }

                    File.Move(Path.Combine(Application.StartupPath, "ZapDreamBox.pd_"), Path.Combine(Application.StartupPath, "ZapDreamBox.pdb"));
                }

                if (File.Exists(Path.Combine(Application.StartupPath, "ZapDreamBoxServer.pd_")))
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, "ZapDreamBoxServer.pdb")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "ZapDreamBoxServer.pdb"));
                    }

                    File.Move(Path.Combine(Application.StartupPath, "ZapDreamBoxServer.pd_"), Path.Combine(Application.StartupPath, "ZapDreamBoxServer.pdb"));
                }

                if (File.Exists(Path.Combine(Application.StartupPath, "SoftUpdate.pd_")))
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, "SoftUpdate.pdb")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "SoftUpdate.pdb"));
                    }

                    File.Move(Path.Combine(Application.StartupPath, "SoftUpdate.pd_"), Path.Combine(Application.StartupPath, "SoftUpdate.pdb"));
                }

                if (File.Exists(Path.Combine(Application.StartupPath, "SoftUpdate.ex_")))
                {
                    if (File.Exists(Path.Combine(Application.StartupPath, "SoftUpdate.exe")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "SoftUpdate.exe"));
                    }

                    File.Move(Path.Combine(Application.StartupPath, "SoftUpdate.ex_"), Path.Combine(Application.StartupPath, "SoftUpdate.exe"));
                }


                // UpgradeRequired is a saved flag; Upgrade copies values from a previous settings
                // version, and clearing and saving the flag makes that happen only once.
                if (Properties.Settings.Default.UpgradeRequired)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeRequired = false;
                    Properties.Settings.Default.Save();
                }
            }
            catch { }

            // Collects language codes from file names, for example "Language.fr.xml" gives "fr".
            // Both the startup folder and its "Language" subfolder are scanned, so a code found in
            // both places gets two menu entries.
            List<string> listOfLanguages = new List<string>();
            var files = Directory.GetFiles(Common.GetStartupPath(), "Language.*.xml");
            foreach (var fileLanguage in files)
            {
                listOfLanguages.Add(new FileInfo(fileLanguage).Name.Replace("Language.", "").Replace(".xml", ""));
            }

            if (Directory.Exists(Path.Combine(Common.GetStartupPath(), "Language")))
            {
                files = Directory.GetFiles(Path.Combine(Common.GetStartupPath(), "Language"), "Language.*.xml");
                foreach (var fileLanguage in files)
                {
                    listOfLanguages.Add(new FileInfo(fileLanguage).Name.Replace("Language.", "").Replace(".xml", ""));
                }
            }

            // The Language submenu is added under Edit only when at least one file was found; each
            // entry's caption is the code that menuLanguage_Click loads.
            if (listOfLanguages.Count > 0)
            {
                var menuLanguages = new ToolStripMenuItem("Language");
                foreach (var language in listOfLanguages)
                {
                    var menu = new ToolStripMenuItem(language);
                    menu.Click += menuLanguage_Click;
                    menuLanguages.DropDownItems.Add(menu);
                }

                mnuEdit.DropDownItems.Add(menuLanguages);
            }

            // Loads the saved language before Translate, which indexes _trans, so the captions are
            // localized before the form is shown.
            _trans = TranslateTool.GetTranslations(Properties.Settings.Default.Language);
            Translate();

            // The logo table always exists, but the list gets a SmallImageList only when a "logos"
            // folder is present, so rows have no images without it.
            _imageListLogos = new Logos();
            if (Directory.Exists(Path.Combine(Application.StartupPath, "logos")))
            {
                listChannels.SmallImageList = new ImageList();
                // Advances only for accepted files, so the Logo index and the image's position in
                // SmallImageList stay equal.
                int imageIndex = 0;
                foreach (var logoFile in Directory.GetFiles(Path.Combine(Application.StartupPath, "logos")))
                {
                    FileInfo fileInfo = new FileInfo(logoFile);

                    // Accepts only .png, .jpg and .gif files, compared case-insensitively, so
                    // "A.PNG" is accepted too.
                    if (fileInfo.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase) ||
                        fileInfo.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase) ||
                        fileInfo.Extension.Equals(".gif", StringComparison.OrdinalIgnoreCase))
                    {
                        // The lookup key comes from the file name through the same
                        // Common.GetLogoChannel mapping that GetLogo applies to service names,
                        // which is what lets the two match.
                        string logoName = Common.GetLogoChannel(Path.GetFileNameWithoutExtension(fileInfo.Name));
                        _imageListLogos.Add(new Logo(Image.FromFile(logoFile), logoName, logoFile, imageIndex));
                        // Each file is opened a second time, so the table and the ImageList hold
                        // separate Image objects.
                        listChannels.SmallImageList.Images.Add(Image.FromFile(logoFile));
                        imageIndex++;
                    }
                }

            }
        }

        #endregion Public Constructors


        #region Private Methods

        /// <summary>
        /// Loads the chosen language by its menu caption, saves it as the default for the next
        /// start, and relabels the UI at once.
        /// </summary>
        private void menuLanguage_Click(object sender, EventArgs e)
        {
            var menu = (ToolStripMenuItem)sender;
            _trans = TranslateTool.GetTranslations(menu.Text);
            Properties.Settings.Default.Language = menu.Text;
            Properties.Settings.Default.Save();
            Translate();
        }
        /// <summary>
        /// Copies translated captions by fixed index. Main-menu and context-menu twins share one
        /// entry, and columns 0 to 2 are relabelled while column 3 is left alone.
        /// </summary>
        private void Translate()
        {
            mnuEdit.Text = _trans[1];
            mnuFile.Text = _trans[2];
            mnuForceConnect.Text = _trans[3];
            mnuQuit.Text = _trans[4];
            mnuPower.Text = _trans[5];
            mnuFontSize.Text = ctxtMnuFontSize.Text = _trans[6];
            mnuFontSmaller.Text = ctxtMenuFontSmaller.Text = _trans[7];
            mnuFontBigger.Text = ctxtMnuFontBigger.Text = _trans[8];
            mnuPreferences.Text = _trans[9];
            mnuJustZap.Text = ctxMnuJustZap.Text = _trans[10];
            mnuEPG.Text = ctxMenuEPG.Text = _trans[11];
            mnuShowTimer.Text = _trans[13];
            mnuAbout.Text = _trans[15];
            mnuChannels.Text = _trans[17];
            btnGo.Text = _trans[18];
            listChannels.Columns[0].Text = _trans[19];
            listChannels.Columns[1].Text = _trans[20];
            listChannels.Columns[2].Text = _trans[21];
            mnuStandby.Text = _trans[35];
            mnuDeepStandby.Text = _trans[36];
            mnuReboot.Text = _trans[37];
            mnuRestartEnigma.Text = _trans[38];
            mnuDeleteMovie.Text = _trans[76];
            mnuDownloadMovie.Text = _trans[77];
            btnWatchChannel.Text = _trans[79];
        }

        /// <summary>
        /// Runs a search for "int" on the receiver and logs the error text if the call fails; a
        /// successful result is discarded.
        /// </summary>
        private async void muAbout_Click(object sender, EventArgs e)
        {
            var bl = new Enigma2BusinessLogic(_dreamboxSettings);
            var result = await bl.Search("int");
            if (result.IsError)
            {
                await Log(result.Error);
                return;
            }
        }

        /// <summary>
        /// Appends one row per recording whose file name ends in ".ts" (case-insensitive) below the
        /// channel rows. With eraseListFirst, old movie rows are removed first and channel rows
        /// stay.
        /// </summary>
        private async Task ManageMovies(bool eraseListFirst = false)
        {
            if (eraseListFirst)
            {
                // Rows are gathered first and removed afterwards because removing inside the
                // foreach over Items would break that enumeration.
                List<ListViewItem> listToRemove = new List<ListViewItem>();
                foreach (ListViewItem item in listChannels.Items)
                {
                    if (item.Tag is Movie)
                    {
                        listToRemove.Add(item);
                    }
                }

                foreach (var item in listToRemove)
                {
                    listChannels.Items.Remove(item);
                }
            }

            var bl = new Enigma2BusinessLogic(_dreamboxSettings);
            var movies = await bl.GetMovieList();

            if (!movies.IsError)
            {
                listChannels.BeginUpdate();
                foreach (Movie movie in movies.Movies)
                {
                    if (movie.FileName.EndsWith(".ts", StringComparison.OrdinalIgnoreCase))
                    {
                        // Movie rows show "RECORD" in the bouquet column and carry the Movie in
                        // Tag, which is how the menus and the double-click handler tell them from
                        // channels.
                        ListViewItem xItem = new ListViewItem() { Text = "RECORD", UseItemStyleForSubItems = true };
                        Logo logo = await GetLogo(movie.ServiceName);
                        if (logo != null)
                        {
                            xItem.ImageIndex = logo.ImageIndex;
                        }

                        xItem.SubItems.Add(movie.ServiceName);
                        // For example "05/03/2021 20:15 - News [1.2 GB] - 0:45"; size and length
                        // are shown as the Movie holds them.
                        xItem.SubItems.Add(string.Format("{0:dd/MM/yyyy HH:mm} - {1} [{2}] - {3}", movie.DateStart, movie.Title.Trim(), movie.Size, movie.Length));
                        xItem.SubItems.Add("");
                        xItem.Tag = movie;
                        listChannels.Items.Add(xItem);
                    }
                }
                listChannels.EndUpdate();
                await Task.Delay(1);
            }
            else
            {
                await Log(movies.Error);
            }
        }

        /// <summary>
        /// Rebuilds _dreamboxSettings from the saved settings only when an address is saved; with
        /// no address the previous object, or null, stays. Called before each connect and after
        /// Preferences closes.
        /// </summary>
        private void Init()
        {

            if (!string.IsNullOrEmpty(Properties.Settings.Default.IpDreambox))
            {
                _dreamboxSettings = new DreamBoxSettings();
                _dreamboxSettings.Login = Properties.Settings.Default.UserName;
                _dreamboxSettings.Password = Properties.Settings.Default.Password;
                _dreamboxSettings.IPAddress = Properties.Settings.Default.IpDreambox;
                _dreamboxSettings.Port = Properties.Settings.Default.PortDreamBox;
                _dreamboxSettings.Scheme = Properties.Settings.Default.Scheme;
            }

            _vlcPath = Properties.Settings.Default.VlcPath;
            _vlcStreamPort = ConfigurationManager.AppSettings["VLC_STREAM_PORT"];
        }

        private void loadChannelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Connect sequence. Each step awaits the previous one because the later steps read rows,
        /// columns and timers that the earlier steps set up. btnGo stays disabled until the end,
        /// and on a failed version check GetVersionDreamBox re-enables it before the early return.
        /// </summary>
        private async void LoadData()
        {
            btnGo.Enabled = false;
            Init();

            if (_firstConnect)
            {
                var result = await GetVersionDreamBox();
                if (!result)
                {
                    return;
                }
                _firstConnect = false;
            }

            // Bouquets and their channels come from DataLayerBusinessLogic; the list is kept in
            // _bouquets for the guide window.
            _bouquets = await new DataLayerBusinessLogic().GetEnigma2BouquetsAndChannels(_dreamboxSettings, false);
            await FillListViewWithChannels(_bouquets);
            mnuGuideTv.Enabled = true;
            btnGuideTv.Enabled = true;

            // Movies are appended after the channel rows without erasing, since
            // FillListViewWithChannels has just cleared the list.
            await ManageMovies();

            mnuWebRemote.Enabled = true;

            // Stretches the program column over the remaining width, minus 50 px of slack. For
            // example, a list 884 px wide with the other columns totalling 394 gives 884 - 394 -
            // 50 = 440.
            if ((listChannels.Columns[0].Width + listChannels.Columns[1].Width + listChannels.Columns[3].Width) <
                listChannels.Width)
            {
                listChannels.Columns[2].Width = listChannels.Width - (listChannels.Columns[0].Width + listChannels.Columns[1].Width + listChannels.Columns[3].Width) - 50;
            }

            // timer1 is switched off so a tick cannot start a second EPG pass; GetEpgForAll
            // switches it back on when it finishes.
            timer1.Enabled = false;
            await GetEpgForAll();
            // Turns on the 60-second refresh of the playing channel and signal; timer2 is off
            // until the first connect reaches this point.
            timer2.Enabled = true;

            await LightCurrentChannel();
            await GetSignal();
            _isRecording = await IsRecording();

            btnGo.Enabled = true;
        }

        /// <summary>
        /// Paints the row whose Service reference equals serviceReference red with white text and
        /// remembers it. The search stops at the first match by cancelling the token and breaking
        /// out of the loop.
        /// </summary>
        private async Task LightRecordingChannel(string serviceReference)
        {
            if (!string.IsNullOrEmpty(serviceReference))
            {
                TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                var tokenSource = new CancellationTokenSource();
                var token = tokenSource.Token;

                foreach (ListViewItem item in listChannels.Items)
                {
                    // The comparison runs on a worker, while the continuation runs on the UI
                    // scheduler because it changes the row's colours; awaiting the continuation
                    // lets the token check below see a cancel made by the match.
                    await Task.Run(() =>
                    {
                        if (item.Tag is Service)
                        {
                            Service entity = (Service)item.Tag;
                            if (entity.Reference.Equals(serviceReference)) return entity;
                        }
                        return null;
                    }, token).ContinueWith(task =>
                    {
                        if (task.Result != null)
                        {
                            item.UseItemStyleForSubItems = true;
                            item.BackColor = Color.FromArgb(194, 0, 0);
                            item.ForeColor = Color.White;
                            _currentRecordingChannel = item;
                            tokenSource.Cancel();
                        }

                    }, uiScheduler);

                    if (token.IsCancellationRequested)
                        break;
                }
                tokenSource.Dispose();
            }
        }

        /// <summary>
        /// Highlights the playing channel pink, shows "Watch &lt;name&gt;" on the button, scrolls
        /// the row into view and loads the channel's logo. It returns at once when the reference
        /// equals the one already highlighted, so a periodic refresh does no work while the channel
        /// is unchanged.
        /// </summary>
        private async Task LightCurrentChannel(Service channel)
        {
            if (_currentChannel != null && channel.Reference == _currentChannel.Reference)
                return;

            // Clears the old highlight before searching, so at most one row is pink.
            if (_currentSelectedChannel != null)
            {
                _currentSelectedChannel.UseItemStyleForSubItems = true;
                _currentSelectedChannel.BackColor = Color.White;
            }

            // Disposes the old logo before dropping it, because each load opens a new Image from
            // file.
            picChannel.Image?.Dispose();
            picChannel.Image = null;

            if (channel != null)
            {
                TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
                var tokenSource = new CancellationTokenSource();
                var token = tokenSource.Token;

                foreach (ListViewItem item in listChannels.Items)
                {
                    // A local copy of channel is captured by the lambdas, because channel is
                    // reassigned to the logo-resolved value after the loop.
                    var c = channel;
                    await Task.Run(() =>
                    {
                        if (item.Tag is Service)
                        {
                            Service entity = (Service)item.Tag;
                            if (entity.Reference.Equals(c.Reference)) return entity;
                        }
                        return null;
                    }, token).ContinueWith(task =>
                    {
                        if (task.Result != null)
                        {
                            item.UseItemStyleForSubItems = true;
                            item.BackColor = Color.FromArgb(255, 230, 255);
                            btnWatchChannel.Text = _trans[78] + " " + task.Result.Name;
                            btnWatchChannel.Visible = true;
                            item.EnsureVisible();
                            _currentSelectedChannel = item;
                            // _currentChannel is set only when a matching row exists, so for a
                            // channel not in the list the next call repeats the search.
                            _currentChannel = c;

                            tokenSource.Cancel();
                        }
                    }, uiScheduler);

                    if (token.IsCancellationRequested)
                        break;
                }
                tokenSource.Dispose();

                // Fills in LogoName and LogoFileName; GetLogo then maps LogoName through
                // Common.GetLogoChannel again to build its lookup key.
                channel = await GetLogoNameChannel(channel);

                var logo = await GetLogo(channel.LogoName);
                if (logo != null)
                {
                    picChannel.Image = Image.FromFile(logo.FullName);
                }
            }
        }

        /// <summary>
        /// Appends a time-stamped line to the message box and scrolls it to the end. A call made
        /// off the UI thread is re-entered on it through Invoke, and the returned Task is awaited.
        /// </summary>
        private async Task Log(string msg)
        {
            // The EPG pass logs from a worker thread, which has no UI context to schedule on.
            if (InvokeRequired)
            {
                await (Task)Invoke(new Func<Task>(() => Log(msg)));
                return;
            }

            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            await Task.Factory.StartNew(() =>
            {
                // Each line looks like "14:03:07 - Zap to <name>" followed by CRLF; the whole Text
                // is reassigned on every call.
                txtMsg.Text += string.Format("{0:HH:mm:ss} - {1}\r\n", DateTime.Now, msg);
                txtMsg.SelectionStart = txtMsg.Text.Length;
                txtMsg.ScrollToCaret();
                txtMsg.Update();

            }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);
        }

        /// <summary>
        /// Plays a recording by starting the external player on the receiver's file URL.
        /// Credentials are percent-escaped into the authority part and the file path is URL-encoded
        /// into the query.
        /// </summary>
        private async void ZapToChannel(Movie channel)
        {
            if (channel == null)
            {
                return;
            }

            try
            {
                string login = Uri.EscapeDataString(_dreamboxSettings.Login ?? "");
                string password = Uri.EscapeDataString(_dreamboxSettings.Password ?? "");
                string url = $"http://{login}:{password}@{_dreamboxSettings.IPAddress}:{_dreamboxSettings.Port}/file?file={HttpUtility.UrlEncode(channel.FileName)}";
                // Dispose here releases only the Process object's handle; the started player keeps
                // running.
                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    process.StartInfo = new System.Diagnostics.ProcessStartInfo(_vlcPath, url);
                    process.Start();
                }
                // The escaped password is replaced with "***" in the logged URL, so the log shows
                // "user:***@host".
                await Log("Zap: " + url.Replace(":" + password + "@", ":***@"));
            }
            catch (Exception ex)
            {
                Log($"{_trans[23]}: {ex.Message}");
            }
        }

        /// <summary>
        /// Zaps the receiver to channel if it is not already current. With justZap the first
        /// process named "vlc" is killed; otherwise the live stream is opened in the external
        /// player. The highlight and signal are refreshed afterwards in either case.
        /// </summary>
        private async void ZapToChannel(Service channel, bool justZap)
        {
            if (channel == null)
            {
                return;
            }

            try
            {
                // Because && binds tighter than ||, this is true when no channel is current or the
                // references differ, so re-selecting the playing channel only launches the stream.
                if (_currentChannel != null && _currentChannel.Reference != channel.Reference || _currentChannel == null)
                {
                    var result = await new Enigma2BusinessLogic(_dreamboxSettings).Zap(channel.Reference);
                    if (!result.IsError)
                        await Log("Zap to " + channel.Name);
                    else
                        await Log(result.Error);
                    // Blocks for one second after the zap request, before the stream is opened.
                    Thread.Sleep(1000);
                }

                if (!justZap)
                {
                    string login = Uri.EscapeDataString(_dreamboxSettings.Login ?? "");
                    string password = Uri.EscapeDataString(_dreamboxSettings.Password ?? "");
                    string url = $"{_dreamboxSettings.Scheme}://{login}:{password}@{_dreamboxSettings.IPAddress}:{_vlcStreamPort}/{channel.Reference}";
                    using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                    {
                        process.StartInfo = new System.Diagnostics.ProcessStartInfo(_vlcPath, url);
                        process.Start();
                    }
                    await Log("Launch Url: " + channel.Name + " - " + url.Replace(":" + password + "@", ":***@"));
                }
                else
                {
                    // Only the first match is killed when several such processes exist.
                    Process[] pname = System.Diagnostics.Process.GetProcessesByName("vlc");
                    if (pname.Length != 0)
                    {
                        pname[0].Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                Log($"{_trans[23]}: {ex.Message}");
            }
            // Runs after the try block as well, so the highlight and signal are refreshed even
            // when the zap or the launch threw.
            await LightCurrentChannel(channel);
            await GetSignal();
        }

        /// <summary>
        /// Saves the window bounds for FrmMain_Load to restore, except when Windows is shutting
        /// down, where the method returns before saving.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                return;
            }

            Properties.Settings.Default.Left = this.Left;
            Properties.Settings.Default.Top = this.Top;
            Properties.Settings.Default.Width = this.Width;
            Properties.Settings.Default.Height = this.Height;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Double-click plays the selection: a Service row is zapped and streamed, any other row is
        /// taken to be a Movie and its file is played.
        /// </summary>
        private void listChannels_DoubleClick(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Service)
                {
                    var channel = (Service)listChannels.SelectedItems[0].Tag;
                    ZapToChannel(channel, false);
                }
                else
                {
                    var channel = (Movie)listChannels.SelectedItems[0].Tag;
                    ZapToChannel(channel);
                }
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Asks for the channel's current events. It returns the result when it has events, the
        /// error result (after logging it) on failure, and otherwise a new EventList, so
        /// GetEpgForAll can spot errors through IsError.
        /// </summary>
        private async Task<EventList> GetEpg(Service c)
        {
            var bl = new Enigma2BusinessLogic(_dreamboxSettings);
            var result = await bl.GetEventListNow(c.Reference);

            if (!result.IsError)
            {
                if (result.Events != null && result.Events.Count > 0)
                {
                    return result;
                }
            }
            else
            {
                await Log(result.Error);
                return result;
            }

            return new EventList();
        }

        /// <summary>
        /// Creates a receiver timer for one event and shows the reply's StateText, with an
        /// information icon on success and a warning icon on failure.
        /// </summary>
        private async void AddTimer(ZapDreamBoxLibrary.Event epg)
        {
            var bl = new Enigma2BusinessLogic(_dreamboxSettings);
            var result = await bl.AddTimer(epg, 0, 0);

            if (!result.IsError)
            {
                MessageBox.Show(this, result.StateText, "RECORD",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, result.StateText, "RECORD",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fires every 300000 ms (5 minutes) once the first EPG pass has switched timer1 on, and
        /// reruns the whole pass.
        /// </summary>
        private async void timer1_Tick(object sender, EventArgs e) => await GetEpgForAll();

        /// <summary>
        /// Fires every 60000 ms; it refreshes the highlight and signal, and both calls stop and
        /// restart timer2 around their own work.
        /// </summary>
        private async void timer2_Tick(object sender, EventArgs e)
        {
            await LightCurrentChannel();
            await GetSignal();
        }

        /// <summary>
        /// Asks the receiver for the current service and highlights the first one returned. timer2
        /// is stopped meanwhile so a tick cannot start an overlapping refresh.
        /// </summary>
        private async Task LightCurrentChannel()
        {
            timer2.Stop();
            var serviceList = await GetCurrentChannel();
            if (serviceList != null && serviceList.Services != null)
                if (serviceList.Services.Count > 0)
                    await LightCurrentChannel(serviceList.Services[0]);
            timer2.Start();
        }

        /// <summary>
        /// Finds the first timer whose State is "2", shows its name and service as the icon's
        /// tooltip, paints its channel red and starts the blink timer. With none found it hides the
        /// icon and resets the last red row. Both polling timers are paused for the duration.
        /// </summary>
        private async Task<bool> IsRecording()
        {
            timer2.Stop();
            timerRecordingCheck.Stop();
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            // Task.Run unwraps the timer-list task, while ContinueWith with an async lambda yields
            // a Task<Task<bool>>; the double await gets the bool. The continuation runs on the UI
            // scheduler because it changes controls.
            var result = await await Task.Run(() =>
            {
                var bl = new Enigma2BusinessLogic(_dreamboxSettings);
                return bl.GetTimerList();
            })
                .ContinueWith(async task =>
                {
                    bool isRecording = false;
                    ZapDreamBoxLibrary.Timer timer = null;
                    // The tooltip is cleared first so it is empty whenever no recording is found,
                    // including after a cancelled or failed fetch.
                    toolTip1.SetToolTip(picRecording, "");
                    if (task.Status != TaskStatus.Canceled)
                    {
                        if (task.Result?.Timers != null && !task.Result.IsError)
                        {
                            foreach (var item in task.Result.Timers)
                            {
                                if (item.State == "2")
                                {
                                    isRecording = true;
                                    timer = item;
                                    break;
                                }
                            }
                        }
                    }
                    picRecording.Visible = isRecording;

                    if (isRecording)
                    {
                        toolTip1.SetToolTip(picRecording, timer.Name + " (" + timer.ServiceName + ")");
                        await LightRecordingChannel(timer.ServiceReference);
                        timerRecordingDisplayInfo.Start();
                    }
                    else
                    {
                        timerRecordingDisplayInfo.Stop();

                        if (_currentRecordingChannel != null)
                        {
                            _currentRecordingChannel.UseItemStyleForSubItems = true;
                            _currentRecordingChannel.BackColor = Color.White;
                            _currentRecordingChannel.ForeColor = Color.Black;
                        }
                    }

                    return isRecording;


                }, uiScheduler);

            timerRecordingCheck.Start();
            timer2.Start();

            return result;
        }

        /// <summary>
        /// Reads tuner figures into the status strip. The last good reading is cached in
        /// stripSnrDb.Tag, and a new fetch is made only when there is no cache, when the cached
        /// SnrDb trimmed is just "dB", or while timer1 is enabled.
        /// </summary>
        private async Task GetSignal()
        {
            timer2.Stop();
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            await Task.Run(() =>
            {
                Signal signal = (Signal)stripSnrDb.Tag;
                if (signal == null || signal.SnrDb?.Trim() == "dB" || timer1.Enabled)
                {
                    var bl = new Enigma2BusinessLogic(_dreamboxSettings);
                    return bl.GetSignal();
                }
                return null;
            })
                .ContinueWith(task =>
                {
                    if (task.Status != TaskStatus.Canceled)
                    {
                        if (task.Result != null && !task.Result.IsError)
                        {
                            Signal signal = task.Result;
                            // A reading whose SnrDb trimmed is only "dB" is ignored, so the labels
                            // and cache keep their previous values.
                            if (signal.SnrDb?.Trim() != "dB")
                            {
                                // The pattern strips every CR and LF, so a value such as "12\n"
                                // displays as "12"; a null value shows as an empty string.
                                stripAcg.Text = "ACG: " + Regex.Replace(signal.Acg ?? "", "[\r\n]*", "");
                                stripBer.Text = "BER: " + Regex.Replace(signal.Ber ?? "", "[\r\n]*", "");
                                stripSnrDb.Text = "SNR DB: " + Regex.Replace(signal.SnrDb ?? "", "[\r\n]*", "");
                                stripSnr.Text = "SNR: " + Regex.Replace(signal.Snr ?? "", "[\r\n]*", "");
                                stripSnrDb.Tag = task.Result;
                            }
                        }
                    }
                }, uiScheduler);
            timer2.Start();
        }

        /// <summary>
        /// Fetches current events for every channel row that has none, one row at a time, and
        /// writes each row's current title into column 2. The first error result cancels the token,
        /// and the loop stops after that row. timer1 is off during the pass and is restarted at the
        /// end.
        /// </summary>
        private async Task GetEpgForAll()
        {
            timer1.Enabled = false;
            timer1.Stop();
            await Log("Refreshing EPG...");

            var tokenSource = new CancellationTokenSource();
            var token = tokenSource.Token;
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            foreach (ListViewItem xItem in listChannels.Items)
            {
                await Task.Run(async () =>
                {
                    if (xItem.Tag is Service)
                    {
                        Service service = (Service)xItem.Tag;
                        // Services that already have events skip the network call but are still
                        // returned, so their title is recomputed for the current time.
                        if (service.Events == null || service.IsEventEmpty())
                        {
                            EventList eventListResult = await GetEpg(service);
                            if (eventListResult != null && eventListResult.Events != null)
                            {
                                // The error result still carries a non-null Events list when it
                                // gets here, so this row is updated before the loop breaks.
                                if (eventListResult.IsError)
                                {
                                    tokenSource.Cancel();
                                }
                                var events = eventListResult.Events;
                                if (events != null)
                                {
                                    service.Events = events;
                                    return service;
                                }
                            }
                        }
                        else
                        {
                            return service;
                        }

                    }
                    return null;
                }, token).ContinueWith(task =>
                {
                    if (task.Result != null)
                    {
                        string s = task.Result.CurrentEventTitle();
                        // Tag is reassigned to the returned Service, which is the same object with
                        // Events filled, so later handlers see the events.
                        xItem.Tag = task.Result;
                        xItem.SubItems[2].Text = s;
                    }
                }, uiScheduler);

                if (tokenSource.IsCancellationRequested)
                    break;
            };

            tokenSource.Dispose();
            timer1.Enabled = true;
            timer1.Start();
            await Log("Refreshing EPG finished.");
        }

        /// <summary>
        /// Checks the connection by asking for the receiver's About data and logs its model. On
        /// error it logs the message, re-enables btnGo for the early return in LoadData, and yields
        /// false.
        /// </summary>
        private async Task<bool> GetVersionDreamBox()
        {
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var result = await await Task.Run(async () =>
            {
                var bl = new Enigma2BusinessLogic(_dreamboxSettings);
                return await bl.About();
            })
                .ContinueWith(async task =>
                {
                    if (!task.Result.IsError)
                    {
                        await Log(task.Result.About.Model);
                        return true;
                    }
                    else
                    {
                        await Log(task.Result.Error);
                        btnGo.Enabled = true;
                        return false;
                    }

                }, uiScheduler);

            return result;
        }

        /// <summary>
        /// Returns the receiver's current service list, or null after logging the error; the
        /// request is started on the UI scheduler so that Log can write directly.
        /// </summary>
        private async Task<ServiceList> GetCurrentChannel()
        {
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var result = await await Task.Factory.StartNew(async () =>
            {
                var bl = new Enigma2BusinessLogic(_dreamboxSettings);
                var service = await bl.GetSubServiceList();

                if (!service.IsError)
                {
                    return service;
                }
                else
                {
                    await Log(service.Error);
                }

                return null;
            }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);

            return result;
        }

        /// <summary>
        /// Sets channel.LogoName to the mapped key and channel.LogoFileName to the first existing
        /// logos\&lt;key&gt;.png, .jpg or .gif path, or "" when none exists or there is no logos
        /// folder, in which case LogoName is left unchanged.
        /// </summary>
        private async Task<Service> GetLogoNameChannel(Service channel)
        {
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var result = await Task.Factory.StartNew(() =>
            {
                var logoName = "";
                if (Directory.Exists(Path.Combine(Application.StartupPath, "logos")))
                {
                    logoName = Common.GetLogoChannel(channel.Name);
                    channel.LogoName = logoName;
                    if (File.Exists(Path.Combine(Application.StartupPath, "logos\\" + logoName + ".png")))
                    {
                        logoName = Path.Combine(Application.StartupPath, "logos\\" + logoName + ".png");
                    }
                    else if (File.Exists(Path.Combine(Application.StartupPath, "logos\\" + logoName + ".jpg")))
                    {
                        logoName = Path.Combine(Application.StartupPath, "logos\\" + logoName + ".jpg");
                    }
                    else if (File.Exists(Path.Combine(Application.StartupPath, "logos\\" + logoName + ".gif")))
                    {
                        logoName = Path.Combine(Application.StartupPath, "logos\\" + logoName + ".gif");
                    }
                    else
                    {
                        logoName = "";
                    }
                }
                channel.LogoFileName = logoName;
                return channel;
            }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);

            return result;
        }

        /// <summary>
        /// Puts the product version in the title and restores the saved bounds; a saved Width or
        /// Height of 0 leaves the designer's centred start.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = $"ZapDreamBox v.{Application.ProductVersion} [Enigma2]";
            if (Properties.Settings.Default.Width > 0 && Properties.Settings.Default.Height > 0)
            {
                // Mono centres a CenterScreen window after Load; Manual keeps the saved place.
                this.StartPosition = FormStartPosition.Manual;
                this.Left = Properties.Settings.Default.Left;
                this.Top = Properties.Settings.Default.Top;
                this.Width = Properties.Settings.Default.Width;
                this.Height = Properties.Settings.Default.Height;
            }
        }

        /// <summary>
        /// Preferences edits the saved settings in a modal dialog; Init then reloads them into
        /// _dreamboxSettings and the player fields, while the list keeps its current contents.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var settingsWindow = new frmNetwork(_trans);
            settingsWindow.ShowDialog();
            Init();
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutWindow = new AboutBox();
            aboutWindow.ShowDialog();
        }

        private void checkNewerVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends the new power state to the receiver. The change is logged only when the reply's
        /// InstandBy equals "true", ignoring case, and errors are logged.
        /// </summary>
        private async Task SetPowerState(int state)
        {
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            await Task.Factory.StartNew(async () =>
            {
                PowerState newState = await new Enigma2BusinessLogic(_dreamboxSettings)
                                       .SetPowerState((EnumPowerState)state);

                if (!newState.IsError)
                {
                    if (newState.InstandBy.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        await Log("New Power State: " + ((EnumPowerState)state).ToString());
                    }
                }
                else
                {
                    await Log(newState.Error);
                }
            }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);
        }

        /// <summary>
        /// The menu item's Tag, set to "0" through "3" in the designer for Standby, Deep Standby,
        /// Reboot and Restart, becomes the int that SetPowerState casts to EnumPowerState.
        /// </summary>
        private async void ChangePowerState(object sender, EventArgs e)
        {
            int state = Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString());
            await SetPowerState(state);
        }

        /// <summary>
        /// Rebuilds the list with one row per service: bouquet name, channel name and two empty
        /// columns for the program title and the last column. An empty or null list only logs a
        /// message and keeps the current rows.
        /// </summary>
        private async Task FillListViewWithChannels(BouquetList bouquets)
        {
            if (bouquets != null && bouquets.Any())
            {
                listChannels.Items.Clear();
                // The playing channel's row is gone, so the next check highlights it again.
                _currentChannel = null;

                foreach (Bouquet bouquet in bouquets)
                {
                    // The list-level IsError flag is tested on each pass, so when it is set,
                    // bouquets.Message is logged once for every bouquet.
                    if (!bouquets.IsError)
                    {
                        listChannels.BeginUpdate();
                        foreach (var item in bouquet.Channels.Services)
                        {
                            ListViewItem xItem = new ListViewItem() { Text = bouquet.Name, UseItemStyleForSubItems = true };
                            string logoName = Common.GetLogoChannel(item.Name);
                            // LogoName is set here from the service name, and the row image is
                            // found by passing the raw name to GetLogo, which maps it the same
                            // way.
                            item.LogoName = logoName;
                            Logo logo = await GetLogo(item.Name);
                            if (logo != null)
                            {
                                xItem.ImageIndex = logo.ImageIndex;
                            }
                            xItem.SubItems.Add(item.Name);
                            xItem.SubItems.Add("");
                            xItem.SubItems.Add("");

                            xItem.Tag = item;
                            listChannels.Items.Add(xItem);
                        }
                        listChannels.EndUpdate();
                    }
                    else
                    {
                        await Log(bouquets.Message);
                    }
                }
            }
            else
            {
                await Log("Error: No service reference found.");
            }
        }

        /// <summary>
        /// Looks up a logo by mapped name and, when that fails, tries once with a trailing "hd"
        /// toggled. For example, "abchd" falls back to "abc" and "abc" to "abchd"; if both miss it
        /// traces the last key tried and returns null.
        /// </summary>
        private async Task<Logo> GetLogo(string serviceName)
        {
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            var result = await Task.Factory.StartNew(() =>
            {
                var c = Common.GetLogoChannel(serviceName);
                var logo = _imageListLogos[c];
                if (logo == null)
                {
                    if (c.EndsWith("hd"))
                    {
                        c = c.Substring(0, c.Length - 2);
                        logo = _imageListLogos[c];
                    }
                    else
                    {
                        c += "hd";
                        logo = _imageListLogos[c];
                    }
                }

                if (logo == null)
                {
                    _log.Trace("Logo '{0}' not found. Service Name: '{1}'", c, serviceName);
                }

                return logo;
            }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);

            return result;
        }

        /// <summary>
        /// Just Zap: a Service row is zapped without opening a stream, and any other row is treated
        /// as a Movie and played.
        /// </summary>
        private void justZapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Service)
                {
                    var channel = (Service)listChannels.SelectedItems[0].Tag;
                    ZapToChannel(channel, true);
                }
                else
                {
                    var channel = (Movie)listChannels.SelectedItems[0].Tag;
                    ZapToChannel(channel);
                }
            }
        }

        /// <summary>
        /// Main-menu EPG; it does nothing for movie rows or an empty selection.
        /// </summary>
        private void mnuGetEpgForThisChannel_Click(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Service)
                {
                    ShowEpg((Service)listChannels.SelectedItems[0].Tag);
                }
            }
        }

        /// <summary>
        /// Context-menu EPG, with the same checks as the main-menu handler.
        /// </summary>
        private void ctxMenuEPG_Click(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Service)
                {
                    ShowEpg((Service)listChannels.SelectedItems[0].Tag);
                }
            }
        }

        /// <summary>
        /// Loads the channel's full event list, then shows it modally, owned by this window; the
        /// work runs on the UI scheduler because it creates a form.
        /// </summary>
        private async void ShowEpg(Service channel)
        {
            TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            await Task.Factory.StartNew(async () =>
            {
                var l = new Enigma2BusinessLogic(_dreamboxSettings);
                var epglist = await l.GetEventList(channel.Reference);
                using (var epgWindow = new frmEPG(epglist, channel, _dreamboxSettings, _trans))
                {
                    epgWindow.ShowDialog(this);
                }
            }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);
        }

        /// <summary>
        /// Opens the receiver's timer list as a modal dialog and disposes it on close.
        /// </summary>
        private void showTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var timerWindow = new frmTimer(_dreamboxSettings, _trans))
            {
                timerWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Enables the menu items that fit the clicked row: Delete and Download for a movie, EPG,
        /// Add For Record and Just Zap for a channel.
        /// </summary>
        private void listChannels_MouseClick(object sender, MouseEventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Movie)
                {
                    mnuDeleteMovie.Enabled = mnuDownloadMovie.Enabled = true;
                    mnuEPG.Enabled = mnuAddForRecord.Enabled = ctxMnuJustZap.Enabled = ctxMenuEPG.Enabled = false;
                }
                else
                {
                    mnuDeleteMovie.Enabled = mnuDownloadMovie.Enabled = false;
                    mnuEPG.Enabled = mnuAddForRecord.Enabled = ctxMnuJustZap.Enabled = ctxMenuEPG.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Deletes the selected recording on the receiver. The reply's StateText is logged and the
        /// row is removed only on success; otherwise the error is logged.
        /// </summary>
        private async void mnuDeleteMovie_Click(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Movie)
                {
                    TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                    // The row is taken before the delete call, so it is the one removed even if
                    // another row is selected when the reply arrives.
                    ListViewItem row = listChannels.SelectedItems[0];
                    await Task.Factory.StartNew(async () =>
                    {
                        Movie m = (Movie)row.Tag;
                        var bl = new Enigma2BusinessLogic(_dreamboxSettings);

                        SimpleXmlResult result = await bl.DeleteMovie(m.ServiceReference);
                        if (!result.IsError)
                        {
                            await Log(result.StateText);
                            listChannels.Items.Remove(row);
                        }
                        else
                        {
                            await Log(result.Error);
                        }
                    }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);
                }
            }
        }
        /// <summary>
        /// Proposes the recording's file name in the save dialog, then runs the download in a modal
        /// frmDownload and logs any Error text that it reports.
        /// </summary>
        private async void mnuDownloadMovie_Click(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Movie)
                {
                    var entity = (Movie)listChannels.SelectedItems[0].Tag;

                    FileInfo fi = new FileInfo(entity.FileName);
                    saveFileDialog1.FileName = fi.Name;

                    if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        var downloadWindow = new frmDownload(entity, saveFileDialog1.FileName, _dreamboxSettings, _trans);
                        downloadWindow.ShowDialog();
                        if (!string.IsNullOrEmpty(downloadWindow.Error))
                        {
                            await Log(downloadWindow.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Steps the list font down by 1 pt while the size is at least 5, so the smallest reachable
        /// size is 4; each change is saved for the next start.
        /// </summary>
        private void smallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float fontSize = listChannels.Font.Size;
            if (fontSize >= 5)
            {
                fontSize--;
                listChannels.Font = new Font(listChannels.Font.FontFamily, fontSize);
                Properties.Settings.Default.FontSize = fontSize;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Steps the font up by 1 pt while the size is at most 48, so the largest reachable size is
        /// 49.
        /// </summary>
        private void biggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float fontSize = listChannels.Font.Size;
            if (fontSize <= 48)
            {
                fontSize++;
                listChannels.Font = new Font(listChannels.Font.FontFamily, fontSize);
                Properties.Settings.Default.FontSize = fontSize;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Selects the highlighted row and reuses the double-click path; since that channel is
        /// already current, ZapToChannel skips the zap and only opens the stream.
        /// </summary>
        private void btnWatchChannel_Click(object sender, EventArgs e)
        {
            if (_currentChannel != null)
            {
                _currentSelectedChannel.Selected = true;
                _currentSelectedChannel.EnsureVisible();
                listChannels_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Opens the remote-control window; the menu item is enabled only after a connect.
        /// </summary>
        private void mnuWebRemote_Click(object sender, EventArgs e)
        {
            using (var frm = new frmRemote(_dreamboxSettings, _trans))
            {
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Records the first event in the selected channel's event list. The selection is read
        /// inside the lambda, which runs on the UI thread through uiScheduler.
        /// </summary>
        private async void mnuAddForRecord_Click(object sender, EventArgs e)
        {
            if (listChannels.SelectedItems.Count > 0)
            {
                if (listChannels.SelectedItems[0].Tag is Service)
                {
                    TaskScheduler uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

                    await Task.Factory.StartNew(async () =>
                    {
                        Service channel = (Service)listChannels.SelectedItems[0].Tag;
                        var l = new Enigma2BusinessLogic(_dreamboxSettings);
                        var epglist = await l.GetEventList(channel.Reference);
                        if (epglist != null && epglist.Events != null && epglist.Events.Count > 0)
                        {
                            AddTimer(epglist.Events[0]);
                        }
                    }, CancellationToken.None, TaskCreationOptions.None, uiScheduler);
                }
            }
        }

        /// <summary>
        /// Builds a new guide window from the bouquets and logos of the last connect, shows it
        /// modally, and disposes it even if ShowDialog throws.
        /// </summary>
        private void guideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frmAllEpg = new frmAllEPG(_bouquets, _dreamboxSettings, _trans, _imageListLogos);
            try
            {
                _frmAllEpg.ShowDialog(this);
            }
            finally
            {
                _frmAllEpg?.Dispose();
            }
        }

        /// <summary>
        /// Forwards to the Guide TV menu item so that both share one handler; LoadData enables both
        /// together.
        /// </summary>
        private void btnGuideTv_Click(object sender, EventArgs e)
        {
            mnuGuideTv.PerformClick();
        }

        /// <summary>
        /// Runs every 1000 ms while started and toggles the icon, making it blink as long as
        /// _isRecording is true.
        /// </summary>
        private void timerRecording_Tick(object sender, EventArgs e)
        {
            if (_isRecording)
            {
                picRecording.Visible = !picRecording.Visible;
            }
        }

        /// <summary>
        /// Fires every 30000 ms from startup, with the timer enabled in the designer, and refreshes
        /// the recording flag and display.
        /// </summary>
        private async void timerRecordingCheck_Tick(object sender, EventArgs e)
        {
            _isRecording = await IsRecording();
        }


        #endregion Private Methods
    }
}
