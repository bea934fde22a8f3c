/*
 * Tests the helper classes. They cover Kurma's program-record lookup and device ID (checked
 * against Ek2's), Zip's archive round trips and entry choice, and Genel's e-mail check. They also
 * cover number parsing and title casing under Turkish culture, the file and folder helpers, and
 * how Ex_Süreç draws its filled part.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[Collection("Kur")]
public class KurmaTests
{
    [Fact]
    public void BilgileriÖğren_KisaUzunVeKurAdiAyniKayit_BilinmeyenEnfJust_YollarKlasördenVeUrlKöktenKurulur()
    {
        // A short name, the long name, and the short name with "_Kur" must all give the same
        // record. An unknown name falls back to EnfJust's.
        Kurma._Bilgi Bilgi = Kurma.BilgileriÖğren("Tesvik");
        Assert.Equal(Bilgi, Kurma.BilgileriÖğren("İndirimli Kurumlar Vergisi"));
        Assert.Equal(Bilgi, Kurma.BilgileriÖğren("Tesvik_Kur"));
        Assert.Equal("İndirimli Kurumlar Vergisi", Bilgi.UzunAd);
        Assert.Equal(Kurma.BilgileriÖğren("EnfJust"), Kurma.BilgileriÖğren("Bilinmeyen"));

        // The paths are built with backslashes on the application-data folder even under Mono, so
        // the expected strings use them too.
        string Klasör = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Atc\Tesvik\";
        Assert.Equal(Klasör, Bilgi.Klasör);
        Assert.Equal(Klasör + "Tesvik.Exe", Bilgi.ExeDosya);
        Assert.Equal(Klasör + "Tesvik.Ini", Bilgi.AyarDosya);
        // The download always lands as Indirilen\Paket.zip, whatever the program.
        Assert.Equal(Klasör + @"Indirilen\Paket.zip", Bilgi.YerelDosya);
        // The remote package is the short name twice, as folder and zip name, under
        // Web_Adres.UrlKök.
        Assert.Equal(Web_Adres.UrlKök + "Tesvik/Tesvik.zip", Bilgi.UzakDosya);
    }

    [Fact]
    public void CihazTanim_KurmaVeEk2Ayni_DiskSeriNosuVeMakineAlanAdiKullanici()
    {
        string Tanim = Kurma.CihazTanim();
        Assert.Equal(Tanim, Ek2.CihazTanim());
        // Six fields joined by "|". Only the disk serial and the last three fields are checked.
        string[] Alanlar = Tanim.Split('|');
        Assert.Equal(6, Alanlar.Length);
        Assert.Matches("^[0-9A-F]{4}-[0-9A-F]{4}$", Alanlar[0]);
        Assert.Equal(new[] { Environment.MachineName, Environment.UserDomainName, Environment.UserName }, Alanlar.Skip(3));
    }
}

[Collection("Kur")]
public class ZipTests
{
    /// <summary>
    /// Both folders lie under the tests' own root, so clearing them touches nothing else.
    /// </summary>
    readonly string Klasör = Path.Combine(Ortam.Kök, "zip"), Kaynak = Path.Combine(Ortam.Kök, "zip", "kaynak");

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from an emptied folder
    /// holding a.txt ("A") and b.txt ("B").
    /// </summary>
    public ZipTests()
    {
        Genel.KlasörüSil(Klasör);
        Directory.CreateDirectory(Kaynak);
        File.WriteAllText(Path.Combine(Kaynak, "a.txt"), "A");
        File.WriteAllText(Path.Combine(Kaynak, "b.txt"), "B");
    }

    [Fact]
    public void KlasörZiplanipAçilincaDosyalariniKorur()
    {
        string ZipDosya = Path.Combine(Klasör, "klasör.zip"), Hedef = Path.Combine(Klasör, "hedef");
        // A folder zipped and then unpacked into a new folder must give back both files with their
        // contents.
        Zip.KlasördekiDosyalariZipla(Kaynak, ZipDosya);
        Zip.ZiplanmişDosyayiKlasöreAç(Hedef, ZipDosya);
        Assert.Equal("A", File.ReadAllText(Path.Combine(Hedef, "a.txt")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(Hedef, "b.txt")));
    }

    [Fact]
    public void ZipiAç_TekGirdiHedefAdiylaHedefKlasörüneÇikar_ÇokGirdidenKaynakSeçilir()
    {
        string Tek = Path.Combine(Klasör, "tek.zip"), Çok = Path.Combine(Klasör, "çok.zip");
        Zip.Zipla(Tek, Path.Combine(Kaynak, "a.txt"));
        // A one-entry archive unpacks under the target's name, not the entry's name.
        Zip.ZipiAç(Tek, Path.Combine(Klasör, "yeni.txt"));
        Assert.Equal("A", File.ReadAllText(Path.Combine(Klasör, "yeni.txt")));
        // The target may sit in the source folder itself, as c.txt does here.
        Zip.ZipiAç(Tek, Path.Combine(Kaynak, "c.txt"));
        Assert.Equal("A", File.ReadAllText(Path.Combine(Kaynak, "c.txt")));

        Zip.KlasördekiDosyalariZipla(Kaynak, Çok);
        // With several entries, the third argument names the one to extract.
        Zip.ZipiAç(Çok, Path.Combine(Klasör, "seçilen.txt"), "b.txt");
        Assert.Equal("B", File.ReadAllText(Path.Combine(Klasör, "seçilen.txt")));
    }

    [Fact]
    public void AyniAdlaZipla_DosyaninAdiylaOnuTutanArşivBirakir()
    {
        string Dosya = Path.Combine(Kaynak, "a.txt");
        // The file is replaced by an archive at the same path. Opening it with ZipFile proves
        // that, and it holds the old content as entry a.txt.
        Zip.AyniAdlaZipla(Dosya);
        using (ZipArchive Arşiv = ZipFile.OpenRead(Dosya))
        using (StreamReader Okuyucu = new StreamReader(Arşiv.Entries.Single(e => e.FullName == "a.txt").Open()))
            Assert.Equal("A", Okuyucu.ReadToEnd());
    }
}

[Collection("Kur")]
public class GenelTests
{
    [Fact]
    public void EPostaAdresiGeçerli_IyiAdresGeçer_HerKuralaAykiriOlanGeçmez()
    {
        Assert.True(Genel.EPostaAdresiGeçerli("ad.soyad@alan.com.tr"));
        // Each bad address breaks one rule: empty or null, a dot at either end, no local part or
        // no domain, a space, ".." or two "@", no "@", or no dot in the domain. Adres is passed as
        // the message so a failure names its case.
        foreach (string Adres in new[] { "", null, ".ad@alan.com", "@alan.com", "ad@alan.com.", "ad@", "a d@alan.com",
                                         "ad..soyad@alan.com", "ad@alan@x.com", "adalan.com", "ad@alan" })
            Assert.False(Genel.EPostaAdresiGeçerli(Adres), Adres);
    }

    [Fact]
    public void RakamDeğeri_VeIlkHarflerBüyük_TürkçeKültürde()
    {
        CultureInfo Önceki = Thread.CurrentThread.CurrentCulture;
        // Turkish culture makes the comma the decimal mark and the dot the group separator, and it
        // sets the casing of İ and ı. The previous culture is restored in finally because later
        // tests share this thread.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
        try
        {
            // The group dots and the currency text are dropped.
            Assert.Equal(1234.56, Genel.RakamDeğeri("1.234,56 TL"));
            Assert.Equal(-12.5, Genel.RakamDeğeri("-12,5"));
            // Per this assertion, every comma after the first is dropped, so "1,2,3" gives 1.23.
            Assert.Equal(1.23, Genel.RakamDeğeri("1,2,3"));
            // A minus sign that is not first is dropped, so "5-3" reads as 53.
            Assert.Equal(53, Genel.RakamDeğeri("5-3"));
            // The exponent survives the cleanup.
            Assert.Equal(1.2345E-05, Genel.RakamDeğeri("1,2345E-05"));
            // Empty text or text with no digits gives 0 instead of throwing.
            Assert.Equal(0, Genel.RakamDeğeri(""));
            Assert.Equal(0, Genel.RakamDeğeri("abc"));

            // Each word is lowered, then its first letter raised, except "ve" and "ile", which
            // stay lower. "İLE" lowers correctly only under Turkish rules.
            Assert.Equal("Ahmet ve Mehmet ile Ayşe", Genel.IlkHarflerBüyük("AHMET VE mehmet İLE ayşe"));
            // With the second argument true, the last word is fully upper-cased; under tr-TR
            // "yılmaz" gives "YILMAZ".
            Assert.Equal("Ali Veli YILMAZ", Genel.IlkHarflerBüyük("ali veli yılmaz", true));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = Önceki;
        }
    }

    [Fact]
    public void KlasörOluştur_DosyaSil_KlasörüSil()
    {
        string Klasör = Path.Combine(Ortam.Kök, "genel", "alt"), Dosya = Path.Combine(Klasör, "d.txt");
        Assert.True(Genel.KlasörOluştur(Klasör));
        File.WriteAllText(Dosya, "");
        // The read-only flag must not stop DosyaSil.
        File.SetAttributes(Dosya, FileAttributes.ReadOnly);
        Genel.DosyaSil(Dosya);
        Assert.False(File.Exists(Dosya));
        Assert.True(Genel.KlasörüSil(Klasör));
        Assert.False(Directory.Exists(Klasör));
        // KlasörüSil gives true only when it removed a folder, and false for a missing folder or
        // an empty path.
        Assert.False(Genel.KlasörüSil(Klasör));
        Assert.False(Genel.KlasörüSil(""));
    }
}

[Collection("Kur")]
public class ExSüreçTests
{
    /// <summary>
    /// Sets the value and renders the control into a bitmap of its own size.
    /// </summary>
    static Bitmap Çiz(Ex_Süreç Süreç, int Değer)
    {
        Süreç.Value = Değer;
        Bitmap Resim = new Bitmap(Süreç.Width, Süreç.Height);
        Süreç.DrawToBitmap(Resim, new Rectangle(Point.Empty, Süreç.Size));
        return Resim;
    }

    [Fact]
    public void DolanParçaDeğerinOraninaKadarUzanir_MetinKipindeVeBoşAralikYüzdeKipindeÇizilir()
    {
        Application.EnableVisualStyles();
        // Text mode with empty text keeps text pixels out of the comparison.
        using (Ex_Süreç Süreç = new Ex_Süreç { Size = new Size(200, 20), Maximum = 100, GösterimModu = GModu.Metin, Metin = "" })
        using (Bitmap Boş = Çiz(Süreç, 0))
        using (Bitmap Dolu = Çiz(Süreç, 30))
        {
            // With no text drawn, the columns that the chunk changes end near 30% of the inner width.
            int Son = Enumerable.Range(0, 200).Last(x => Boş.GetPixel(x, 10) != Dolu.GetPixel(x, 10));
            Assert.InRange(Son, 55, 63);
            // Drawing with text in text mode only has to finish without error.
            Süreç.Metin = "Uygulama indiriliyor...";
            Çiz(Süreç, 50).Dispose();
            Süreç.GösterimModu = GModu.Yüzde;
            // Percent mode with a maximum of 0 is an edge case. The test requires only that
            // drawing completes.
            Süreç.Maximum = 0;
            Çiz(Süreç, 0).Dispose();
        }
    }
}
