/*
 * Lets the user pick a .js file from the script folder and a parameterless function in it,
 * returning them through SelectedFile and SelectedFunction. OnLoad fills the file list via
 * RefleshDisplay, then preselects the file and function passed to the constructor. Selecting a
 * file reads it, previews it and fills the function list from GetFunctionNames. SelectedFunction
 * is set only when OK passes its check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using PriveTor.App.WebPageClipper.Define;
using System.Diagnostics;
using System.Text.RegularExpressions;
using PriveTor.App.WebPageClipper.Misc;

namespace PriveTor.App.WebPageClipper
{
    public partial class JavaScriptManageForm : Form
    {
        public JavaScriptManageForm(string file, string function)
        {
            _defaultFile = file;
            _defaultFunction = function;
            // SetupFormByCulture must follow InitializeComponent because it writes to the controls
            // created there; it also loads _textResource, which btnOk_Click needs.
            this.InitializeComponent();
            this.SetupFormByCulture();
        }

        private TextResourceEntity _textResource;

        public string SelectedFile
        { get; private set; }
        /// <summary>
        /// Callers should read both properties only after a DialogResult of OK.
        /// </summary>
        public string SelectedFunction
        { get; private set; }

        /// <summary>
        /// Matched by ordinal equality against list keys, which are full paths as
        /// Directory.EnumerateFiles returns them, so a path written differently preselects nothing.
        /// </summary>
        string _defaultFile;
        string _defaultFunction;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.txtTargetDir.Text = EnvInfoEntity.JavaScriptDirectory;
            this.RefleshDisplay();
            if (this.lstJsFiles.Items.OfType<KeyValuePair<string, string>>().Any(kv => kv.Key == this._defaultFile))
            {
                var selectedKv = this.lstJsFiles.Items.OfType<KeyValuePair<string, string>>().Single(kv => kv.Key == this._defaultFile);
                // Setting SelectedItem raises SelectedIndexChanged, which fills cmbFunctions and
                // selects its first entry; only then can the default function be found, and if it
                // is absent that first entry stays selected.
                this.lstJsFiles.SelectedItem = selectedKv;
                var selctedFnc = this.cmbFunctions.Items.OfType<string>().FirstOrDefault(s => s == this._defaultFunction);
                if (selctedFnc != null)
                {
                    this.cmbFunctions.SelectedItem = selctedFnc;
                }
            }
        }


        private void RefleshDisplay()
        {
            this.lstJsFiles.Items.Clear();
            this.cmbFunctions.Items.Clear();
            this.txtScriptPreview.Text = string.Empty;
            this.SelectedFile = string.Empty;
            this.SelectedFunction = string.Empty;
            // Key holds the full path used for reading, Value the name without extension shown via
            // DisplayMember; subfolders are not searched.
            var jsFiles = Directory.EnumerateFiles(EnvInfoEntity.JavaScriptDirectory, "*.js", SearchOption.TopDirectoryOnly);
            foreach (string file in jsFiles)
            {
                this.lstJsFiles.Items.Add(new KeyValuePair<string, string>(file, Path.GetFileNameWithoutExtension(file)));
            }
        }
        private void lstJsFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbFunctions.Items.Clear();
            if (this.lstJsFiles.SelectedItem == null)
            {
                return;
            }
            var file = ((KeyValuePair<string, string>)this.lstJsFiles.SelectedItem).Key;
            this.SelectedFile = file;
            var source = File.ReadAllText(file, Encoding.UTF8);
            this.txtScriptPreview.Text = source;
            // A file with no parameterless function leaves the combo box empty, so OK is refused
            // until another file is chosen.
            var functionNames = this.GetFunctionNames(source);
            this.cmbFunctions.Items.AddRange(functionNames);
            if (this.cmbFunctions.Items.Count > 0)
            {
                this.cmbFunctions.SelectedIndex = 0;
            }
        }

        private string[] GetFunctionNames(string source)
        {
            // Gives the pattern's one-character prefix something to consume when "function" opens
            // the file; without it that declaration is missed. Example: "function a(){}\nfunction
            // b(x){}" yields only "a".
            source = " " + source;
            // Matches only declarations with an empty parameter list, e.g. "function init()" or
            // "function init ( )", but not "function load(url)". The character class is one
            // character other than '/', not the sequence "//", so it just needs some non-slash
            // character before "function"; a declaration with "//" before it on its line is
            // commented out and is not listed.
            var matches = Regex.Matches(source, @"[^//]\s*(?<!//[^\n]*)function\s+(?<fnc>\S+)\s*\(\s*\)",
                RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
            var functions = new List<string>();
            foreach (Match m in matches)
            {
                functions.Add(m.Groups["fnc"].Value.Trim());
            }
            return functions.ToArray();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            this.RefleshDisplay();
        }

        private void btnOpenDir_Click(object sender, EventArgs e)
        {
            // Passes the folder path to the shell, which opens it in the file browser.
            Process.Start(EnvInfoEntity.JavaScriptDirectory);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer already makes btnCancel the CancelButton with a Cancel result; this
            // sets it explicitly before closing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // No selection remains after Reload or for a file without parameterless functions.
            if (this.cmbFunctions.SelectedItem == null ||
                string.IsNullOrWhiteSpace((string)this.cmbFunctions.SelectedItem))
            {
                MessageBox.Show(this,
                  this._textResource.GetTextById("Error.FunctionNotSelected"),
                  TextResourceManager.CommonDefine.GetTextById("Error"),
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Warning);
                return;
            }
            this.SelectedFunction = (string)this.cmbFunctions.SelectedItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SetupFormByCulture()
        {
            // The title becomes the product name followed by this text set's window title.
            this._textResource = TextResourceManager.GetDefineByFunction("JavaScriptManageForm");
            this.Text = Application.ProductName + " " + this._textResource.GetTextById("WindowTitle");
            this.btnReload.Text = this._textResource.GetTextById("btnReload");
            this.lblFileList.Text = this._textResource.GetTextById("lblFileList");
            this.lblDescriptionList.Text = this._textResource.GetTextById("lblDescriptionList");
            this.btnOpenDir.Text = this._textResource.GetTextById("btnOpenDir");
            this.lblFunctionList.Text = this._textResource.GetTextById("lblFunctionList");
            this.lblPreview.Text = this._textResource.GetTextById("lblPreview");
            this.btnOk.Text = this._textResource.GetTextById("btnOk");
            this.btnCancel.Text = this._textResource.GetTextById("btnCancel");
        }
    }

}
