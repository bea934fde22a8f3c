using System.IO;
using Xunit;

[Collection("Kur")]
public class ClsWordTests
{
    [Fact]
    public void BelgeYazilir_TabloDoldurulur_BulDeğiştirBirVeTümü_AltYaziVeKaydet()
    {
        string Dosya = Path.Combine(Ortam.Kök, "belge.txt");
        ClsWord.Başlat();
        ClsWord.MetinYaz("Başlık", "Ortala", true);
        ClsWord.EntereBas();
        ClsWord.TabloEkle(2, 2);
        foreach (string Hücre in new[] { "a", "b", "c", "d" })
            ClsWord.YazveYanaGeç(Hücre);
        ClsWord.MetinYaz("elma elma elma");
        // The caret stands after the last match, so the first one is found by wrapping to the start.
        ClsWord.BulDeğiştir("ELMA", "armut");
        ClsWord.BulDeğiştir("elma", "kiraz", true);
        ClsWord.AltYazilariYaz("Sayfa 1");
        ClsWord.Kaydet(Dosya);
        ClsWord.Kapat();

        Assert.Equal("Başlık\ra\tb\t\rc\td\t\rarmut kiraz kirazSayfa 1", File.ReadAllText(Dosya));
    }

    [Fact]
    public void ŞablonAçilir_UzunDeğiştirmeEşleşmeninYerineYazilir_SatirSilSatiriGötürür()
    {
        string Şablon = Path.Combine(Ortam.Kök, "şablon.txt"), Dosya = Path.Combine(Ortam.Kök, "sonuç.txt");
        File.WriteAllText(Şablon, "Başlık\ra\tb\t\rarmut kiraz kiraz");
        // Three hundred characters, far longer than "kiraz". The expected text shows only the
        // first match is overwritten and the text after it shifts intact.
        string Uzun = new string('x', 300);
        ClsWord.Başlat(Şablon);
        ClsWord.BulDeğiştir("kiraz", Uzun);
        ClsWord.BelgeBaşinaGit();
        // The expected text keeps the first paragraph mark: the heading's characters go, but its
        // "\r" stays.
        ClsWord.SatirSil(0);
        ClsWord.Kaydet(Dosya);
        ClsWord.Kapat();

        Assert.Equal("\ra\tb\t\rarmut " + Uzun + " kiraz", File.ReadAllText(Dosya));
    }
}
