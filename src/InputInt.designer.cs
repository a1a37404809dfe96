namespace PlanCreator {
	partial class InputInt {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputInt));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblNadpis = new System.Windows.Forms.Label();
			this.intVstup = new System.Windows.Forms.NumericUpDown();
			this.Err = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.intVstup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Err)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblNadpis
			// 
			resources.ApplyResources(this.lblNadpis, "lblNadpis");
			this.lblNadpis.Name = "lblNadpis";
			// 
			// intVstup
			// 
			resources.ApplyResources(this.intVstup, "intVstup");
			this.intVstup.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.intVstup.Minimum = new decimal(new int[] {
            2030001,
            0,
            0,
            0});
			this.intVstup.Name = "intVstup";
			this.intVstup.Value = new decimal(new int[] {
            2030001,
            0,
            0,
            0});
			this.intVstup.ValueChanged += new System.EventHandler(this.intVstup_ValueChanged);
			// 
			// Err
			// 
			resources.ApplyResources(this.Err, "Err");
			this.Err.Name = "Err";
			this.Err.TabStop = false;
			// 
			// InputInt
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.Err);
			this.Controls.Add(this.intVstup);
			this.Controls.Add(this.lblNadpis);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputInt";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.InputInt_Load);
			((System.ComponentModel.ISupportInitialize)(this.intVstup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Err)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblNadpis;
		private System.Windows.Forms.NumericUpDown intVstup;
		private System.Windows.Forms.PictureBox Err;
	}
}
