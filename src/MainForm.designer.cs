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
			this.mnuNapoveda = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOProgramu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSoubor,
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
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "MainForm";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuSoubor;
		private System.Windows.Forms.ToolStripMenuItem mnuNastaveni;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuKonec;
		private System.Windows.Forms.ToolStripMenuItem mnuNapoveda;
		private System.Windows.Forms.ToolStripMenuItem mnuOProgramu;
	}
}
