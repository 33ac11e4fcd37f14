/*
 * Pairs a logo image with its name, full name and an index, and lets the list be searched by
 * channel name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZapDreamBox;

namespace ZapDreamBoxLibrary
{
    public class Logo
    {
        public Logo(Image image, string name, string fullName, int index)
        {
            Name = name;
            Image = image;
            FullName = fullName;
            ImageIndex = index;
        }

        public string Name { get; set; }
        public string FullName{ get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
    }

    public class Logos : List<Logo>
    {
        /// <summary>
        /// Normalises the requested name with Common.GetLogoChannel and compares it, ignoring case,
        /// to each stored Name as it is. So "Télé-Sud" finds a logo named "telesud", but a logo
        /// named "Télé Sud" is never found. Returns the first match or null.
        /// </summary>
        public Logo this[string name] { get { return this.FirstOrDefault(l => l.Name.Equals(Common.GetLogoChannel(name), System.StringComparison.OrdinalIgnoreCase)); } }

    }
}
