using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PlanCreator.Tests.Pomocnik;

namespace PlanCreator.Tests {
	public class PlanTest {
		/// <summary>
		/// Block id of the first block on each of the six levels; it counts as present even in a
		/// new empty base, so items added there get Ok.
		/// </summary>
		private static readonly byte[] Blok = { 1, 1, 1, 1, 1, 1 };
		/// <summary>
		/// Tree path for Uzel, counted from 1 on each level, that selects the node of Blok.
		/// </summary>
		private static readonly int[] Cesta = { 1, 1, 1, 1, 1, 1 };

		private static long Delka(string soubor) {
			return new FileInfo(soubor).Length;
		}

		[Fact]
		public void UlozitNovyOtevritAImportovat() {
			string soubor = Path.Combine(NovaSlozka(), "a.pln");
			// The second plan file repeats 2030002 and adds a block outside the base, so importing
			// it yields one ES row and one EB row.
			string druhy = ZapisPlan(2030002u, Blok, 2030009u, new byte[] { 9, 9, 9, 9, 9, 9 });
			using (MainForm okno = NoveOkno()) {
				ZadejCislo(okno, "mnuPridatSn", 2030001, Cesta);
				ZadejCislo(okno, "mnuPridatSn", 2030002, Cesta);
				// The answer is queued before the click because the save dialog is modal and the
				// click blocks until it closes.
				PriDialogu(Soubor(soubor));
				Klepni(okno, "mnuUlozit");
				// Two items at ten bytes each.
				Assert.Equal(20, Delka(soubor));
				Klepni(okno, "mnuNovy");
				// No save question appears here because the plan was just saved.
				Assert.Empty(Radky(okno));
				PriDialogu(Soubor(soubor));
				Klepni(okno, "mnuOtevrit");
				Assert.Equal(new[] { "2030001 1-1-1-1-1-1 Ok", "2030002 1-1-1-1-1-1 Ok" }, Radky(okno));
				PriDialogu(Soubor(druhy));
				Klepni(okno, "mnuImport");
				Assert.Equal(new[] { "2030001 1-1-1-1-1-1 Ok", "2030002 1-1-1-1-1-1 Ok", "2030002 1-1-1-1-1-1 ES, I", "2030009 9-9-9-9-9-9 EB, I" },
					Radky(okno));
				Klepni(okno, "mnuUlozit");
				Assert.Equal(20, Delka(soubor));
				Assert.Equal(new[] { "2030001 1-1-1-1-1-1 Ok", "2030002 1-1-1-1-1-1 Ok", "2030002 1-1-1-1-1-1 ES", "2030009 9-9-9-9-9-9 EB" },
					Radky(okno));
			}
		}

		[Fact]
		public void UlozitJakoNaExistujiciSouborSeZepta() {
			string soubor = Path.Combine(NovaSlozka(), "a.pln");
			// An existing plan with no items, so a length of 0 shows it was not overwritten.
			string cizi = ZapisPlan();
			using (MainForm okno = NoveOkno()) {
				ZadejCislo(okno, "mnuPridatSn", 2030001, Cesta);
				PriDialogu(Soubor(soubor));
				Klepni(okno, "mnuUlozitJako");
				ZadejCislo(okno, "mnuPridatSn", 2030002, Cesta);
				// The file dialog comes first, then the overwrite question, which is answered No.
				PriDialogu(Soubor(cizi), Odpoved(DialogResult.No));
				Klepni(okno, "mnuUlozitJako");
				// With Save As refused, a plain save still goes to the first file, which now holds
				// two items.
				Klepni(okno, "mnuUlozit");
				Assert.Equal(0, Delka(cizi));
				Assert.Equal(20, Delka(soubor));
				// Answering Yes lets Save As overwrite the existing file.
				PriDialogu(Soubor(cizi), Odpoved(DialogResult.Yes));
				Klepni(okno, "mnuUlozitJako");
				Assert.Equal(20, Delka(cizi));
			}
		}

		[Fact]
		public void NeulozeneZmenySeNabidnouKUlozeni() {
			string soubor = Path.Combine(NovaSlozka(), "a.pln");
			string jiny = ZapisPlan(2030005u, Blok);
			using (MainForm okno = NoveOkno()) {
				ZadejCislo(okno, "mnuPridatSn", 2030001, Cesta);
				PriDialogu(Soubor(soubor));
				Klepni(okno, "mnuUlozit");
				ZadejCislo(okno, "mnuPridatSn", 2030002, Cesta);
				// Opening another plan with unsaved changes shows the file dialog and then the
				// save question. Yes writes both items to the old file.
				PriDialogu(Soubor(jiny), Odpoved(DialogResult.Yes));
				Klepni(okno, "mnuOtevrit");
				Assert.Equal(20, Delka(soubor));
				Assert.Equal(new[] { "2030005 1-1-1-1-1-1 Ok" }, Radky(okno));
				ZadejCislo(okno, "mnuPridatSn", 2030003, Cesta);
				// Cancel at the save question keeps the plan, so New changes nothing.
				PriDialogu(Odpoved(DialogResult.Cancel));
				Klepni(okno, "mnuNovy");
				Assert.Equal(2, Radky(okno).Length);
				// Both answers stay queued across the two Close calls. Cancel keeps the window
				// open, and No closes it without saving.
				PriDialogu(Odpoved(DialogResult.Cancel), Odpoved(DialogResult.No));
				okno.Close();
				Assert.True(okno.Visible);
				okno.Close();
				Assert.False(okno.Visible);
			}
			// The opened file still holds its single item, since the later change was discarded.
			Assert.Equal(10, Delka(jiny));
		}

		[Fact]
		public void PridatAOdebratPolozky() {
			string slozka = NovaSlozka();
			// The base gains block 1-1-1-1-1-2, and the global plan file in the same folder holds
			// one serial in each of two leaf blocks under block 1.
			TBase zakladna = new TBase(slozka, true);
			zakladna.Add("B", new Id(1, 1, 1, 1, 1, 2));
			GlobalPlan.GlobalPlan gp = new GlobalPlan.GlobalPlan(Path.Combine(slozka, "GlobalPlan.dat"));
			gp.Add(2030007, new byte[] { 1, 1, 1, 1, 1, 2 });
			gp.Add(2030008, new byte[] { 1, 1, 1, 1, 1, 1 });
			gp.Save();
			Properties.Settings.Default.BasePath = slozka;
			using (MainForm okno = OtevriOkno()) {
				Assert.True(ZadejCislo(okno, "mnuPridatSn", 2030001, Cesta));
				// A serial already in the plan leaves the dialog's OK button disabled, so the
				// helper cancels and reports false.
				Assert.False(ZadejCislo(okno, "mnuPridatSn", 2030001, Cesta));
				// With node 1 selected, adding from the global plan brings in every serial stored
				// under block 1.
				Klepni(okno, "mnuPridatZGP", 1);
				Assert.Equal(new[] { "2030001 1-1-1-1-1-1 Ok", "2030007 1-1-1-1-1-2 Ok", "2030008 1-1-1-1-1-1 Ok" }, Radky(okno));
				Assert.EndsWith("Plan: 3", Pole<ToolStripStatusLabel>(okno, "lblBlok").Text);
				// Removes the rows of block 1-1-1-1-1-2, which here is only 2030007.
				Klepni(okno, "mnuOdebratBlok", 1, 1, 1, 1, 1, 2);
				DataGridView mrizka = Prvek<DataGridView>(okno, "dgvPlan");
				// Selecting the first row, 2030001, makes it the row removed next.
				mrizka.CurrentCell = mrizka.Rows[0].Cells[0];
				Klepni(okno, "mnuOdebratPolozku");
				Assert.Equal(new[] { "2030008 1-1-1-1-1-1 Ok" }, Radky(okno));
				// An out-of-range removal throws instead of doing nothing, and the plan keeps its
				// one item.
				Assert.Throws<IndexOutOfRangeException>(() => Pole<Plan.Plan>(okno, "plan").RemoveAt(99));
				Assert.Single(Pole<Plan.Plan>(okno, "plan"));
				// The imported item at block 9-9-9-9-9-9 is EB, so removing faulty rows takes only
				// that row.
				PriDialogu(Soubor(ZapisPlan(2030009u, new byte[] { 9, 9, 9, 9, 9, 9 })));
				Klepni(okno, "mnuImport");
				Klepni(okno, "mnuOdebratChybne");
				Assert.Equal(new[] { "2030008 1-1-1-1-1-1 Ok" }, Radky(okno));
				Assert.Contains("Items: 1  Ok: 1  Faulty: 0", Pole<ToolStripStatusLabel>(okno, "lblPlan").Text);
			}
		}
	
		[Fact]
		public void StavyPolozekSledujiZakladnuAOpakovani() {
			TBase zakladna = new TBase(NovaSlozka(), true);
			Plan.Plan plan = new Plan.Plan();
			plan.Zakladna = zakladna;
			plan.Add(2030001, Blok);
			// The second add of the same serial gets ES, and block 1-1-1-1-1-2, absent from the
			// empty base, gets EB.
			plan.Add(2030001, Blok);
			plan.Add(2030002, new byte[] { 1, 1, 1, 1, 1, 2 });
			Assert.Equal(new[] { Plan.fItemStatus.Ok, Plan.fItemStatus.ES, Plan.fItemStatus.EB }, plan.Select(p => p.Status).ToArray());
			Assert.Equal(2, plan.ErrCount());

			zakladna.Add("B", new Id(1, 1, 1, 1, 1, 2));
			// Assigning the base again rechecks the statuses, so after the block is added the EB
			// row becomes Ok.
			plan.Zakladna = zakladna;
			Assert.Equal(Plan.fItemStatus.Ok, plan.GetItem(2).Status);
			// Removing the first copy by its Id leaves the former duplicate first, now Ok, so no
			// errors remain.
			plan.RemoveAt(plan.GetItem(0).Id);
			Assert.Equal(Plan.fItemStatus.Ok, plan.GetItem(0).Status);
			Assert.Equal(0, plan.ErrCount());
		}

		[Fact]
		public void SouborPlanuMaDesetBajtuNaPlatnouPolozku() {
			string soubor = Path.Combine(NovaSlozka(), "a.pln");
			TBase zakladna = new TBase(NovaSlozka(), true);
			zakladna.Add("B", new Id(1, 1, 1, 1, 1, 2));
			Plan.Plan plan = new Plan.Plan();
			plan.Zakladna = zakladna;
			plan.Add(2030001, new byte[] { 1, 1, 1, 1, 1, 2 });
			plan.Add(2030002, new byte[] { 1, 1, 1, 1, 1, 9 });
			// Only the item whose block is in the base is written, giving one ten-byte record.
			plan.Save(soubor, false);
			Assert.Equal(new byte[] { 0xB1, 0xF9, 0x1E, 0x00, 2, 1, 1, 1, 1, 1 }, File.ReadAllBytes(soubor));
			// Fifteen bytes are not a whole number of ten-byte records, so loading fails with
			// IOException.
			File.WriteAllBytes(soubor, new byte[15]);
			Assert.Throws<IOException>(() => plan.Load(soubor, true));
		}
	}
}
