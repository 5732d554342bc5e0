/*
 * Runs a local IMAP server for a test class by calling a shell script with a fixed port and
 * account, and stops it again when the fixture is disposed. Subjects opens its own plain
 * connection and reads back what an upload stored. That way the tests check the server's side
 * rather than trusting the client that did the upload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MailKit;
using Xunit;

namespace MBOXConverterWizard.Tests
{
    /// <summary>
    /// Dovecot on 127.0.0.1, started and stopped through stubs/imap-server.sh.
    /// </summary>
    public sealed class ImapServer : IDisposable
    {
        public const string Host = "127.0.0.1";
        public const int Port = 10144;
        public const string User = "test";
        public const string Password = "secret";

        public ImapServer()
        {
            Script("start");
        }

        private static void Script(string command)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up through parent folders from the test output directory until one holds
            // stubs/imap-server.sh, so the script is found however deep the build folder sits.
            while (!File.Exists(Path.Combine(dir, "stubs", "imap-server.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(dir, "stubs", "imap-server.sh") + " " + command) { UseShellExecute = false };
            // Hands the script the same port and account that Subjects and the upload tests
            // connect with.
            start.EnvironmentVariables["IMAP_PORT"] = Port.ToString();
            start.EnvironmentVariables["IMAP_USER"] = User;
            start.EnvironmentVariables["IMAP_PASSWORD"] = Password;
            using (Process script = Process.Start(start))
            {
                script.WaitForExit();
                // A nonzero exit fails the fixture, so a server that would not start or stop shows
                // up as an assertion rather than as a later connection error.
                Assert.Equal(0, script.ExitCode);
            }
        }

        public static List<string> Subjects(string folderName)
        {
            using (MailKit.Net.Imap.ImapClient imap = new MailKit.Net.Imap.ImapClient())
            {
                // The test server is reached without TLS on this port.
                imap.Connect(Host, Port, MailKit.Security.SecureSocketOptions.None);
                imap.Authenticate(User, Password);
                IMailFolder folder = imap.GetFolder(folderName);
                folder.Open(FolderAccess.ReadOnly);
                // Fetch(0, -1) covers every message from the first to the last, so subjects come
                // back in folder order and can be compared with the mailbox's order.
                return folder.Fetch(0, -1, MessageSummaryItems.Envelope).Select(summary => summary.Envelope.Subject).ToList();
            }
        }

        public void Dispose()
        {
            Script("stop");
        }
    }
}
