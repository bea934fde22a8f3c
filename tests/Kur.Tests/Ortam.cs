using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test runs in this one collection. Before the first of them, and so before Web_Adres is first
// read, the application-data and Desktop folders are moved into a folder of the tests' own (Mono reads
// them from XDG_CONFIG_HOME and XDG_DESKTOP_DIR) and ORNEK_URL points at the test server's address.
[CollectionDefinition("Kur")]
public class Ortam : ICollectionFixture<Ortam>
{
    public static readonly string Kök = Path.Combine(Path.GetTempPath(), "Kur.Tests");
    public static readonly string Masaüstü = Path.Combine(Kök, "Desktop");
    public const string Adres = "http://127.0.0.1:18765/";

    public Ortam()
    {
        Genel.KlasörüSil(Kök);
        Directory.CreateDirectory(Masaüstü);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Kök, "config"));
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Masaüstü);
        Environment.SetEnvironmentVariable("ORNEK_URL", Adres);
    }
}
