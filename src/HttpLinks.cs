/*
 * Adapts one HTTP link to the MailClient interface so it can be downloaded like a mail attachment.
 * Login stores the account, GetMails turns the account's info into headers, and GetAttachment
 * streams from a header's link. Login should come before GetMails, or the default Account created
 * in the constructor is read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ralrovan;

namespace ralrovan.MailClients
{
    public class HttpLinks : MailClient
    {
        private HttpClient httpClient;
        private Account konto;

        

        /// <summary>
        /// Download is the only capability enabled, so the SMTP settings stay blank or zero.
        /// </summary>
        public HttpLinks()
        {
            this.Name = "Link HTTP";
            this.Host = "http";
            this.Icon = HttpLinksClient.Properties.Resources.httplink;            
            this.CanDownload = true;
            this.CanUploadHTTP = false;
            this.CanUploadSMTP = false;
            this.CanRegister = false;
            this.CanForward = false;
            this.SMTPServer = "";
            this.SMTPSSL = false;
            this.SMTPPort = 0;
            this.IsHTTP = true;

            konto = new Account();
            httpClient = new HttpClient();
        }

        public override MailClient NewInstance()
        {
            return new HttpLinks();
        }

        public override void Login(Account acc)
        {
            // Only stores the account; no request is made here.
            konto = acc;
            return;
        }
        public override HttpWebResponse GetAttachment(MailHeader mh, int start)
        {
            return httpClient.StreamResponse2(mh.strLink, start);
        }

        /// <summary>
        /// Both parameters are ignored, and the array always has two entries.
        /// </summary>
        public override MailHeader[] GetMails(byte[] crc32, int segments)
        {
            List<MailHeader> headerList = new List<MailHeader>();
            MailHeader mh = new MailHeader();
            mh.strLink = konto.info;
            // A four-byte CRC array is allocated but never filled.
            mh.byCRC32Segment = new byte[4];
            headerList.Add(mh);
            mh = new MailHeader();
            // This second header holds the GetFileSize result for the same link as text, not a
            // link.
            mh.strLink = httpClient.GetFileSize(konto.info).ToString();
            headerList.Add(mh);


            return headerList.ToArray();
        }

        public override void Logout()
        {
            httpClient.Clean();
            return;
        }

        public override string GetQuota()
        {
            return "";
        }
    }
    
}
