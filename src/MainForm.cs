/*
 * Main window that shows the base as a tree of blocks, with serial numbers from the global plan
 * under level-6 blocks, next to a grid of the open plan's items. The base and global plan are
 * loaded from the folder set in settings and handed to the plan. Every base edit ends in
 * PoZmeneZakladny, which hands the base to the plan again and reloads the affected branches. Plan
 * changes arrive through the Zmena event, which either moves the progress bar or schedules one
 * grid refresh. ObnovStav recomputes menu enablement and status labels after each action.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Resources;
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
		/// <summary>
		/// Supplies the localized message formats read by key, such as mesBlok and mesPlan.
		/// </summary>
		private static readonly ResourceManager texty = new ResourceManager(typeof(MainForm));

		private TBase zakladna;
		private GlobalPlan.GlobalPlan globalPlan;
		private Plan.Plan plan;
		// Blok zapamatovaný ke vložení a zda byl vyjmut.
		private Id schranka;
		private bool vyjmout;
		// Zda už čeká obnova zobrazení plánu.
		private bool obnovit;

		/// <summary>
		/// A null planFile gives an empty plan with no file name. The plan must exist before
		/// OtevriZakladnu, which assigns its base and reads it in ObnovStav; the handler is
		/// attached afterwards and ObnovPlan fills the grid.
		/// </summary>
		public MainForm(string planFile) {
			InitializeComponent();
			plan = planFile == null ? new Plan.Plan() : new Plan.Plan(planFile);
			OtevriZakladnu();
			plan.Zmena += plan_Zmena;
			ObnovPlan();
		}

		/// <summary>
		/// Otevře základnu a globální plán ze složky základny a předá základnu plánu.
		/// </summary>
		private void OtevriZakladnu() {
			string cesta = Properties.Settings.Default.BasePath;
			zakladna = new TBase(cesta, true);
			globalPlan = new GlobalPlan.GlobalPlan(Path.Combine(cesta, GLOBAL_PLAN));
			plan.Zakladna = zakladna;
			// An empty Id is the root, so the whole tree is rebuilt; the clipboard is cleared
			// because a remembered block belongs to the previous base.
			ObnovUzly(new Id());
			schranka = null;
			ObnovStav();
		}

		/// <summary>
		/// Reads the setting named by the level, e.g. level 3 reads "NameU3".
		/// </summary>
		private static string NazevUrovne(int uroven) {
			return (string)Properties.Settings.Default["NameU" + uroven];
		}

		/// <summary>
		/// Naplní uzly bloky pod daným blokem. Blok bez textu ukazuje název své úrovně.
		/// </summary>
		private void NactiPodbloky(TreeNodeCollection uzly, Id rodic) {
			uzly.Clear();
			// Serial number nodes are tagged with a uint instead of an Id; the menus and label
			// editing tell the two kinds apart by this.
			if (rodic.Uroven == 6) {
				// Pod blokem 6. úrovně jsou jeho ser. čísla z globálního plánu.
				foreach (GlobalPlan.Item item in globalPlan.GetItems(rodic.ToByteArray()))
					uzly.Add(item.Sn.ToString()).Tag = item.Sn;
				return;
			}
			// Ids are given by position: the first item gets the first sub-id and each next one
			// GetInc, so NajdiUzel can index children by the id's components.
			Id id = rodic.GetFirstSubId();
			foreach (string text in zakladna.GetItems(rodic)) {
				TreeNode uzel = uzly.Add(text.Length > 0 ? text : NazevUrovne(id.Uroven));
				uzel.Tag = id;
				// The empty child gives the node an expand glyph; BeforeExpand replaces it with
				// real children.
				if (id.Uroven < 6) uzel.Nodes.Add(new TreeNode());   // podbloky se načtou až při rozbalení
				else NactiPodbloky(uzel.Nodes, id);
				id = id.GetInc();
			}
		}

		/// <summary>
		/// Najde uzel bloku, cestu k němu rozbalí. Pro kořen vrací null.
		/// </summary>
		private TreeNode NajdiUzel(Id id) {
			TreeNode uzel = null;
			// For an Id with components 2 and 1, this takes root node at index 1, expands it
			// (which reloads its children), then takes its child at index 0. The last node found
			// is not expanded; for the root the loop does not run.
			for (int i = 0; i < id.Uroven; i++) {
				if (uzel != null) uzel.Expand();
				uzel = (uzel == null ? tvZakladna.Nodes : uzel.Nodes)[id[i] - 1];
			}
			return uzel;
		}

		/// <summary>
		/// Ve stromu znovu načte podbloky daného bloku (pro kořen celý strom) a ukáže je.
		/// </summary>
		private void ObnovUzly(Id rodic) {
			TreeNode uzel = NajdiUzel(rodic);
			NactiPodbloky(uzel == null ? tvZakladna.Nodes : uzel.Nodes, rodic);
			if (uzel != null) uzel.Expand();
		}

		/// <summary>
		/// Po úpravě základny ji předá plánu a ve stromu znovu načte podbloky daných bloků.
		/// </summary>
		private void PoZmeneZakladny(params Id[] rodice) {
			plan.Zakladna = zakladna;
			foreach (Id rodic in rodice) ObnovUzly(rodic);
			ObnovStav();
		}

		private Id VybranyBlok() {
			return tvZakladna.SelectedNode == null ? null : tvZakladna.SelectedNode.Tag as Id;
		}

		/// <summary>
		/// Example for paste after a cut: a block cut from 1.2.3 (level 3) may only go to a level-2
		/// block other than its current parent 1.2, such as 4.5.
		/// </summary>
		private void ObnovStav() {
			Id blok = VybranyBlok();
			// With no selection a top-level block is added; serial number nodes have no Id, so
			// blok is null and adding is off.
			mnuPridatBlok.Enabled = tvZakladna.SelectedNode == null || (blok != null && blok.Uroven < 6);
			mnuPrejmenovat.Enabled = mnuSmazat.Enabled = mnuKopirovat.Enabled = mnuVyjmout.Enabled = blok != null;
			// Vyjmutý blok jde jen pod jiný blok o úroveň výš, aby ser. čísla pod ním měla dál 6 úrovní.
			mnuVlozit.Enabled = blok != null && schranka != null && blok.Uroven < 6 && !blok.EqualsParrent(schranka)
				&& (!vyjmout || (blok.Uroven == schranka.Uroven - 1 && !blok.Equals(schranka.GetParrent())));
			mnuPriradit.Enabled = blok != null && blok.Uroven == 6;
			// Only a serial number node, tagged with a uint, can be unassigned.
			mnuOdebrat.Enabled = tvZakladna.SelectedNode != null && tvZakladna.SelectedNode.Tag is uint;
			mnuPridatSn.Enabled = mnuPriradit.Enabled;
			mnuPridatZGP.Enabled = mnuOdebratBlok.Enabled = blok != null;
			mnuOdebratPolozku.Enabled = dgvPlan.CurrentRow != null;
			mnuOdebratChybne.Enabled = plan.Exist(Plan.fItemStatus.Err);
			// Shows the level name, the block, how many serial numbers the global plan has for it
			// and how many plan items are at it.
			lblBlok.Text = blok == null ? "" : string.Format(texty.GetString("mesBlok"), NazevUrovne(blok.Uroven), blok,
				globalPlan.GetCount(blok.ToByteArray()), plan.CountAt(blok));
			lblPlan.Text = string.Format(texty.GetString("mesPlan"), plan.FileName == null ? texty.GetString("mesNovyPlan") : Path.GetFileName(plan.FileName),
				plan.Count, plan.OkCount, plan.ErrCount());
		}

		/// <summary>
		/// Ukáže položky plánu a jeho stav.
		/// </summary>
		private void ObnovPlan() {
			// Cleared first so that later plan changes can schedule the next refresh.
			obnovit = false;
			pbPrubeh.Value = 0;
			// The grid is bound to a snapshot list, so it changes only when this runs again.
			dgvPlan.DataSource = plan.Select(it => new PlanListItem(it.Id, it.Sn, it.BaseId, it.Status)).ToList();
			ObnovStav();
		}

		private void plan_Zmena(object sender, ZmenaPlanuEventArg e) {
			// Load, Import and Save only move the progress bar. Maximum is set before Value, and
			// Value is clamped because a value above Maximum throws.
			if (e.Typ == eTypZmenyPlanu.Load || e.Typ == eTypZmenyPlanu.Import || e.Typ == eTypZmenyPlanu.Save) {
				pbPrubeh.Maximum = e.Zpracovat;
				pbPrubeh.Value = Math.Min(e.Zpracovano, e.Zpracovat);
			} else if (!obnovit) {
				// Plán hlásí každou položku zvlášť, zobrazení se obnoví jednou po dokončení příkazu.
				obnovit = true;
				// Posted to the message loop, so it runs after the current command; e.g. a hundred
				// item events schedule one refresh.
				BeginInvoke(new MethodInvoker(ObnovPlan));
			}
		}

		private void tvZakladna_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
			// Children are reloaded on every expand, so the tree follows the current base.
			NactiPodbloky(e.Node.Nodes, (Id)e.Node.Tag);
		}

		private void tvZakladna_AfterSelect(object sender, TreeViewEventArgs e) {
			ObnovStav();
		}

		private void tvZakladna_MouseDown(object sender, MouseEventArgs e) {
			// Klepnutím mimo bloky se výběr zruší, aby šel přidat blok nejvyšší úrovně.
			if (tvZakladna.GetNodeAt(e.Location) == null) {
				tvZakladna.SelectedNode = null;
				ObnovStav();
			}
		}

		private void tvZakladna_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
			// Serial number nodes keep their text; only block names are editable.
			e.CancelEdit = !(e.Node.Tag is Id);
		}

		private void tvZakladna_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
			// Label is null when the edit is cancelled or unchanged; an empty name is refused too
			// and the old text stays.
			if (string.IsNullOrEmpty(e.Label)) {
				e.CancelEdit = true;
				return;
			}
			zakladna[(Id)e.Node.Tag] = e.Label;
		}

		private void mnuPridatBlok_Click(object sender, EventArgs e) {
			Id rodic = VybranyBlok() ?? new Id();
			Id id = rodic.GetFirstSubId();
			string text = NazevUrovne(id.Uroven);
			// Either the first sub-id is free and set through the indexer, or a new id is built
			// from the parent's components plus count + 1, e.g. parent 2 with three children gives
			// 2.4. The node is then reloaded, selected and put into edit so the user names it.
			if (zakladna.IsFirstFreeItem(rodic)) {
				zakladna[id] = text;
			} else {
				id = new Id(rodic.ToArray().Concat(new[] { zakladna.GetItems(rodic).Count() + 1 }).ToArray());
				zakladna.Add(text, id);
			}
			PoZmeneZakladny(rodic);
			tvZakladna.SelectedNode = NajdiUzel(id);
			tvZakladna.SelectedNode.BeginEdit();
		}

		private void mnuPrejmenovat_Click(object sender, EventArgs e) {
			tvZakladna.SelectedNode.BeginEdit();
		}

		private void mnuSmazat_Click(object sender, EventArgs e) {
			Id id = VybranyBlok();
			// After confirmation the block goes from both the base and the global plan, the global
			// plan is saved, and the clipboard is cleared since it may hold the deleted block.
			if (MessageBox.Show(this, string.Format(texty.GetString("mesSmazat"), tvZakladna.SelectedNode.Text), Text,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			zakladna.Delete(id);
			globalPlan.Delete(id.ToByteArray(), true);
			globalPlan.Save();
			schranka = null;
			PoZmeneZakladny(id.GetParrent());
		}

		private void mnuZapamatovat_Click(object sender, EventArgs e) {
			schranka = VybranyBlok();
			// Copy and cut share this handler; the sender tells them apart.
			vyjmout = sender == mnuVyjmout;
			ObnovStav();
		}

		private void mnuVlozit_Click(object sender, EventArgs e) {
			Id cil = VybranyBlok();
			// The copy is made before the source is deleted. On cut the global plan's serial
			// numbers move from the old id to the one Copy returns, and both the old parent and
			// the target reload; a plain copy leaves the global plan as it is.
			byte[] nove = zakladna.Copy(schranka, cil);
			if (vyjmout) {
				zakladna.Delete(schranka);
				globalPlan.Move(schranka.ToByteArray(), nove);
				globalPlan.Save();
				Id zdroj = schranka;
				schranka = null;
				PoZmeneZakladny(zdroj.GetParrent(), cil);
			} else {
				PoZmeneZakladny(cil);
			}
		}

		/// <summary>
		/// Zeptá se, zda uložit změny plánu; vrací false, pokud se má akce zrušit.
		/// </summary>
		private bool UlozitZmeny() {
			// Yes continues only if saving succeeds, No continues without saving, and Cancel or
			// closing the box aborts the action.
			switch (MessageBox.Show(this, texty.GetString("mesUlozitZmeny"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
				case DialogResult.Yes: return Ulozit();
				case DialogResult.No: return true;
				default: return false;
			}
		}

		/// <summary>
		/// Uloží plán do jeho souboru, plán bez souboru jako nový; vrací, zda se uložil.
		/// </summary>
		private bool Ulozit() {
			if (plan.FileName == null) return UlozitJako();
			plan.Save(true);
			return true;
		}

		private static string SlozkaPlanu() {
			// Creates the folder if missing, so the dialogs always start in an existing folder.
			return Directory.CreateDirectory(Properties.Settings.Default.PlanPath).FullName;
		}

		private bool UlozitJako() {
			using (SaveFileDialog dlg = new SaveFileDialog()) {
				dlg.InitialDirectory = SlozkaPlanu();
				dlg.OverwritePrompt = false;   // na přepsání se ptá až podle plánu
				if (dlg.ShowDialog(this) != DialogResult.OK) return false;
				// A save without overwrite throws FileIsExistsException for an existing file; only
				// then is the user asked and the save repeated with overwrite.
				try {
					plan.Save(dlg.FileName, false);
				} catch (FileIsExistsException) {
					if (MessageBox.Show(this, string.Format(texty.GetString("mesPrepsat"), dlg.FileName), Text,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
					plan.Save(dlg.FileName, true);
				}
				return true;
			}
		}

		private string VyberPlan() {
			using (OpenFileDialog dlg = new OpenFileDialog()) {
				dlg.InitialDirectory = SlozkaPlanu();
				return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
			}
		}

		private void mnuNovy_Click(object sender, EventArgs e) {
			try {
				// Clearing without force throws ChangedException when there are unsaved changes;
				// the user is asked, and a new plan is then made.
				plan.Clear(false);
			} catch (ChangedException) {
				if (!UlozitZmeny()) return;
			}
			// Nový plán ještě nemá soubor, uloží se jako.
			plan = new Plan.Plan();
			// The new plan needs the base and the handler, as in the constructor.
			plan.Zakladna = zakladna;
			plan.Zmena += plan_Zmena;
			ObnovPlan();
		}

		private void mnuOtevrit_Click(object sender, EventArgs e) {
			string soubor = VyberPlan();
			if (soubor == null) return;
			try {
				// Same pattern as a new plan: load without force, on unsaved changes ask, then
				// load with force.
				plan.Load(soubor, false);
			} catch (ChangedException) {
				if (!UlozitZmeny()) return;
				plan.Load(soubor, true);
			}
		}

		private void mnuImport_Click(object sender, EventArgs e) {
			string soubor = VyberPlan();
			if (soubor != null) plan.Import(soubor);
		}

		private void mnuUlozit_Click(object sender, EventArgs e) {
			Ulozit();
		}

		private void mnuUlozitJako_Click(object sender, EventArgs e) {
			UlozitJako();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Closing is cancelled only when the plan has changes and the user cancels or the save
			// fails.
			e.Cancel = plan.Changed && !UlozitZmeny();
		}

		private void mnuPridatSn_Click(object sender, EventArgs e) {
			using (InputInt dlg = new InputInt(texty.GetString("mesPridatSn"), plan)) {
				// The dialog's number is cast to uint and added at the selected block, which is a
				// level-6 block whenever this item is enabled.
				if (dlg.ShowDialog(this) == DialogResult.OK) plan.Add((uint)dlg.Vstup, VybranyBlok());
			}
		}

		private void mnuPridatZGP_Click(object sender, EventArgs e) {
			plan.Add(globalPlan.GetItems(VybranyBlok().ToByteArray()));
		}

		private void mnuOdebratPolozku_Click(object sender, EventArgs e) {
			// The row's Index maps the grid row back to the item's position in the plan.
			plan.RemoveAt(((PlanListItem)dgvPlan.CurrentRow.DataBoundItem).Index);
		}

		private void mnuOdebratChybne_Click(object sender, EventArgs e) {
			plan.Remove(Plan.fItemStatus.Err);
		}

		private void mnuOdebratBlok_Click(object sender, EventArgs e) {
			plan.Remove(VybranyBlok());
		}

		private void mnuNastaveni_Click(object sender, EventArgs e) {
			using (Settings dlg = new Settings()) {
				DialogResult vysledek = dlg.ShowDialog(this);
				// Mono by nezměněné výchozí hodnoty uložil prázdné, proto se zapíší všechny hodnoty.
				foreach (SettingsPropertyValue hodnota in Properties.Settings.Default.PropertyValues)
					hodnota.PropertyValue = hodnota.PropertyValue;
				Properties.Settings.Default.Save();
				// Settings are saved whatever the result; OK reopens the base from a possibly
				// changed folder, Retry only asks for a restart.
				if (vysledek == DialogResult.OK) OtevriZakladnu();
				else if (vysledek == DialogResult.Retry) MessageBox.Show(this, texty.GetString("mesRestartovat"), Text);
			}
		}

		private void mnuPriradit_Click(object sender, EventArgs e) {
			Id id = VybranyBlok();
			using (InputInt dlg = new InputInt(texty.GetString("mesPriradit"), globalPlan)) {
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				// The serial number is stored under the block's id, the global plan saved, and the
				// block's children reloaded to show it.
				globalPlan.Add((uint)dlg.Vstup, id.ToByteArray());
			}
			globalPlan.Save();
			ObnovUzly(id);
			ObnovStav();
		}

		private void mnuOdebrat_Click(object sender, EventArgs e) {
			// The node is removed directly instead of reloading its parent.
			globalPlan.Delete((uint)tvZakladna.SelectedNode.Tag);
			globalPlan.Save();
			tvZakladna.SelectedNode.Remove();
			ObnovStav();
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
