using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MimeKit;

namespace MBOXConverterWizard
{
    public partial class MainWindow : Form
    {
        private const string ConvertText = "Convert";

        // The chosen target: the index in the target list.
        private int ce169df2484c3de3009d17bb9eedcb2ae;
        private int c9350ec008c102344b3fcb668b5b3bd5f;
        // IMAP host, port, login and password of the upload.
        private string cd0e7272ee1819e2aa7f0f35c0daecb8b;
        private int c99f7f39aa40313da666bdb3679339e05;
        private string c23827b40e498dbe50bc7dfd39e4987c5;
        private string c440012e75acf9d40d31149718a529d11;
        // What the output path holds: id 3001 for a new folder, id 3094 for a file.
        private string cb798f69475db0a23265d2e26409c56b4;
        // Target 21's folder.
        private string c2f6bc42f133542b8bcbd08304b63c2f0;
        // The caption of every message box.
        private string cd8f970239dee04c8ee933fe31d213324 = "Backup Thunderbird E-Mail";
        private bool c7b43015fc6b21a3941069f38d91a6449;
        // The edition of the program; nothing here sets them.
        private bool c8e4cb9a53b32b7e174d48678894c94e8;
        private bool cc1acfed1ec434ce73997c17dffafac35;
        // The conversion thread.
        private Thread c865f424536e7be813564de67e7723c43;
        // The MBOX file that the conversion reads.
        private string mailboxPath;

        private delegate void cc234f154dde8d537c88b3b2fcacea127();
        private delegate void c341299fa06c0e3cf2247d26b4cac9765();

        public MainWindow()
        {
            InitializeComponent();
            SelectMailbox();
        }

        private static bool IsUploadTarget(int target)
        {
            return new[] { 14, 15, 16, 23, 24, 25, 26 }.Contains(target);
        }

        private void btnSelectMailbox_Click(object sender, EventArgs e)
        {
            if (openMailboxDialog.ShowDialog() == DialogResult.OK)
            {
                mailboxPath = openMailboxDialog.FileName;
                SelectMailbox();
            }
        }

        private void cmbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            ce169df2484c3de3009d17bb9eedcb2ae = cmbTarget.SelectedIndex;
        }

        private void cfcf691b5adf024a7c8626cb338975592_CheckedChanged(object sender, EventArgs e)
        {
            SelectMailbox();
        }

        /// <summary>
        /// Convert, or Stop while the conversion thread runs. Uploads go through the background
        /// worker, every other target straight to the conversion thread.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (c865f424536e7be813564de67e7723c43 != null && c865f424536e7be813564de67e7723c43.IsAlive)
            {
                c865f424536e7be813564de67e7723c43.Abort();
                c9720cb7bba6a20208da8bdd2b9b27951();
            }
            else if (IsUploadTarget(ce169df2484c3de3009d17bb9eedcb2ae))
                backgroundWorker.RunWorkerAsync();
            else
                StartWorkerThread();
        }

        /// <summary>
        /// Puts the form back after a run or an early exit: what the thread starters disabled is
        /// enabled again and the button is Convert again.
        /// </summary>
        private void c9720cb7bba6a20208da8bdd2b9b27951()
        {
            if (!lblStatus.InvokeRequired)
            {
                btnConvert.Text = ConvertText;
                btnConvert.Enabled = true;
                btnBrowse.Enabled = true;
                txtLogin.Enabled = true;
                txtPassword.Enabled = true;
                txtHost.Enabled = true;
                txtPort.Enabled = true;
            }
            else
                this.Invoke(new MainWindow.cc234f154dde8d537c88b3b2fcacea127(c9720cb7bba6a20208da8bdd2b9b27951), new object[0]);
        }

        /// <summary>
        /// Shows how many messages are done; -1 clears the status line.
        /// </summary>
        private void c34ac87fd810e1f1fa3d634c27cb13e8b(int n)
        {
            if (!lblStatus.InvokeRequired)
                lblStatus.Text = n == -1 ? "" : n.ToString();
            else
                this.Invoke(new MainWindow.cc234f154dde8d537c88b3b2fcacea127(() => c34ac87fd810e1f1fa3d634c27cb13e8b(n)), new object[0]);
        }

        /// <summary>
        /// Records the IMAP folder that GmailOption had to create under another name, so the
        /// conversion thread uploads into it.
        /// </summary>
        private void c488b9b962ff5449a5a79890930becc27(string folder)
        {
            if (!lblStatus.InvokeRequired)
                txtOutput.Text = folder;
            else
                this.Invoke(new MainWindow.cc234f154dde8d537c88b3b2fcacea127(() => c488b9b962ff5449a5a79890930becc27(folder)), new object[0]);
        }

        /// <summary>
        /// The upload with the user's own IMAP settings: GmailOption's target-26 way, which takes
        /// host and port from their boxes. The chosen target is put back afterwards.
        /// </summary>
        private void IMAPOption()
        {
            int target = ce169df2484c3de3009d17bb9eedcb2ae;
            ce169df2484c3de3009d17bb9eedcb2ae = 26;
            try
            {
                GmailOption();
            }
            finally
            {
                ce169df2484c3de3009d17bb9eedcb2ae = target;
            }
        }

        // Both servers take IMAP with the host and port that the user gives.
        private void Office365Option()
        {
            IMAPOption();
        }

        private void ExchangeServerOption()
        {
            IMAPOption();
        }

        /// <summary>
        /// The conversion thread: reads the chosen MBOX file message by message and puts each
        /// message, its HTML body normalized, into the target: the IMAP folder named in the output
        /// box, one .eml file a message in a folder, or one mbox file.
        /// </summary>
        private void cb2379185c529c075608273dbfcd4cfeb()
        {
            Aspose.Email.Clients.Imap.ImapClient client = null;
            Stream file = null;
            try
            {
                int target = ce169df2484c3de3009d17bb9eedcb2ae;
                string output = txtOutput.Text;
                bool toFolder = cb798f69475db0a23265d2e26409c56b4 == StringTable.Get(3001);
                if (IsUploadTarget(target))
                    client = new Aspose.Email.Clients.Imap.ImapClient(cd0e7272ee1819e2aa7f0f35c0daecb8b, c99f7f39aa40313da666bdb3679339e05, c23827b40e498dbe50bc7dfd39e4987c5, c440012e75acf9d40d31149718a529d11);
                else if (target != 21 && !toFolder)
                    file = File.Create(output);
                using (FileStream input = File.OpenRead(mailboxPath))
                {
                    MimeParser parser = new MimeParser(input, MimeFormat.Mbox);
                    for (int n = 1; !parser.IsEndOfStream; n++)
                    {
                        MimeMessage message = parser.ParseMessage();
                        TextPart html = message.BodyParts.OfType<TextPart>().FirstOrDefault(part => part.IsHtml);
                        if (html != null)
                        {
                            string text = html.Text;
                            NormalizeEncodedCharacters(ref text);
                            html.Text = text;
                        }
                        if (client != null)
                            client.AppendMessage(output, message);
                        else if (target == 21)
                            message.WriteTo(Path.Combine(c2f6bc42f133542b8bcbd08304b63c2f0, n + ".eml"));
                        else if (toFolder)
                            message.WriteTo(Path.Combine(output, n + ".eml"));
                        else
                        {
                            byte[] from = Encoding.UTF8.GetBytes(parser.MboxMarker + "\n");
                            file.Write(from, 0, from.Length);
                            message.WriteTo(file);
                            file.WriteByte((byte)'\n');
                        }
                        c34ac87fd810e1f1fa3d634c27cb13e8b(n);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (client != null)
                    client.Dispose();
                if (file != null)
                    file.Dispose();
            }
            c9720cb7bba6a20208da8bdd2b9b27951();
        }
    }
}
