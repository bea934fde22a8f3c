/*
 * Runs an installer window that lists one program, checks system requirements, and then downloads
 * and installs each checked program. Btn_Kur_Click works through the checked items one at a time.
 * KurulumuYap starts an asynchronous download, and the click handler pumps messages until
 * Yükleme_Bitti hides the Süreç control. Yükleme_Bitti then extracts the exe, replaces it under
 * the AppData folder and creates shortcuts. The Kurulan field carries the item being installed
 * between these handlers, and YerelDosya fills in its paths. KurulumHatasi keeps the error from a
 * failed item so it can be reported at the end.
 */
using System;
using System.Net;
using IWshRuntimeLibrary;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

public class FrmKur : System.Windows.Forms.Form
{

    CheckedListBox CList;
    internal System.Windows.Forms.Label label2;
    System.Windows.Forms.Panel Pnl_Seçim;
    internal System.Windows.Forms.Button Btn_Kapat;
    internal System.Windows.Forms.Button Btn_Kur;
    System.Windows.Forms.Panel Pnl_Test;
    internal System.Windows.Forms.Button Btn_Test;
    System.Windows.Forms.Label Lbl_Test3l;
    System.Windows.Forms.Label Lbl_Test3;
    System.Windows.Forms.Label Lbl_Test2l;
    System.Windows.Forms.Label Lbl_Test2;
    System.Windows.Forms.Label Lbl_Test1l;
    System.Windows.Forms.Label Lbl_Test1;
    private System.Windows.Forms.ToolTip TBilgi;
    private Ex_Süreç Süreç;
    private CheckBox Chk_Run;
    internal Label label1;
    /// <summary>
    /// Set to true only when all three tests in TemelTestler end DarkGreen. It also controls
    /// whether Btn_Kur is enabled.
    /// </summary>
    private bool SistemGereksinimleri = true;
    private Exception KurulumHatasi;
    /// <summary>
    /// ToString returns UzunAd, so the CheckedListBox shows the long name.
    /// </summary>
    private struct PListe_
    {
        public string Ad;
        public string UzunAd;
        public string Klasör;
        public string ExeDosya;
        public override string ToString()
        {
            return UzunAd;
        }
    }

    /// <summary>
    /// Klasör and ExeDosya are set as a side effect of YerelDosya, so they are valid only after it
    /// has run for this item.
    /// </summary>
    private PListe_ Kurulan;

    public FrmKur()
    {
        InitializeComponent();
    }
    private void ProgramListe()
    {
        CList.Items.Clear();
        CList.Items.Add(DosyaBilgileri("MiCorTa"));
        for (int I = 0; I < CList.Items.Count; I++)
        {
            CList.SetItemChecked(I, true);
        }
        if (Pnl_Test.Visible)
            TemelTestler();
    }
    private void FrmKur_Load(object sender, EventArgs e)
    {
        EkranDizayn();
    }

    private void EkranDizayn()
    {
        this.Icon = Kur.Properties.Resources.Setup;
        ProgramListe();
    }

    /// <summary>
    /// Names without a case get a null UzunAd.
    /// </summary>
    private PListe_ DosyaBilgileri(string Ad)
    {
        PListe_ nesne = new PListe_();
        nesne.Ad = Ad;
        switch (Ad)
        {
            case "_Mukabele":
                nesne.UzunAd = "Mukabele";
                break;
            case "MiCorTa":
                nesne.UzunAd = "Asgari Kurumlar Vergisi";
                break;
            case "KDVIade":
                nesne.UzunAd = "KDV İade Otomasyonu";
                break;
        }
        return nesne;
    }

    /// <summary>
    /// ItemCheck fires before CheckedItems changes, so its Count still holds the old state, which
    /// is why the code adds or subtracts 1. For example, with one item checked, checking a second
    /// gives Adet 2 and clears Chk_Run. With one checked, unchecking it hides Btn_Kur because 1
    /// &gt; 1 is false.
    /// </summary>
    private void CList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        Btn_Kur.Visible = e.NewValue == CheckState.Checked || CList.CheckedItems.Count > 1;
        Chk_Run.Visible = Btn_Kur.Visible;
        int Adet = e.NewValue == CheckState.Checked ? CList.CheckedItems.Count + 1 : CList.CheckedItems.Count - 1;
        if (Adet > 1)
            Chk_Run.Checked = false;
    }

    private void Btn_Kapat_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// The status label's colour decides the caption colour, the symbol and the suffix. The caption
    /// text is rebuilt from the caption's tooltip, so the tooltip must hold the base wording. A
    /// sender other than the three status labels updates a new Label that is not on the form.
    /// </summary>
    private void Lbl_Test_BackColorChanged(object sender, EventArgs e)
    {
        Label Gonderen = sender as Label;
        string sTestEdiliyor = " test ediliyor...";
        string sTestBasarili = " başarılı.";
        string sTestBasarisiz = " başarısız!";
        Label Testc = new Label();
        if (Gonderen.Equals(Lbl_Test1))
            Testc = Lbl_Test1l;
        else if (Gonderen.Equals(Lbl_Test2))
            Testc = Lbl_Test2l;
        else if (Gonderen.Equals(Lbl_Test3))
            Testc = Lbl_Test3l;

        if (Gonderen.BackColor == Color.DarkGreen)
            Testc.ForeColor = Color.DarkBlue;
        else if (Gonderen.BackColor == Color.Crimson)
            Testc.ForeColor = Color.Red;
        else
            Testc.ForeColor = Gonderen.BackColor;

        // The success symbol is drawn in Wingdings, and every other state uses the normal font.
        Gonderen.Font = Gonderen.BackColor == Color.DarkGreen
            ? new System.Drawing.Font("Wingdings", 8.25F)
            : new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        if (Gonderen.BackColor == Color.DimGray)
        {
            Gonderen.Text = "?";
            Testc.Text = TBilgi.GetToolTip(Testc) + sTestEdiliyor;
        }
        else if (Gonderen.BackColor == Color.DarkGreen)
        {
            Gonderen.Text = "ü";
            Testc.Text = TBilgi.GetToolTip(Testc) + sTestBasarili;
        }
        else if (Gonderen.BackColor == Color.Crimson)
        {
            Gonderen.Text = "X";
            Testc.Text = TBilgi.GetToolTip(Testc) + sTestBasarisiz;
        }


    }

    /// <summary>
    /// Setting each label to DimGray first makes the BackColorChanged handler show the in-progress
    /// state before each check. The third test passes whenever UzakIpÖğren returns a non-empty
    /// string.
    /// </summary>
    private void TemelTestler()
    {
        Btn_Test.Visible = false;
        Lbl_Test1.BackColor = Color.DimGray;
        Lbl_Test2.BackColor = Color.DimGray;
        Lbl_Test3.BackColor = Color.DimGray;
        Genel.Bekle(10);
        Lbl_Test1.BackColor = ClsWord.Kurulu() ? Color.DarkGreen : Color.Crimson;
        Genel.Bekle(10);
        Lbl_Test2.BackColor = ClsExcel.Kurulu() ? Color.DarkGreen : Color.Crimson;
        Genel.Bekle(10);
        Lbl_Test3.BackColor = Web_Adres.UzakIpÖğren() != "" ? Color.DarkGreen : Color.Crimson;

        SistemGereksinimleri = Lbl_Test1.BackColor == Color.DarkGreen
                            && Lbl_Test2.BackColor == Color.DarkGreen
                            && Lbl_Test3.BackColor == Color.DarkGreen;
        // The retry button is shown only after a failure, and installing stays disabled until
        // every test passes.
        Btn_Test.Visible = !SistemGereksinimleri;
        Btn_Kur.Enabled = SistemGereksinimleri;
    }

    private void Btn_Test_Click(object sender, EventArgs e)
    {
        TemelTestler();
    }

    /// <summary>
    /// The while loop blocks this handler, but keeps the UI responsive, until Yükleme_Bitti hides
    /// Süreç, so downloads never overlap. After the loop, Kurulan holds the last item, and that is
    /// the program Chk_Run starts.
    /// </summary>
    private void Btn_Kur_Click(object sender, EventArgs e)
    {
        this.Btn_Kur.Visible = false;
        Btn_Kapat.Enabled = false;
        for (int K = 0; K < CList.CheckedItems.Count; K++)
        {
            Kurulan = (PListe_)CList.CheckedItems[K];
            KurulumuYap();
            while (Süreç.Visible)
            {
                Application.DoEvents();
                Genel.Bekle(1);
            }
        }
        this.Hide();
        // An error from any item is reported here, and in that case nothing is started.
        if (KurulumHatasi != null)
            Genel.Uyar(KurulumHatasi.Message, "Hata", "");
        else if (Chk_Run.Checked)
        {
            if (!Genel.DosyaVar(Kurulan.ExeDosya))
                Genel.Uyar("Seçilen programlar kuruldu, daha sonra çalıştırmak için masaüstünde oluşturulan kısayolları kullanabilirsiniz"
                          , "Dikkat", "");
            else
                System.Diagnostics.Process.Start(Kurulan.ExeDosya);
        }
        else
            Genel.Uyar("Seçilen programlar kuruldu. Çalıştırmak için masaüstünde oluşturulan kısayolları kullanınız."
                      , "Dikkat", "");
        Genel.ÇalişiyorsaKapat(Application.ExecutablePath);
    }

    /// <summary>
    /// Example: Ad "MiCorTa" sets Klasör to %AppData%\Ornek\MiCorTa\ and ExeDosya to
    /// ...\MiCorTa\MiCorTa.Exe, and returns ...\MiCorTa\Indirilen\Yukle.zip.
    /// </summary>
    private string YerelDosya(string Ad)
    {
        Kurulan.Klasör = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Ornek\\" + Ad + "\\";
        Kurulan.ExeDosya = Kurulan.Klasör + Kurulan.Ad + ".Exe";
        return Kurulan.Klasör + "Indirilen\\Yukle.zip";
    }


    /// <summary>
    /// The zip left over from an earlier run is deleted, and its folder is created before the
    /// download writes to it. The handlers are attached before DownloadFileAsync, so no progress or
    /// completion event is missed.
    /// </summary>
    private void KurulumuYap()
    {
        string url = Web_Adres.UrlKök + Kurulan.Ad + "\\Yukle.zip";
        string Yerel = YerelDosya(Kurulan.Ad);
        Genel.DosyaSil(Yerel);
        Genel.KlasörOluştur(System.IO.Path.GetDirectoryName(Yerel));
        WebClient DosyaIndir = new WebClient();
        try
        {
            Süreç.Visible = true;
            DosyaIndir.DownloadProgressChanged += Yükleme_Süreci;
            DosyaIndir.DownloadFileCompleted += Yükleme_Bitti;
            DosyaIndir.DownloadFileAsync(new Uri(url), Yerel);
        }
        catch { }
    }

    /// <summary>
    /// Throwing e.Error sends download failures and install failures through the same catch. Süreç
    /// is hidden last, after KurulumHatasi has been set, because that is what releases the wait
    /// loop in Btn_Kur_Click.
    /// </summary>
    private void Yükleme_Bitti(object sender, AsyncCompletedEventArgs e)
    {
        ((WebClient)sender).Dispose();
        try
        {
            if (e.Error != null) throw e.Error;
            KurulumuTamamla();
        }
        catch (Exception ex) { KurulumHatasi = ex; }
        Süreç.Visible = false;
    }

    /// <summary>
    /// A running copy is closed and the old exe deleted before the copy, because File.Copy without
    /// overwrite throws when the target exists. The download folder is removed once the exe has
    /// been copied out.
    /// </summary>
    private void KurulumuTamamla()
    {
        string Exe = Kurulan.Klasör + "Indirilen\\Yukle.exe";
        string Yerel = YerelDosya(Kurulan.Ad);
        Zip.ZipiAç(Yerel, Exe, "");
        Genel.ÇalişiyorsaKapat(Kurulan.ExeDosya);
        Genel.DosyaSil(Kurulan.ExeDosya);
        System.IO.File.Copy(Exe, Kurulan.ExeDosya);
        Genel.KlasörüSil(Kurulan.Klasör + "Indirilen\\");
        Kisayollar(Kurulan.ExeDosya, Kurulan.UzunAd);
    }

    /// <summary>
    /// Creates one shortcut on the desktop and one in Programs. Startup is never requested here.
    /// </summary>
    private void Kisayollar(string Hedef, string Tanim)
    {
        KisayollariÜret(Hedef, Tanim, true, false, false);
        KisayollariÜret(Hedef, Tanim, false, true, false);
    }

    /// <summary>
    /// Each true flag writes a shortcut named Tanim + ".lnk" into that special folder.
    /// </summary>
    private void KisayollariÜret(string Hedef, string Tanim, bool Masaüstü = false, bool Programlar = false, bool Başlangiç = false)
    {
        string hKisayol;

        if (Programlar)
        {
            hKisayol = Environment.GetFolderPath(System.Environment.SpecialFolder.Programs);
            KisayolOluştur(Hedef, hKisayol + "\\" + Tanim + ".lnk", Tanim);
        }

        if (Masaüstü)
        {
            hKisayol = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            KisayolOluştur(Hedef, hKisayol + "\\" + Tanim + ".lnk", Tanim);
        }
        if (Başlangiç)
        {
            hKisayol = Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);
            KisayolOluştur(Hedef, hKisayol + "\\" + Tanim + ".lnk", Tanim);
        }
    }

    /// <summary>
    /// Any existing shortcut is replaced. Its working directory is the exe's folder. A failure is
    /// shown in a message box and does not stop the install.
    /// </summary>
    private void KisayolOluştur(string ExeProg, string KisayolAd, string Açiklama)
    {
        try
        {
            Genel.DosyaSil(KisayolAd);
            WshShell shell = new WshShell();
            IWshShortcut kisayol = (IWshShortcut)shell.CreateShortcut(KisayolAd);
            kisayol.Description = Açiklama;
            kisayol.WorkingDirectory = System.IO.Path.GetDirectoryName(ExeProg);
            kisayol.TargetPath = ExeProg;
            kisayol.Save();
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }


    /// <summary>
    /// The long byte counts are converted to int for the control's Maximum and Value.
    /// </summary>
    private void Yükleme_Süreci(object sender, DownloadProgressChangedEventArgs e)
    {
        this.Süreç.Maximum = Convert.ToInt32(e.TotalBytesToReceive);
        this.Süreç.Value = Convert.ToInt32(e.BytesReceived);
    }
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.CList = new System.Windows.Forms.CheckedListBox();
        this.Pnl_Seçim = new System.Windows.Forms.Panel();
        this.label2 = new System.Windows.Forms.Label();
        this.Btn_Kapat = new System.Windows.Forms.Button();
        this.Btn_Kur = new System.Windows.Forms.Button();
        this.Pnl_Test = new System.Windows.Forms.Panel();
        this.Btn_Test = new System.Windows.Forms.Button();
        this.Lbl_Test3l = new System.Windows.Forms.Label();
        this.Lbl_Test3 = new System.Windows.Forms.Label();
        this.Lbl_Test2l = new System.Windows.Forms.Label();
        this.Lbl_Test2 = new System.Windows.Forms.Label();
        this.Lbl_Test1l = new System.Windows.Forms.Label();
        this.Lbl_Test1 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.TBilgi = new System.Windows.Forms.ToolTip(this.components);
        this.Chk_Run = new System.Windows.Forms.CheckBox();
        this.Süreç = new Ex_Süreç();
        this.Pnl_Seçim.SuspendLayout();
        this.Pnl_Test.SuspendLayout();
        this.SuspendLayout();
        // 
        // CList
        // 
        this.CList.BackColor = System.Drawing.SystemColors.Control;
        this.CList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.CList.CheckOnClick = true;
        this.CList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.CList.ForeColor = System.Drawing.Color.DarkBlue;
        this.CList.FormattingEnabled = true;
        this.CList.Location = new System.Drawing.Point(6, 27);
        this.CList.Name = "CList";
        this.CList.Size = new System.Drawing.Size(256, 105);
        this.CList.TabIndex = 231;
        this.CList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CList_ItemCheck);
        // 
        // Pnl_Seçim
        // 
        this.Pnl_Seçim.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Pnl_Seçim.Controls.Add(this.label2);
        this.Pnl_Seçim.Controls.Add(this.CList);
        this.Pnl_Seçim.Location = new System.Drawing.Point(12, 12);
        this.Pnl_Seçim.Name = "Pnl_Seçim";
        this.Pnl_Seçim.Size = new System.Drawing.Size(270, 141);
        this.Pnl_Seçim.TabIndex = 232;
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.label2.BackColor = System.Drawing.Color.Black;
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label2.ForeColor = System.Drawing.Color.White;
        this.label2.Location = new System.Drawing.Point(3, 3);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(262, 18);
        this.label2.TabIndex = 0;
        this.label2.Text = "Kurulacak Program Seçimi";
        this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // Btn_Kapat
        // 
        this.Btn_Kapat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.Btn_Kapat.AutoSize = true;
        this.Btn_Kapat.BackColor = System.Drawing.Color.Red;
        this.Btn_Kapat.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Btn_Kapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Btn_Kapat.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Btn_Kapat.ForeColor = System.Drawing.Color.White;
        this.Btn_Kapat.Location = new System.Drawing.Point(451, 162);
        this.Btn_Kapat.Name = "Btn_Kapat";
        this.Btn_Kapat.Size = new System.Drawing.Size(73, 30);
        this.Btn_Kapat.TabIndex = 233;
        this.Btn_Kapat.Text = "Kapat";
        this.Btn_Kapat.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        this.Btn_Kapat.UseVisualStyleBackColor = false;
        this.Btn_Kapat.Click += new System.EventHandler(this.Btn_Kapat_Click);
        // 
        // Btn_Kur
        // 
        this.Btn_Kur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.Btn_Kur.AutoSize = true;
        this.Btn_Kur.BackColor = System.Drawing.Color.DarkGreen;
        this.Btn_Kur.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Btn_Kur.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Btn_Kur.ForeColor = System.Drawing.Color.White;
        this.Btn_Kur.Location = new System.Drawing.Point(391, 162);
        this.Btn_Kur.Name = "Btn_Kur";
        this.Btn_Kur.Size = new System.Drawing.Size(57, 30);
        this.Btn_Kur.TabIndex = 234;
        this.Btn_Kur.Text = "Kur";
        this.Btn_Kur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.Btn_Kur.UseVisualStyleBackColor = false;
        this.Btn_Kur.Click += new System.EventHandler(this.Btn_Kur_Click);
        // 
        // Pnl_Test
        // 
        this.Pnl_Test.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Pnl_Test.Controls.Add(this.Btn_Test);
        this.Pnl_Test.Controls.Add(this.Lbl_Test3l);
        this.Pnl_Test.Controls.Add(this.Lbl_Test3);
        this.Pnl_Test.Controls.Add(this.Lbl_Test2l);
        this.Pnl_Test.Controls.Add(this.Lbl_Test2);
        this.Pnl_Test.Controls.Add(this.Lbl_Test1l);
        this.Pnl_Test.Controls.Add(this.Lbl_Test1);
        this.Pnl_Test.Controls.Add(this.label1);
        this.Pnl_Test.Location = new System.Drawing.Point(288, 42);
        this.Pnl_Test.Name = "Pnl_Test";
        this.Pnl_Test.Size = new System.Drawing.Size(230, 111);
        this.Pnl_Test.TabIndex = 235;
        // 
        // Btn_Test
        // 
        this.Btn_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.Btn_Test.AutoSize = true;
        this.Btn_Test.Cursor = System.Windows.Forms.Cursors.Hand;
        this.Btn_Test.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Btn_Test.ForeColor = System.Drawing.Color.DarkBlue;
        this.Btn_Test.Location = new System.Drawing.Point(138, 83);
        this.Btn_Test.Name = "Btn_Test";
        this.Btn_Test.Size = new System.Drawing.Size(86, 23);
        this.Btn_Test.TabIndex = 238;
        this.Btn_Test.Text = "Testi Tekrarla";
        this.Btn_Test.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
        this.Btn_Test.UseVisualStyleBackColor = true;
        this.Btn_Test.Click += new System.EventHandler(this.Btn_Test_Click);
        // 
        // Lbl_Test3l
        // 
        this.Lbl_Test3l.AutoSize = true;
        this.Lbl_Test3l.Cursor = System.Windows.Forms.Cursors.Default;
        this.Lbl_Test3l.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Lbl_Test3l.ForeColor = System.Drawing.Color.Black;
        this.Lbl_Test3l.Location = new System.Drawing.Point(27, 64);
        this.Lbl_Test3l.Name = "Lbl_Test3l";
        this.Lbl_Test3l.Size = new System.Drawing.Size(194, 16);
        this.Lbl_Test3l.TabIndex = 237;
        this.Lbl_Test3l.Text = "Internet bağlantısı test ediliyor....";
        this.TBilgi.SetToolTip(this.Lbl_Test3l, "Internet bağlantısı");
        // 
        // Lbl_Test3
        // 
        this.Lbl_Test3.AutoSize = true;
        this.Lbl_Test3.BackColor = System.Drawing.Color.Black;
        this.Lbl_Test3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Lbl_Test3.ForeColor = System.Drawing.Color.White;
        this.Lbl_Test3.Location = new System.Drawing.Point(7, 66);
        this.Lbl_Test3.Name = "Lbl_Test3";
        this.Lbl_Test3.Size = new System.Drawing.Size(14, 13);
        this.Lbl_Test3.TabIndex = 236;
        this.Lbl_Test3.Text = "X";
        this.Lbl_Test3.BackColorChanged += new System.EventHandler(this.Lbl_Test_BackColorChanged);
        // 
        // Lbl_Test2l
        // 
        this.Lbl_Test2l.AutoSize = true;
        this.Lbl_Test2l.Cursor = System.Windows.Forms.Cursors.Default;
        this.Lbl_Test2l.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Lbl_Test2l.ForeColor = System.Drawing.Color.Black;
        this.Lbl_Test2l.Location = new System.Drawing.Point(27, 46);
        this.Lbl_Test2l.Name = "Lbl_Test2l";
        this.Lbl_Test2l.Size = new System.Drawing.Size(179, 16);
        this.Lbl_Test2l.TabIndex = 235;
        this.Lbl_Test2l.Text = "Excel kurulumu test ediliyor....";
        this.TBilgi.SetToolTip(this.Lbl_Test2l, "Excel kurulumu");
        // 
        // Lbl_Test2
        // 
        this.Lbl_Test2.AutoSize = true;
        this.Lbl_Test2.BackColor = System.Drawing.Color.Black;
        this.Lbl_Test2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Lbl_Test2.ForeColor = System.Drawing.Color.White;
        this.Lbl_Test2.Location = new System.Drawing.Point(7, 48);
        this.Lbl_Test2.Name = "Lbl_Test2";
        this.Lbl_Test2.Size = new System.Drawing.Size(14, 13);
        this.Lbl_Test2.TabIndex = 234;
        this.Lbl_Test2.Text = "X";
        this.Lbl_Test2.BackColorChanged += new System.EventHandler(this.Lbl_Test_BackColorChanged);
        // 
        // Lbl_Test1l
        // 
        this.Lbl_Test1l.AutoSize = true;
        this.Lbl_Test1l.Cursor = System.Windows.Forms.Cursors.Default;
        this.Lbl_Test1l.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Lbl_Test1l.ForeColor = System.Drawing.Color.Black;
        this.Lbl_Test1l.Location = new System.Drawing.Point(27, 26);
        this.Lbl_Test1l.Name = "Lbl_Test1l";
        this.Lbl_Test1l.Size = new System.Drawing.Size(179, 16);
        this.Lbl_Test1l.TabIndex = 233;
        this.Lbl_Test1l.Text = "Word kurulumu test ediliyor....";
        this.TBilgi.SetToolTip(this.Lbl_Test1l, "Word kurulumu");
        // 
        // Lbl_Test1
        // 
        this.Lbl_Test1.AutoSize = true;
        this.Lbl_Test1.BackColor = System.Drawing.Color.Black;
        this.Lbl_Test1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.Lbl_Test1.ForeColor = System.Drawing.Color.White;
        this.Lbl_Test1.Location = new System.Drawing.Point(7, 28);
        this.Lbl_Test1.Name = "Lbl_Test1";
        this.Lbl_Test1.Size = new System.Drawing.Size(13, 13);
        this.Lbl_Test1.TabIndex = 232;
        this.Lbl_Test1.Text = "?";
        this.Lbl_Test1.BackColorChanged += new System.EventHandler(this.Lbl_Test_BackColorChanged);
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.label1.BackColor = System.Drawing.Color.Black;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(3, 3);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(222, 18);
        this.label1.TabIndex = 0;
        this.label1.Text = "Sistem Gereksinimleri";
        this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // Chk_Run
        // 
        this.Chk_Run.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.Chk_Run.AutoSize = true;
        this.Chk_Run.Checked = true;
        this.Chk_Run.CheckState = System.Windows.Forms.CheckState.Checked;
        this.Chk_Run.ForeColor = System.Drawing.Color.DarkBlue;
        this.Chk_Run.Location = new System.Drawing.Point(154, 169);
        this.Chk_Run.Name = "Chk_Run";
        this.Chk_Run.Size = new System.Drawing.Size(237, 17);
        this.Chk_Run.TabIndex = 253;
        this.Chk_Run.TabStop = false;
        this.Chk_Run.Text = "Kurulum tamamlanınca bu uygulamayı çalıştır.";
        this.Chk_Run.UseVisualStyleBackColor = true;
        // 
        // Süreç
        // 
        this.Süreç.GösterimModu = GModu.Metin;
        this.Süreç.Location = new System.Drawing.Point(19, 165);
        this.Süreç.Metin = "Uygulama indiriliyor...";
        this.Süreç.Name = "Süreç";
        this.Süreç.Size = new System.Drawing.Size(129, 21);
        this.Süreç.TabIndex = 252;
        this.Süreç.Visible = false;
        // 
        // FrmKur
        // 
        this.AcceptButton = this.Btn_Kur;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.Btn_Kapat;
        this.ClientSize = new System.Drawing.Size(530, 198);
        this.Controls.Add(this.Chk_Run);
        this.Controls.Add(this.Süreç);
        this.Controls.Add(this.Pnl_Test);
        this.Controls.Add(this.Btn_Kapat);
        this.Controls.Add(this.Btn_Kur);
        this.Controls.Add(this.Pnl_Seçim);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmKur";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Ornek Programları Kurma";
        this.Load += new System.EventHandler(this.FrmKur_Load);
        this.Pnl_Seçim.ResumeLayout(false);
        this.Pnl_Test.ResumeLayout(false);
        this.Pnl_Test.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
