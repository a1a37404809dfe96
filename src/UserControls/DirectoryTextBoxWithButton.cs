/*
 * User control pairing a folder text box with a browse button. The button opens a folder dialog
 * that starts at the current text, then writes the chosen path back into the text box, which Value
 * reads and sets.
 */
using System;
using System.Windows.Forms;

namespace PlanCreator.UserControls {
    public partial class DirectoryTextBoxWithButton : UserControl {
        public DirectoryTextBoxWithButton() {
            InitializeComponent();
        }

        /// <summary>
        /// Popis zobrazený v dialogu pro výběr složky.
        /// </summary>
        public string BrowserDescription { get; set; }

        /// <summary>
        /// Vybraná složka.
        /// </summary>
        public string Value {
            get { return txbDirectory.Text; }
            set { txbDirectory.Text = value; }
        }

        private void btnBrowse_Click(object sender, EventArgs e) {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog()) {
                dlg.Description = BrowserDescription;
                // Starts the dialog at whatever path is currently typed.
                dlg.SelectedPath = Value;
                // Cancelling leaves the existing text untouched.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Value = dlg.SelectedPath;
            }
        }
    }
}
