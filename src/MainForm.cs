using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace PlanCreator {
	public partial class MainForm : Form {
		/// <summary>
		/// Výchozí složka základny.
		/// </summary>
		public static readonly string DEF_PATH_BP = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PlanCreator", "Base");
		/// <summary>
		/// Výchozí složka plánů.
		/// </summary>
		public static readonly string DEF_PATH_PLAN = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PlanCreator", "Plans");
		// Jméno souboru globálního plánu ve složce základny.
		private const string GLOBAL_PLAN = "GlobalPlan.dat";

		private TBase zakladna;
		private GlobalPlan.GlobalPlan globalPlan;
		private Plan.Plan plan;

		public MainForm(string planFile) {
			InitializeComponent();
			plan = planFile == null ? new Plan.Plan() : new Plan.Plan(planFile);
			OtevriZakladnu();
		}

		/// <summary>
		/// Otevře základnu a globální plán ze složky základny a předá základnu plánu.
		/// </summary>
		private void OtevriZakladnu() {
			string cesta = Properties.Settings.Default.BasePath;
			zakladna = new TBase(cesta, true);
			globalPlan = new GlobalPlan.GlobalPlan(Path.Combine(cesta, GLOBAL_PLAN));
			plan.Zakladna = zakladna;
		}

		private void mnuNastaveni_Click(object sender, EventArgs e) {
			using (Settings dlg = new Settings()) {
				DialogResult vysledek = dlg.ShowDialog(this);
				// Mono by nezměněné výchozí hodnoty uložil prázdné, proto se zapíší všechny hodnoty.
				foreach (SettingsPropertyValue hodnota in Properties.Settings.Default.PropertyValues)
					hodnota.PropertyValue = hodnota.PropertyValue;
				Properties.Settings.Default.Save();
				if (vysledek == DialogResult.OK) OtevriZakladnu();
			}
		}

		private void mnuOProgramu_Click(object sender, EventArgs e) {
			using (dlgAboutIt dlg = new dlgAboutIt()) {
				dlg.ShowDialog(this);
			}
		}

		private void mnuKonec_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
