/*
 * Exercises the block tree and the global plan. Some tests build a base and a global plan file
 * directly and open a window over them. Others edit the tree through menus and inline label
 * editing, then open a second window over the same base folder to see what was saved. Tree paths
 * count from 1 on each level, and an unnamed first child shows the level's configured name. The
 * last three tests call GlobalPlan and TBase without any window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PlanCreator.Tests.Pomocnik;

namespace PlanCreator.Tests {
	public class ZakladnaTest {
		private static string[] Texty(TreeNode uzel) {
			return uzel.Nodes.Cast<TreeNode>().Select(u => u.Text).ToArray();
		}

		/// <summary>
		/// Přidá blok pod vybraný a napíše jeho jméno do otevřené editace.
		/// </summary>
		private static void PridejBlok(MainForm okno, string text, params int[] cesta) {
			Klepni(okno, "mnuPridatBlok", cesta);
			// The new block opens in label edit mode, and its edit box is the one visible TextBox
			// inside the tree.
			Strom(okno).Controls.OfType<TextBox>().Single(t => t.Visible).Text = text;
			// EndEdit with false commits the typed text instead of cancelling it.
			Strom(okno).SelectedNode.EndEdit(false);
		}

		[Fact]
		public void StromUkazeBlokyANazvyUrovni() {
			string slozka = Pomocnik.NovaSlozka();
			TBase zakladna = new TBase(slozka, true);
			// Naming Id(1) and adding Id(1,2) leaves block 1-1 unnamed, so it shows the level-two
			// name ahead of Regál.
			zakladna[new Id(1)] = "Sklad";
			zakladna.Add("Regál", new Id(1, 2));
			Properties.Settings.Default.BasePath = slozka;
			using (MainForm okno = Pomocnik.OtevriOkno()) {
				Assert.Equal("Sklad", Uzel(okno, 1).Text);
				Assert.Equal(new[] { Properties.Settings.Default.NameU2, "Regál" }, Texty(Uzel(okno, 1)));
				// Path 1,2,1,1,1,1 reaches a sixth-level block, which is labelled with the sixth
				// level name.
				Assert.Equal(Properties.Settings.Default.NameU6, Uzel(okno, 1, 2, 1, 1, 1, 1).Text);
				Strom(okno).SelectedNode = Uzel(okno, 1, 2);
				Assert.StartsWith(Properties.Settings.Default.NameU2 + " 1-2 ", Pomocnik.Pole<ToolStripStatusLabel>(okno, "lblBlok").Text);
			}
		}

		[Fact]
		public void PridatPrejmenovatASmazatBlok() {
			using (MainForm okno = Pomocnik.NoveOkno()) {
				PridejBlok(okno, "A");
				PridejBlok(okno, "B");
				PridejBlok(okno, "C");
				// Paths select the parent: B is second at the top level, B1 is its first child,
				// and so on.
				PridejBlok(okno, "B1", 2);
				PridejBlok(okno, "B11", 2, 1);
				PridejBlok(okno, "B111", 2, 1, 1);
				Strom(okno).SelectedNode = Uzel(okno, 2);
				Strom(okno).SelectedNode.BeginEdit();
				// An empty name is typed for B. The reopened tree below still shows B, so the
				// empty rename is not stored.
				Strom(okno).Controls.OfType<TextBox>().Single(t => t.Visible).Text = "";
				Strom(okno).SelectedNode.EndEdit(false);
			}
			// The second window reads the same base path, so it shows what the first window saved.
			string slozka = Properties.Settings.Default.BasePath;
			using (MainForm okno = Pomocnik.OtevriOkno()) {
				Assert.Equal(new[] { "A", "B", "C" }, Strom(okno).Nodes.Cast<TreeNode>().Select(u => u.Text));
				Assert.Equal("B111", Uzel(okno, 2, 1, 1, 1).Text);
				Pomocnik.PriDialogu(dlg => dlg.DialogResult = DialogResult.Yes);
				Klepni(okno, "mnuSmazat", 2);
				Assert.Equal(new[] { "A", "C" }, Strom(okno).Nodes.Cast<TreeNode>().Select(u => u.Text));
			}
			// After the second of three top blocks is deleted, the BPH folder holds two files,
			// numbered 1 and 2.
			Assert.Equal(new[] { "1.BPH", "2.BPH" }, Directory.GetFiles(Path.Combine(slozka, "BPH")).Select(Path.GetFileName).OrderBy(f => f));
		}

		[Fact]
		public void KopirovatAVyjmoutBlok() {
			string slozka = Pomocnik.NovaSlozka();
			TBase zakladna = new TBase(slozka, true);
			zakladna[new Id(1)] = "A";
			zakladna.Add("B", new Id(2));
			zakladna.Add("A2", new Id(1, 2));
			zakladna.Add("A22", new Id(1, 2, 2));
			zakladna.Add("A23", new Id(1, 2, 3));
			GlobalPlan.GlobalPlan gp = new GlobalPlan.GlobalPlan(Path.Combine(slozka, "GlobalPlan.dat"));
			gp.Add(2030001, new byte[] { 1, 2, 2, 1, 1, 1 });
			gp.Add(2030002, new byte[] { 1, 2, 3, 1, 1, 1 });
			gp.Save();
			Properties.Settings.Default.BasePath = slozka;
			using (MainForm okno = Pomocnik.OtevriOkno()) {
				// Copying 1-2 into block 2 creates 2-2 with its whole subtree.
				Klepni(okno, "mnuKopirovat", 1, 2);
				Klepni(okno, "mnuVlozit", 2);
				Assert.Equal(new[] { Properties.Settings.Default.NameU2, "A2" }, Texty(Uzel(okno, 2)));
				Assert.Equal(new[] { Properties.Settings.Default.NameU3, "A22", "A23" }, Texty(Uzel(okno, 2, 2)));

				// Cuts A22, block 1-2-2.
				Klepni(okno, "mnuVyjmout", 1, 2, 2);
				Strom(okno).SelectedNode = Uzel(okno, 1, 2);
				// Paste stays disabled while block 1-2 is selected.
				Assert.False(Pomocnik.Menu(okno, "mnuVlozit").Enabled);
				Klepni(okno, "mnuVlozit", 2, 1);
				// A23 moves up to 1-2-2, and A22 lands as 2-1-2.
				Assert.Equal(new[] { Properties.Settings.Default.NameU3, "A23" }, Texty(Uzel(okno, 1, 2)));
				Assert.Equal(new[] { Properties.Settings.Default.NameU3, "A22" }, Texty(Uzel(okno, 2, 1)));
			}
			// Reloading the global plan shows the serials followed their blocks: 2030001 went from
			// 1-2-2 to 2-1-2, and 2030002 from 1-2-3 to 1-2-2.
			gp = new GlobalPlan.GlobalPlan(Path.Combine(slozka, "GlobalPlan.dat"));
			Assert.Equal(new byte[] { 2, 1, 2, 1, 1, 1 }, gp[2030001]);
			Assert.Equal(new byte[] { 1, 2, 2, 1, 1, 1 }, gp[2030002]);
		}

		[Fact]
		public void PriraditAOdebratSerioveCislo() {
			using (MainForm okno = Pomocnik.NoveOkno()) {
				// A path of six 1s selects leaf block 1-1-1-1-1-1, which takes serials.
				Assert.True(ZadejCislo(okno, "mnuPriradit", 2030001, 1, 1, 1, 1, 1, 1));
				Assert.True(ZadejCislo(okno, "mnuPriradit", 2030002, 1, 1, 1, 1, 1, 1));
				// A serial already assigned disables OK.
				Assert.False(ZadejCislo(okno, "mnuPriradit", 2030002, 1, 1, 1, 1, 1, 1));
				bool vychoziPrijato = true;
				// Opening the dialog with no value entered also leaves OK disabled.
				Pomocnik.PriDialogu(dlg => {
					vychoziPrijato = Pomocnik.Prvek<Button>(dlg, "btnOK").Enabled;
					dlg.Close();
				});
				Pomocnik.Menu(okno, "mnuPriradit").PerformClick();
				Assert.False(vychoziPrijato);
				Assert.Equal(new[] { "2030001", "2030002" }, Texty(Uzel(okno, 1, 1, 1, 1, 1, 1)));
				// The seventh path step selects the first serial node under the leaf, which is
				// 2030001.
				Klepni(okno, "mnuOdebrat", 1, 1, 1, 1, 1, 1, 1);
				Strom(okno).SelectedNode = Uzel(okno, 1);
				// Block 1's summary counts the one serial left in the global plan.
				Assert.Contains("Global plan: 1 ", Pomocnik.Pole<ToolStripStatusLabel>(okno, "lblBlok").Text);
			}
			// Reopening confirms the removal was saved.
			using (MainForm okno = Pomocnik.OtevriOkno()) {
				Assert.Equal(new[] { "2030002" }, Texty(Uzel(okno, 1, 1, 1, 1, 1, 1)));
			}
		}

		[Fact]
		public void GlobalniPlanPoSmazaniPosouvaJenSourozence() {
			GlobalPlan.GlobalPlan gp = new GlobalPlan.GlobalPlan(Path.Combine(Pomocnik.NovaSlozka(), "GlobalPlan.dat"));
			gp.Add(2030001, new byte[] { 1, 2, 1, 1, 1, 1 });
			gp.Add(2030002, new byte[] { 2, 3, 1, 1, 1, 1 });
			gp.Add(2030003, new byte[] { 1, 1, 1, 1, 1, 1 });
			// Deleting block 1-1 removes the one serial under it, 2030003. Block 1-2 then shifts
			// to 1-1 and takes 2030001 with it, while 2030002 under block 2 keeps its id.
			Assert.Equal(1, gp.Delete(new byte[] { 1, 1 }, true));
			Assert.Equal(new byte[] { 1, 1, 1, 1, 1, 1 }, gp[2030001]);
			Assert.Equal(new byte[] { 2, 3, 1, 1, 1, 1 }, gp[2030002]);
		}

		[Fact]
		public void NovyGlobalniPlanNajdeCislaPridanaNaPreskacku() {
			GlobalPlan.GlobalPlan gp = new GlobalPlan.GlobalPlan(Path.Combine(Pomocnik.NovaSlozka(), "GlobalPlan.dat"));
			// Adds serials from 2030012 down to 2030001 with sn % 10 as the last block byte, so
			// 2030012 gets 2.
			for (uint sn = 2030012; sn > 2030000; sn--)
				gp.Add(sn, new byte[] { 1, 1, 1, 1, 1, (byte)(sn % 10) });
			// A repeated serial throws and leaves the stored block unchanged.
			Assert.Throws<ArgumentException>(() => gp.Add(2030012, new byte[] { 1, 1, 1, 1, 1, 1 }));
			Assert.Equal(new byte[] { 1, 1, 1, 1, 1, 2 }, gp[2030012]);
		}

		[Fact]
		public void SmazanimJedinehoPodblokuZustanePrvniPrazdny() {
			TBase zakladna = new TBase(Pomocnik.NovaSlozka(), true);
			zakladna[new Id(1, 1)] = "A";
			// Deleting the only child leaves one unnamed entry, at level 2 and likewise at level
			// 6.
			zakladna.Delete(new Id(1, 1));
			Assert.Equal(new[] { "" }, zakladna.GetItems(new Id(1)));
			zakladna[new Id(1, 1, 1, 1, 1, 1)] = "B";
			zakladna.Delete(new Id(1, 1, 1, 1, 1, 1));
			Assert.Equal(new[] { "" }, zakladna.GetItems(new Id(1, 1, 1, 1, 1)));
		}
	}
}
