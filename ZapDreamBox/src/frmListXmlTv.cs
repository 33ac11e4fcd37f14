using System;
using System.Windows.Forms;
using ZapDreamBoxLibrary.Helper;

namespace ZapDreamBox
{
    /// <summary>
    /// Guide preferences: the API key of the XMLTV service.
    /// </summary>
    public partial class frmListXmlTv : Form
    {
        public frmListXmlTv()
        {
            InitializeComponent();
            this.txtApiKey.Text = ApiKeyStore.Get();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank key clears the stored one.
            ApiKeyStore.Save(this.txtApiKey.Text);
            this.DialogResult = DialogResult.OK;
        }
    }
}
