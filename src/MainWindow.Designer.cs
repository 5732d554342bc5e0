namespace MBOXConverterWizard
{
    partial class MainWindow
    {
        private System.Windows.Forms.Button btnSelectMailbox;
        private System.Windows.Forms.OpenFileDialog openMailboxDialog;
        private System.Windows.Forms.ComboBox ceedebcf577d6084ecdd544dbba2fe2cd;
        private System.Windows.Forms.CheckBox cfcf691b5adf024a7c8626cb338975592;
        private System.Windows.Forms.ComboBox cc496d1868bffb59fa3083dab21cc879d;
        private System.Windows.Forms.ComboBox c3169bb2cc2188e3af6dcf4738f3596a6;
        private System.Windows.Forms.ComboBox c3faba7d23c2c0f96520a78f5fc5b908c;
        private System.Windows.Forms.Label c1f5886fb5cf2093de7e07c5eeb16eeed;
        private System.Windows.Forms.Label ce955d3233f25a29a750264eb27f6c93f;
        private System.Windows.Forms.CheckBox ca149301c31e8a673c9cbcc48c2184829;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox c4a35379c29e8eb1c172774a1ffbc3dc8;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox ce9f59a69a6cf867def69975069ea7542;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox ce279a17c0192c3153a3446ade1ec39d7;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox c4e880ebad99e38ad7231587cac514179;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox cae3bef7595d55e52585a984b8bbebf74;
        private System.Windows.Forms.Button cc6a6cb4abfec43a65f8a2deba3c84c0e;
        private System.Windows.Forms.Button c6c848825a3cf04c5feef6e966d2ccfa6;
        private System.Windows.Forms.Label cd0406252759b9ee2303807d6469d2c77;
        private System.Windows.Forms.FolderBrowserDialog c0a9700eb49690cf36d52fd717c3f7e77;
        private System.Windows.Forms.SaveFileDialog c2d792b797fc5d40b67e31795f6dd7231;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        private void InitializeComponent()
        {
            this.btnSelectMailbox = new System.Windows.Forms.Button();
            this.openMailboxDialog = new System.Windows.Forms.OpenFileDialog();
            this.ceedebcf577d6084ecdd544dbba2fe2cd = new System.Windows.Forms.ComboBox();
            this.cfcf691b5adf024a7c8626cb338975592 = new System.Windows.Forms.CheckBox();
            this.cc496d1868bffb59fa3083dab21cc879d = new System.Windows.Forms.ComboBox();
            this.c3169bb2cc2188e3af6dcf4738f3596a6 = new System.Windows.Forms.ComboBox();
            this.c3faba7d23c2c0f96520a78f5fc5b908c = new System.Windows.Forms.ComboBox();
            this.c1f5886fb5cf2093de7e07c5eeb16eeed = new System.Windows.Forms.Label();
            this.ce955d3233f25a29a750264eb27f6c93f = new System.Windows.Forms.Label();
            this.ca149301c31e8a673c9cbcc48c2184829 = new System.Windows.Forms.CheckBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.c4a35379c29e8eb1c172774a1ffbc3dc8 = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.ce9f59a69a6cf867def69975069ea7542 = new System.Windows.Forms.TextBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.ce279a17c0192c3153a3446ade1ec39d7 = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.c4e880ebad99e38ad7231587cac514179 = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.cae3bef7595d55e52585a984b8bbebf74 = new System.Windows.Forms.TextBox();
            this.cc6a6cb4abfec43a65f8a2deba3c84c0e = new System.Windows.Forms.Button();
            this.c6c848825a3cf04c5feef6e966d2ccfa6 = new System.Windows.Forms.Button();
            this.cd0406252759b9ee2303807d6469d2c77 = new System.Windows.Forms.Label();
            this.c0a9700eb49690cf36d52fd717c3f7e77 = new System.Windows.Forms.FolderBrowserDialog();
            this.c2d792b797fc5d40b67e31795f6dd7231 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // mailbox choice
            this.btnSelectMailbox.SetBounds(12, 12, 140, 25);
            this.btnSelectMailbox.Text = "Choose mailbox...";
            this.btnSelectMailbox.Click += new System.EventHandler(this.btnSelectMailbox_Click);
            // target list
            this.ceedebcf577d6084ecdd544dbba2fe2cd.SetBounds(12, 46, 320, 21);
            this.ceedebcf577d6084ecdd544dbba2fe2cd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ceedebcf577d6084ecdd544dbba2fe2cd.Items.Add("");
            this.ceedebcf577d6084ecdd544dbba2fe2cd.SelectedIndexChanged += new System.EventHandler(this.ceedebcf577d6084ecdd544dbba2fe2cd_SelectedIndexChanged);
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
            this.ca149301c31e8a673c9cbcc48c2184829.SetBounds(12, 110, 320, 21);
            this.ca149301c31e8a673c9cbcc48c2184829.Text = "Use my own IMAP host and port";
            this.lblLogin.SetBounds(12, 142, 100, 21);
            this.lblLogin.Text = "Login";
            this.c4a35379c29e8eb1c172774a1ffbc3dc8.SetBounds(122, 140, 210, 21);
            this.lblPassword.SetBounds(12, 172, 100, 21);
            this.lblPassword.Text = "Password";
            this.ce9f59a69a6cf867def69975069ea7542.SetBounds(122, 170, 210, 21);
            this.ce9f59a69a6cf867def69975069ea7542.UseSystemPasswordChar = true;
            this.lblHost.SetBounds(12, 202, 100, 21);
            this.lblHost.Text = "IMAP host";
            this.ce279a17c0192c3153a3446ade1ec39d7.SetBounds(122, 200, 210, 21);
            this.lblPort.SetBounds(12, 232, 100, 21);
            this.lblPort.Text = "IMAP port";
            this.c4e880ebad99e38ad7231587cac514179.SetBounds(122, 230, 80, 21);
            // output
            this.lblOutput.SetBounds(12, 262, 100, 21);
            this.lblOutput.Text = "Output";
            this.cae3bef7595d55e52585a984b8bbebf74.SetBounds(122, 260, 330, 21);
            this.cc6a6cb4abfec43a65f8a2deba3c84c0e.SetBounds(462, 258, 82, 25);
            this.cc6a6cb4abfec43a65f8a2deba3c84c0e.Text = "Browse...";
            this.cc6a6cb4abfec43a65f8a2deba3c84c0e.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // run
            this.c6c848825a3cf04c5feef6e966d2ccfa6.SetBounds(12, 296, 100, 25);
            this.c6c848825a3cf04c5feef6e966d2ccfa6.Text = ConvertText;
            this.c6c848825a3cf04c5feef6e966d2ccfa6.Click += new System.EventHandler(this.c6c848825a3cf04c5feef6e966d2ccfa6_Click);
            this.cd0406252759b9ee2303807d6469d2c77.SetBounds(122, 300, 420, 21);
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // MainWindow
            this.ClientSize = new System.Drawing.Size(556, 334);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnSelectMailbox, this.ceedebcf577d6084ecdd544dbba2fe2cd, this.cfcf691b5adf024a7c8626cb338975592,
                this.cc496d1868bffb59fa3083dab21cc879d, this.c3169bb2cc2188e3af6dcf4738f3596a6, this.c3faba7d23c2c0f96520a78f5fc5b908c,
                this.c1f5886fb5cf2093de7e07c5eeb16eeed, this.ce955d3233f25a29a750264eb27f6c93f, this.ca149301c31e8a673c9cbcc48c2184829,
                this.lblLogin, this.c4a35379c29e8eb1c172774a1ffbc3dc8, this.lblPassword, this.ce9f59a69a6cf867def69975069ea7542,
                this.lblHost, this.ce279a17c0192c3153a3446ade1ec39d7, this.lblPort, this.c4e880ebad99e38ad7231587cac514179,
                this.lblOutput, this.cae3bef7595d55e52585a984b8bbebf74, this.cc6a6cb4abfec43a65f8a2deba3c84c0e,
                this.c6c848825a3cf04c5feef6e966d2ccfa6, this.cd0406252759b9ee2303807d6469d2c77 });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Text = cd8f970239dee04c8ee933fe31d213324;
            this.ResumeLayout(false);
        }
    }
}
