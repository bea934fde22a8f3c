// Stand-in for WMI (System.Management), a Windows host service that Mono can't query: the two
// classes that Kurma and Ek2 ask for, Win32_LogicalDisk and Win32_BaseBoard, are read off this machine.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        readonly Dictionary<string, object> Özellikler;

        ManagementObject(Dictionary<string, object> Özellikler) { this.Özellikler = Özellikler; }

        // An unknown property throws KeyNotFoundException.
        public object GetPropertyValue(string Ad) { return Özellikler[Ad]; }

        internal static List<ManagementObject> Örnekler(string Sinif)
        {
            switch (Sinif)
            {
                case "Win32_LogicalDisk":
                    // Every drive gets this same serial, unlike Windows, where each volume has its
                    // own VolumeSerialNumber.
                    string SeriNo = File.ReadAllText("/etc/machine-id").Substring(0, 8).ToUpperInvariant();
                    return DriveInfo.GetDrives().Where(Sürücü => Sürücü.IsReady).Select(Sürücü => new ManagementObject(new Dictionary<string, object>
                    {
                        { "Name", Sürücü.Name == "/" ? "C:" : Sürücü.Name },
                        { "Size", (ulong)Sürücü.TotalSize },
                        { "FreeSpace", (ulong)Sürücü.TotalFreeSpace },
                        { "VolumeSerialNumber", SeriNo }
                    })).ToList();
                case "Win32_BaseBoard":
                    string AnaKartSeri;
                    try { AnaKartSeri = File.ReadAllText("/sys/class/dmi/id/board_serial").Trim(); }
                    catch { AnaKartSeri = ""; }
                    return new List<ManagementObject> { new ManagementObject(new Dictionary<string, object> { { "SerialNumber", AnaKartSeri } }) };
                default:
                    throw new ArgumentException("Bilinmeyen WMI sınıfı: " + Sinif);
            }
        }
    }

    public class ManagementClass
    {
        readonly string Yol;

        public ManagementClass(string Yol) { this.Yol = Yol; }

        public List<ManagementObject> GetInstances() { return ManagementObject.Örnekler(Yol); }
    }

    public class ManagementObjectSearcher
    {
        readonly string Sorgu;

        /// <summary>
        /// Unlike WMI, a Where clause in the query is ignored, so Get returns every instance of the
        /// class.
        /// </summary>
        public ManagementObjectSearcher(string Sorgu) { this.Sorgu = Sorgu; }

        // The class is the word after "From".
        public List<ManagementObject> Get() { return ManagementObject.Örnekler(Regex.Match(Sorgu, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value); }
    }
}
