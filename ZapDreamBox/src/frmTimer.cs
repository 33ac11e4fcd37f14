/*
 * Shows the receiver's timers in a checkable list and deletes the checked ones. The constructor
 * stores the receiver settings and translations, builds the controls, applies the saved font size
 * and relabels them. Loading the form fetches the timer list, and each row keeps its Timer in Tag.
 * The delete button uses that Timer to send its service reference and begin and end times back to
 * the receiver.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZapDreamBoxLibrary;
using Timer = ZapDreamBoxLibrary.Timer;

namespace ZapDreamBox
{
    public partial class frmTimer : Form
    {
        private DreamBoxSettings _dreamBox;
        private Translations _trans;

        private void Translate()
        {
            // Translation ids 49–52 cover the button, the caption and the Channel and Name
            // columns. The first column keeps its designer heading.
            this.btnDelete.Text = this._trans[49];
            this.Text = this._trans[50];
            this.listTimers.Columns[1].Text = this._trans[51];
            this.listTimers.Columns[2].Text = this._trans[52];
        }

        private async Task<SimpleXmlResult> DeleteTimer(Timer timer)
        {
            return await new Enigma2BusinessLogic(_dreamBox).DeleteTimer(timer.ServiceReference, timer.TimeBegin, timer.TimeEnd);
        }

        /// <summary>
        /// With no receiver settings nothing is fetched. A failed fetch is shown in a message box
        /// and the list stays as it was.
        /// </summary>
        private async void ListTimer()
        {
            if (_dreamBox != null)
            {
                TimerList timers = null;
                try
                {
                    timers = await new Enigma2BusinessLogic(_dreamBox).GetTimerList();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                
                if (timers != null)
                {
                    foreach (Timer timer in timers.Timers)
                    {
                        var item = new ListViewItem();
                        // Turned off so the per-subitem colours set below take effect instead of
                        // the row's style.
                        item.UseItemStyleForSubItems = false;
                        // The first column holds the start date and time, followed by the stop
                        // time alone.
                        item.Text = $@"{timer.DateStart:yyyy/MM/dd HH:mm} - {timer.DateStop:HH:mm}";
                        item.SubItems.Add(timer.ServiceName);
                        item.SubItems.Add(timer.Name);
                        item.Tag = timer;
                        // State "3" rows are greyed and checked in advance, so the next delete
                        // includes them. State "2" rows turn red and get translation 53 appended
                        // to their first column.
                        if(timer.State == "3")
                        {
                            foreach (ListViewItem.ListViewSubItem lvs in item.SubItems)
                                lvs.ForeColor = Color.LightSlateGray;
                            item.Checked = true;
                        }
                        else if (timer.State == "2")
                        {
                            foreach (ListViewItem.ListViewSubItem lvs in item.SubItems)
                                lvs.ForeColor = Color.Red;
                            var sub = item.SubItems[0];
                            sub.Text = sub.Text + " (" + _trans[53] + ")";
                        }
                        listTimers.Items.Add(item);
                    }
                }
            }
        }

        private async void btnDelete_Click(object sender, EventArgs e)
        {
            this.btnDelete.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            if (this.listTimers.CheckedItems.Count > 0)
            {
                // Walking backwards keeps the remaining indices valid, because each removed row
                // drops out of CheckedItems. Deletions are awaited one at a time.
                for (int i = this.listTimers.CheckedItems.Count - 1; i > -1; i--)
                {
                    ListViewItem row = this.listTimers.CheckedItems[i];
                    Timer tag = (Timer)row.Tag;
                    // The row is removed once the receiver has deleted its timer. A failure or a
                    // refusal is shown, and the row stays.
                    SimpleXmlResult result = await this.DeleteTimer(tag);
                    if (result.IsError || result.State == "False")
                    {
                        MessageBox.Show(this, result.IsError ? result.Error : result.StateText);
                    }
                    else
                    {
                        row.Remove();
                    }
                }
            }
            // The button comes back only while rows remain, and then the wait cursor is restored.
            if (this.listTimers.Items.Count > 0)
            {
                btnDelete.Enabled = true;
            }
            this.Cursor = Cursors.Default;
        }

        private void frmTimer_Load(object sender, EventArgs e)
        {
            this.ListTimer();
            if (this.listTimers.Items.Count > 0)
            {
                btnDelete.Enabled = true;
            }
        }

        public frmTimer(DreamBoxSettings dreamBox, Translations translations)
        {
            this._dreamBox = dreamBox;
            this._trans = translations;
            InitializeComponent();          
            listTimers.Font = new Font(listTimers.Font.FontFamily, ZapEnigma2.Properties.Settings.Default.FontSize);
            Translate();
        }
    }
}
