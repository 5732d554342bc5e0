// Stand-in for Aspose.Email's IMAP client (a paid library that can't be had here). It holds only
// the members MainWindow calls and hands the work on to MailKit's ImapClient.
using System;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
    }

    public class ImapClient : IDisposable
    {
        private readonly string host;
        private readonly int port;
        private readonly string username;
        private readonly string password;
        private readonly MailKit.Net.Imap.ImapClient imap = new MailKit.Net.Imap.ImapClient();

        public ImapClient(string host, int port, string username, string password)
        {
            this.host = host;
            this.port = port;
            this.username = username;
            this.password = password;
        }

        /// <summary>Milliseconds to wait for the server.</summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>Connects and logs in on first use; the IMAP port 993 takes SSL.</summary>
        private MailKit.Net.Imap.ImapClient Connected()
        {
            if (!imap.IsConnected)
            {
                imap.Timeout = Timeout;
                imap.Connect(host, port, SecureSocketOptions.Auto);
                imap.Authenticate(username, password);
            }
            return imap;
        }

        /// <summary>Throws FolderNotFoundException when the folder doesn't exist.</summary>
        public ImapFolderInfo GetFolderInfo(string folderName)
        {
            Connected().GetFolder(folderName);
            return new ImapFolderInfo();
        }

        public bool ExistFolder(string folderName)
        {
            try
            {
                Connected().GetFolder(folderName);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        public void CreateFolder(string folderName)
        {
            Connected().GetFolder(imap.PersonalNamespaces[0]).Create(folderName, true);
        }

        public void AppendMessage(string folderName, MimeMessage message)
        {
            Connected().GetFolder(folderName).Append(message);
        }

        public void Dispose()
        {
            if (imap.IsConnected)
                imap.Disconnect(true);
            imap.Dispose();
        }
    }
}
