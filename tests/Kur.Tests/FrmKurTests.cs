using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[Collection("Kur")]
public class FrmKurTests
{
    // Mono's WindowsFormsSynchronizationContext posts to a control made on the first thread that used
    // it, so a download's completion reaches a window only on that thread: every window opens on this one.
    static readonly BlockingCollection<Action> Pencereler = new BlockingCollection<Action>();

    /// <summary>
    /// One background STA thread runs the queued window actions one at a time, in order. Because it
    /// is a background thread, it does not hold the test process open while it waits on the empty
    /// queue.
    /// </summary>
    static FrmKurTests()
    {
        Thread İş = new Thread(() => { foreach (Action Aç in Pencereler.GetConsumingEnumerable()) Aç(); }) { IsBackground = true };
        İş.SetApartmentState(ApartmentState.STA);
        İş.Start();
    }

    // Starts the program as its Main does and works on the window it opens once that window is idle;
    // the window is closed after, if the work left it open.
    static void Pencerede(Action<FrmKur> İşlem)
    {
        // Hata keeps only the first error, whether it comes from the message loop, the work or the
        // entry point; later ones are dropped by "??".
        Exception Hata = null;
        ManualResetEvent Bitti = new ManualResetEvent(false);
        Pencereler.Add(() =>
        {
            // Exceptions that reach the message loop's ThreadException event are recorded instead
            // of being reported by WinForms.
            ThreadExceptionEventHandler Yakala = (s, e) => Hata = Hata ?? e.Exception;
            Application.ThreadException += Yakala;
            EventHandler Boşta = null;
            // The handler unsubscribes itself first, so the work runs once even though Idle fires
            // every time the loop empties.
            Boşta = (s, e) =>
            {
                Application.Idle -= Boşta;
                FrmKur Form = Application.OpenForms.OfType<FrmKur>().Single();
                try { İşlem(Form); }
                catch (Exception Ex) { Hata = Hata ?? Ex; }
                // Closing the form ends Main's Application.Run, so Invoke returns and Bitti is
                // set. A form the work already closed is skipped.
                if (!Form.IsDisposed) Form.Close();
            };
            Application.Idle += Boşta;
            // This blocks inside Main until the form closes. An exception from the entry point
            // arrives wrapped by reflection.
            try { typeof(FrmKur).Assembly.EntryPoint.Invoke(null, null); }
            catch (Exception Ex) { Hata = Hata ?? Ex; }
            Application.ThreadException -= Yakala;
            Bitti.Set();
        });
        // The test thread waits here. A failure on the window thread is rethrown with the original
        // as inner exception, so xUnit reports it against this test.
        Bitti.WaitOne();
        if (Hata != null) throw new Exception(Hata.Message, Hata);
    }

    /// <summary>
    /// Searches the whole control tree by name; Single throws when the name matches no control or
    /// more than one.
    /// </summary>
    static T Denetim<T>(Form Form, string Ad) where T : Control
    {
        return (T)Form.Controls.Find(Ad, true).Single();
    }

    /// <summary>
    /// Icons are compared through the bytes they save to, because Icon does not compare by value.
    /// </summary>
    static byte[] Baytlar(Icon Simge)
    {
        MemoryStream Akiş = new MemoryStream();
        Simge.Save(Akiş);
        return Akiş.ToArray();
    }

    // The stand-in of the maker's site serves Klasör on the tests' address while İşlem runs.
    static void SunucuIle(string Klasör, Action İşlem)
    {
        string Sunucu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebSunucu.exe");
        // The server gets the folder to serve and Ortam.Adres as its listening prefix.
        Process Süreç = Process.Start(new ProcessStartInfo("mono", "\"" + Sunucu + "\" \"" + Klasör + "\" " + Ortam.Adres) { UseShellExecute = false });
        try
        {
            // Polls for up to 20 seconds until the program's own IP lookup returns a non-empty
            // string, which shows the server is answering.
            Assert.True(SpinWait.SpinUntil(() => Web_Adres.UzakIpÖğren() != "", 20000), "Sunucu açılmadı");
            İşlem();
        }
        finally
        {
            // The server's loop never ends on its own, so it is killed in finally even when the
            // work fails, and waited for before the next test starts another.
            Süreç.Kill();
            Süreç.WaitForExit();
        }
    }

    /// <summary>
    /// The first two lights must be green. The third light and the install button follow whether
    /// the server was reachable, and the retest button shows only when it was not.
    /// </summary>
    static void SistemTestiGeçti(FrmKur Form, bool Internet)
    {
        Assert.Equal(Color.DarkGreen, Denetim<Label>(Form, "Lbl_Test1").BackColor);
        Assert.Equal(Color.DarkGreen, Denetim<Label>(Form, "Lbl_Test2").BackColor);
        Assert.Equal(Internet ? Color.DarkGreen : Color.Crimson, Denetim<Label>(Form, "Lbl_Test3").BackColor);
        Assert.Equal(Internet, Form.Btn_Kur.Enabled);
        Assert.Equal(!Internet, Denetim<Button>(Form, "Btn_Test").Visible);
    }

    [Fact]
    public void PencereProgramiSeçiliListelerSeçimiKaldirinca_KurGizlenirKapatKapatir()
    {
        Pencerede(Form =>
        {
            CheckedListBox Liste = Denetim<CheckedListBox>(Form, "CList");
            // The list holds exactly one program, and it starts out checked.
            Assert.Equal("Asgari Kurumlar Vergisi", Liste.Items.Cast<object>().Single().ToString());
            Assert.True(Liste.GetItemChecked(0));
            Assert.Equal(Baytlar(Kur.Properties.Resources.Setup), Baytlar(Form.Icon));
            Assert.True(Form.Btn_Kur.Visible);

            // With nothing checked, both the install button and the run-after-install box are
            // hidden.
            Liste.SetItemChecked(0, false);
            Assert.False(Form.Btn_Kur.Visible);
            Assert.False(Denetim<CheckBox>(Form, "Chk_Run").Visible);

            // Kapat disposes the form itself, so Pencerede's own Close is skipped.
            Form.Btn_Kapat.PerformClick();
            Assert.True(Form.IsDisposed);
        });
    }

    [Fact]
    public void SistemTesti_SunucuKapaliykenInternetKirmizi_TestiTekrarlaSunucuAçilincaYeşil()
    {
        Pencerede(Form =>
        {
            // By the time the window is idle its system test has run with no server up, so the
            // internet light is red.
            SistemTestiGeçti(Form, false);
            SunucuIle(Ortam.Kök, () =>
            {
                // Retesting with the server up turns the internet light green and enables Kur.
                Denetim<Button>(Form, "Btn_Test").PerformClick();
                SistemTestiGeçti(Form, true);
            });
        });
    }

    [Fact]
    public void Kur_PaketiIndirirAçarKopyalarKisayolYazarVeProgramiÇaliştirir()
    {
        string Site = Path.Combine(Ortam.Kök, "site");
        // The package sits under assets/program/MiCorTa in the served folder, the path the
        // installer downloads from.
        string Paket = Path.Combine(Site, "assets", "program", "MiCorTa");
        string Yukle = Path.Combine(Ortam.Kök, "Yukle.exe");
        string İz = Path.Combine(Ortam.Kök, "çalişti");
        Directory.CreateDirectory(Paket);
        // The package's program only leaves a mark that it ran.
        CompilerResults Derleme = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
            new CompilerParameters { GenerateExecutable = true, OutputAssembly = Yukle },
            "class Yukle { static void Main() { System.IO.File.WriteAllText(@\"" + İz + "\", \"\"); } }");
        Assert.Empty(Derleme.Errors);
        // The compiled program is zipped as Yukle.zip.
        Zip.Zipla(Path.Combine(Paket, "Yukle.zip"), Yukle);

        string Klasör = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ornek", "MiCorTa");
        string StartMenü = "/Asgari Kurumlar Vergisi.lnk"; // Mono has no Start-menu folder
        try
        {
            // The server wraps the whole window, so the window's opening test and the install both
            // see it. The checks below run only after the window is gone and the server stopped.
            SunucuIle(Site, () => Pencerede(Form =>
            {
                SistemTestiGeçti(Form, true);
                Form.Btn_Kur.PerformClick();
            }));

            // The installed exe must equal the compiled program byte for byte, under the name
            // MiCorTa.Exe in the application-data folder.
            Assert.Equal(File.ReadAllBytes(Yukle), File.ReadAllBytes(Path.Combine(Klasör, "MiCorTa.Exe")));
            // The download folder is removed once the package is unpacked.
            Assert.False(Directory.Exists(Path.Combine(Klasör, "Indirilen")));
            Assert.Contains(@"Ornek\MiCorTa\MiCorTa.Exe", File.ReadAllText(Path.Combine(Ortam.Masaüstü, "Asgari Kurumlar Vergisi.lnk")));
            // The installed program starts on its own, so its mark is awaited for up to 20
            // seconds.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(İz), 20000), "Kurulan program çalışmadı");
        }
        finally
        {
            // Deleted in finally so a failed run leaves no shortcut at the file-system root.
            File.Delete(StartMenü);
        }
    }

    [Fact]
    public void Kur_PaketIndirilemezse_BeklemeBiterHataGösterilir()
    {
        List<string> Mesajlar = new List<string>();
        // The served folder has no assets path, so the package download gets the server's 404.
        SunucuIle(Ortam.Kök, () => Pencerede(Form =>
        {
            // Deadline after which the wait is cut short.
            DateTime Son = DateTime.Now.AddSeconds(20);
            // A WinForms timer ticks on the window thread, so it keeps firing inside the modal
            // loops that the click and its message box run.
            System.Windows.Forms.Timer Saat = new System.Windows.Forms.Timer { Interval = 100 };
            Saat.Tick += (s, e) =>
            {
                // Message boxes are read (Mono keeps their text in msgbox_text) and closed.
                foreach (Form Kutu in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    // Reads the message box's private text field by reflection.
                    Mesajlar.Add((string)Kutu.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Kutu));
                    Kutu.Close();
                }
                // A wait that doesn't end is cut short here, so the test fails rather than hangs.
                if (DateTime.Now > Son) Denetim<Ex_Süreç>(Form, "Süreç").Visible = false;
            };
            Saat.Start();
            // PerformClick returns only after the click's wait and message box are over.
            Form.Btn_Kur.PerformClick();
            Saat.Dispose();
        }));
        // Exactly one message box appeared, and it mentions the 404.
        Assert.Contains("404", Mesajlar.Single());
    }
}
