using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZapDreamBox
{
    /// <summary>
    /// Asks which guide channel matches a receiver channel that could not be matched by name.
    /// </summary>
    public partial class frmChannelReference : Form
    {
        private const string NotInGuideText = "Not in the guide";

        private readonly string _serviceName;

        /// <summary>
        /// The chosen guide channel, set when OK is pressed. The "Not in the guide" choice gives a
        /// new channel with DontCare set and the receiver channel's name as display name.
        /// </summary>
        public tvChannel SelectedTvChannel { get; private set; }

        public frmChannelReference(tvChannel[] channels, string serviceName, List<tvChannel> suggestions)
        {
            _serviceName = serviceName;
            InitializeComponent();
            this.lblServiceName.Text = serviceName;
            FillChannels(channels, suggestions);
        }

        /// <summary>
        /// Suggestions first, then the "Not in the guide" choice, then every guide channel sorted
        /// by display name.
        /// </summary>
        private void FillChannels(tvChannel[] channels, List<tvChannel> suggestions)
        {
            this.listChannels.BeginUpdate();
            foreach (var channel in suggestions)
            {
                this.listChannels.Items.Add(new ChannelItem(channel, GetName(channel) + "  (suggested)"));
            }

            this.listChannels.Items.Add(new ChannelItem(null, NotInGuideText));

            foreach (var channel in channels.OrderBy(GetName, StringComparer.CurrentCultureIgnoreCase))
            {
                this.listChannels.Items.Add(new ChannelItem(channel, GetName(channel)));
            }
            this.listChannels.EndUpdate();
        }

        private static string GetName(tvChannel channel)
        {
            return string.IsNullOrEmpty(channel.displayname) ? channel.id ?? string.Empty : channel.displayname;
        }

        private void Accept()
        {
            var item = this.listChannels.SelectedItem as ChannelItem;
            if (item == null)
            {
                return;
            }

            this.SelectedTvChannel = item.Channel ?? new tvChannel
            {
                displayname = _serviceName,
                DontCare = true
            };
            this.DialogResult = DialogResult.OK;
        }

        private void listChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = this.listChannels.SelectedItem != null;
        }

        private void listChannels_DoubleClick(object sender, EventArgs e)
        {
            // Only a double-click on an item accepts; a click on the empty area below does not.
            var mouse = this.listChannels.PointToClient(Cursor.Position);
            if (this.listChannels.IndexFromPoint(mouse) != ListBox.NoMatches)
            {
                Accept();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Accept();
        }

        /// <summary>
        /// A list entry: the guide channel (null for "Not in the guide") and its text.
        /// </summary>
        private sealed class ChannelItem
        {
            public ChannelItem(tvChannel channel, string text)
            {
                Channel = channel;
                Text = text;
            }

            public tvChannel Channel { get; }

            private string Text { get; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
