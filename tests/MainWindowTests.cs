/*
 * Drives the main window end to end. Each test gets a fresh window over a three-message mbox file
 * in its own temporary folder, and sets private fields and text boxes through Window. It then
 * presses Convert and checks what arrived in the IMAP server, the output folder or the output
 * mbox. One ImapServer serves the whole class as an xUnit class fixture. Expected strings are ids
 * in the bracketed form that StringTable.Get returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MBOXConverterWizard.Tests
{
    public class MainWindowTests : IClassFixture<ImapServer>, IDisposable
    {
        /// <summary>
        /// Only the second message is text/html, so it is the only one whose body ConvertMailbox
        /// passes through NormalizeEncodedCharacters.
        /// </summary>
        private const string Mailbox =
            "From alice@example.com Mon Dec 14 10:00:00 2026\n" +
            "From: alice@example.com\nTo: bob@example.com\nSubject: First\nContent-Type: text/plain\n\nHello one\n\n" +
            "From bob@example.com Mon Dec 14 10:05:00 2026\n" +
            "From: bob@example.com\nTo: alice@example.com\nSubject: Second\nContent-Type: text/html\n\n<p>[26272][26304][26320]</p>\n\n" +
            "From carol@example.com Mon Dec 14 10:10:00 2026\n" +
            "From: carol@example.com\nTo: bob@example.com\nSubject: Third\nContent-Type: text/plain\n\nHello three\n";

        private static readonly string[] Subjects = { "First", "Second", "Third" };

        /// <summary>
        /// A new folder for each test instance, since xUnit builds one instance per test; Dispose
        /// deletes it with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mbox-tests-" + Guid.NewGuid().ToString("N"));
        private readonly Window window = new Window();

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Inbox.mbox"), Mailbox);
            // Sets the field that the mailbox dialog would set, so no dialog is shown.
            window["mailboxPath"] = Path.Combine(dir, "Inbox.mbox");
        }

        public void Dispose()
        {
            window.Dispose();
            Directory.Delete(dir, true);
        }

        private ComboBox Targets
        {
            get { return (ComboBox)window["cmbTarget"]; }
        }

        [Fact]
        public void SelectMailboxBuildsTheTargetListOfTheEdition()
        {
            // Expects 17 targets with both edition flags unset, 23 with the first set and 27 with
            // both. It also expects selectedTarget back at 0 after each rebuild, even after index
            // 5 was chosen.
            Assert.Equal(17, Targets.Items.Count);
            Assert.Equal(0, window["selectedTarget"]);
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "[3039][15242]", ((TextBox)window["txtOutput"]).Text);

            window["c8e4cb9a53b32b7e174d48678894c94e8"] = true;
            Targets.SelectedIndex = 5;
            window.Call("SelectMailbox");
            Assert.Equal(23, Targets.Items.Count);
            Assert.Equal(0, window["selectedTarget"]);

            window["cc1acfed1ec434ce73997c17dffafac35"] = true;
            window.Call("SelectMailbox");
            Assert.Equal(27, Targets.Items.Count);

            ((CheckBox)window["cfcf691b5adf024a7c8626cb338975592"]).Checked = true;
            // Checking the Contacts box reruns SelectMailbox through its CheckedChanged handler,
            // and the list is expected to shrink to these three entries.
            Assert.Equal(new[] { "[10096]", "[22745]", "[22756]" }, Targets.Items.Cast<string>());
        }

        private void Account(int target, string folder)
        {
            // Writes selectedTarget directly rather than through the combo box, so any target
            // index can be tried whatever the list holds.
            window["selectedTarget"] = target;
            window.Type("txtLogin", ImapServer.User);
            window.Type("txtPassword", ImapServer.Password);
            window.Type("txtHost", ImapServer.Host);
            window.Type("txtPort", ImapServer.Port.ToString());
            window.Type("txtOutput", folder);
        }

        [Fact]
        public void UploadWithPresetWayCreatesTheFolderAndAppendsEveryMessage()
        {
            // Target 26 is an upload target, so Convert goes through the background worker and the
            // output box names the IMAP folder.
            Account(26, "Preset");
            window.Convert();
            Assert.Equal(Subjects, ImapServer.Subjects("Preset"));
            Assert.Equal("Convert", window.ConvertButton.Text);
        }

        [Fact]
        public void UploadWithOwnSettingsGoesIntoAnExistingFolder()
        {
            // Target 14 with the own-settings box checked; afterwards selectedTarget is expected
            // to read 14 again.
            Account(14, "[22721]");
            ((CheckBox)window["chkOwnImapSettings"]).Checked = true;
            window.Convert();
            Assert.Equal(Subjects, ImapServer.Subjects("[22721]"));
            Assert.Equal(14, window["selectedTarget"]);
        }

        [Fact]
        public void FileTargetsGetEveryMessageWithItsHtmlNormalized()
        {
            string folder = Path.Combine(dir, "folder");
            Directory.CreateDirectory(folder);
            // Equals StringTable.Get(3001), the value that makes ConvertMailbox write one .eml
            // file per message into the folder named in the output box.
            window["outputKind"] = "[3001]";
            window.Type("txtOutput", folder);
            window.Convert();
            // Files are numbered from 1 in message order, so three messages give 1.eml to 3.eml.
            Assert.Equal(new[] { "1.eml", "2.eml", "3.eml" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
            string second = File.ReadAllText(Path.Combine(folder, "2.eml"));
            // The HTML message is expected to carry one marker in place of another once
            // normalized.
            Assert.Contains("[26333]", second);
            Assert.DoesNotContain("[26320]", second);

            string target21 = Path.Combine(dir, "target21");
            Directory.CreateDirectory(target21);
            // Target 21 ignores the output box and writes into selectedFolder.
            window["selectedTarget"] = 21;
            window["selectedFolder"] = target21;
            window.Convert();
            Assert.Equal(3, Directory.GetFiles(target21, "*.eml").Length);

            string file = Path.Combine(dir, "out.mbox");
            window["selectedTarget"] = 0;
            // Any value other than the folder id makes ConvertMailbox create one file and write
            // each message after its From line, followed by a newline.
            window["outputKind"] = "[3094]";
            window.Type("txtOutput", file);
            window.Convert();
            string[] lines = File.ReadAllLines(file);
            // Three From lines show that each message kept its separator, and the subjects in
            // order show that none was lost or reordered.
            Assert.Equal(3, lines.Count(line => line.StartsWith("From ")));
            Assert.Equal(Subjects, lines.Where(line => line.StartsWith("Subject: ")).Select(line => line.Substring(9)));
        }

        [Fact]
        public void StopEndsTheRunAndResetsTheForm()
        {
            // Repeating the mailbox 3000 times gives 9000 messages, so the run is still going when
            // Stop is pressed.
            File.WriteAllText((string)window["mailboxPath"], string.Concat(Enumerable.Repeat(Mailbox + "\n", 3000)));
            string folder = Path.Combine(dir, "folder");
            Directory.CreateDirectory(folder);
            window["outputKind"] = "[3001]";
            window.Type("txtOutput", folder);
            // PerformClick rather than Convert, so the test does not wait; the button is expected
            // to show the running caption.
            window.ConvertButton.PerformClick();
            Assert.Equal("[2857]", window.ConvertButton.Text);
            // The second click takes the Stop branch, where ResetControls puts the Convert text
            // back straight away.
            window.ConvertButton.PerformClick();
            Assert.Equal("Convert", window.ConvertButton.Text);
            window.WaitWhile(() => window.Running);
            // Anywhere from 0 to 8999 files, because the run may have stopped at any point short
            // of all 9000 messages.
            Assert.InRange(Directory.GetFiles(folder).Length, 0, 8999);
        }

        [Fact]
        public void NormalizeEncodedCharactersPicksItsRuleSetByTheMarkers()
        {
            // The ref parameter's new value comes back in args[0], since reflection writes ref
            // results into the argument array.
            object[] args = { "<[26293]>[26304] a[26320]b[26307]c[3686]" };
            window.Call("NormalizeEncodedCharacters", args);
            // The three inputs expect different rule sets, chosen by the markers present. The
            // first is rewritten, the second is left as it was, and the third has only its last
            // sequence replaced.
            Assert.Equal("<[26293]>[26304] a[26333]bc[22766]", args[0]);

            args[0] = "<[26272]> a[26320]b[26307]";
            window.Call("NormalizeEncodedCharacters", args);
            Assert.Equal("<[26272]> a[26320]b[26307]", args[0]);

            args[0] = "x[27878] [27892]";
            window.Call("NormalizeEncodedCharacters", args);
            Assert.Equal("x[27878] [27098]", args[0]);
        }
    }
}
