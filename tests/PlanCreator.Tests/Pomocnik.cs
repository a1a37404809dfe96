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
		public static string NovaSlozka() {
			string cesta = Path.Combine(Path.GetTempPath(), "PlanCreatorTest", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(cesta);
			return cesta;
		}

		/// <summary>
		/// Otevře hlavní okno nad novou složkou základny.
		/// </summary>
		public static MainForm NoveOkno(string planFile = null) {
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
			return (T)typeof(MainForm).GetField(jmeno, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
		}

		public static T Prvek<T>(Control rodic, string jmeno) where T : Control {
			return (T)rodic.Controls.Find(jmeno, true).Single();
		}

		/// <summary>
		/// Spustí Program.Main v nové doméně, kde je PlanCreator.exe vstupním sestavením jako při spuštění uživatelem.
		/// Až se ukáže hlavní okno, zavolá s ním statickou metodu akce a okno zavře. Vrací hodnotu "vysledek", kterou akce uloží do domény.
		/// </summary>
		public static object SpustProgram(Action<MainForm> akce, params string[] args) {
			AppDomain domena = AppDomain.CreateDomain("PlanCreator", null, AppDomain.CurrentDomain.SetupInformation);
			try {
				domena.SetData("akce", akce.Method);
				domena.SetData("zakladna", NovaSlozka());
				domena.DoCallBack(PripravDomenu);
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
			Application.Idle -= PoSpusteni;
			try {
				((MethodInfo)AppDomain.CurrentDomain.GetData("akce")).Invoke(null, new object[] { okno });
			}
			finally {
				okno.Close();
			}
		}

		/// <summary>
		/// Až se otevře modální dialog, provede s ním danou akci.
		/// </summary>
		public static void PriDialogu(Action<Form> akce) {
			Timer casovac = new Timer { Interval = 50 };
			casovac.Tick += (s, e) => {
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (dialog == null) return;
				casovac.Dispose();
				akce(dialog);
			};
			casovac.Start();
		}
	}
}
