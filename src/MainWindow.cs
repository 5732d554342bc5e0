/*
 * Sets up the conversion from the main form: it checks IMAP accounts and prepares the destination
 * folder, starts the conversion thread, handles the output browse button and resets the target
 * list. backgroundWorker_DoWork picks an option method by selectedTarget. GmailOption logs in,
 * makes sure the folder named in txtOutput exists on the server, then calls StartConversionThread,
 * which moves to the UI thread, locks the input boxes and runs ConvertMailbox on a new Thread.
 * These methods share form fields: selectedTarget, imapHost, imapPort, imapLogin, imapPassword,
 * outputKind and folderPrefixed. SelectMailbox sets selectedTarget to 0 and builds a default
 * output path, and btnBrowseFile_Click later branches on that value.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Authentication;
using ChilkatOLD = Chilkat;
using Microsoft.Win32;
using System.Linq;
using SF = System.IO.File;

namespace MBOXConverterWizard
{
	public partial class MainWindow : Form
	{
        /// <summary>
        /// Validates the account fields, resolves the IMAP host and port for the chosen target, and
        /// makes sure the destination folder exists before starting the conversion thread. Every
        /// early exit runs ResetControls so the UI is not left mid-operation.
        /// </summary>
        public void GmailOption()
		{
            // client stays null until a constructor succeeds, so the last catch checks for null
            // before disposing it.
            Aspose.Email.Clients.Imap.ImapClient client = null;
            string msg;
            MessageBoxButtons btns;
            try
			{
                // Login and password must both be non-blank after trimming; otherwise the else
                // branch shows a warning chosen by target, and the message is empty for any target
                // outside 14, 15, 25 and 26.
                if (txtLogin.Text.Trim() != "" && txtPassword.Text.Trim() != "")
                {
                    string toFolder = txtOutput.Text;
                    try
                    {
                        ShowProgress(-1);
                        string loginSuffix = "";
                        // Targets 14 and 25 share one host, suffix and port, and 15 has its own.
                        // Target 26 reads host and port from the text boxes. For any other target,
                        // loginSuffix stays empty and imapHost and imapPort keep their earlier
                        // values.
                        if (selectedTarget == 14 || selectedTarget == 25)
                        {
                            loginSuffix = StringTable.Get(21006);
                            imapHost = StringTable.Get(21027);
                            imapPort = 993;
                        }
                        else if (selectedTarget == 15)
                        {
                            loginSuffix = StringTable.Get(21056);
                            imapHost = StringTable.Get(21077);
                            imapPort = 993;
                        }
                        else if (selectedTarget == 26)
                        {
                            // When both boxes are blank, the host message wins because it is
                            // tested first.
                            if (txtHost.Text.Trim() == "" || txtPort.Text.Trim() == "")
                            {
                                msg = "";
                                if (txtHost.Text.Trim() == "")
                                    msg = StringTable.Get(21116);
                                else
                                    msg = StringTable.Get(21173);
                                btns = MessageBoxButtons.OK;
                                MessageBox.Show(msg, caption, btns, MessageBoxIcon.Warning);
                                ResetControls();
                                return;
                            }
                            loginSuffix = "";
                            imapHost = txtHost.Text;
                            // The TryParse result is not checked, so a non-numeric port such as
                            // "abc" leaves imapPort at 0.
                            int.TryParse(txtPort.Text, out imapPort);
                        }
                        // The raw login is stored first; imapLogin only gets the suffixed form at
                        // the end of a successful first attempt.
                        imapLogin = txtLogin.Text;
                        imapPassword = txtPassword.Text;
                        string login = imapLogin;
                        // The login is lowercased and trimmed only for this test, and the typed
                        // text is what gets sent. Example: typing "name" gives "name" plus the
                        // suffix, and typing the full address uses it unchanged. With an empty
                        // suffix, Contains("") is true, so target 26 always uses the login as
                        // typed.
                        if (imapLogin.ToLower().Trim().Contains(loginSuffix))
                            client = new Aspose.Email.Clients.Imap.ImapClient(imapHost, imapPort, login, imapPassword);
                        else
                        {
                            client = new Aspose.Email.Clients.Imap.ImapClient(imapHost, imapPort, login + loginSuffix, imapPassword);
                            login += loginSuffix;
                        }
                        // The timeout is in milliseconds: 40 seconds on this attempt and 30 on the
                        // retry below.
                        client.Timeout = 40000;
                        // This is the first call that needs the server, so a failed connection or
                        // login throws here and goes to the retry catch.
                        client.GetFolderInfo(StringTable.Get(22721));
                        if (!client.ExistFolder(toFolder))
                        {
                            try
                            {
                                client.CreateFolder(toFolder);
                            }
                            catch
                            {
                                // If the folder cannot be created under its own name, it is tried
                                // once more with a string-table prefix. The new name goes back to
                                // the form through SetOutputFolder, and folderPrefixed records
                                // that the prefix was added.
                                toFolder = StringTable.Get(22732) + toFolder;
                                client.CreateFolder(toFolder);
                                SetOutputFolder(toFolder);
                                folderPrefixed = true;
                            }
                        }
                        client.Dispose();
                        // Saving the suffixed login only after success means the retry below uses
                        // imapLogin exactly as typed.
                        imapLogin = login;
                    }
                    catch
                    {
                        // The retry repeats the folder check with the unsuffixed login and a
                        // shorter timeout; any exception here falls to the inner catch.
                        try
                        {
                            client.Dispose();
                            client = new Aspose.Email.Clients.Imap.ImapClient(imapHost, imapPort, imapLogin, imapPassword);
                            client.Timeout = 30000;
                            client.GetFolderInfo(StringTable.Get(22721));
                            if (!client.ExistFolder(toFolder))
                            {
                                try
                                {
                                    client.CreateFolder(toFolder);
                                }
                                catch
                                {
                                    toFolder = StringTable.Get(22732) + toFolder;
                                    client.CreateFolder(toFolder);
                                    SetOutputFolder(toFolder);
                                    folderPrefixed = true;
                                }
                            }
                            client.Dispose();
                        }
                        catch
                        {
                            // On final failure each known target gets its own warning, and targets
                            // 14, 25 and 15 also launch a string-table entry with Process.Start
                            // before the controls are reset.
                            if (client != null)
                                client.Dispose();
                            btns = MessageBoxButtons.OK;
                            if (selectedTarget == 14 || selectedTarget == 25)
                            {
                                MessageBox.Show(StringTable.Get(21238), caption, btns, MessageBoxIcon.Warning);
                                Process.Start(new ProcessStartInfo(StringTable.Get(21678)));
                            }
                            else if (selectedTarget == 15)
                            {
                                MessageBox.Show(StringTable.Get(21814), caption, btns, MessageBoxIcon.Warning);
                                Process.Start(StringTable.Get(22320));
                            }
                            else if (selectedTarget == 26)
                            {
                                MessageBox.Show(StringTable.Get(22435), caption, btns, MessageBoxIcon.Warning);
                            }
                            ResetControls();
                            return;
                        }
                    }
                    // Reached only when the first attempt or the retry finished the folder check
                    // without returning.
                    StartConversionThread();
                }
                else
                {
                    msg = "";
                    if (selectedTarget == 14)
                        msg = StringTable.Get(20480);
                    else if (selectedTarget == 25)
                        msg = StringTable.Get(20575);
                    else if (selectedTarget == 15)
                        msg = StringTable.Get(20674);
                    else if (selectedTarget == 26)
                        msg = StringTable.Get(20769);
                    btns = MessageBoxButtons.OK;
                    MessageBox.Show(msg, caption, btns, MessageBoxIcon.Warning);
                    ResetControls();
                }
            }
            catch (Exception ex)
            {
                // Any exception not caught above ends in a generic warning and a reset, so the
                // conversion thread is not started.
                msg = StringTable.Get(20095);
                btns = MessageBoxButtons.OK;
                MessageBox.Show(msg, caption, btns, MessageBoxIcon.Warning);
                ResetControls();
            }

        }

        /// <summary>
        /// Does the same steps as StartConversionThread but marshals through the UiCallback
        /// delegate.
        /// </summary>
        private void StartWorkerThread()
        {
            try
            {
                // When called from a non-UI thread, InvokeRequired is true, so the method re-runs
                // itself through Invoke; that second call sees false and takes the first branch.
                if (!lblStatus.InvokeRequired)
                {
                    // The convert button stays enabled with new text, while the browse button and
                    // all four account boxes are locked until ResetControls runs.
                    btnConvert.Enabled = true;
                    conversionThread = new Thread(new ThreadStart(ConvertMailbox));
                    if (conversionThread != null)
                    {
                        btnConvert.Text = StringTable.Get(2857);
                        btnBrowse.Enabled = false;
                        txtLogin.Enabled = false;
                        txtPassword.Enabled = false;
                        txtHost.Enabled = false;
                        txtPort.Enabled = false;
                    }
                    conversionThread.Start();
                }
                else
                {
                    MainWindow.UiCallback callback = new MainWindow.UiCallback(StartWorkerThread);
                    this.Invoke(callback, new object[0]);
                }
            }
            catch
            {
                // Failures, including those from Invoke or Thread.Start, put the controls back to
                // their idle state.
                ResetControls();
            }
        }

        private void StartConversionThread()
        {
            try
            {
                // GmailOption is called from backgroundWorker_DoWork, so this check sends the
                // thread setup to the UI thread that owns the controls; Invoke waits until that
                // call has finished.
                if (!lblStatus.InvokeRequired)
                {
                    btnConvert.Enabled = true;
                    conversionThread = new Thread(new ThreadStart(ConvertMailbox));
                    if (conversionThread != null)
                    {
                        btnConvert.Text = StringTable.Get(2857);
                        btnBrowse.Enabled = false;
                        txtLogin.Enabled = false;
                        txtPassword.Enabled = false;
                        txtHost.Enabled = false;
                        txtPort.Enabled = false;
                    }
                    conversionThread.Start();
                }
                else
                {
                    MainWindow.ConversionCallback callback = new MainWindow.ConversionCallback(StartConversionThread);
                    this.Invoke(callback, new object[0]);
                }
            }
            catch
            {
                // Any exception during setup unlocks the inputs again instead of leaving them
                // disabled.
                ResetControls();
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Targets 14, 15, 25 and 26 are IMAP accounts; any target not listed here does
                // nothing.
                if (selectedTarget == 14 || selectedTarget == 15 ||
                    selectedTarget == 25 || selectedTarget == 26)
                {
                    // When chkOwnImapSettings is checked, IMAPOption runs instead of the preset
                    // host logic in GmailOption.
                    if (!chkOwnImapSettings.Checked)
                        GmailOption();
                    else
                        IMAPOption();
                }
                else if (selectedTarget == 16 || selectedTarget == 23)
                {
                    Office365Option();
                }
                else if (selectedTarget == 24)
                {
                    ExchangeServerOption();
                }
            }
            catch
            {
            }
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            string strTime;
            string path;
            string fileName;
            // Target 0 and target 18 pick a file; every other target picks a folder.
            if (selectedTarget != 0 && selectedTarget != 18)
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // The timestamp uses a format string from the table. The output path is the
                    // chosen folder, then a separator entry, then that timestamp.
                    strTime = DateTime.Now.ToString(StringTable.Get(2968));
                    path = folderBrowserDialog.SelectedPath;
                    path += string.Concat(StringTable.Get(16332), strTime);
                    // Target 21 uses the selected folder itself, with no timestamped subfolder,
                    // and records it in selectedFolder.
                    if (selectedTarget != 21)
                    {
                        // CreateDirectory makes any missing parents and does not fail if the
                        // folder already exists.
                        Directory.CreateDirectory(path);
                        txtOutput.Text = path;
                        outputKind = StringTable.Get(3001);
                    }
                    else
                    {
                        // Target 21 overwrites the timestamped path with the plain selection and
                        // leaves outputKind unchanged.
                        path = folderBrowserDialog.SelectedPath;
                        txtOutput.Text = path;
                        selectedFolder = path;
                    }
                }
            }
            else if (selectedTarget == 0)
            {
                // The default file name is a string-table prefix followed by the current
                // timestamp.
                strTime = DateTime.Now.ToString(StringTable.Get(2968));
                fileName = StringTable.Get(15242) + strTime;
                saveFileDialog.FileName = fileName;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtOutput.Text = saveFileDialog.FileName;
                    outputKind = StringTable.Get(3094);
                    // FileName is set back to the default built on this click, so the next opening
                    // does not show the chosen path.
                    saveFileDialog.FileName = fileName;
                }
            }
            else if (selectedTarget == 18)
            {
                // Target 18 uses a different timestamp format and sets a filter. That filter stays
                // on the shared saveFileDialog for later target-0 openings because nothing here
                // clears it.
                strTime = DateTime.Now.ToString(StringTable.Get(15809));
                fileName = StringTable.Get(15242) + strTime;
                saveFileDialog.FileName = fileName;
                saveFileDialog.Filter = StringTable.Get(15842);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtOutput.Text = saveFileDialog.FileName;
                    outputKind = StringTable.Get(3094);
                }
            }
        }

		private bool SelectMailbox()
		{
            string strTime;
            string fileName;
            try
			{
				// Resets the selection state and hides and disables the secondary controls before
				// the target list is rebuilt.
				c9350ec008c102344b3fcb668b5b3bd5f = 0;
				cc496d1868bffb59fa3083dab21cc879d.SelectedIndex = 0;
				cmbTarget.SelectedIndex = 0;
				// selectedTarget 0 matches index 0 of the list, so btnBrowseFile_Click will take
				// the save-file branch.
				selectedTarget = 0;
				c3169bb2cc2188e3af6dcf4738f3596a6.SelectedIndex = 0;
				c9350ec008c102344b3fcb668b5b3bd5f = 0;
				c3faba7d23c2c0f96520a78f5fc5b908c.SelectedIndex = 0;
                cc496d1868bffb59fa3083dab21cc879d.Enabled = false;
                this.c1f5886fb5cf2093de7e07c5eeb16eeed.Visible = false;
                this.c3169bb2cc2188e3af6dcf4738f3596a6.Visible = false;
                this.c1f5886fb5cf2093de7e07c5eeb16eeed.Enabled = false;
                this.c3169bb2cc2188e3af6dcf4738f3596a6.Enabled = false;
				// InitialDirectory is set from the bare desktop path before the file name is added
				// below.
				txtOutput.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				saveFileDialog.InitialDirectory = txtOutput.Text;
				outputKind = StringTable.Get(3094);

				strTime = DateTime.Now.ToString(StringTable.Get(2968));
				fileName = StringTable.Get(15242) + strTime;
				saveFileDialog.FileName = fileName;
				// The default output is the desktop path, a separator entry, the prefix plus
				// timestamp, and a trailing entry. outputKind above matches what the target-0
				// browse branch sets.
				txtOutput.Text = txtOutput.Text + StringTable.Get(3039) + fileName + StringTable.Get(15233);
				ce955d3233f25a29a750264eb27f6c93f.Text = StringTable.Get(8389);
                ce955d3233f25a29a750264eb27f6c93f.Visible = false;
				// When this box is checked, only three targets are listed; otherwise the full list
				// of 27 entries is built.
				if (cfcf691b5adf024a7c8626cb338975592.Checked)
				{
					this.cmbTarget.Items.Clear();
					cmbTarget.Items.Add(StringTable.Get(10096));
					cmbTarget.Items.Add(StringTable.Get(22745));
					cmbTarget.Items.Add(StringTable.Get(22756));
                    try
                    {
                        // Index 0 is selected again because the earlier SelectedIndex assignment
                        // was made before the list was cleared.
                        cmbTarget.SelectedIndex = 0;
                    }
                    catch (Exception ex)
                    {
                        txtOutput.Text = txtOutput.Text + StringTable.Get(3039) + fileName + StringTable.Get(15233);
                    }
				}
				else
				{
					this.cmbTarget.Items.Clear();
					cmbTarget.Items.Add(StringTable.Get(10096));
					cmbTarget.Items.Add(StringTable.Get(10103));
					cmbTarget.Items.Add(StringTable.Get(10110));
					cmbTarget.Items.Add(StringTable.Get(10117));
					cmbTarget.Items.Add(StringTable.Get(10126));
					cmbTarget.Items.Add(StringTable.Get(10133));
					cmbTarget.Items.Add(StringTable.Get(10142));
					cmbTarget.Items.Add(StringTable.Get(10151));
					cmbTarget.Items.Add(StringTable.Get(10158));
					cmbTarget.Items.Add(StringTable.Get(10165));
					cmbTarget.Items.Add(StringTable.Get(10172));
					cmbTarget.Items.Add(StringTable.Get(10179));
					cmbTarget.Items.Add(StringTable.Get(22745));
					cmbTarget.Items.Add(StringTable.Get(10225));
					cmbTarget.Items.Add(StringTable.Get(10232));
					cmbTarget.Items.Add(StringTable.Get(10243));
					cmbTarget.Items.Add(StringTable.Get(10254));
					cmbTarget.Items.Add(StringTable.Get(10277));
					cmbTarget.Items.Add(StringTable.Get(10284));
					cmbTarget.Items.Add(StringTable.Get(10307));
					cmbTarget.Items.Add(StringTable.Get(10320));
					cmbTarget.Items.Add(StringTable.Get(10335));
					cmbTarget.Items.Add(StringTable.Get(10358));
                    cmbTarget.Items.Add(StringTable.Get(10417));
                    cmbTarget.Items.Add(StringTable.Get(10438));
                    cmbTarget.Items.Add(StringTable.Get(10469));
                    cmbTarget.Items.Add(StringTable.Get(10484));
                    try
                    {
                        cmbTarget.SelectedIndex = 0;
                    }
                    catch (Exception exz)
                    {
                        txtOutput.Text = txtOutput.Text + StringTable.Get(3039) + fileName + StringTable.Get(15233);
                    }
                    // Each RemoveAt shifts later items down, so repeating one index removes a run.
                    // Four calls at 23 remove original items 23 to 26 and leave 23 entries. Ten
                    // calls at 17 remove items 17 to 26 and leave 17. When both flags are true,
                    // all 27 stay.
                    if (c8e4cb9a53b32b7e174d48678894c94e8 && !cc1acfed1ec434ce73997c17dffafac35)
                    {
                        this.cmbTarget.Items.RemoveAt(23);
                        this.cmbTarget.Items.RemoveAt(23);
                        this.cmbTarget.Items.RemoveAt(23);
                        this.cmbTarget.Items.RemoveAt(23);
                    }
                    else if (!c8e4cb9a53b32b7e174d48678894c94e8)
                    {
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                        this.cmbTarget.Items.RemoveAt(17);
                    }
                }

            }
            catch (Exception ex)
            {
            }
            // Always returns true; any exception above is swallowed by the empty catch, which may
            // leave the list partly built.
            return true;
		}
    }
}
