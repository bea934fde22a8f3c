/*
 * Static helpers for installing one of a fixed set of tools and for identifying the machine.
 * BilgileriÖğren turns a short or long tool name into the tool's folder, exe, ini, downloaded-zip
 * and remote-zip paths under the user's roaming AppData. Kisayollar makes desktop and Start-menu
 * shortcuts through the Windows Script Host COM object, replacing any existing ones. CihazTanim
 * joins the C: volume serial, the first network interface's MAC, the baseboard serial and the
 * machine, domain and user names into one pipe-separated string.
 */
using System;
using IWshRuntimeLibrary;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;

class Kurma
{
    // En başta geçerli sürüm için bir sınıf içinde veri yapısı oluşturalım
    public struct _Bilgi{
        public string  Uygulama, UzunAd, Klasör, ExeDosya, AyarDosya, YerelDosya, UzakDosya;
    }

    // Gelen uygulamaya göre temel değerleri dolduruyoruz
    public static _Bilgi BilgileriÖğren(string Uygulama)
    {
        // Cuts "_Kur" and anything after it, so an installer named "Analiz_Kur" resolves to the
        // same tool as "Analiz". A null name throws here.
        int i = Uygulama.IndexOf("_Kur");
        if (i>-1) { Uygulama = Uygulama.Substring(0, i); }

        _Bilgi Deger = new _Bilgi();

        switch (Uygulama)
        {
            // Atc Tools aracı
            case "Atc Tools":
            case "Atc_Tools":
                Deger.Uygulama = "Atc_Tools";
                Deger.UzunAd = "Atc Tools";
                break;

            // Promosyon aracı
            case "Tesvik":
            case "İndirimli Kurumlar Vergisi":
                Deger.Uygulama = "Tesvik";
                Deger.UzunAd = "İndirimli Kurumlar Vergisi";
                break;
            
            // Analiz aracı
            case "Analiz":
            case "Mali Tablo Analizleri":
                Deger.Uygulama = "Analiz";
                Deger.UzunAd = "Mali Tablo Analizleri";
                break;

            // Enflasyon aracı
            case "Enflasyon":
            case "Enflasyon Düzeltmesi":
                Deger.Uygulama = "Enflasyon";
                Deger.UzunAd = "Enflasyon Düzeltmesi";
                break;

            // Yardımcı Enf. Aracı
            case "EnfJust":
            case "Enflasyon Düzeltme Sihirbazı":
                Deger.Uygulama = "EnfJust";
                Deger.UzunAd = "Enflasyon Düzeltme Sihirbazı";
                break;

            // Denetim aracı
            case "e-Denetim Çalışmaları":
            case "Denetim":
                Deger.Uygulama = "Denetim";
                Deger.UzunAd = "e-Denetim Çalışmaları";
                break;

            // Değerleme aracı
            case "Degerleme":
            case "Yeniden Değerleme":
                Deger.Uygulama = "Degerleme";
                Deger.UzunAd = "Yeniden Değerleme";
                break;

            // Any unrecognised name installs EnfJust rather than failing.
            default:
                Deger.Uygulama = "EnfJust";
                Deger.UzunAd = "Enflasyon Düzeltme Sihirbazı";
                break;
        }
        // For "Analiz" this yields "%AppData%\Atc\Analiz\", "...\Analiz.Exe", "...\Analiz.Ini" and
        // "...\Indirilen\Paket.zip". The remote zip is Web_Adres.UrlKök followed by
        // "Analiz/Analiz.zip".
        Deger.Klasör = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Atc\" + Deger.Uygulama + @"\";
        Deger.ExeDosya = Deger.Klasör + Deger.Uygulama + ".Exe";
        Deger.AyarDosya = Deger.Klasör + Deger.Uygulama + ".Ini";
        Deger.YerelDosya = Deger.Klasör + @"Indirilen\Paket.zip";
        Deger.UzakDosya = Web_Adres.UrlKök + Deger.Uygulama + "/" + Deger.Uygulama + ".zip";

        return Deger;
    }

    public static void Kisayollar(string Hedef, string Tanim) {
        // Two separate calls are made because each flag targets one folder; the startup-folder
        // shortcut is never created from here.
        KisayollariÜret(Hedef, Tanim, true);
        KisayollariÜret(Hedef, Tanim, false, true);
    }
    private static void KisayollariÜret(string Hedef, string Tanim, bool Masaüstü = false, bool Programlar = false, bool Başlangiç = false) {
        // Başlat menüsü
        if (Programlar) {
            string Yol = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            KisayolOluştur(Hedef, Yol + @"\" + Tanim + ".lnk", Tanim);
        }
        // Masaüstü
        if (Masaüstü) {
            string Yol = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            KisayolOluştur(Hedef, Yol + @"\" + Tanim + ".lnk", Tanim);
        }
        // Başlangıç
        if (Başlangiç) {
            string Yol = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            KisayolOluştur(Hedef, Yol + @"\" + Tanim + ".lnk", Tanim);
        }
    }
    private static void KisayolOluştur(string ExeProg, string KisayolAd, string Açiklama)
    {
        try {
            // An existing shortcut of the same name is deleted first so the new target and
            // description replace it.
            Genel.DosyaSil(KisayolAd);

            WshShell wsh = new WshShell();
            IWshShortcut Kisayol = (IWshRuntimeLibrary.IWshShortcut)
            wsh.CreateShortcut(KisayolAd);
            Kisayol.Description = Açiklama;
            Kisayol.WorkingDirectory = Path.GetDirectoryName(ExeProg);
            Kisayol.TargetPath = ExeProg;
            Kisayol.Save();
        } catch (Exception Hata){
            // Failures, such as the COM object being unavailable, are reported in a message box
            // and not rethrown.
            MessageBox.Show(Hata.Message);
        }
    }

    // Disk Miktar Bilgilerini Al
    public static string DiskBilgiÖğren(string Sürücü, string Bilgi)
    {
        try {
            ManagementClass mgmtClass = new ManagementClass("Win32_LogicalDisk");
            string Deger = "Disk Yok!";
            foreach (ManagementObject mo in mgmtClass.GetInstances()) {
                // Only the first two characters are compared with the WMI drive Name, so "C:\" and
                // "C:" both match "C:". Shorter input throws and lands in the catch.
                if (mo.GetPropertyValue("Name").ToString() == Sürücü.Substring(0, 2)) {
                    Deger = mo.GetPropertyValue(Bilgi).ToString();
                    // WMI gives the serial as eight hex digits, and a dash is put after the
                    // fourth, so "1A2B3C4D" becomes "1A2B-3C4D".
                    if (Bilgi == "VolumeSerialNumber") Deger = Deger.Insert(4, "-");
                    break;
                }
            }
            // Found values and the unmatched "Disk Yok!" come back wrapped in double quotes. The
            // exception path returns "Disk Yok!" without quotes.
            return "\"" + Deger + "\"";
        } catch {
            return "Disk Yok!";
        }
    }

    public static string AnaKartSeriNoÖğren(){
        var OkunanAna = new System.Management.ManagementObjectSearcher("Select * From Win32_BaseBoard"); // Anakart Seri No
        string Deger = "";
        // With several baseboard instances the last one's serial wins; with none the result is
        // empty.
        foreach (ManagementObject MyBaseBoard in OkunanAna.Get()) Deger = MyBaseBoard.GetPropertyValue("SerialNumber").ToString();
        return Deger;
    }
    public static string MacAdresÖğren() {
        var Mac = NetworkInterface.GetAllNetworkInterfaces();
        // Takes whatever interface comes first in the returned array, so the value depends on
        // adapter order.
        return Mac[0].GetPhysicalAddress().ToString();
    }
    public static string CihazTanim() {
        string Disk = DiskBilgiÖğren("C:", "VolumeSerialNumber");
        string Mac = MacAdresÖğren();
        string Kart = AnaKartSeriNoÖğren();
        string PcAd = Environment.MachineName;
        string DomainAd = Environment.UserDomainName;
        string UserAd = Environment.UserName;
        string Deger = Disk + "|" + Mac + "|" + Kart + "|" + PcAd + "|" + DomainAd + "|" + UserAd;
        // Removes the quotes DiskBilgiÖğren adds, so the disk part reads like 1A2B-3C4D.
        Deger = Deger.Replace("\"", "");
        return Deger;
    }
}
