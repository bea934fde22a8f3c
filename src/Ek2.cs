/*
 * Builds a pipe-separated identity string for the machine from WMI and environment data: the C:
 * volume serial, the address of the first network interface, the baseboard serial, the machine
 * name, the user domain and the user name. DiskBilgiÖğren and AnaKartSeriNoÖğren query WMI
 * classes, MacAdresÖğren reads the network interfaces, and CihazTanim joins their results.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Linq;

class Ek2
{
    /// <summary>
    /// Compares only the first two characters of Sürücü with each disk's Name, so "C:\" matches
    /// "C:". A serial such as "1A2B3C4D" becomes "1A2B-3C4D". A match or no match returns the value
    /// in quotes. An exception returns the bare text "Disk Yok!".
    /// </summary>
    public static string DiskBilgiÖğren(string Sürücü, string Bilgi)
    {
        ManagementClass DiskBilgiler;
        try
        {
            DiskBilgiler = new ManagementClass("Win32_LogicalDisk");
            string Veri = "Disk Yok!";
            foreach (ManagementObject Mo in DiskBilgiler.GetInstances())
            {
                if (Mo.GetPropertyValue("Name").ToString() == Sürücü.Substring(0, 2))
                {
                    Veri = Mo.GetPropertyValue(Bilgi).ToString();
                    if (Bilgi == "VolumeSerialNumber")
                        Veri = Veri.Insert(4, "-");
                    break;
                }
            }
            return "\"" + Veri + "\"";
        }
        catch
        {
            return "Disk Yok!";
        }

    }

    /// <summary>
    /// When there are several boards, the serial of the last one is kept. When there are none, the
    /// result is an empty string.
    /// </summary>
    public static string AnaKartSeriNoÖğren()
    {
        ManagementObjectSearcher Searcher = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
        string AnaKartSeri = "";
        foreach (ManagementObject Mo in Searcher.Get())
            AnaKartSeri = Mo.GetPropertyValue("SerialNumber").ToString();
        return AnaKartSeri;
    }

    /// <summary>
    /// Takes the first interface in the returned order, without filtering by type or status.
    /// </summary>
    public static string MacAdresÖğren()
    {
        var Arabirimler = NetworkInterface.GetAllNetworkInterfaces();
        return Arabirimler[0].GetPhysicalAddress().ToString();
    }

    public static string CihazTanim()
    {
        string DiskSeriNo, AnakartSeriNo, MacAdres, EkBilgi1, EkBilgi2, EkBilgi3, GüvenlikKodu;
        DiskSeriNo = DiskBilgiÖğren("C:", "VolumeSerialNumber");
        MacAdres = MacAdresÖğren();
        AnakartSeriNo = AnaKartSeriNoÖğren();
        EkBilgi1 = System.Environment.MachineName;
        EkBilgi2 = System.Environment.UserDomainName;
        EkBilgi3 = System.Environment.UserName;
        GüvenlikKodu = string.Concat(DiskSeriNo, "|", MacAdres, "|", AnakartSeriNo, "|"
            , EkBilgi1, "|", EkBilgi2, "|", EkBilgi3);
        // Removes the quotes that DiskBilgiÖğren puts around the disk value.
        GüvenlikKodu = GüvenlikKodu.Replace("\"", "");
        return GüvenlikKodu;
    }

}
