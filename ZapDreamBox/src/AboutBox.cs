using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZapDreamBox
{
    /// <summary>
    /// Shows the product name, version, copyright and description of the program. The texts come
    /// from the assembly attributes, so they are not translated.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            string product = AssemblyProduct;
            this.Text = "About " + product;
            this.lblProductName.Text = product;
            this.lblVersion.Text = "Version " + Application.ProductVersion;
            this.lblCopyright.Text = AssemblyCopyright;
            this.txtDescription.Text = AssemblyDescription;
        }

        private static T GetAttribute<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(typeof(AboutBox).Assembly, typeof(T));
        }

        private static string AssemblyProduct => GetAttribute<AssemblyProductAttribute>()?.Product ?? Application.ProductName;

        private static string AssemblyCopyright => GetAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";

        private static string AssemblyDescription => GetAttribute<AssemblyDescriptionAttribute>()?.Description ?? "";
    }
}
