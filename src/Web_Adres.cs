/*
 * Holds the company and site constants, all built from a base URL taken from the ORNEK_URL
 * environment variable or a default. It also fetches plain text from the remote IP page.
 */
using System.Net;
using System.Text;

class Web_Adres
{
    /// <summary>
    /// The derived addresses are computed once, when the class is initialised, so a later change to
    /// ORNEK_URL does not reach them.
    /// </summary>
    public static string 
        Şirket = "Ornek Yazılım Danışmanlık ve Ticaret A.Ş.",
        Şirket_k = "Ornek Yazılım A.Ş.",
        ŞirketRating = "https://www.google.com.tr/search?q=site:ornekyazilim.example",
        Url = System.Environment.GetEnvironmentVariable("ORNEK_URL") ?? "https://ornekyazilim.example/",
        UrlKök = Url + "assets/program/",
        GeriBildirimMailAdres = "soft@ornekyazilim.example",
        VeriGöndermeMailAdres = "soft@ornekyazilim.example",
        UrlDosya = Url + "assets/belge/",
        UrlFilm = Url + "prog-video/",
        UzakIp = Url + "bilgi.aspx?t=Ip",
        MB_Data = Url + "assets/program/analiz/MB_Data.Zip";

    /// <summary>
    /// Any exception returns an empty string, which FrmKur treats as no internet connection.
    /// </summary>
    public static string UzakIpÖğren()
    {
        using (var Istemci = new WebClient())
        try
        {
            byte[] gelenVeri = Istemci.DownloadData(UzakIp);
            if (gelenVeri != null)
                return ByteMetneÇevir(gelenVeri);
        }
        catch
        {

        }
        return "";
    }

    /// <summary>
    /// Encoding.Default depends on the platform: on .NET Framework it is the system ANSI code page,
    /// on .NET Core it is UTF-8.
    /// </summary>
    public static string ByteMetneÇevir(byte[] Gelen)
    {

        return Encoding.Default.GetString(Gelen);
    }
}
