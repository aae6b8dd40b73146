// A stand-in for the host program: only the types and members HttpLinks uses.
using System.Drawing;
using System.Net;

namespace ralrovan
{
    public abstract class MailClient
    {
        public string Name, Host, SMTPServer;
        public Image Icon;
        public bool CanDownload, CanUploadHTTP, CanUploadSMTP, CanRegister, CanForward, SMTPSSL, IsHTTP;
        public int SMTPPort;

        public abstract MailClient NewInstance();
        public abstract void Login(Account acc);
        public abstract HttpWebResponse GetAttachment(MailHeader mh, int start);
        public abstract MailHeader[] GetMails(byte[] crc32, int segments);
        public abstract void Logout();
        public abstract string GetQuota();
    }

    public class Account
    {
        public string info;
    }

    public class MailHeader
    {
        public string strLink;
        public byte[] byCRC32Segment;
    }

    public class HttpClient
    {
        private CookieContainer cookies = new CookieContainer();

        public long GetFileSize(string url)
        {
            using (WebResponse response = StreamResponse2(url, 0))
            {
                return response.ContentLength;
            }
        }

        public HttpWebResponse StreamResponse2(string url, long start)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            request.AddRange(start);
            return (HttpWebResponse)request.GetResponse();
        }

        public void Clean()
        {
            cookies = new CookieContainer();
        }
    }
}
