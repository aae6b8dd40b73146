/*
 * Runs a local HttpListener that serves 1000 bytes from the offset each request's Range header
 * names, then checks that the client lists the link and its length and downloads the tail from
 * offset 300.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ralrovan;
using ralrovan.MailClients;
using Xunit;

public class HttpLinksTests
{
    [Fact]
    public void ListsAndDownloadsTheLinkFromAnOffset()
    {
        byte[] data = Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray();
        string link = "http://127.0.0.1:8123/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(link);
        listener.Start();
        Task.Run(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // A header of bytes=300- becomes 300 once the six-character prefix and the
                // trailing dash are removed; without the header the whole body is sent.
                int start = int.Parse((context.Request.Headers["Range"] ?? "bytes=0-").Substring(6).TrimEnd('-'));
                context.Response.Close(data.Skip(start).ToArray(), false);
            }
        });

        MailClient client = new HttpLinks().NewInstance();
        client.Login(new Account { info = link });
        MailHeader[] headers = client.GetMails(null, 0);
        Assert.Equal(new[] { link, "1000" }, headers.Select(h => h.strLink));
        Stream body = client.GetAttachment(headers[0], 300).GetResponseStream();
        // ReadBytes(1000) stops at the end of the stream, so the check passes only if exactly the
        // 700 remaining bytes arrive.
        Assert.Equal(data.Skip(300), new BinaryReader(body).ReadBytes(1000));
        client.Logout();
        listener.Stop();
    }
}
