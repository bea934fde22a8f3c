/*
 * Static helpers for a Windows Forms program, with no shared state between them. They cover
 * pausing while the UI handles pending messages, a rough e-mail format check, and fetching text
 * from a web address. They also convert between bytes and text with the system default code page,
 * pull a number out of loosely formatted text, and delete files and folders without throwing. The
 * rest kill running copies of an executable by full path, show message boxes by type keyword, and
 * title-case names.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net;

class Genel
{
    public static void Bekle(int Süre)
    {
        // Pending window messages are handled once before the thread blocks, so the form repaints;
        // during the sleep itself the UI stays frozen.
        Application.DoEvents();
        System.Threading.Thread.Sleep(Süre);
    }

    // Epostanın geçerli olduğuna bakalım
    public static bool EPostaAdresiGeçerli(string Adres)
    {
        if (string.IsNullOrEmpty(Adres)) return false;
        bool Terslikle = Adres.StartsWith(".") || Adres.StartsWith("@") || Adres.EndsWith(".") || Adres.EndsWith("@") || Adres.IndexOf(" ") > -1 || Adres.IndexOf("..") > -1;
        if (Terslikle) return false;
        string[] Iki = Adres.Split('@');
        if (Iki.Length != 2) return false;
        if (Iki[0].IndexOf("@") > -1 || Iki[1].IndexOf("@") > -1 || Iki[1].IndexOf(".") == -1) return false;
        return true;
    }

    // Uzak Ip adresini öğren
    public static string UzakIpÖğren() {
        // Any download error is swallowed and an empty string is returned, so callers cannot tell
        // a failure from an empty reply.
        using (WebClient Istemci = new WebClient())
        try {
            byte[] Ip = Istemci.DownloadData(Web_Adres.UzakIp);
            if (Ip != null) return ByteMetneÇevir(Ip);
        } catch { }
        return "";
    }

    // Byte'a da çevir metne
    public static string ByteMetneÇevir(byte[] Gelen) {
        // Encoding.Default is the machine's ANSI code page, so bytes written on one machine may
        // decode differently on another.
        return System.Text.Encoding.Default.GetString(Gelen);
    }
    public static byte[] MetniByteÇevir(string Gelen) {
        return System.Text.Encoding.Default.GetBytes(Gelen);
    }

    // Exe adi
    public static string ExeAdi()
    {
        return Path.GetFileNameWithoutExtension(Application.ExecutablePath);
    }

    public static bool isNumeric(string Değer) {
        double Say; return double.TryParse(Değer, out Say);
    }

    // Rakam değerini ne olursa olsun double'a çeviriyor
    public static double RakamDeğeri(string Gelen)
    {
        if (string.IsNullOrEmpty(Gelen)) return 0;
        // Text like "1,2345E-05" that already parses is converted directly, because the digit
        // filter below would drop the E and break the exponent.
        if (Gelen.IndexOf("E-")>4 && isNumeric(Gelen)) return Convert.ToDouble(Gelen);

        string NegatifSembol = ""; if (Gelen.StartsWith("-")) NegatifSembol = "-"; 
        // Every minus sign is removed and only a leading one is put back, so "12-3" becomes 123.
        Gelen = NegatifSembol + Gelen.Replace("-", "");
        string Cikan = "";

        for (int i = 0; i < Gelen.Length; i++) {
            char Deger = Gelen[i];

            // Eğer sayı ise direk al
            if ("-1234567890".IndexOf(Deger) > -1) Cikan += Deger.ToString();

            // Eğer ondalık noktasıysa, daha önce almadıysak alalım.
            if (Deger == ',' & Cikan.IndexOf(',') == -1) Cikan += Deger.ToString();
        }
        // A lone sign or comma, or text with no digits, gives 0 instead of a parse error.
        if (Cikan == "" | Cikan == "-" | Cikan == ",") { return 0; } else { return Convert.ToDouble(Cikan); }
    }

    // Klasörü oluştur, başarılıysa true, değilse false
    public static bool KlasörOluştur(string Klasör) {
        try {
            Directory.CreateDirectory(Klasör); return true;
        } catch { return false; }
    }

    // Klasoru sil deger verirse
    public static bool KlasörüSil(string Klasör){
        if (string.IsNullOrEmpty(Klasör)) return false;
        try {
            // Deletes recursively, including all contents; any failure, such as a missing or
            // locked folder, returns false.
            Directory.Delete(Klasör, true); return true;
        } catch { return false; }
    }


    // Dosya silme karışımı yordamı
    public static void DosyaSil(string Dosya){
        if (DosyaVar(Dosya)) {
            try {
                // Clears read-only and other attributes first so File.Delete does not refuse
                // read-only files; remaining errors are ignored.
                File.SetAttributes(Dosya, FileAttributes.Normal);
                File.Delete(Dosya);
            } catch (Exception) { }
        }
    }

    // Dosya varmı?
    public static bool DosyaVar(string Dosya) { return File.Exists(Dosya); }
    public static bool ÇalişiyorsaKapat(string Dosya) {
        bool Var = false;
        // Candidates are found by executable name, then narrowed by an exact, case-sensitive
        // comparison of the full module path. Every match is killed and waited on, and the method
        // returns true if at least one was found.
        Process[] Calisan = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Dosya));
        foreach (Process Kayit in Calisan) {
            string Modül = null;
            // A process that this user may not inspect is not the one looked for.
            try { Modül = Kayit.MainModule.FileName; } catch (Exception) { }
            if (Modül == Dosya) {
                Var = true;
                Kayit.Kill();
                Kayit.WaitForExit();
            }
        }
        return Var;
    }

    // Tipine göre simgeli uyarı göster
    public static void Uyar(string Mesaj, string Tip = "Dikkat", string Logo = "") {
        MessageBoxIcon Simge = MessageBoxIcon.Exclamation;
        // "Hata" and "Dur" both give the Hand icon, and any unrecognised type falls back to
        // Exclamation; Logo is used as the caption.
        if (Tip == "Hata") Simge = MessageBoxIcon.Hand;
        else if (Tip == "Bilgi") { Simge = MessageBoxIcon.Asterisk; }
        else if (Tip == "Soru") { Simge = MessageBoxIcon.Question; }
        else if (Tip == "Dur") { Simge = MessageBoxIcon.Hand; }
        MessageBox.Show(Mesaj, Logo, MessageBoxButtons.OK, Simge);
    }
    // Gelen değeri baş tarafları büyük harf yap
    public static string IlkHarflerBüyük(string Gelen, bool SoyAdiBüyült = false) {
        if (string.IsNullOrEmpty(Gelen)) return Gelen;
        // Her kelimeyi baş harfleri büyük yap
        Gelen = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Gelen.ToLower());
        // Soyadının hepsi büyük luk yapalım en sona denk 
        if (SoyAdiBüyült) {
            // With the flag set, only the last space-separated word is upper-cased, so "ali veli
            // yılmaz" becomes "Ali Veli YILMAZ". A single word is left as is.
            string[] Kelimeler = Gelen.Split(' ');
            int Say = Kelimeler.Length;
            if (Say > 1) {
                Kelimeler[Say - 1] = Kelimeler[Say - 1].ToUpper(); // sondakini büyük luk yap
                Gelen = string.Join(" ", Kelimeler);
            }
        }
        // Farklı yerleri de düzelt
        Gelen = Gelen.Replace(" Vd", " VD").Replace(" Veya ", " veya ").Replace(" Ve ", " ve ").Replace(" Vb.", " vb.").Replace(" İle ", " ile ");
        return Gelen;
    }

}
