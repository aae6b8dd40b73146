// The start: does the host's part, downloading LINK into FILE from the length FILE already has.
using System;
using System.IO;
using ralrovan;
using ralrovan.MailClients;

class Program
{
    static void Main(string[] args)
    {
        MailClient client = new HttpLinks().NewInstance();
        client.Login(new Account { info = args[0] });
        MailHeader[] headers = client.GetMails(null, 0);
        Console.WriteLine(client.Name + ": " + headers[0].strLink + ", " + headers[1].strLink + " bytes");
        using (FileStream file = new FileStream(args[1], FileMode.Append))
        {
            client.GetAttachment(headers[0], (int)file.Length).GetResponseStream().CopyTo(file);
        }
        client.Logout();
    }
}
