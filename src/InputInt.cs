/*
 * Dialog that asks for a serial number and keeps OK disabled, with the Err icon shown, while the
 * given plan already contains the entered value; callers preset and read it through Vstup.
 */
using System;
using System.Windows.Forms;

namespace PlanCreator {
	public partial class InputInt : Form {
		private IPlan _pl;

		public InputInt(string name, IPlan pl) {
			InitializeComponent();
			this.Text = name;
			lblNadpis.Text = name + ".";
			_pl = pl;
		}

		private void InputInt_Load(object sender, EventArgs e) {
			intVstup_ValueChanged(intVstup, e);   // i výchozí číslo už může být v plánu
			intVstup.Focus();
		}

		public int Vstup {
			get { return (int)intVstup.Value; }
			set {
				// Values below the spin box minimum are raised to that minimum instead of being
				// rejected.
				if(value < intVstup.Minimum) {
					intVstup.Value = intVstup.Minimum;
				} else {
					intVstup.Value = value;
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
		}

		private void intVstup_ValueChanged(object sender, EventArgs e) {
			// Drops any fractional part, so the plan lookup below uses the same whole number that
			// Vstup returns.
			intVstup.Value = (int)intVstup.Value;

			if (_pl.Contains((uint)intVstup.Value)) {
				btnOK.Enabled = false;
				Err.Visible = true;
			}
			else {
				btnOK.Enabled = true;
				Err.Visible = false;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
		}
	}
}
