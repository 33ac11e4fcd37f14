using System;
using System.ComponentModel;
using System.Net;
using System.Web;
using System.Windows.Forms;
using ZapDreamBoxLibrary;

namespace ZapDreamBox
{
    /// <summary>
    /// Downloads a recording from the receiver into a local file as soon as it is shown, and
    /// closes itself when the download ends. A failure or a cancel is reported through Error.
    /// </summary>
    public partial class frmDownload : Form
    {
        private readonly Movie _movie;
        private readonly string _fileName;
        private readonly DreamBoxSettings _dreamBox;
        private Translations _trans;
        private WebClient _client;
        private bool _finished;

        /// <summary>
        /// Empty when the download succeeded; otherwise why it failed or that it was cancelled.
        /// </summary>
        public string Error { get; private set; }

        /// <summary>
        /// Ids 110 to 115 are looked up in the current language; a missing entry yields a null text.
        /// </summary>
        private void Translate()
        {
            this.Text = this._trans[110] + " - " + this._movie?.Title;
            this.btnCancel.Text = this._trans[111];
            this.lblProgress.Text = this._trans[112];
        }

        private void frmDownload_Shown(object sender, EventArgs e)
        {
            try
            {
                // Recordings are served over plain http on the web port, as for watching them;
                // the credentials go in the client rather than in the address.
                var url = $"http://{_dreamBox.IPAddress}:{_dreamBox.Port}/file?file={HttpUtility.UrlEncode(_movie.FileName)}";
                _client = new WebClient();
                _client.Credentials = new NetworkCredential(_dreamBox.Login, _dreamBox.Password);
                _client.DownloadProgressChanged += client_DownloadProgressChanged;
                _client.DownloadFileCompleted += client_DownloadFileCompleted;
                _client.DownloadFileAsync(new Uri(url), _fileName);
            }
            catch (Exception ex)
            {
                Finish(this._trans[113] + ": " + ex.Message);
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Without a length from the receiver only the bytes received so far can be shown.
            if (e.TotalBytesToReceive > 0)
            {
                this.progressBar1.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
                this.lblProgress.Text = $"{e.ProgressPercentage} % - {e.BytesReceived:N0} / {e.TotalBytesToReceive:N0} {this._trans[115]}";
            }
            else
            {
                this.lblProgress.Text = $"{e.BytesReceived:N0} {this._trans[115]}";
            }
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Finish(this._trans[114]);
            }
            else if (e.Error != null)
            {
                // WebClient wraps local failures (such as a file that cannot be written) in a
                // general WebException; the innermost message says what went wrong.
                Finish(this._trans[113] + ": " + e.Error.GetBaseException().Message);
            }
            else
            {
                Finish(null);
            }
        }

        private void Finish(string error)
        {
            if (_finished)
            {
                return;
            }
            this.Error = error;
            this._finished = true;
            this.DialogResult = string.IsNullOrEmpty(error) ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_client != null && _client.IsBusy)
            {
                // The completed event follows and closes the window.
                this.btnCancel.Enabled = false;
                _client.CancelAsync();
            }
            else if (!_finished)
            {
                Finish(this._trans[114]);
            }
        }

        private void frmDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window while the download runs cancels it like the Cancel button; the
            // window closes once the client has stopped.
            if (!_finished)
            {
                e.Cancel = true;
                btnCancel_Click(sender, e);
            }
        }

        private void frmDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            _client?.Dispose();
        }

        public frmDownload(Movie movie, string fileName, DreamBoxSettings dreamBox, Translations translations)
        {
            this._movie = movie;
            this._fileName = fileName;
            this._dreamBox = dreamBox;
            this._trans = translations;
            InitializeComponent();
            Translate();
        }
    }
}
