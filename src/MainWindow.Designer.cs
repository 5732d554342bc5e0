namespace MBOXConverterWizard
{
    partial class MainWindow
    {
        private System.Windows.Forms.Button btnSelectMailbox;
        private System.Windows.Forms.OpenFileDialog openMailboxDialog;
        private System.Windows.Forms.ComboBox cmbTarget;
        private System.Windows.Forms.CheckBox cfcf691b5adf024a7c8626cb338975592;
        private System.Windows.Forms.ComboBox cc496d1868bffb59fa3083dab21cc879d;
        private System.Windows.Forms.ComboBox c3169bb2cc2188e3af6dcf4738f3596a6;
        private System.Windows.Forms.ComboBox c3faba7d23c2c0f96520a78f5fc5b908c;
        private System.Windows.Forms.Label c1f5886fb5cf2093de7e07c5eeb16eeed;
        private System.Windows.Forms.Label ce955d3233f25a29a750264eb27f6c93f;
        private System.Windows.Forms.CheckBox chkOwnImapSettings;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        private void InitializeComponent()
        {
            this.btnSelectMailbox = new System.Windows.Forms.Button();
            this.openMailboxDialog = new System.Windows.Forms.OpenFileDialog();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.cfcf691b5adf024a7c8626cb338975592 = new System.Windows.Forms.CheckBox();
            this.cc496d1868bffb59fa3083dab21cc879d = new System.Windows.Forms.ComboBox();
            this.c3169bb2cc2188e3af6dcf4738f3596a6 = new System.Windows.Forms.ComboBox();
            this.c3faba7d23c2c0f96520a78f5fc5b908c = new System.Windows.Forms.ComboBox();
            this.c1f5886fb5cf2093de7e07c5eeb16eeed = new System.Windows.Forms.Label();
            this.ce955d3233f25a29a750264eb27f6c93f = new System.Windows.Forms.Label();
            this.chkOwnImapSettings = new System.Windows.Forms.CheckBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // mailbox choice
            this.btnSelectMailbox.SetBounds(12, 12, 140, 25);
            this.btnSelectMailbox.Text = "Choose mailbox...";
            this.btnSelectMailbox.Click += new System.EventHandler(this.btnSelectMailbox_Click);
            // target list
            this.cmbTarget.SetBounds(12, 46, 320, 21);
            this.cmbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTarget.Items.Add("");
            this.cmbTarget.SelectedIndexChanged += new System.EventHandler(this.cmbTarget_SelectedIndexChanged);
            this.cfcf691b5adf024a7c8626cb338975592.SetBounds(344, 46, 200, 21);
            this.cfcf691b5adf024a7c8626cb338975592.Text = "Contacts";
            this.cfcf691b5adf024a7c8626cb338975592.CheckedChanged += new System.EventHandler(this.cfcf691b5adf024a7c8626cb338975592_CheckedChanged);
            // target options
            this.cc496d1868bffb59fa3083dab21cc879d.SetBounds(12, 78, 100, 21);
            this.cc496d1868bffb59fa3083dab21cc879d.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cc496d1868bffb59fa3083dab21cc879d.Items.Add("");
            this.c3169bb2cc2188e3af6dcf4738f3596a6.SetBounds(122, 78, 100, 21);
            this.c3169bb2cc2188e3af6dcf4738f3596a6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c3169bb2cc2188e3af6dcf4738f3596a6.Items.Add("");
            this.c3faba7d23c2c0f96520a78f5fc5b908c.SetBounds(232, 78, 100, 21);
            this.c3faba7d23c2c0f96520a78f5fc5b908c.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c3faba7d23c2c0f96520a78f5fc5b908c.Items.Add("");
            this.c1f5886fb5cf2093de7e07c5eeb16eeed.SetBounds(344, 78, 90, 21);
            this.ce955d3233f25a29a750264eb27f6c93f.SetBounds(444, 78, 100, 21);
            // account
            this.chkOwnImapSettings.SetBounds(12, 110, 320, 21);
            this.chkOwnImapSettings.Text = "Use my own IMAP host and port";
            this.lblLogin.SetBounds(12, 142, 100, 21);
            this.lblLogin.Text = "Login";
            this.txtLogin.SetBounds(122, 140, 210, 21);
            this.lblPassword.SetBounds(12, 172, 100, 21);
            this.lblPassword.Text = "Password";
            this.txtPassword.SetBounds(122, 170, 210, 21);
            this.txtPassword.UseSystemPasswordChar = true;
            this.lblHost.SetBounds(12, 202, 100, 21);
            this.lblHost.Text = "IMAP host";
            this.txtHost.SetBounds(122, 200, 210, 21);
            this.lblPort.SetBounds(12, 232, 100, 21);
            this.lblPort.Text = "IMAP port";
            this.txtPort.SetBounds(122, 230, 80, 21);
            // output
            this.lblOutput.SetBounds(12, 262, 100, 21);
            this.lblOutput.Text = "Output";
            this.txtOutput.SetBounds(122, 260, 330, 21);
            this.btnBrowse.SetBounds(462, 258, 82, 25);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // run
            this.btnConvert.SetBounds(12, 296, 100, 25);
            this.btnConvert.Text = ConvertText;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            this.lblStatus.SetBounds(122, 300, 420, 21);
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // MainWindow
            this.ClientSize = new System.Drawing.Size(556, 334);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnSelectMailbox, this.cmbTarget, this.cfcf691b5adf024a7c8626cb338975592,
                this.cc496d1868bffb59fa3083dab21cc879d, this.c3169bb2cc2188e3af6dcf4738f3596a6, this.c3faba7d23c2c0f96520a78f5fc5b908c,
                this.c1f5886fb5cf2093de7e07c5eeb16eeed, this.ce955d3233f25a29a750264eb27f6c93f, this.chkOwnImapSettings,
                this.lblLogin, this.txtLogin, this.lblPassword, this.txtPassword,
                this.lblHost, this.txtHost, this.lblPort, this.txtPort,
                this.lblOutput, this.txtOutput, this.btnBrowse,
                this.btnConvert, this.lblStatus });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Text = caption;
            this.ResumeLayout(false);
        }
    }
}
