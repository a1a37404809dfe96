/*
 * A modal dialog that copies the stored base path, plan path and six names from
 * Properties.Settings.Default into its controls, lets the user restore defaults, and on OK writes
 * back only the values that differ. The caller learns what changed through DialogResult: Cancel
 * when nothing differs or Storno was pressed, Retry when the plan path or a name changed, and OK
 * when the base path changed. Nothing typed into the controls reaches the settings until
 * btnOk_Click runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlanCreator {
    public class Settings : Form {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        private Button btnStorno;
        private Panel panel1;
        private Button btnOk;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private UserControls.DirectoryTextBoxWithButton BaseDirectory;
        private GroupBox groupBox1;
        private TextBox txbNameU1;
        private Label label6;
        private TextBox txbNameU2;
        private Label label5;
        private TextBox txbNameU3;
        private Label label4;
        private TextBox txbNameU4;
        private Label label3;
        private TextBox txbNameU5;
        private Label label2;
        private TextBox txbNameU6;
        private Label label1;
        private Button btnBaseDefault;
        private Label label8;
        private TabPage tabPage2;
        private UserControls.DirectoryTextBoxWithButton PlanDirectory;
        private Button btnPlanDefault;
        private Label label9;

        public Settings() {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. Each time the dialog opens, it
        /// replaces the null values the designer code assigns with the current stored values.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e) {
            BaseDirectory.Value = Properties.Settings.Default.BasePath;
            PlanDirectory.Value = Properties.Settings.Default.PlanPath;

            txbNameU6.Text = Properties.Settings.Default.NameU6;
            txbNameU5.Text = Properties.Settings.Default.NameU5;
            txbNameU4.Text = Properties.Settings.Default.NameU4;
            txbNameU3.Text = Properties.Settings.Default.NameU3;
            txbNameU2.Text = Properties.Settings.Default.NameU2;
            txbNameU1.Text = Properties.Settings.Default.NameU1;
        }

        private void btnPlanDefault_Click(object sender, EventArgs e) {
            PlanDirectory.Value = MainForm.DEF_PATH_PLAN;
        }

        /// <summary>
        /// Restores the base path and all six names, while btnPlanDefault_Click touches only the
        /// plan path. Neither writes to the settings, so Storno still discards these defaults.
        /// </summary>
        private void btnBaseDefault_Click(object sender, EventArgs e) {
            BaseDirectory.Value = MainForm.DEF_PATH_BP;

            txbNameU6.Text = Properties.Resources.DefaultNameU6;
            txbNameU5.Text = Properties.Resources.DefaultNameU5;
            txbNameU4.Text = Properties.Resources.DefaultNameU4;
            txbNameU3.Text = Properties.Resources.DefaultNameU3;
            txbNameU2.Text = Properties.Resources.DefaultNameU2;
            txbNameU1.Text = Properties.Resources.DefaultNameU1;
        }

        /// <summary>
        /// Starts from Cancel and raises the result as each field is compared. btnOk has no
        /// DialogResult of its own, so the explicit Close call at the end is what closes the
        /// dialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;

            if (Properties.Settings.Default.PlanPath != PlanDirectory.Value) {
                Properties.Settings.Default.PlanPath = PlanDirectory.Value;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            if (Properties.Settings.Default.NameU6 != txbNameU6.Text) {
                Properties.Settings.Default.NameU6 = txbNameU6.Text;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            if (Properties.Settings.Default.NameU5 != txbNameU5.Text) {
                Properties.Settings.Default.NameU5 = txbNameU5.Text;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            if (Properties.Settings.Default.NameU4 != txbNameU4.Text) {
                Properties.Settings.Default.NameU4 = txbNameU4.Text;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            if (Properties.Settings.Default.NameU3 != txbNameU3.Text) {
                Properties.Settings.Default.NameU3 = txbNameU3.Text;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            if (Properties.Settings.Default.NameU2 != txbNameU2.Text) {
                Properties.Settings.Default.NameU2 = txbNameU2.Text;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            if (Properties.Settings.Default.NameU1 != txbNameU1.Text) {
                Properties.Settings.Default.NameU1 = txbNameU1.Text;
                DialogResult = DialogResult.Retry;  //Do nového správného otevření se musí ještě restartovat aplikace
            }
            // This check runs last, so it overrides any earlier Retry: if both the plan path and
            // the base path changed, the dialog returns OK.
            if(Properties.Settings.Default.BasePath != BaseDirectory.Value) {
                Properties.Settings.Default.BasePath = BaseDirectory.Value;
                DialogResult = DialogResult.OK;     //Stačí jen znovu načíst
            }
            Close();
        }

        /// <summary>
        /// Forces the newly selected tab page to repaint when the user switches tabs.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e) {
            e.TabPage.Refresh();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the Load, Click and Selected handlers. Texts,
        /// positions and sizes come from the form's resources through ApplyResources. Layout is
        /// suspended while controls are added, so it is computed once at the end.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings));
            this.btnStorno = new Button();
            this.panel1 = new Panel();
            this.btnOk = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.BaseDirectory = new UserControls.DirectoryTextBoxWithButton();
            this.groupBox1 = new GroupBox();
            this.txbNameU1 = new TextBox();
            this.label6 = new Label();
            this.txbNameU2 = new TextBox();
            this.label5 = new Label();
            this.txbNameU3 = new TextBox();
            this.label4 = new Label();
            this.txbNameU4 = new TextBox();
            this.label3 = new Label();
            this.txbNameU5 = new TextBox();
            this.label2 = new Label();
            this.txbNameU6 = new TextBox();
            this.label1 = new Label();
            this.btnBaseDefault = new Button();
            this.label8 = new Label();
            this.tabPage2 = new TabPage();
            this.PlanDirectory = new UserControls.DirectoryTextBoxWithButton();
            this.btnPlanDefault = new Button();
            this.label9 = new Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStorno
            // 
            resources.ApplyResources(this.btnStorno, "btnStorno");
            this.btnStorno.DialogResult = DialogResult.Cancel;
            this.btnStorno.Name = "btnStorno";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnStorno);
            this.panel1.Name = "panel1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Selected += new TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.BaseDirectory);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.btnBaseDefault);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // BaseDirectory
            // 
            resources.ApplyResources(this.BaseDirectory, "BaseDirectory");
            this.BaseDirectory.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.BaseDirectory.BrowserDescription = null;
            this.BaseDirectory.Name = "BaseDirectory";
            this.BaseDirectory.Value = null;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txbNameU1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txbNameU2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txbNameU3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txbNameU4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txbNameU5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txbNameU6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txbNameU1
            // 
            resources.ApplyResources(this.txbNameU1, "txbNameU1");
            this.txbNameU1.Name = "txbNameU1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txbNameU2
            // 
            resources.ApplyResources(this.txbNameU2, "txbNameU2");
            this.txbNameU2.Name = "txbNameU2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txbNameU3
            // 
            resources.ApplyResources(this.txbNameU3, "txbNameU3");
            this.txbNameU3.Name = "txbNameU3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txbNameU4
            // 
            resources.ApplyResources(this.txbNameU4, "txbNameU4");
            this.txbNameU4.Name = "txbNameU4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txbNameU5
            // 
            resources.ApplyResources(this.txbNameU5, "txbNameU5");
            this.txbNameU5.Name = "txbNameU5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txbNameU6
            // 
            resources.ApplyResources(this.txbNameU6, "txbNameU6");
            this.txbNameU6.Name = "txbNameU6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnBaseDefault
            // 
            resources.ApplyResources(this.btnBaseDefault, "btnBaseDefault");
            this.btnBaseDefault.Name = "btnBaseDefault";
            this.btnBaseDefault.Click += new EventHandler(this.btnBaseDefault_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.PlanDirectory);
            this.tabPage2.Controls.Add(this.btnPlanDefault);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // PlanDirectory
            // 
            resources.ApplyResources(this.PlanDirectory, "PlanDirectory");
            this.PlanDirectory.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.PlanDirectory.BrowserDescription = null;
            this.PlanDirectory.Name = "PlanDirectory";
            this.PlanDirectory.Value = null;
            // 
            // btnPlanDefault
            // 
            resources.ApplyResources(this.btnPlanDefault, "btnPlanDefault");
            this.btnPlanDefault.Name = "btnPlanDefault";
            this.btnPlanDefault.Click += new EventHandler(this.btnPlanDefault_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.Settings_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
