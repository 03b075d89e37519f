/*
 * Shows the About dialog. The constructor builds the controls and loads localized text for the
 * window title and button, then fills in the logo, the product name and a version line built from
 * a localized pattern.
 */
using System;
using System.Windows.Forms;
using PriveTor.App.WebPageClipper.Misc;
using PriveTor.App.WebPageClipper.Properties;

namespace PriveTor.App.WebPageClipper
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class AboutBox : Form
    {
        private TextResourceEntity _textResource;

        public AboutBox()
        {
            InitializeComponent();
            SetupFormByCulture();

            logoPictureBox.Image = Resources.logo;
            labelProductName.Text = Application.ProductName;
            // This must run after SetupFormByCulture, which sets _textResource; the "Version" text
            // is a format pattern that receives Program.CURRENT_VERSION as its first argument.
            labelVersion.Text = string.Format(_textResource.GetTextById("Version"), Program.CURRENT_VERSION);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SetupFormByCulture()
        {
            _textResource = TextResourceManager.GetDefineByFunction("AboutBox");
            Text = _textResource.GetTextById("WindowTitle") + " - " + Application.ProductName;
            okButton.Text = _textResource.GetTextById("btnOk");
        }
    }
}
