using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZapEnigma2.Properties;

namespace ZapDreamBox.Tests
{
    public class ProgramRulesTests
    {
        [Fact]
        public void Settings_ValuesLeftAtTheirDefaultSurviveASaveAndReload()
        {
            // Settings.Default is shared, persisted state, so it is reset first to keep values
            // saved by earlier runs out of this test.
            Settings.Default.Reset();
            var scheme = Settings.Default.Scheme;
            Settings.Default.IpDreambox = "127.0.0.1";
            Settings.Default.Save();

            Settings.Default.Reload();

            Assert.Equal("http", scheme);
            Assert.Equal("http", Settings.Default.Scheme);
            Assert.Equal("English", Settings.Default.Language);
            Assert.Equal(Color.White, Settings.Default.EpgForeColor);
            Assert.Equal("127.0.0.1", Settings.Default.IpDreambox);
        }

        [Fact]
        public void TranslateTool_ReadsTheShippedEnglishFileWithIntegerIds()
        {
            var english = TranslateTool.GetTranslations("English");

            Assert.Equal("Edit", english[1, "English"]);
            Assert.Equal("Guide TV", english[90, "English"]);
            // Id 12 has no entry, and the lookup yields null instead of throwing.
            Assert.Null(english[12, "English"]);
        }

        [Theory]
        [InlineData(SortOrder.Ascending, new[] { "9", "10", "100", "alpha", "Beta" })]
        [InlineData(SortOrder.Descending, new[] { "Beta", "alpha", "100", "10", "9" })]
        public void ListViewColumnSorter_OrdersTheColumnNumbersAsNumbersAndTextWithoutCase(SortOrder order, string[] expected)
        {
            var items = new[] { "100", "Beta", "9", "alpha", "10" }.Select(text => new ListViewItem(new[] { "x", text })).ToArray();

            System.Array.Sort(items, new ListViewColumnSorter { SortColumn = 1, Order = order });

            Assert.Equal(expected, items.Select(i => i.SubItems[1].Text));
        }
    }
}
