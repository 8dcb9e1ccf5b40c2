using System;
using System.Windows.Forms;

namespace Ralnetra.HtmlDiff
{
    public partial class FormVersion : Form
    {
        public FormVersion()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the labels. Both texts come from the
            // assembly's product attributes.
            this.labelProductName.Text = Application.ProductName;
            this.labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
