using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZapDreamBoxLibrary;
using ZapDreamBoxLibrary.DataObject;

namespace ZapEnigma2
{
    /// <summary>
    /// Edits which guide channel each receiver channel is matched with.
    /// </summary>
    public partial class frmAllEpgMatchingChannel : Form
    {
        private const string NotInGuideText = "not in the guide";

        /// <summary>
        /// The edited mapping, one entry per matched receiver channel. Set when OK is pressed.
        /// </summary>
        public List<GuideTvChannelReference> ChannelReferences { get; private set; }

        public frmAllEpgMatchingChannel(BouquetList bouquetList, tv xmlTv,
            List<GuideTvChannelReference> channelReferences, List<GuideTvChannelReference> dontCareChannels)
        {
            InitializeComponent();
            FillServices(bouquetList, channelReferences, dontCareChannels);
            FillGuideChannels(xmlTv);
            UpdateButtons();
        }

        /// <summary>
        /// Every receiver channel once, in bouquet order, without separators.
        /// </summary>
        private void FillServices(BouquetList bouquetList, List<GuideTvChannelReference> channelReferences,
            List<GuideTvChannelReference> dontCareChannels)
        {
            var seen = new HashSet<string>();
            this.listServices.BeginUpdate();
            foreach (var bouquet in bouquetList)
            {
                foreach (var service in bouquet.Channels.Services)
                {
                    // Separators, as the guide tells them, and channels seen in an earlier bouquet.
                    if (service.Reference.EndsWith(service.Name) || !seen.Add(service.Reference))
                    {
                        continue;
                    }

                    var row = new ServiceRow
                    {
                        Service = service,
                        Channel = channelReferences?.FirstOrDefault(x => x.Service.Reference == service.Reference)?.XmlTvChannel,
                        IsDontCare = dontCareChannels != null && dontCareChannels.Any(x => x.Service.Reference == service.Reference)
                    };

                    var item = new ListViewItem(service.Name) {Tag = row};
                    item.SubItems.Add(GetChannelText(row));
                    this.listServices.Items.Add(item);
                }
            }
            this.listServices.EndUpdate();
        }

        private void FillGuideChannels(tv xmlTv)
        {
            if (xmlTv?.channel == null)
            {
                return;
            }

            this.listGuideChannels.BeginUpdate();
            foreach (var channel in xmlTv.channel.OrderBy(GetName, StringComparer.CurrentCultureIgnoreCase))
            {
                this.listGuideChannels.Items.Add(new GuideChannelItem(channel));
            }
            this.listGuideChannels.EndUpdate();
        }

        private static string GetName(tvChannel channel)
        {
            return string.IsNullOrEmpty(channel.displayname) ? channel.id ?? string.Empty : channel.displayname;
        }

        /// <summary>
        /// The matched channel's name; "not in the guide" for a channel marked so (by the mapping
        /// or by the don't-care list); empty when unmatched.
        /// </summary>
        private static string GetChannelText(ServiceRow row)
        {
            if (row.Channel != null)
            {
                return row.Channel.DontCare ? NotInGuideText : GetName(row.Channel);
            }

            return row.IsDontCare ? NotInGuideText : string.Empty;
        }

        private ListViewItem SelectedServiceItem
        {
            get { return this.listServices.SelectedItems.Count > 0 ? this.listServices.SelectedItems[0] : null; }
        }

        private void UpdateButtons()
        {
            var item = SelectedServiceItem;
            // A don't-care row keeps its state: the reload skips it before it reads the mapping.
            this.btnAssign.Enabled = item != null && !((ServiceRow) item.Tag).IsDontCare && this.listGuideChannels.SelectedItem != null;
            this.btnRemove.Enabled = item != null && ((ServiceRow) item.Tag).Channel != null;
        }

        private void SetChannel(ListViewItem item, tvChannel channel)
        {
            var row = (ServiceRow) item.Tag;
            row.Channel = channel;
            item.SubItems[1].Text = GetChannelText(row);
            UpdateButtons();
        }

        private void Assign()
        {
            var item = SelectedServiceItem;
            var guideChannel = this.listGuideChannels.SelectedItem as GuideChannelItem;
            if (item != null && guideChannel != null)
            {
                SetChannel(item, guideChannel.Channel);
            }
        }

        private void listServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void listGuideChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void listGuideChannels_DoubleClick(object sender, EventArgs e)
        {
            var mouse = this.listGuideChannels.PointToClient(Cursor.Position);
            if (this.btnAssign.Enabled && this.listGuideChannels.IndexFromPoint(mouse) != ListBox.NoMatches)
            {
                Assign();
            }
        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            Assign();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            var item = SelectedServiceItem;
            if (item != null)
            {
                SetChannel(item, null);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ChannelReferences = this.listServices.Items.Cast<ListViewItem>()
                .Select(x => (ServiceRow) x.Tag)
                .Where(x => x.Channel != null)
                .Select(x => new GuideTvChannelReference {XmlTvChannel = x.Channel, Service = x.Service})
                .ToList();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// State of one receiver channel row.
        /// </summary>
        private sealed class ServiceRow
        {
            public Service Service { get; set; }

            /// <summary>
            /// The matched guide channel, or null.
            /// </summary>
            public tvChannel Channel { get; set; }

            /// <summary>
            /// The channel is in the don't-care list, which this dialog does not edit.
            /// </summary>
            public bool IsDontCare { get; set; }
        }

        private sealed class GuideChannelItem
        {
            public GuideChannelItem(tvChannel channel)
            {
                Channel = channel;
            }

            public tvChannel Channel { get; }

            public override string ToString()
            {
                return GetName(Channel);
            }
        }
    }
}
