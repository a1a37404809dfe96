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
			this.mnuNapoveda = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOProgramu = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvZakladna = new System.Windows.Forms.TreeView();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblBlok = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSoubor,
            this.mnuZakladna,
            this.mnuNapoveda});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// mnuSoubor
			// 
			this.mnuSoubor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNastaveni,
            this.toolStripSeparator1,
            this.mnuKonec});
			this.mnuSoubor.Name = "mnuSoubor";
			resources.ApplyResources(this.mnuSoubor, "mnuSoubor");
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
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblBlok});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// lblBlok
			// 
			this.lblBlok.Name = "lblBlok";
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
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuSoubor;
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
		private System.Windows.Forms.ToolStripMenuItem mnuNapoveda;
		private System.Windows.Forms.ToolStripMenuItem mnuOProgramu;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TreeView tvZakladna;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblBlok;
	}
}
