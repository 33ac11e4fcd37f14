using System;
using System.Windows.Forms;
using Settings = ZapEnigma2.Properties.Settings;

namespace ZapDreamBox
{
    /// <summary>
    /// Edits the connection settings. OK saves them to the user settings; Cancel leaves them as
    /// they were. The caller re-reads the settings after the dialog closes.
    /// </summary>
    public partial class frmNetwork : Form
    {
        private Translations _trans;

        /// <summary>
        /// Ids 100 to 109 are looked up in the current language; a missing entry yields a null text.
        /// </summary>
        private void Translate()
        {
            this.Text = this._trans[100];
            this.lblAddress.Text = this._trans[101];
            this.lblPort.Text = this._trans[102];
            this.lblScheme.Text = this._trans[103];
            this.lblUser.Text = this._trans[104];
            this.lblPassword.Text = this._trans[105];
            this.lblPlayer.Text = this._trans[106];
            this.btnOK.Text = this._trans[107];
            this.btnCancel.Text = this._trans[108];
            this.openFileDialog1.Title = this._trans[109];
        }

        private void LoadSettings()
        {
            Settings settings = Settings.Default;
            this.txtAddress.Text = settings.IpDreambox;
            this.txtPort.Text = settings.PortDreamBox;
            this.txtUser.Text = settings.UserName;
            this.txtPassword.Text = settings.Password;
            this.txtPlayer.Text = settings.VlcPath;
            // A scheme that is not in the list falls back to the first entry, http.
            this.cboScheme.SelectedIndex = Math.Max(0, this.cboScheme.Items.IndexOf(settings.Scheme ?? ""));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Settings settings = Settings.Default;
            settings.IpDreambox = this.txtAddress.Text.Trim();
            settings.PortDreamBox = this.txtPort.Text.Trim();
            settings.Scheme = (string)this.cboScheme.SelectedItem;
            settings.UserName = this.txtUser.Text.Trim();
            settings.Password = this.txtPassword.Text;
            settings.VlcPath = this.txtPlayer.Text.Trim();
            settings.Save();
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnBrowsePlayer_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtPlayer.Text = this.openFileDialog1.FileName;
            }
        }

        public frmNetwork(Translations translations)
        {
            this._trans = translations;
            InitializeComponent();
            Translate();
            LoadSettings();
        }
    }
}
