/*
 * Drives one Word instance through static methods that all share the WordBelge application and its
 * current Selection, so Başlat must run before any other call and Kapat ends the session. A
 * typical flow starts Word with an optional template, moves the cursor, types formatted text,
 * builds tables and fills them cell by cell, replaces text in the body, header or footer, then
 * prints, saves, exports to PDF or shows the window. The cursor position is implicit state: each
 * writing call acts wherever the previous call left the selection. Many calls catch failures and
 * report them in a message box instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

class ClsWord
{
    /// <summary>
    /// Shared Word application; every other method dereferences it, so they all fail until Başlat
    /// has assigned it.
    /// </summary>
    public static Word.Application WordBelge;
    /// <summary>
    /// Caption for the error message boxes; it is set only when Başlat gets a non-empty title,
    /// otherwise an earlier title stays.
    /// </summary>
    static string Başlik;

    // WORD'Ü BAŞLATIR, DOSYA VERİLMİŞSE ONU ŞABLON OLARAK AÇAR
    public static void Başlat(string Dosya = "", string Title = "")
    {
        // Each call starts a new Word application and replaces the shared reference.
        WordBelge = new Word.Application();
        if (Title != "") Başlik = Title;

        if (Dosya != "")
        {
            // With a path, the new document is based on that file as a template; if this fails the
            // error is ignored and no document is added.
            try { WordBelge.Application.Documents.Add(Dosya); }
            catch { }
        }
        else
            WordBelge.Application.Documents.Add();
    }

    public static void Göster()
    {
        WordBelge.Application.Visible = true;
        SimgeDurumu(Word.WdWindowState.wdWindowStateMaximize);
        // Leaves the cursor at the document start, so text typed after showing goes at the top.
        BelgeBaşinaGit();
    }

    public static void SimgeDurumu(Word.WdWindowState Değer)
    {
        WordBelge.Application.WindowState = Değer;
    }

    public static void BelgeBaşinaGit()
    {
        // wdStory covers the whole current story, which is the header or footer while a seek view
        // is active.
        WordBelge.Application.Selection.HomeKey(Word.WdUnits.wdStory);
    }

    public static void BelgeSonunaGit()
    {
        WordBelge.Application.Selection.EndKey(Word.WdUnits.wdStory);
    }

    public static void SatirSonunaGit()
    {
        // wdLine means the end of the displayed line, not of the paragraph.
        WordBelge.Application.Selection.EndKey(Word.WdUnits.wdLine);
    }

    public static void Yapiştir()
    {
        // Pastes the clipboard with its source formatting; together with TümünüSeçveHafizayaAl it
        // can copy one document's content into another.
        WordBelge.Application.Selection.PasteAndFormat(Word.WdRecoveryType.wdFormatOriginalFormatting);
    }

    public static void TümünüSeçveHafizayaAl()
    {
        WordBelge.Application.Selection.WholeStory();
        WordBelge.Application.Selection.Copy();
    }

    public static void MetinYaz(string Neyi,
                                string Nereye = "",
                                bool Kalin = false,
                                string FontAd = "",
                                int FontSize = 0,
                                Word.WdColor Renk = Word.WdColor.wdColorAutomatic)
    {
        Word.Selection Seçim = WordBelge.Application.Selection;

        // Only these three names set alignment; any other value, including the empty default,
        // leaves the paragraph alignment as it was.
        Word.WdParagraphAlignment? Hiza = null;
        switch (Nereye)
        {
            case "Ortala": Hiza = Word.WdParagraphAlignment.wdAlignParagraphCenter; break;
            case "Sağa Yasla": Hiza = Word.WdParagraphAlignment.wdAlignParagraphRight; break;
            case "Sola Yasla": Hiza = Word.WdParagraphAlignment.wdAlignParagraphLeft; break;
        }
        if (Hiza.HasValue) Seçim.ParagraphFormat.Alignment = Hiza.Value;

        // Bold is always set, so omitting Kalin turns bold off; font name, size and color instead
        // keep their previous values when left at their defaults.
        if (Kalin) Seçim.Font.Bold = 1; else Seçim.Font.Bold = 0;
        if (FontAd != "") Seçim.Font.Name = FontAd;
        if (FontSize != 0) Seçim.Font.Size = FontSize;
        if (Renk != Word.WdColor.wdColorAutomatic) Seçim.Font.Color = Renk;
        // An empty text becomes a single space, so the call always types at least one character.
        if (Neyi == "") Neyi = " ";
        Seçim.TypeText(Neyi);
    }

    public static void EntereBas(int Adet = 1)
    {
        // An Adet of zero or less types no paragraph.
        for (int i = 1; i <= Adet; i++)
            WordBelge.Application.Selection.TypeParagraph();
    }

    public static void AltYazilariYaz(string AltYazi)
    {
        try
        {
            // Switches to the current page's footer, types there at size 10, then returns to the
            // main text so later calls write into the body.
            WordBelge.Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageFooter;
            MetinYaz(AltYazi, "", false, "", 10, Word.WdColor.wdColorAutomatic);
            WordBelge.Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
        }
        catch
        {
            // Every exception in this block is reported with this same message.
            MessageBox.Show("Word sürümünüz çok eski, yazı alt bilgileri değiştirilemedi!");
        }
    }

    public static void AltYazilariDeğiştir(string Neyi, string Neyle, bool ÜstBilgi = false)
    {
        try
        {
            if (ÜstBilgi)
                WordBelge.Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
            else
                WordBelge.Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageFooter;
            // Replaces once, inside the header or footer chosen by the seek view above.
            BulDeğiştir(Neyi, Neyle, false);
            WordBelge.Application.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
        }
        catch
        {
            MessageBox.Show("Word sürümünüz çok eski, yazı alt bilgileri değiştirilemedi!");
        }
    }

    public static void Yazdir(int Adet = 1)
    {
        // Prints Adet copies of the active document.
        WordBelge.Application.ActiveDocument.PrintOut(Copies: Adet);
    }

    public static void Kapat()
    {
        // Closes every open document, then quits the application.
        WordBelge.Application.Documents.Close(null, null, null);
        ((Word._Application)WordBelge.Application).Quit();

        // Penceresi olmayan (arka planda kalmış) Word süreçlerini kapatır
        Process[] Süreçler = Process.GetProcessesByName("word");
        // Kills any process with this name and no main window title, including ones this class did
        // not start.
        foreach (Process Süreç in Süreçler)
            if (String.IsNullOrEmpty(Süreç.MainWindowTitle)) Süreç.Kill();
    }

    public static void PdfOlarakKaydet(string Dosya)
    {
        try
        {
            // Writes the active document to Dosya as PDF without opening it, optimized for print,
            // for the whole document so the From and To values of 1 are not used, without document
            // properties or bookmarks and not as PDF/A.
            WordBelge.Application.ActiveDocument.ExportAsFixedFormat(
                Dosya,
                Word.WdExportFormat.wdExportFormatPDF,
                false,
                Word.WdExportOptimizeFor.wdExportOptimizeForPrint,
                Word.WdExportRange.wdExportAllDocument,
                1,
                1,
                Word.WdExportItem.wdExportDocumentContent,
                false,
                true,
                Word.WdExportCreateBookmarks.wdExportCreateNoBookmarks,
                true,
                true,
                false);
        }
        catch
        {
            MessageBox.Show("Kayıt hatası! (Dosya:" + Dosya + ")", Başlik, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    public static void Kaydet(string Dosya)
    {
        try
        {
            // A failed save only shows a message naming the file, so the caller cannot tell
            // whether saving succeeded.
            WordBelge.Application.ActiveDocument.SaveAs2(Dosya);
        }
        catch
        {
            MessageBox.Show("Kayıt hatası! (Dosya:" + Dosya + ")", Başlik, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    public static int SayfaSayisi
    {
        get
        {
            try
            {
                // On failure the getter shows a message and returns 0, so a count of 0 means the
                // count could not be read.
                return WordBelge.Application.ActiveDocument.ActiveWindow.ActivePane.Pages.Count;
            }
            catch
            {
                MessageBox.Show("Word sürümünüz farklı, sayfa sayısı öğrenilemedi!", Başlik, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
        }
    }

    public static void BulDeğiştir(string Neyi, string Neyle, bool Tümünü = false)
    {
        try
        {
            // Word en fazla 255 karakterlik değiştirme metni kabul eder
            if (Neyle.Length > 254)
            {
                // Long replacements go in two steps: the match is replaced with an empty string,
                // then the full text is typed at the selection; for example, a 300-character Neyle
                // is typed whole. The inner call has an empty replacement, so it never recurses
                // again.
                BulDeğiştir(Neyi, "", Tümünü);
                MetinYaz(Neyle, "", false, "", 0, Word.WdColor.wdColorAutomatic);
            }
            else
            {
                // Uses the selection's Find, so searching starts at the cursor; every option is
                // set explicitly so settings left from an earlier search do not carry over.
                Word.Find Bul = WordBelge.Application.Selection.Find;
                Bul.Forward = true;
                Bul.Format = false;
                Bul.MatchCase = false;
                Bul.MatchWholeWord = false;
                Bul.MatchWildcards = false;
                Bul.MatchSoundsLike = false;
                Bul.MatchAllWordForms = false;
                Bul.MatchKashida = false;
                Bul.MatchDiacritics = false;
                Bul.MatchAlefHamza = false;
                Bul.MatchControl = false;
                // Wrapping continues from the story start when the end is reached, so a match
                // before the cursor is still found.
                Bul.Wrap = Word.WdFindWrap.wdFindContinue;
                Bul.Text = Neyi;
                Bul.Replacement.Text = Neyle;

                if (Tümünü)
                    Bul.Execute(Replace: Word.WdReplace.wdReplaceAll);
                else
                    Bul.Execute(Replace: Word.WdReplace.wdReplaceOne);
            }
        }
        catch
        {
            // The message shows both texts so the failing replacement can be identified.
            MessageBox.Show("Word işlemlerinde hata! \n Metin: " + Neyi + " ve " + Neyle, Başlik, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    public static void YazveYanaGeç(string Neyi,
                                    bool Eğri = false,
                                    int Yasla = 0,
                                    bool Kalin = false,
                                    Word.WdColor Renk = Word.WdColor.wdColorAutomatic)
    {
        try
        {
            Word.Selection Seçim = WordBelge.Application.Selection;
            // Empty or null text skips formatting and typing but still moves on, leaving the cell
            // blank.
            if (!String.IsNullOrEmpty(Neyi))
            {
                if (Eğri) Seçim.Font.Italic = 1; else Seçim.Font.Italic = 0;
                if (Kalin) Seçim.Font.Bold = 1; else Seçim.Font.Bold = 0;
                if (Renk != Word.WdColor.wdColorAutomatic) Seçim.Font.Color = Renk;
                // Yasla is cast straight to the alignment enum: 1 centers, 2 right-aligns, 3
                // justifies; 0 or less leaves alignment unchanged.
                if (Yasla > 0) Seçim.ParagraphFormat.Alignment = (Word.WdParagraphAlignment)Yasla;
                Seçim.TypeText(Neyi);
            }
            // Moves to the next table cell, so repeated calls fill a row left to right.
            Seçim.MoveRight(Word.WdUnits.wdCell);
        }
        catch
        {
            MessageBox.Show("Word işlemlerinde hata! \n Metin: " + Neyi, Başlik, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    public static void SatirSil(int SatirAdet)
    {
        Word.Selection Seçim = WordBelge.Application.Selection;
        // Selects from the start of the current line to the end of the line SatirAdet lines below,
        // so SatirAdet 2 covers three lines, which Delete then removes.
        Seçim.HomeKey(Word.WdUnits.wdLine);
        if (SatirAdet > 0)
            Seçim.MoveDown(Word.WdUnits.wdLine, SatirAdet, Word.WdMovementType.wdExtend);
        Seçim.EndKey(Word.WdUnits.wdLine, Word.WdMovementType.wdExtend);
        Seçim.Delete(Word.WdUnits.wdCharacter, 1);
    }

    public static void HücreBirleştir(int HücreSay = 2)
    {
        Word.Selection Seçim = WordBelge.Application.Selection;
        // Extends by HücreSay characters, not cells; Merge then joins the cells the selection
        // touches.
        Seçim.MoveRight(Word.WdUnits.wdCharacter, HücreSay, Word.WdMovementType.wdExtend);
        Seçim.Cells.Merge();
    }

    public static void Renklendir(Word.WdColor Renk)
    {
        // Sets the background shading of the cells in the selection.
        WordBelge.Application.Selection.Cells.Shading.BackgroundPatternColor = Renk;
    }

    // BİLGİSAYARDA WORD KURULU MU?
    public static bool Kurulu()
    {
        Type Tip;
        // GetTypeFromProgID returns null when no Word.Application class is registered.
        try { Tip = Type.GetTypeFromProgID("Word.Application"); }
        // Mono has no COM: there the interop's Application type is looked for instead.
        catch (NotImplementedException) { Tip = Type.GetType("Microsoft.Office.Interop.Word.Application, Microsoft.Office.Interop.Word"); }
        // A found type shows only that the class is registered, not that Word will start.
        return Tip != null;
    }

    public static void TabloEkle(int Satir, int Kolon)
    {
        // Inserts the table at the cursor and selects all of it, so the spacing and borders below
        // apply to every cell.
        Word.Table Tablo = WordBelge.ActiveDocument.Tables.Add(WordBelge.Application.Selection.Range, Satir, Kolon);
        Tablo.Select();

        Word.ParagraphFormat Paragraf = WordBelge.Application.Selection.ParagraphFormat;
        Paragraf.SpaceBefore = 0f;
        Paragraf.SpaceAfter = 0f;

        TabloKenarRenkleri(WordBelge.Application.Selection);
    }

    static void TabloKenarRenkleri(Word.Selection T)
    {
        // Sets the outer and inner borders alike, giving every cell the same grid.
        TabloKenarRenk(T.Borders[Word.WdBorderType.wdBorderTop]);
        TabloKenarRenk(T.Borders[Word.WdBorderType.wdBorderBottom]);
        TabloKenarRenk(T.Borders[Word.WdBorderType.wdBorderLeft]);
        TabloKenarRenk(T.Borders[Word.WdBorderType.wdBorderRight]);
        TabloKenarRenk(T.Borders[Word.WdBorderType.wdBorderHorizontal]);
        TabloKenarRenk(T.Borders[Word.WdBorderType.wdBorderVertical]);
    }

    static void TabloKenarRenk(Word.Border K)
    {
        // Single line, 0.25 pt wide, in 20% gray.
        K.LineStyle = Word.WdLineStyle.wdLineStyleSingle;
        K.LineWidth = Word.WdLineWidth.wdLineWidth025pt;
        K.Color = Word.WdColor.wdColorGray20;
    }
}
