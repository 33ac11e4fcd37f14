using System;
using System.Windows.Forms;
using ZapDreamBoxLibrary;

namespace ZapDreamBox
{
    /// <summary>
    /// A small remote control. Each button's Tag holds what it sends: a key code for
    /// /web/remotecontrol, or "up", "down" or "mute" for /web/vol.
    /// </summary>
    public partial class frmRemote : Form
    {
        private DreamBoxSettings _dreamBox;
        private Translations _trans;

        /// <summary>
        /// Ids 120 to 131 are looked up in the current language; a missing entry yields a null
        /// text. Digits and arrows keep their symbols.
        /// </summary>
        private void Translate()
        {
            this.Text = this._trans[120];
            this.btnPower.Text = this._trans[121];
            this.btnOK.Text = this._trans[122];
            this.btnExit.Text = this._trans[123];
            this.btnMenu.Text = this._trans[124];
            this.btnInfo.Text = this._trans[125];
            this.btnEpg.Text = this._trans[126];
            this.btnVolumeUp.Text = this._trans[127];
            this.btnVolumeDown.Text = this._trans[128];
            this.btnMute.Text = this._trans[129];
            this.btnChannelUp.Text = this._trans[130];
            this.btnChannelDown.Text = this._trans[131];
        }

        /// <summary>
        /// Shared by every button. The receiver calls never throw: a failure comes back in Error,
        /// which is then shown in place of the answer.
        /// </summary>
        private async void btnKey_Click(object sender, EventArgs e)
        {
            string tag = (string)((Control)sender).Tag;
            string status;
            if (int.TryParse(tag, out int code))
            {
                RemoteControl result = await new Enigma2BusinessLogic(_dreamBox).SendRemoteControl(code);
                status = result.IsError ? result.Error : result.ResultText;
            }
            else
            {
                Volume result = await new Enigma2BusinessLogic(_dreamBox).SetVolume(tag);
                if (result.IsError)
                {
                    status = result.Error;
                }
                else
                {
                    status = $"{result.ResultText}{Environment.NewLine}{_trans[132]}: {result.Current}";
                    if (string.Equals(result.IsMuted, "true", StringComparison.OrdinalIgnoreCase))
                    {
                        status += $" ({_trans[133]})";
                    }
                }
            }

            // The answer can arrive after the window was closed.
            if (!this.IsDisposed)
            {
                this.lblStatus.Text = status;
            }
        }

        public frmRemote(DreamBoxSettings dreamBox, Translations translations)
        {
            this._dreamBox = dreamBox;
            this._trans = translations;
            InitializeComponent();
            Translate();
        }
    }
}
