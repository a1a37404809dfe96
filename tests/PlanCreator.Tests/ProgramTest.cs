/*
 * Checks start-up and the settings, about and error dialogs. Tests that need the real start path
 * run Program.Main in a separate application domain through SpustProgram. There, a static callback
 * reads the window and stores its answer as domain data. The other tests open a window directly
 * and queue dialog answers before the menu click that opens the dialog. Saved user settings are
 * deleted before or after tests that press OK, so stored values don't carry into other tests.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PlanCreator.Tests {
	public class ProgramTest {
		[Fact]
		public void StartSPlanemHoUkaze() {
			string soubor = Pomocnik.ZapisPlan(2030001u, new byte[] { 1, 1, 1, 1, 1, 1 }, 2030002u, new byte[] { 9, 9, 9, 9, 9, 9 });
			// The EB status of the second row shows the plan was checked against the new empty
			// base handed to the domain.
			Assert.Equal(new[] { "2030001 1-1-1-1-1-1 Ok", "2030002 9-9-9-9-9-9 EB" }, Pomocnik.SpustProgram(Start, soubor));
		}

		/// <summary>
		/// This must stay static, because SpustProgram passes only the method and invokes it with
		/// no target in the other domain.
		/// </summary>
		private static void Start(MainForm okno) {
			Application.DoEvents();
			AppDomain.CurrentDomain.SetData("vysledek", Pomocnik.Radky(okno));
			Pomocnik.PriDialogu(Pomocnik.Odpoved(DialogResult.No));   // plán se při kontrole základny změnil
		}

		[Fact]
		public void NastaveniNovaZakladnaSeOtevreAVydrzi() {
			string novaZakladna = Pomocnik.NovaSlozka();
			// Starting from defaults means the Reload below reads only what this test's OK wrote.
			SmazUlozeneNastaveni();
			using (MainForm okno = Pomocnik.NoveOkno()) {
				Pomocnik.PriDialogu(dlg => {
					Pomocnik.Prvek<Button>(dlg, "btnBaseDefault").PerformClick();
					Pomocnik.Prvek<UserControls.DirectoryTextBoxWithButton>(dlg, "BaseDirectory").Value = novaZakladna;
					Pomocnik.Prvek<TextBox>(dlg, "txbNameU1").Text = "Oddíl";
					Pomocnik.Prvek<Button>(dlg, "btnOk").PerformClick();
				});
				Pomocnik.Menu(okno, "mnuNastaveni").PerformClick();
			}
			Assert.True(Directory.Exists(Path.Combine(novaZakladna, "BPL")));
			// Reload rereads the saved settings, which proves the values were persisted and not
			// just kept in memory.
			Properties.Settings.Default.Reload();
			Assert.Equal(novaZakladna, Properties.Settings.Default.BasePath);
			Assert.Equal("Oddíl", Properties.Settings.Default.NameU1);
			// The level-two name was never typed, so it must equal the resource default.
			Assert.Equal(Properties.Resources.DefaultNameU2, Properties.Settings.Default.NameU2);
			SmazUlozeneNastaveni();
		}

		private static void SmazUlozeneNastaveni() {
			string slozka = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// Only config files on a path containing the test assembly name are deleted.
			foreach (string soubor in Directory.GetFiles(slozka, "user.config", SearchOption.AllDirectories))
				if (soubor.Contains("PlanCreator.Tests")) File.Delete(soubor);
			Properties.Settings.Default.Reload();
		}

		[Fact]
		public void StornoNicNemeni() {
			using (MainForm okno = Pomocnik.NoveOkno()) {
				string zakladna = Properties.Settings.Default.BasePath;
				Pomocnik.PriDialogu(dlg => {
					Pomocnik.Prvek<UserControls.DirectoryTextBoxWithButton>(dlg, "BaseDirectory").Value = Pomocnik.NovaSlozka();
					Pomocnik.Prvek<Button>(dlg, "btnStorno").PerformClick();
				});
				Pomocnik.Menu(okno, "mnuNastaveni").PerformClick();
				Assert.Equal(zakladna, Properties.Settings.Default.BasePath);
			}
		}

		[Fact]
		public void ZmenaSlozkyPlanuChceRestart() {
			bool restart = false;
			using (MainForm okno = Pomocnik.NoveOkno()) {
				Pomocnik.PriDialogu(dlg => {
					Pomocnik.Prvek<UserControls.DirectoryTextBoxWithButton>(dlg, "PlanDirectory").Value = Pomocnik.NovaSlozka();
					Pomocnik.Prvek<Button>(dlg, "btnOk").PerformClick();
				}, dlg => {
					restart = true;
					dlg.Close();
				});
				Pomocnik.Menu(okno, "mnuNastaveni").PerformClick();
			}
			Assert.True(restart);
			// OK saved the new plan folder, so the stored settings are removed.
			SmazUlozeneNastaveni();
		}

		[Fact]
		public void OProgramuUkazeProduktAVerzi() {
			Assert.Equal("PlanCreator version " + typeof(MainForm).Assembly.GetName().Version, Pomocnik.SpustProgram(OProgramu));
		}

		private static void OProgramu(MainForm okno) {
			Pomocnik.PriDialogu(dlg => {
				Assert.NotNull(Pomocnik.Prvek<PictureBox>(dlg, "pictureBox1").Image);
				AppDomain.CurrentDomain.SetData("vysledek", Pomocnik.Prvek<Label>(dlg, "lblProduct").Text + " " + Pomocnik.Prvek<Label>(dlg, "lblVersion").Text);
				dlg.Close();
			});
			Pomocnik.Menu(okno, "mnuOProgramu").PerformClick();
		}

		[Fact]
		public void ChybaVCestineDleKultury() {
			CultureInfo puvodni = Thread.CurrentThread.CurrentCulture;
			string titulek = null;
			// The answer is queued before the call because the handler shows a modal dialog and
			// blocks until it is closed.
			Pomocnik.PriDialogu(dlg => { titulek = dlg.Text; dlg.Close(); });
			try {
				Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
				typeof(MainForm).Assembly.GetType("PlanCreator.Program")
					.GetMethod("CurrentDomain_UnhandledException", BindingFlags.NonPublic | BindingFlags.Static)
					.Invoke(null, new object[] { null, new UnhandledExceptionEventArgs(new IOException("Wrong file format"), true) });
			}
			finally {
				// The culture is restored even if the call throws, since the test thread is shared
				// with later tests.
				Thread.CurrentThread.CurrentCulture = puvodni;
			}
			Assert.Equal(Properties.Resources.FErr_CS, titulek);
		}
	}
}
