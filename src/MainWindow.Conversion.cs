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
        private int selectedTarget;
        private int c9350ec008c102344b3fcb668b5b3bd5f;
        // IMAP host, port, login and password of the upload.
        private string imapHost;
        private int imapPort;
        private string imapLogin;
        private string imapPassword;
        // What the output path holds: id 3001 for a new folder, id 3094 for a file.
        private string outputKind;
        // Target 21's folder.
        private string selectedFolder;
        // The caption of every message box.
        private string caption = "Backup Thunderbird E-Mail";
        private bool folderPrefixed;
        // The edition of the program; nothing here sets them.
        private bool c8e4cb9a53b32b7e174d48678894c94e8;
        private bool cc1acfed1ec434ce73997c17dffafac35;
        // The conversion thread.
        private Thread conversionThread;
        // The MBOX file that the conversion reads.
        private string mailboxPath;

        private delegate void UiCallback();
        private delegate void ConversionCallback();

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
            selectedTarget = cmbTarget.SelectedIndex;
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
            if (conversionThread != null && conversionThread.IsAlive)
            {
                conversionThread.Abort();
                ResetControls();
            }
            else if (IsUploadTarget(selectedTarget))
                backgroundWorker.RunWorkerAsync();
            else
                StartWorkerThread();
        }

        /// <summary>
        /// Puts the form back after a run or an early exit: what the thread starters disabled is
        /// enabled again and the button is Convert again.
        /// </summary>
        private void ResetControls()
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
                this.Invoke(new MainWindow.UiCallback(ResetControls), new object[0]);
        }

        /// <summary>
        /// Shows how many messages are done; -1 clears the status line.
        /// </summary>
        private void ShowProgress(int n)
        {
            if (!lblStatus.InvokeRequired)
                lblStatus.Text = n == -1 ? "" : n.ToString();
            else
                this.Invoke(new MainWindow.UiCallback(() => ShowProgress(n)), new object[0]);
        }

        /// <summary>
        /// Records the IMAP folder that GmailOption had to create under another name, so the
        /// conversion thread uploads into it.
        /// </summary>
        private void SetOutputFolder(string folder)
        {
            if (!lblStatus.InvokeRequired)
                txtOutput.Text = folder;
            else
                this.Invoke(new MainWindow.UiCallback(() => SetOutputFolder(folder)), new object[0]);
        }

        /// <summary>
        /// The upload with the user's own IMAP settings: GmailOption's target-26 way, which takes
        /// host and port from their boxes. The chosen target is put back afterwards.
        /// </summary>
        private void IMAPOption()
        {
            int target = selectedTarget;
            selectedTarget = 26;
            try
            {
                GmailOption();
            }
            finally
            {
                selectedTarget = target;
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
        private void ConvertMailbox()
        {
            Aspose.Email.Clients.Imap.ImapClient client = null;
            Stream file = null;
            try
            {
                int target = selectedTarget;
                string output = txtOutput.Text;
                bool toFolder = outputKind == StringTable.Get(3001);
                if (IsUploadTarget(target))
                    client = new Aspose.Email.Clients.Imap.ImapClient(imapHost, imapPort, imapLogin, imapPassword);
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
                            message.WriteTo(Path.Combine(selectedFolder, n + ".eml"));
                        else if (toFolder)
                            message.WriteTo(Path.Combine(output, n + ".eml"));
                        else
                        {
                            byte[] from = Encoding.UTF8.GetBytes(parser.MboxMarker + "\n");
                            file.Write(from, 0, from.Length);
                            message.WriteTo(file);
                            file.WriteByte((byte)'\n');
                        }
                        ShowProgress(n);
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
            ResetControls();
        }
    }
}
