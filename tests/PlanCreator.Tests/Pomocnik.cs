using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlanCreator.Tests {
	/// <summary>
	/// Společné pomůcky testů: dočasná složka základny a obsluha modálních dialogů.
	/// </summary>
	static class Pomocnik {
		/// <summary>
		/// A GUID-named folder per call, so tests never share base or plan files.
		/// </summary>
		public static string NovaSlozka() {
			string cesta = Path.Combine(Path.GetTempPath(), "PlanCreatorTest", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(cesta);
			return cesta;
		}

		/// <summary>
		/// Zapíše soubor plánu s danými položkami (ser. číslo, blok, ser. číslo, blok...).
		/// </summary>
		public static string ZapisPlan(params object[] polozky) {
			string soubor = Path.Combine(NovaSlozka(), "plan.pln");
			PlanFileWriter zapis = new PlanFileWriter(soubor);
			for (int i = 0; i < polozky.Length; i += 2)
				zapis.Write((uint)polozky[i], (byte[])polozky[i + 1]);
			zapis.Close();
			return soubor;
		}

		/// <summary>
		/// Otevře hlavní okno nad novou složkou základny.
		/// </summary>
		public static MainForm NoveOkno(string planFile = null) {
			// Set before the window is created so it opens over this empty base.
			Properties.Settings.Default.BasePath = NovaSlozka();
			return OtevriOkno(planFile);
		}

		/// <summary>
		/// Otevře hlavní okno nad základnou z nastavení.
		/// </summary>
		public static MainForm OtevriOkno(string planFile = null) {
			Properties.Settings.Default.PlanPath = NovaSlozka();
			MainForm okno = new MainForm(planFile);
			okno.Show();
			// Runs the pending messages of showing the window before the test touches its
			// controls.
			Application.DoEvents();
			return okno;
		}

		public static ToolStripMenuItem Menu(MainForm okno, string jmeno) {
			return Pole<ToolStripMenuItem>(okno, jmeno);
		}

		/// <summary>
		/// Soukromé pole hlavního okna (prvek okna nebo jeho data).
		/// </summary>
		public static T Pole<T>(MainForm okno, string jmeno) {
			// A wrong field name makes GetField return null, so the call fails with
			// NullReferenceException.
			return (T)typeof(MainForm).GetField(jmeno, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
		}

		public static T Prvek<T>(Control rodic, string jmeno) where T : Control {
			// Searches all descendants. Single throws when the name is missing or occurs twice.
			return (T)rodic.Controls.Find(jmeno, true).Single();
		}

		/// <summary>
		/// Spustí Program.Main v nové doméně, kde je PlanCreator.exe vstupním sestavením jako při spuštění uživatelem.
		/// Až se ukáže hlavní okno, zavolá s ním statickou metodu akce a okno zavře. Vrací hodnotu "vysledek", kterou akce uloží do domény.
		/// </summary>
		public static object SpustProgram(Action<MainForm> akce, params string[] args) {
			AppDomain domena = AppDomain.CreateDomain("PlanCreator", null, AppDomain.CurrentDomain.SetupInformation);
			try {
				// Only the MethodInfo crosses the domain and is invoked with no target, so the
				// action must be a static method.
				domena.SetData("akce", akce.Method);
				domena.SetData("zakladna", NovaSlozka());
				// Runs inside the new domain before Main, so the base path and Idle handler are in
				// place at startup.
				domena.DoCallBack(PripravDomenu);
				// Blocks until Main returns, that is until the window closes.
				domena.ExecuteAssemblyByName(typeof(MainForm).Assembly.GetName(), args);
				return domena.GetData("vysledek");
			}
			finally {
				AppDomain.Unload(domena);
			}
		}

		private static void PripravDomenu() {
			Properties.Settings.Default.BasePath = (string)AppDomain.CurrentDomain.GetData("zakladna");
			Application.Idle += PoSpusteni;
		}

		private static void PoSpusteni(object sender, EventArgs e) {
			MainForm okno = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
			if (okno == null) return;
			// Idle fires repeatedly. The handler is removed before the action runs, so the action
			// runs once even while its dialogs pump messages.
			Application.Idle -= PoSpusteni;
			try {
				((MethodInfo)AppDomain.CurrentDomain.GetData("akce")).Invoke(null, new object[] { okno });
			}
			finally {
				// Closing in finally ends Main even when the action throws, otherwise
				// ExecuteAssemblyByName would never return.
				okno.Close();
			}
		}

		/// <summary>
		/// Provede dané akce postupně s modálními dialogy, jak se budou otevírat.
		/// </summary>
		public static void PriDialogu(params Action<Form>[] akce) {
			int hotovo = 0;
			Form posledni = null;
			Timer casovac = new Timer { Interval = 50 };
			// Must be set up before the click that opens the dialog, because the click blocks in
			// the modal loop. The 50 ms timer ticks inside that loop.
			casovac.Tick += (s, e) => {
				// Takes the topmost modal form, so a question opened over a file dialog gets the
				// next action.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				// The same dialog is skipped until it closes, so each action runs once per dialog.
				if (dialog == null || dialog == posledni) return;
				posledni = dialog;
				// The timer is disposed before the last action runs, so it cannot fire again while
				// that action works.
				if (++hotovo == akce.Length) casovac.Dispose();
				akce[hotovo - 1](dialog);
			};
			casovac.Start();
		}

		/// <summary>
		/// Odpověď na dotaz (MessageBox).
		/// </summary>
		public static Action<Form> Odpoved(DialogResult odpoved) {
			// Setting DialogResult on a modal form closes it with that result.
			return dlg => dlg.DialogResult = odpoved;
		}

		/// <summary>
		/// Vybere soubor v dialogu pro otevření nebo uložení (jak ho kreslí Mono).
		/// </summary>
		public static Action<Form> Soubor(string soubor) {
			return dlg => {
				// The exact type test leaves out controls derived from ComboBox.
				dlg.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = soubor;
				dlg.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
		}

		public static TreeView Strom(MainForm okno) {
			return Prvek<TreeView>(okno, "tvZakladna");
		}

		/// <summary>
		/// Uzel stromu na dané cestě (pořadí od 1), cestu rozbalí.
		/// </summary>
		public static TreeNode Uzel(MainForm okno, params int[] cesta) {
			TreeNodeCollection uzly = Strom(okno).Nodes;
			TreeNode uzel = null;
			foreach (int i in cesta) {
				uzel = uzly[i - 1];
				uzel.Expand();
				uzly = uzel.Nodes;
			}
			return uzel;
		}

		/// <summary>
		/// Vybere uzel na dané cestě (žádný pro prázdnou) a klepne na položku menu.
		/// </summary>
		public static void Klepni(MainForm okno, string menu, params int[] cesta) {
			// An empty path clears the selection, so the command acts with no block selected.
			Strom(okno).SelectedNode = cesta.Length == 0 ? null : Uzel(okno, cesta);
			Menu(okno, menu).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Zadá ser. číslo pro vybraný blok přes dialog InputInt; vrací, zda dialog číslo přijal.
		/// </summary>
		public static bool ZadejCislo(MainForm okno, string menu, uint sn, params int[] cesta) {
			bool prijato = false;
			PriDialogu(dlg => {
				Prvek<NumericUpDown>(dlg, "intVstup").Value = sn;
				// The OK button's enabled state is the dialog's own check of the value. Cancel is
				// clicked otherwise, so the dialog always closes.
				prijato = Prvek<Button>(dlg, "btnOK").Enabled;
				Prvek<Button>(dlg, prijato ? "btnOK" : "btnCancel").PerformClick();
			});
			Klepni(okno, menu, cesta);
			return prijato;
		}

		/// <summary>
		/// Řádky plánu v hlavním okně jako "ser. číslo blok stav".
		/// </summary>
		public static string[] Radky(MainForm okno) {
			return Prvek<DataGridView>(okno, "dgvPlan").Rows.Cast<DataGridViewRow>()
				.Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToArray();
		}
	}
}
