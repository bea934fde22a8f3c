/*
 * Wraps System.IO.Compression to zip a folder or a single file and to unpack them. Before creating
 * an archive or extracting one file it deletes the target, because these calls fail when the
 * target already exists. A failed deletion shows a message and the next create or extract call
 * then meets the existing file.
 */
using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Windows.Forms;

class Zip
{
    // KLASÖRDEKİ TÜM DOSYALARI ZİPLAR
    public static void KlasördekiDosyalariZipla(string KaynakKlasör, string HedefZipDosya)
    {
        // EĞER HEDEF ZIP DOSYASI ZATEN MEVCUTSA SİLİYORUZ ÖNCEDEN
        Genel.DosyaSil(HedefZipDosya);
        // CreateFromDirectory throws if the zip file already exists.
        ZipFile.CreateFromDirectory(KaynakKlasör, HedefZipDosya);
    }

    // ZİPLENMİŞ DOSYAYI BİR KLASÖRE ÇIKARIR
    public static void ZiplanmişDosyayiKlasöreAç(string HedefKlasör, string KaynakZipDosya)
    {
        // Ziplenmiş dosya açılırken hedefe mutlaka boş klasör açılmalıdır!
        ZipFile.ExtractToDirectory(KaynakZipDosya, HedefKlasör);
    }

    // DOSYAYI ZİPLAR
    public static void Zipla(string Hedef, string Kaynak)
    {
        // Create mode opens a new file and fails if one exists, hence the deletion first.
        DosyaSil(Hedef);
        using (ZipArchive archive = ZipFile.Open(Hedef, ZipArchiveMode.Create))
        {
            // The entry is named by the file name alone, without its folder.
            archive.CreateEntryFromFile(Kaynak, Path.GetFileName(Kaynak));
        }
    }

    // DOSYANIN ZİPİNİ AÇAR
    public static void ZipiAç(string ZipDosya,
                              string Hedef,
                              string Kaynak = "")
    {
        // Zip dosyası var mı? ZipDosya: sıkıştırılmış dosya
        if (DosyaVar(ZipDosya))
        {
            // ExtractToFile without overwrite throws on an existing file, so the target is removed
            // first.
            DosyaSil(Hedef);
            if (String.IsNullOrEmpty(Kaynak)) Kaynak = Hedef;

            string Dir = Path.GetDirectoryName(Hedef);

            using (ZipArchive Ar = ZipFile.OpenRead(ZipDosya))
            {
                // A lone entry is extracted under Hedef's file name whatever its own name;
                // otherwise only entries whose full path equals Kaynak's file name are extracted,
                // so entries inside folders never match.
                if (Ar.Entries.Count == 1) // Tek dosya ziplenmis demektir
                {
                    Ar.Entries[0].ExtractToFile(Path.Combine(Dir, Path.GetFileName(Hedef)));
                }
                else
                    foreach (ZipArchiveEntry Entry in Ar.Entries.Where(e => e.FullName == Path.GetFileName(Kaynak)))
                        Entry.ExtractToFile(Path.Combine(Dir, Path.GetFileName(Hedef)));
            }
        }
    }

    // DOSYANIN ZİPİNİ AYNI ADLA ALIR
    public static void AyniAdlaZipla(string Dosya)
    {
        // The archive is built in a temporary file, then replaces the original, so the file keeps
        // its name but now holds a zip with one entry named after itself.
        string IlkGectici = Dosya + "._z_";
        DosyaSil(IlkGectici);
        using (ZipArchive archive = ZipFile.Open(IlkGectici, ZipArchiveMode.Create))
        {
            archive.CreateEntryFromFile(Dosya, Path.GetFileName(Dosya));
        }
        DosyaSil(Dosya);
        File.Move(IlkGectici, Dosya);
    }

    static bool DosyaVar(string Dosya)
    {
        return File.Exists(Dosya);
    }
    static void DosyaSil(string Dosya)
    {
        if (DosyaVar(Dosya))
        {
            try { File.Delete(Dosya); }
            catch (Exception E) { MessageBox.Show(E.Message); }
        }
    }
}
