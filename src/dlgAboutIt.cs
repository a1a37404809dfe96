/*
 * About box that shows the product name from the entry executable's file version info and the
 * executing assembly's version, formatted through the localized mesVersion resource string.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace PlanCreator {
	public partial class dlgAboutIt : Form {
		public dlgAboutIt() {
			InitializeComponent();
		}

		private void AboutIt_Load(object sender, EventArgs e) {
			FileVersionInfo _executable = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);
			ResourceManager resman = new ResourceManager(typeof(dlgAboutIt));
			lblProduct.Text = _executable.ProductName;
			lblVersion.Text = String.Format(resman.GetString("mesVersion"), Assembly.GetExecutingAssembly().GetName().Version);
		}

	}
}
