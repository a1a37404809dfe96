namespace PlanCreator {
	partial class MainForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuSoubor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNovy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOtevrit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUlozit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUlozitJako = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuNastaveni = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKonec = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZakladna = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPridatBlok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrejmenovat = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSmazat = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuKopirovat = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVyjmout = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuVlozit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPriradit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOdebrat = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPlan = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPridatSn = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPridatZGP = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuOdebratPolozku = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOdebratChybne = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOdebratBlok = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNapoveda = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOProgramu = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvZakladna = new System.Windows.Forms.TreeView();
			this.dgvPlan = new System.Windows.Forms.DataGridView();
			this.colSn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblBlok = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblPlan = new System.Windows.Forms.ToolStripStatusLabel();
			this.pbPrubeh = new System.Windows.Forms.ToolStripProgressBar();
			this.menuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPlan)).BeginInit();
			this.splitContainer1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSoubor,
            this.mnuZakladna,
            this.mnuPlan,
            this.mnuNapoveda});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// mnuSoubor
			// 
			this.mnuSoubor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNovy,
            this.mnuOtevrit,
            this.mnuImport,
            this.mnuUlozit,
            this.mnuUlozitJako,
            this.toolStripSeparator4,
            this.mnuNastaveni,
            this.toolStripSeparator1,
            this.mnuKonec});
			this.mnuSoubor.Name = "mnuSoubor";
			resources.ApplyResources(this.mnuSoubor, "mnuSoubor");
			// 
			// mnuNovy
			// 
			this.mnuNovy.Name = "mnuNovy";
			resources.ApplyResources(this.mnuNovy, "mnuNovy");
			this.mnuNovy.Click += new System.EventHandler(this.mnuNovy_Click);
			// 
			// mnuOtevrit
			// 
			this.mnuOtevrit.Name = "mnuOtevrit";
			this.mnuOtevrit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			resources.ApplyResources(this.mnuOtevrit, "mnuOtevrit");
			this.mnuOtevrit.Click += new System.EventHandler(this.mnuOtevrit_Click);
			// 
			// mnuImport
			// 
			this.mnuImport.Name = "mnuImport";
			resources.ApplyResources(this.mnuImport, "mnuImport");
			this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
			// 
			// mnuUlozit
			// 
			this.mnuUlozit.Name = "mnuUlozit";
			this.mnuUlozit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			resources.ApplyResources(this.mnuUlozit, "mnuUlozit");
			this.mnuUlozit.Click += new System.EventHandler(this.mnuUlozit_Click);
			// 
			// mnuUlozitJako
			// 
			this.mnuUlozitJako.Name = "mnuUlozitJako";
			resources.ApplyResources(this.mnuUlozitJako, "mnuUlozitJako");
			this.mnuUlozitJako.Click += new System.EventHandler(this.mnuUlozitJako_Click);
			// 
			// mnuNastaveni
			// 
			this.mnuNastaveni.Name = "mnuNastaveni";
			resources.ApplyResources(this.mnuNastaveni, "mnuNastaveni");
			this.mnuNastaveni.Click += new System.EventHandler(this.mnuNastaveni_Click);
			// 
			// mnuKonec
			// 
			this.mnuKonec.Name = "mnuKonec";
			resources.ApplyResources(this.mnuKonec, "mnuKonec");
			this.mnuKonec.Click += new System.EventHandler(this.mnuKonec_Click);
			// 
			// mnuZakladna
			// 
			this.mnuZakladna.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPridatBlok,
            this.mnuPrejmenovat,
            this.mnuSmazat,
            this.toolStripSeparator2,
            this.mnuKopirovat,
            this.mnuVyjmout,
            this.mnuVlozit,
            this.toolStripSeparator3,
            this.mnuPriradit,
            this.mnuOdebrat});
			this.mnuZakladna.Name = "mnuZakladna";
			resources.ApplyResources(this.mnuZakladna, "mnuZakladna");
			// 
			// mnuPridatBlok
			// 
			this.mnuPridatBlok.Name = "mnuPridatBlok";
			resources.ApplyResources(this.mnuPridatBlok, "mnuPridatBlok");
			this.mnuPridatBlok.Click += new System.EventHandler(this.mnuPridatBlok_Click);
			// 
			// mnuPrejmenovat
			// 
			this.mnuPrejmenovat.Name = "mnuPrejmenovat";
			this.mnuPrejmenovat.ShortcutKeys = System.Windows.Forms.Keys.F2;
			resources.ApplyResources(this.mnuPrejmenovat, "mnuPrejmenovat");
			this.mnuPrejmenovat.Click += new System.EventHandler(this.mnuPrejmenovat_Click);
			// 
			// mnuSmazat
			// 
			this.mnuSmazat.Name = "mnuSmazat";
			resources.ApplyResources(this.mnuSmazat, "mnuSmazat");
			this.mnuSmazat.Click += new System.EventHandler(this.mnuSmazat_Click);
			// 
			// mnuKopirovat
			// 
			this.mnuKopirovat.Name = "mnuKopirovat";
			resources.ApplyResources(this.mnuKopirovat, "mnuKopirovat");
			this.mnuKopirovat.Click += new System.EventHandler(this.mnuZapamatovat_Click);
			// 
			// mnuVyjmout
			// 
			this.mnuVyjmout.Name = "mnuVyjmout";
			resources.ApplyResources(this.mnuVyjmout, "mnuVyjmout");
			this.mnuVyjmout.Click += new System.EventHandler(this.mnuZapamatovat_Click);
			// 
			// mnuVlozit
			// 
			this.mnuVlozit.Name = "mnuVlozit";
			resources.ApplyResources(this.mnuVlozit, "mnuVlozit");
			this.mnuVlozit.Click += new System.EventHandler(this.mnuVlozit_Click);
			// 
			// mnuPriradit
			// 
			this.mnuPriradit.Name = "mnuPriradit";
			resources.ApplyResources(this.mnuPriradit, "mnuPriradit");
			this.mnuPriradit.Click += new System.EventHandler(this.mnuPriradit_Click);
			// 
			// mnuOdebrat
			// 
			this.mnuOdebrat.Name = "mnuOdebrat";
			resources.ApplyResources(this.mnuOdebrat, "mnuOdebrat");
			this.mnuOdebrat.Click += new System.EventHandler(this.mnuOdebrat_Click);
			// 
			// mnuPlan
			// 
			this.mnuPlan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPridatSn,
            this.mnuPridatZGP,
            this.toolStripSeparator5,
            this.mnuOdebratPolozku,
            this.mnuOdebratChybne,
            this.mnuOdebratBlok});
			this.mnuPlan.Name = "mnuPlan";
			resources.ApplyResources(this.mnuPlan, "mnuPlan");
			// 
			// mnuPridatSn
			// 
			this.mnuPridatSn.Name = "mnuPridatSn";
			resources.ApplyResources(this.mnuPridatSn, "mnuPridatSn");
			this.mnuPridatSn.Click += new System.EventHandler(this.mnuPridatSn_Click);
			// 
			// mnuPridatZGP
			// 
			this.mnuPridatZGP.Name = "mnuPridatZGP";
			resources.ApplyResources(this.mnuPridatZGP, "mnuPridatZGP");
			this.mnuPridatZGP.Click += new System.EventHandler(this.mnuPridatZGP_Click);
			// 
			// mnuOdebratPolozku
			// 
			this.mnuOdebratPolozku.Name = "mnuOdebratPolozku";
			resources.ApplyResources(this.mnuOdebratPolozku, "mnuOdebratPolozku");
			this.mnuOdebratPolozku.Click += new System.EventHandler(this.mnuOdebratPolozku_Click);
			// 
			// mnuOdebratChybne
			// 
			this.mnuOdebratChybne.Name = "mnuOdebratChybne";
			resources.ApplyResources(this.mnuOdebratChybne, "mnuOdebratChybne");
			this.mnuOdebratChybne.Click += new System.EventHandler(this.mnuOdebratChybne_Click);
			// 
			// mnuOdebratBlok
			// 
			this.mnuOdebratBlok.Name = "mnuOdebratBlok";
			resources.ApplyResources(this.mnuOdebratBlok, "mnuOdebratBlok");
			this.mnuOdebratBlok.Click += new System.EventHandler(this.mnuOdebratBlok_Click);
			// 
			// mnuNapoveda
			// 
			this.mnuNapoveda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOProgramu});
			this.mnuNapoveda.Name = "mnuNapoveda";
			resources.ApplyResources(this.mnuNapoveda, "mnuNapoveda");
			// 
			// mnuOProgramu
			// 
			this.mnuOProgramu.Name = "mnuOProgramu";
			resources.ApplyResources(this.mnuOProgramu, "mnuOProgramu");
			this.mnuOProgramu.Click += new System.EventHandler(this.mnuOProgramu_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Size = new System.Drawing.Size(800, 514);
			this.splitContainer1.SplitterDistance = 300;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvZakladna);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.dgvPlan);
			// 
			// tvZakladna
			// 
			this.tvZakladna.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvZakladna.HideSelection = false;
			this.tvZakladna.LabelEdit = true;
			this.tvZakladna.Name = "tvZakladna";
			this.tvZakladna.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvZakladna_BeforeLabelEdit);
			this.tvZakladna.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvZakladna_AfterLabelEdit);
			this.tvZakladna.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvZakladna_BeforeExpand);
			this.tvZakladna.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvZakladna_AfterSelect);
			this.tvZakladna.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvZakladna_MouseDown);
			// 
			// dgvPlan
			// 
			this.dgvPlan.AllowUserToAddRows = false;
			this.dgvPlan.AllowUserToDeleteRows = false;
			this.dgvPlan.AutoGenerateColumns = false;
			this.dgvPlan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSn,
            this.colId,
            this.colStatus});
			this.dgvPlan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPlan.MultiSelect = false;
			this.dgvPlan.Name = "dgvPlan";
			this.dgvPlan.ReadOnly = true;
			this.dgvPlan.RowHeadersVisible = false;
			this.dgvPlan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// colSn
			// 
			this.colSn.DataPropertyName = "Sn";
			resources.ApplyResources(this.colSn, "colSn");
			this.colSn.Name = "colSn";
			// 
			// colId
			// 
			this.colId.DataPropertyName = "Id";
			resources.ApplyResources(this.colId, "colId");
			this.colId.Name = "colId";
			// 
			// colStatus
			// 
			this.colStatus.DataPropertyName = "Status";
			resources.ApplyResources(this.colStatus, "colStatus");
			this.colStatus.Name = "colStatus";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblBlok,
            this.lblPlan,
            this.pbPrubeh});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// lblBlok
			// 
			this.lblBlok.Name = "lblBlok";
			// 
			// lblPlan
			// 
			this.lblPlan.Name = "lblPlan";
			this.lblPlan.Spring = true;
			this.lblPlan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbPrubeh
			// 
			this.pbPrubeh.Name = "pbPrubeh";
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvPlan)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuSoubor;
		private System.Windows.Forms.ToolStripMenuItem mnuNovy;
		private System.Windows.Forms.ToolStripMenuItem mnuOtevrit;
		private System.Windows.Forms.ToolStripMenuItem mnuImport;
		private System.Windows.Forms.ToolStripMenuItem mnuUlozit;
		private System.Windows.Forms.ToolStripMenuItem mnuUlozitJako;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mnuNastaveni;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuKonec;
		private System.Windows.Forms.ToolStripMenuItem mnuZakladna;
		private System.Windows.Forms.ToolStripMenuItem mnuPridatBlok;
		private System.Windows.Forms.ToolStripMenuItem mnuPrejmenovat;
		private System.Windows.Forms.ToolStripMenuItem mnuSmazat;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnuKopirovat;
		private System.Windows.Forms.ToolStripMenuItem mnuVyjmout;
		private System.Windows.Forms.ToolStripMenuItem mnuVlozit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mnuPriradit;
		private System.Windows.Forms.ToolStripMenuItem mnuOdebrat;
		private System.Windows.Forms.ToolStripMenuItem mnuPlan;
		private System.Windows.Forms.ToolStripMenuItem mnuPridatSn;
		private System.Windows.Forms.ToolStripMenuItem mnuPridatZGP;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem mnuOdebratPolozku;
		private System.Windows.Forms.ToolStripMenuItem mnuOdebratChybne;
		private System.Windows.Forms.ToolStripMenuItem mnuOdebratBlok;
		private System.Windows.Forms.ToolStripMenuItem mnuNapoveda;
		private System.Windows.Forms.ToolStripMenuItem mnuOProgramu;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView tvZakladna;
		private System.Windows.Forms.DataGridView dgvPlan;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSn;
		private System.Windows.Forms.DataGridViewTextBoxColumn colId;
		private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblBlok;
		private System.Windows.Forms.ToolStripStatusLabel lblPlan;
		private System.Windows.Forms.ToolStripProgressBar pbPrubeh;
	}
}
