/*
 * Shows the event list for one service, marks events that already have timers, and lets the user
 * add a timer with minute margins before and after. The constructor restores the margins and font
 * from settings and translates the labels. On Load the guide file is read off the UI thread before
 * Fill fetches the timer list and builds one row per event, so descriptions can use guide data
 * from the start. Each row keeps its Event in Tag, and the description, picture, search and timer
 * handlers all read it back from there. A guide programme is matched by title and start time. The
 * search keeps its position in startSearchIndex between presses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZapEnigma2;
using ZapEnigma2.Properties;
using ZapDreamBoxLibrary;

namespace ZapDreamBox
{
    /// <summary>
    /// Shows one channel's event list, marks events that already have timers, and adds guide
    /// details and pictures.
    /// </summary>
    public class frmEPG : Form
    {
        #region Fields

        /// <summary>
        /// Passed to each Enigma2BusinessLogic created here and to the timer dialog.
        /// </summary>
        private readonly DreamBoxSettings _dreamBox;
        /// <summary>
        /// The only source of rows, and read only by Fill.
        /// </summary>
        private readonly EventList _eventList;
        /// <summary>
        /// Indexed text table. Translate reads every caption from it by number.
        /// </summary>
        private readonly Translations _trans;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs before Load, so controls are captioned and sized before any rows or guide data
        /// exist.
        /// </summary>
        public frmEPG(EventList eventList, Service service, DreamBoxSettings dreamBox, Translations translations)
        {
            InitializeComponent();
            _trans = translations;
            // These margins are the same settings that FormClosing writes back, so the last choice
            // is restored here.
            combBefore.Text = Settings.Default.AddBeforeRecord.ToString();
            combAfter.Text = Settings.Default.AddAfterRecord.ToString();
            // The list and the description share the list's font family at the configured size.
            listEPG.Font = txtDescription.Font = new Font(listEPG.Font.FontFamily, Settings.Default.FontSize);
            _dreamBox = dreamBox;
            _eventList = eventList;
            // The window caption is the service name and replaces the designer's default text.
            Text = service.Name;
            Translate();
        }
        /// <summary>
        /// Each caption comes from a fixed index, and groupTimers and the Timer menu share one
        /// entry. Column 0 is the date column and column 1 the title column that the search reads.
        /// </summary>
        private void Translate()
        {
            fileToolStripMenuItem.Text = _trans[2];
            quitToolStripMenuItem.Text = _trans[4];
            timerToolStripMenuItem.Text = _trans[64];
            addThisTimerToolStripMenuItem.Text = _trans[65];
            showTimersToolStripMenuItem.Text = _trans[66];
            groupTimers.Text = _trans[64];
            lblAddMinutesBefore.Text = _trans[67];
            lblAddAfterRecord.Text = _trans[68];
            btnAddTimer.Text = _trans[69];
            lblSearch.Text = _trans[71];
            listEPG.Columns[0].Text = _trans[72];
            listEPG.Columns[1].Text = _trans[73];
        }

        #endregion

        #region Events

        /// <summary>
        /// Null until the guide file loads, and null again if it is missing or unreadable.
        /// </summary>
        private global::tv _xmlTv;
        /// <summary>
        /// Index of the listEPG row where the next search press begins.
        /// </summary>
        private int startSearchIndex;

        /// <summary>
        /// Rebuilds listEPG from scratch, so rows never pile up from an earlier fill. Only Load
        /// calls it, so row tints reflect the timers as they were when the window opened.
        /// </summary>
        private async Task Fill()
        {
            // With no event list the ListView stays empty, and Load then skips selecting a first
            // row.
            if (_eventList != null)
            {
                listEPG.Items.Clear();
                // A new business-logic object is made for each fill, as AddTimer also does.
                var logic = new Enigma2BusinessLogic(_dreamBox);

                // The timer list is fetched once per fill, not once per event.
                var timerList = await logic.GetTimerList();

                foreach (Event epg in _eventList.Events)
                {
                    var row = new ListViewItem();
                    // Without this the row's style overrides each subitem, and the per-subitem
                    // BackColor below would not show.
                    row.UseItemStyleForSubItems = false;
                    // The first column shows the start as day/month/year hour:minute and, after a
                    // dash, only the end's hour:minute.
                    row.Text = $"{epg.DateStart:dd/MM/yyyy HH:mm} - {epg.DateStop:HH:mm}";
                    row.SubItems.Add(epg.Title);
                    // Other handlers get the Event back from Tag by casting.
                    row.Tag = epg;

                    // A non-null color marks an event that matches an existing timer. Such rows
                    // are tinted in every column and get image 0.
                    Color? color = Common.CompareColor(epg, timerList);
                    if (color != null)
                    {
                        foreach (ListViewItem.ListViewSubItem subItem in row.SubItems)
                        {
                            subItem.BackColor = color.Value;
                        }
                        // Index 0 is the single image in imageList1, which the designer sets as
                        // the list's SmallImageList.
                        row.ImageIndex = 0;
                    }

                    listEPG.Items.Add(row);
                }
                // Columns are sized to their content once, after all rows exist.
                listEPG.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }
        /// <summary>
        /// Sets _xmlTv, or leaves it null when there is nothing usable to load.
        /// </summary>
        private async Task LoadXmlTv()
        {
            try
            {
                string path = Application.StartupPath;
                // The guide file is data/Complet.xml under the application's startup folder.
                string fileName = System.IO.Path.Combine(path, "data", "Complet.xml");
                // A missing or zero-length guide file is skipped, leaving _xmlTv null.
                if (!System.IO.File.Exists(fileName) || new FileInfo(fileName).Length == 0) return;
                // The file is deserialized on a worker thread so the window stays responsive.
                // _xmlTv is read only after this await, back on the UI thread.
                await Task.Run(() =>
                {
                    using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    using (var reader = System.Xml.XmlReader.Create(fs))
                    {
                        var serializer = new XmlSerializer(typeof(tv));
                        // The as cast yields null if the deserialized object is not a tv.
                        _xmlTv = serializer.Deserialize(reader) as tv;
                    }
                });
            }
            catch
            {
                // Any read or parse failure also leaves _xmlTv null, so descriptions fall back to
                // the receiver's own text.
                _xmlTv = null;
            }
        }

        private tvProgramme FindXmlTvProgramme(Event epg)
        {
            // A guide entry matches when its trimmed title equals the receiver title, ignoring
            // case, and its start lies within 10 minutes either side. For a receiver start of
            // 20:50, guide starts from 20:40 to 21:00 match and 21:01 does not. The first match in
            // file order wins.
            if (_xmlTv?.programme == null || epg == null) return null;
            DateTime start = epg.DateStart;
            string title = (epg.Title ?? string.Empty).Trim();
            // A title that is empty after trimming matches nothing, so such events get no guide
            // data.
            if (title.Length == 0) return null;
            var tolerance = TimeSpan.FromMinutes(10);
            // Duration makes the time difference absolute, so guide starts before and after the
            // receiver start are treated alike.
            return _xmlTv.programme.FirstOrDefault(p =>
                p != null &&
                !string.IsNullOrEmpty(p.title) &&
                string.Equals(p.title.Trim(), title, StringComparison.OrdinalIgnoreCase) &&
                (p.StartDate - start).Duration() <= tolerance);
        }

        /// <summary>
        /// Only Click refreshes the description, so moving the selection with the keyboard leaves
        /// it unchanged.
        /// </summary>
        private void listEPG_Click(object sender, EventArgs e)
        {
            // Called without search text, so nothing in the description is highlighted.
            GetDescription();
        }

        /// <summary>
        /// toSelect is passed only by the search, to highlight the hit inside the description.
        /// </summary>
        private void GetDescription(string toSelect = null)
        {
            // With no selection, the description and picture keep whatever they showed before.
            if (listEPG.SelectedItems.Count == 0) return;

            var epg = (Event) listEPG.SelectedItems[0].Tag;
            // Done once here and shared by the text and the picture, so both come from the same
            // guide entry.
            tvProgramme match = FindXmlTvProgramme(epg);

            txtDescription.Text = GetDescriptionText(epg, match);
            LoadImage(match);

            if (!string.IsNullOrEmpty(toSelect))
            {
                // The match is found case-insensitively, and the box is focused so the highlighted
                // selection is visible.
                int indexSearch = txtDescription.Text.ToLower().IndexOf(toSelect.ToLower());
                if (indexSearch >= 0)
                {
                    txtDescription.SelectionStart = indexSearch;
                    // The highlight length is the search text's length, starting where the
                    // lower-cased match was found.
                    txtDescription.SelectionLength = toSelect.Length;
                    txtDescription.Focus();
                }
            }

        }

        /// <summary>
        /// The picture is cleared whenever there is no match or no icon, so an earlier event's
        /// image never remains.
        /// </summary>
        private void LoadImage(tvProgramme match)
        {
            // A null match or a missing icon gives a null URL and takes the clearing branch.
            string imageUrl = match?.icon?.src;
            if (!string.IsNullOrEmpty(imageUrl))
            {
                try
                {
                    // LoadAsync returns before the download finishes, so this catch sees only
                    // synchronous failures. Later download errors are reported by the control
                    // itself.
                    picProgram.LoadAsync(imageUrl);
                }
                catch
                {
                    picProgram.Image = null;
                }
            }
            else
            {
                picProgram.Image = null;
            }
        }

        /// <summary>
        /// Layout is title, then the date line and a blank line, then guide extras. A guide
        /// description, when present, replaces the receiver's description entirely.
        /// </summary>
        private string GetDescriptionText(Event epg, tvProgramme match)
        {
            // Also used by the search for each row, so the searchable text is exactly what the
            // description would show.
            var builder = new StringBuilder();

            if (epg != null)
            {
                builder.AppendFormat("{0}{1}", epg.Title, Environment.NewLine);
                // dddd puts the weekday name first, and the two newlines leave a blank line before
                // what follows.
                builder.AppendFormat("{0} - {1}{2}{2}",
                    epg.DateStart.ToString("dddd dd/MM/yyyy HH:mm"),
                    epg.DateStop.ToString("HH:mm"),
                    Environment.NewLine);
            }

            if (match != null)
            {
                if (!string.IsNullOrEmpty(match.subtitle))
                {
                    // A subtitle is followed by a blank line, keeping it apart from the Year,
                    // Category and other lines.
                    builder.AppendFormat("{0}{1}{1}", match.subtitle, Environment.NewLine);
                }

                if (!string.IsNullOrEmpty(match.date))
                {
                    builder.AppendFormat("Year: {0}{1}", match.date, Environment.NewLine);
                }

                // Several categories share one line, separated by commas.
                if (match.category != null && match.category.Length > 0)
                {
                    builder.AppendFormat("Category: {0}{1}", string.Join(", ", match.category), Environment.NewLine);
                }

                // A rating that is empty or only whitespace is skipped. Otherwise it is trimmed
                // before it is shown.
                string ratingValue = match.rating?.value;
                if (!string.IsNullOrWhiteSpace(ratingValue))
                {
                    builder.AppendFormat("Rating: {0}{1}", ratingValue.Trim(), Environment.NewLine);
                }

                // DescribeStarRatings returns null when nothing is usable, and the Score line is
                // then skipped.
                string starRating = DescribeStarRatings(match.starRating);
                if (!string.IsNullOrWhiteSpace(starRating))
                {
                    builder.AppendFormat("Score: {0}{1}", starRating, Environment.NewLine);
                }

                // FormatCredits already ends each line with a newline, so this adds a blank line
                // after the credits.
                string credits = FormatCredits(match.credits);
                if (!string.IsNullOrEmpty(credits))
                {
                    builder.AppendFormat("{0}{1}", credits, Environment.NewLine);
                }

                // This blank line is written whenever a guide match exists, even if no description
                // follows.
                builder.AppendLine();
                string description = match.desc?.Value;
                if (!string.IsNullOrEmpty(description))
                {
                    builder.AppendLine(description);
                    // Returning here skips the receiver's texts, even if they are longer than the
                    // guide's.
                    return builder.ToString();
                }
            }

            // Reached with no guide match, or with a match that has no description. In the second
            // case the guide extras are already written above the receiver text.
            if (epg != null)
            {
                // With one of the two receiver texts, only that one is shown. With both, they are
                // separated by a blank line. With neither, nothing is added.
                if (!string.IsNullOrEmpty(epg.Description) && string.IsNullOrEmpty(epg.DescriptionExtended))
                {
                    builder.AppendLine(epg.Description);
                }
                else if (string.IsNullOrEmpty(epg.Description) && !string.IsNullOrEmpty(epg.DescriptionExtended))
                {
                    builder.AppendLine(epg.DescriptionExtended);
                }
                else if (!string.IsNullOrEmpty(epg.Description) && !string.IsNullOrEmpty(epg.DescriptionExtended))
                {
                    // Unlike the single-text branches, this one ends without a trailing newline.
                    builder.AppendFormat("{0}{1}{1}{2}",
                        epg.Description,
                        Environment.NewLine,
                        epg.DescriptionExtended);
                }
            }

            return builder.ToString();
        }

        private static string DescribeStarRatings(tvStarRating[] ratings)
        {
            // Returns null when nothing is usable so the caller omits the Score line. System "S",
            // value "7/10", votes "120" gives "S: 7/10 (120)".
            if (ratings == null || ratings.Length == 0) return null;
            var values = new List<string>(ratings.Length);
            foreach (tvStarRating r in ratings)
            {
                // Null entries and entries without a value are skipped, and the others keep their
                // order.
                if (r != null && !string.IsNullOrEmpty(r.value))
                {
                    // The system prefix is added only when a system is given. For example, value "
                    // 8 " alone gives "8".
                    string shown = string.IsNullOrEmpty(r.system) ? r.value.Trim() : $"{r.system}: {r.value.Trim()}";
                    if (!string.IsNullOrEmpty(r.votes))
                    {
                        shown += " (" + r.votes.Trim() + ")";
                    }
                    values.Add(shown);
                }
            }
            return values.Count == 0 ? null : string.Join(", ", values);
        }

        /// <summary>
        /// Items and ItemsElementName are parallel arrays, so the loop stops at the shorter one.
        /// Roles other than director, actor and writer are dropped. Output is always Director,
        /// Writer, Cast, whatever the file order. With no usable names this returns an empty
        /// string, not null.
        /// </summary>
        private static string FormatCredits(tvProgrammeCredits credits)
        {
            // Null here and an empty string later are treated alike by the caller, which checks
            // with IsNullOrEmpty.
            if (credits?.Items == null || credits.ItemsElementName == null) return null;
            var directors = new List<string>();
            var actors = new List<string>();
            var writers = new List<string>();
            for (int i = 0; i < credits.Items.Length && i < credits.ItemsElementName.Length; i++)
            {
                string name = credits.Items[i];
                if (string.IsNullOrWhiteSpace(name)) continue;
                // Enum values other than these three fall through without a default, so their
                // names are ignored.
                switch (credits.ItemsElementName[i])
                {
                    case ItemsChoiceType.director:
                        directors.Add(name);
                        break;
                    case ItemsChoiceType.actor:
                        actors.Add(name);
                        break;
                    case ItemsChoiceType.writer:
                        writers.Add(name);
                        break;
                }
            }
            var builder = new StringBuilder();
            if (directors.Count > 0)
            {
                builder.AppendFormat("Director: {0}{1}", string.Join(", ", directors), Environment.NewLine);
            }
            if (writers.Count > 0)
            {
                builder.AppendFormat("Writer: {0}{1}", string.Join(", ", writers), Environment.NewLine);
            }
            if (actors.Count > 0)
            {
                builder.AppendFormat("Cast: {0}{1}", string.Join(", ", actors), Environment.NewLine);
            }
            // A trailing newline follows the last line written.
            return builder.ToString();
        }

        /// <summary>
        /// Being async void, any exception from the awaited loads escapes into the WinForms message
        /// loop instead of returning to a caller.
        /// </summary>
        private async void frmEPG_Load(object sender, EventArgs e)
        {
            // The guide must be loaded before Fill so the first description can include guide
            // details. Selecting row 0 in code raises no Click, so GetDescription is called
            // directly.
            await LoadXmlTv();

            // Fill itself awaits the timer list, so the rows appear only after the receiver has
            // answered.
            await Fill();
            if (listEPG.Items.Count > 0)
            {
                listEPG.Items[0].Selected = true;
                GetDescription();
            }
        }

        /// <summary>
        /// Shows one message box with either the result's state text or its error. The list is not
        /// refreshed, so the new timer's row stays untinted.
        /// </summary>
        private async void AddTimer(Event epg)
        {
            var logic = new Enigma2BusinessLogic(_dreamBox);
            // The margins are the minute values taken from the two combo boxes.
            var result = await logic.AddTimer(epg, Convert.ToInt32(combBefore.Text), Convert.ToInt32(combAfter.Text));

            if (!result.IsError)
            {
                MessageBox.Show(this, result.StateText, "RECORD", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(this, result.Error, "RECORD", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles the context-menu item. The button and the Timer menu item reach it through
        /// PerformClick.
        /// </summary>
        private void addThisProgramForRECORDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listEPG.SelectedItems.Count > 0)
            {
                // Only the first selected row is used, and MultiSelect is off in the designer.
                var epg = (Event) listEPG.SelectedItems[0].Tag;
                AddTimer(epg);
            }
        }

        /// <summary>
        /// This runs on every close, including one started by the Quit menu item.
        /// </summary>
        private void frmEPG_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The chosen margins are saved for the next time the window opens.
            Settings.Default.AddBeforeRecord = Convert.ToInt32(combBefore.Text);
            Settings.Default.AddAfterRecord = Convert.ToInt32(combAfter.Text);
            Settings.Default.Save();
        }

        /// <summary>
        /// Routing through the context menu item gives all three entry points the same selection
        /// check.
        /// </summary>
        private void btnAddTimer_Click(object sender, EventArgs e)
        {
            addThisProgramForRECORDToolStripMenuItem.PerformClick();
        }
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ctrl+A, set in the designer, also reaches this handler.
        /// </summary>
        private void addThisTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addThisProgramForRECORDToolStripMenuItem.PerformClick();
        }

        private void showTimersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timer dialog is modal, and using disposes it once it closes.
            using (var frm = new frmTimer(_dreamBox, _trans))
            {
                frm.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Appends a line, then moves the caret to the end and scrolls there. Update repaints the
        /// box right away instead of waiting for the message loop.
        /// </summary>
        private void Log(string msg)
        {
            txtDescription.Text += msg + "\r\n";
            txtDescription.SelectionStart = txtDescription.Text.Length;
            txtDescription.ScrollToCaret();
            txtDescription.Update();
        }

        /// <summary>
        /// Searching starts at startSearchIndex and tests the title first, then the whole built
        /// description. Each press continues after the previous hit. An empty search text matches
        /// the first row from the start position.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Rows are visited in display order. Rows before startSearchIndex fail both checks and
            // are passed over.
            ListViewItem found = null;
            foreach (ListViewItem item in listEPG.Items)
            {
                // SubItems[1] is the title column added in Fill.
                if (item.SubItems[1].Text.ToLower().Contains(txtSearch.Text.ToLower()) &&
                    item.Index >= startSearchIndex)
                {
                    found = item;
                    break;
                }

                // The full description is built for each candidate row, with its own guide lookup,
                // so long lists cost one lookup per row checked.
                if (item.Index >= startSearchIndex)
                {
                    var itemE = (Event) item.Tag;
                    tvProgramme matchProgramme = FindXmlTvProgramme(itemE);
                    string description = GetDescriptionText(itemE, matchProgramme);
                    if (description.ToLower().Contains(txtSearch.Text.ToLower()))
                    {
                        found = item;
                        break;
                    }
                }
            }
            if (found != null)
            {
                // TopItem scrolls the hit to the top of the list before it is selected.
                listEPG.TopItem = found;
                found.Selected = true;

                startSearchIndex = found.Index + 1;
                // The description contains the title on its first line, so a hit found in the
                // title is also highlighted here.
                GetDescription(txtSearch.Text);
                // When the hit was the last row, the next press starts again from the top.
                if (startSearchIndex >= listEPG.Items.Count)
                {
                    startSearchIndex = 0;
                    return;
                }
            }
            else
            {
                // With no hit, the next press searches from the top again.
                startSearchIndex = 0;
                return;
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Changed text restarts the search from the top, and Enter now triggers the search.
            startSearchIndex = 0;
            // Enter is bound to the search only after the first edit, and it stays bound for the
            // rest of the window's life.
            AcceptButton = btnSearch;
        }

        #region designer
        /// <summary>
        /// Holds the context menu and the image list, so Dispose frees them with the form.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem addThisProgramForRECORDToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem quitToolStripMenuItem;
        private ToolStripMenuItem timerToolStripMenuItem;
        private ToolStripMenuItem addThisTimerToolStripMenuItem;
        private ToolStripMenuItem showTimersToolStripMenuItem;
        private GroupBox groupTimers;
        private ComboBox combAfter;
        private Label lblAddAfterRecord;
        private ComboBox combBefore;
        private Label lblAddMinutesBefore;
        private Button btnAddTimer;
        private ImageList imageList1;
        private SplitContainer splitContainer1;
        private GroupBox groupBox2;
        private Button btnSearch;
        private Label lblSearch;
        private TextBox txtSearch;
        private ListView listEPG;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TextBox txtDescription;
        private PictureBox picProgram;

        /// <summary>
        /// Frees the components container only on explicit disposal, and then lets Form free its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out the controls, and wires the Click, TextChanged, Load and FormClosing
        /// handlers above. combBefore offers 0 to 60 minutes and combAfter 0 to 120, both as
        /// drop-down lists the user cannot type into.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEPG));
            contextMenuStrip1 = new ContextMenuStrip(components);
            addThisProgramForRECORDToolStripMenuItem = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            quitToolStripMenuItem = new ToolStripMenuItem();
            timerToolStripMenuItem = new ToolStripMenuItem();
            addThisTimerToolStripMenuItem = new ToolStripMenuItem();
            showTimersToolStripMenuItem = new ToolStripMenuItem();
            groupTimers = new GroupBox();
            combAfter = new ComboBox();
            lblAddAfterRecord = new Label();
            combBefore = new ComboBox();
            lblAddMinutesBefore = new Label();
            btnAddTimer = new Button();
            splitContainer1 = new SplitContainer();
            groupBox2 = new GroupBox();
            btnSearch = new Button();
            lblSearch = new Label();
            txtSearch = new TextBox();
            listEPG = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            txtDescription = new TextBox();
            picProgram = new PictureBox();
            contextMenuStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            groupTimers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picProgram).BeginInit();
            SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { addThisProgramForRECORDToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(225, 36);
            // 
            // addThisProgramForRECORDToolStripMenuItem
            // 
            addThisProgramForRECORDToolStripMenuItem.Image = Resources.ball_red;
            addThisProgramForRECORDToolStripMenuItem.Name = "addThisProgramForRECORDToolStripMenuItem";
            addThisProgramForRECORDToolStripMenuItem.Size = new Size(224, 32);
            addThisProgramForRECORDToolStripMenuItem.Text = "Add for RECORD";
            addThisProgramForRECORDToolStripMenuItem.Click += addThisProgramForRECORDToolStripMenuItem_Click;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "time_24_hot.png");
            // 
            // menuStrip1
            // 
            menuStrip1.GripMargin = new Padding(2, 2, 0, 2);
            menuStrip1.ImageScalingSize = new Size(20, 20);
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, timerToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1161, 35);
            menuStrip1.TabIndex = 8;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { quitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(54, 29);
            fileToolStripMenuItem.Text = "File";
            // 
            // quitToolStripMenuItem
            // 
            quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            quitToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Q;
            quitToolStripMenuItem.Size = new Size(213, 34);
            quitToolStripMenuItem.Text = "Quit";
            quitToolStripMenuItem.Click += quitToolStripMenuItem_Click;
            // 
            // timerToolStripMenuItem
            // 
            timerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { addThisTimerToolStripMenuItem, showTimersToolStripMenuItem });
            timerToolStripMenuItem.Name = "timerToolStripMenuItem";
            timerToolStripMenuItem.Size = new Size(72, 29);
            timerToolStripMenuItem.Text = "Timer";
            // 
            // addThisTimerToolStripMenuItem
            // 
            addThisTimerToolStripMenuItem.Name = "addThisTimerToolStripMenuItem";
            addThisTimerToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            addThisTimerToolStripMenuItem.Size = new Size(296, 34);
            addThisTimerToolStripMenuItem.Text = "Add This Timer";
            addThisTimerToolStripMenuItem.Click += addThisTimerToolStripMenuItem_Click;
            // 
            // showTimersToolStripMenuItem
            // 
            showTimersToolStripMenuItem.Name = "showTimersToolStripMenuItem";
            showTimersToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.T;
            showTimersToolStripMenuItem.Size = new Size(296, 34);
            showTimersToolStripMenuItem.Text = "Show Timers";
            showTimersToolStripMenuItem.Click += showTimersToolStripMenuItem_Click;
            // 
            // groupTimers
            // 
            groupTimers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupTimers.Controls.Add(combAfter);
            groupTimers.Controls.Add(lblAddAfterRecord);
            groupTimers.Controls.Add(combBefore);
            groupTimers.Controls.Add(lblAddMinutesBefore);
            groupTimers.Controls.Add(btnAddTimer);
            groupTimers.Location = new Point(18, 42);
            groupTimers.Margin = new Padding(4, 5, 4, 5);
            groupTimers.Name = "groupTimers";
            groupTimers.Padding = new Padding(4, 5, 4, 5);
            groupTimers.Size = new Size(1113, 75);
            groupTimers.TabIndex = 10;
            groupTimers.TabStop = false;
            groupTimers.Text = "Timer";
            // 
            // combAfter
            // 
            combAfter.DropDownStyle = ComboBoxStyle.DropDownList;
            combAfter.FormattingEnabled = true;
            combAfter.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "55",
            "60",
            "65",
            "70",
            "75",
            "80",
            "85",
            "90",
            "95",
            "100",
            "105",
            "110",
            "115",
            "120"});
            combAfter.Location = new Point(537, 29);
            combAfter.Margin = new Padding(4, 5, 4, 5);
            combAfter.Name = "combAfter";
            combAfter.Size = new Size(70, 28);
            combAfter.TabIndex = 12;
            // 
            // lblAddAfterRecord
            // 
            lblAddAfterRecord.AutoSize = true;
            lblAddAfterRecord.Location = new Point(322, 34);
            lblAddAfterRecord.Margin = new Padding(4, 0, 4, 0);
            lblAddAfterRecord.Name = "lblAddAfterRecord";
            lblAddAfterRecord.Size = new Size(192, 20);
            lblAddAfterRecord.TabIndex = 11;
            lblAddAfterRecord.Text = "Add minutes after record: ";
            // 
            // combBefore
            // 
            combBefore.DropDownStyle = ComboBoxStyle.DropDownList;
            combBefore.FormattingEnabled = true;
            combBefore.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "55",
            "60"});
            combBefore.Location = new Point(228, 29);
            combBefore.Margin = new Padding(4, 5, 4, 5);
            combBefore.Name = "combBefore";
            combBefore.Size = new Size(70, 28);
            combBefore.TabIndex = 10;
            // 
            // lblAddMinutesBefore
            // 
            lblAddMinutesBefore.AutoSize = true;
            lblAddMinutesBefore.Location = new Point(14, 34);
            lblAddMinutesBefore.Margin = new Padding(4, 0, 4, 0);
            lblAddMinutesBefore.Name = "lblAddMinutesBefore";
            lblAddMinutesBefore.Size = new Size(205, 20);
            lblAddMinutesBefore.TabIndex = 9;
            lblAddMinutesBefore.Text = "Add minutes before record: ";
            // 
            // btnAddTimer
            // 
            btnAddTimer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAddTimer.Location = new Point(891, 26);
            btnAddTimer.Margin = new Padding(4, 5, 4, 5);
            btnAddTimer.Name = "btnAddTimer";
            btnAddTimer.Size = new Size(200, 35);
            btnAddTimer.TabIndex = 8;
            btnAddTimer.Text = "Add this Timer";
            btnAddTimer.UseVisualStyleBackColor = true;
            btnAddTimer.Click += btnAddTimer_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(18, 126);
            splitContainer1.Margin = new Padding(4, 5, 4, 5);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(groupBox2);
            splitContainer1.Panel1.Controls.Add(listEPG);
            splitContainer1.Panel1MinSize = 65;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(picProgram);
            splitContainer1.Panel2.Controls.Add(txtDescription);
            splitContainer1.Panel2MinSize = 65;
            splitContainer1.Size = new Size(1125, 408);
            splitContainer1.SplitterDistance = 250;
            splitContainer1.SplitterWidth = 6;
            splitContainer1.TabIndex = 12;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Controls.Add(btnSearch);
            groupBox2.Controls.Add(lblSearch);
            groupBox2.Controls.Add(txtSearch);
            groupBox2.Location = new Point(4, 5);
            groupBox2.Margin = new Padding(4, 5, 4, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4, 5, 4, 5);
            groupBox2.Size = new Size(1116, 69);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            groupBox2.Text = "GuideTv";
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearch.Location = new Point(1032, 23);
            btnSearch.Margin = new Padding(4, 5, 4, 5);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(62, 35);
            btnSearch.TabIndex = 4;
            btnSearch.Text = "GO";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += btnSearch_Click;
            // 
            // lblSearch
            // 
            lblSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSearch.AutoSize = true;
            lblSearch.Location = new Point(674, 31);
            lblSearch.Margin = new Padding(4, 0, 4, 0);
            lblSearch.Name = "lblSearch";
            lblSearch.Size = new Size(64, 20);
            lblSearch.TabIndex = 3;
            lblSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtSearch.Location = new Point(748, 26);
            txtSearch.Margin = new Padding(4, 5, 4, 5);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(271, 26);
            txtSearch.TabIndex = 2;
            txtSearch.TextChanged += txtSearch_TextChanged;
            // 
            // listEPG
            // 
            listEPG.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listEPG.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            listEPG.ContextMenuStrip = contextMenuStrip1;
            listEPG.SmallImageList = imageList1;
            listEPG.FullRowSelect = true;
            listEPG.GridLines = true;
            listEPG.HideSelection = false;
            listEPG.Location = new Point(4, 78);
            listEPG.Margin = new Padding(0);
            listEPG.MultiSelect = false;
            listEPG.Name = "listEPG";
            listEPG.Size = new Size(1106, 226);
            listEPG.TabIndex = 12;
            listEPG.UseCompatibleStateImageBehavior = false;
            listEPG.View = View.Details;
            listEPG.Click += listEPG_Click;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Date";
            columnHeader1.Width = 218;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Name";
            columnHeader2.Width = 478;
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDescription.Location = new Point(4, 5);
            txtDescription.Margin = new Padding(4, 5, 4, 5);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ReadOnly = true;
            txtDescription.ScrollBars = ScrollBars.Both;
            txtDescription.Size = new Size(901, 142);
            txtDescription.TabIndex = 3;
            // 
            // picProgram
            // 
            picProgram.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            picProgram.BackColor = Color.White;
            picProgram.BorderStyle = BorderStyle.FixedSingle;
            picProgram.Location = new Point(911, 5);
            picProgram.Name = "picProgram";
            picProgram.Size = new Size(210, 142);
            picProgram.SizeMode = PictureBoxSizeMode.Zoom;
            picProgram.TabIndex = 4;
            picProgram.TabStop = false;
            // 
            // frmEPG
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1161, 552);
            Controls.Add(splitContainer1);
            Controls.Add(groupTimers);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 5, 4, 5);
            MinimumSize = new Size(889, 582);
            Name = "frmEPG";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "EPG";
            WindowState = FormWindowState.Maximized;
            FormClosing += frmEPG_FormClosing;
            Load += frmEPG_Load;
            contextMenuStrip1.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            groupTimers.ResumeLayout(false);
            groupTimers.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picProgram).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion designer
    }
}
