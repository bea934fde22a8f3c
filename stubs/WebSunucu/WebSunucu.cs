// Stand-in for the maker's web site, which can't be reached here: a small HTTP server on HttpListener.
// GET of a path serves the file under the given folder with its length, 404 where there is none, and
// /bilgi.aspx?t=Ip answers the caller's address as text. It runs until stopped.
// mono WebSunucu.exe <folder> [prefix, http://127.0.0.1:8765/ where none is given]
using System;
using System.IO;
using System.Net;
using System.Text;

class WebSunucu
{
    static void Main(string[] args)
    {
        HttpListener Dinleyici = new HttpListener();
        Dinleyici.Prefixes.Add(args.Length > 1 ? args[1] : "http://127.0.0.1:8765/");
        Dinleyici.Start();
        while (true)
        {
            HttpListenerContext Bağlam = Dinleyici.GetContext();
            string Yol = Uri.UnescapeDataString(Bağlam.Request.Url.AbsolutePath);
            string Dosya = Path.Combine(args[0], Yol.TrimStart('/'));
            byte[] Veri = new byte[0];
            if (Yol == "/bilgi.aspx" && Bağlam.Request.QueryString["t"] == "Ip")
                Veri = Encoding.UTF8.GetBytes(Bağlam.Request.RemoteEndPoint.Address.ToString());
            else if (File.Exists(Dosya))
                Veri = File.ReadAllBytes(Dosya);
            else
                Bağlam.Response.StatusCode = 404;
            Bağlam.Response.ContentLength64 = Veri.Length;
            Bağlam.Response.OutputStream.Write(Veri, 0, Veri.Length);
            Bağlam.Response.Close();
        }
    }
}
