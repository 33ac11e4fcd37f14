/*
 * Loads the guide's highlight settings (category patterns, text colour and background colour) from
 * the application settings into a dialog. The user picks each colour through one shared colour
 * dialog, and a sample label shows the current pair. The edited values are exposed through
 * properties for the caller to read, and nothing here writes them back to the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZapDreamBox
{
    /// <summary>
    /// Edits which programme categories the guide highlights, and in which colours.
    /// </summary>
    public partial class frmEpgHighlightCat : Form
    {
        /// <summary>
        /// Comma-separated regular expressions, each tested against a programme's first category.
        /// </summary>
        public string Categories
        {
            // Read straight from the text box rather than stored, so it reflects the text at the
            // moment of reading, whichever button closed the dialog.
            get { return this.txtCategories.Text; }
        }

        /// <summary>
        /// Starts from the saved setting and changes only when the colour dialog returns OK.
        /// </summary>
        public Color ForegroundColor { get; private set; }

        public Color BackgroundColor { get; private set; }

        public frmEpgHighlightCat()
        {
            InitializeComponent();
            this.txtCategories.Text = ZapEnigma2.Properties.Settings.Default.EpgCategories;
            this.ForegroundColor = ZapEnigma2.Properties.Settings.Default.EpgForeColor;
            this.BackgroundColor = ZapEnigma2.Properties.Settings.Default.EpgBackColor;
            // Runs after the colour properties are set, so the sample starts in the saved colours.
            ShowSample();
        }

        private void ShowSample()
        {
            this.lblSample.ForeColor = this.ForegroundColor;
            this.lblSample.BackColor = this.BackgroundColor;
        }

        private void btnForeColor_Click(object sender, EventArgs e)
        {
            // Setting the shared dialog's colour first makes it open on the current text colour
            // instead of whatever was picked last, such as the background colour.
            this.colorDialog1.Color = this.ForegroundColor;
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.ForegroundColor = this.colorDialog1.Color;
                ShowSample();
            }
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            this.colorDialog1.Color = this.BackgroundColor;
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.BackgroundColor = this.colorDialog1.Color;
                ShowSample();
            }
        }
    }
}
