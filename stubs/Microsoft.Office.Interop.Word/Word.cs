// Stand-in for Word's interop (Microsoft.Office.Interop.Word): Word is a host program and is not
// rebuilt here. A document is plain text in memory, in three stories (main, page header, page
// footer); paragraphs end in "\r", a table's cells in "\t" and its rows in "\r". Formatting values
// are kept but there is no layout and no Word file format: saving and export write the text, and
// printing writes it to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState { wdWindowStateMaximize }
    public enum WdUnits { wdCharacter, wdLine, wdStory, wdCell }
    public enum WdMovementType { wdMove, wdExtend }
    public enum WdRecoveryType { wdFormatOriginalFormatting }
    public enum WdColor { wdColorAutomatic, wdColorGray20 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }
    // The order is the stand-in's own: it indexes Document.Hikayeler.
    public enum WdSeekView { wdSeekMainDocument, wdSeekCurrentPageHeader, wdSeekCurrentPageFooter }
    public enum WdExportFormat { wdExportFormatPDF }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint }
    public enum WdExportRange { wdExportAllDocument }
    public enum WdExportItem { wdExportDocumentContent }
    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks }
    public enum WdFindWrap { wdFindStop, wdFindContinue }
    public enum WdReplace { wdReplaceOne, wdReplaceAll }
    public enum WdBorderType { wdBorderTop, wdBorderBottom, wdBorderLeft, wdBorderRight, wdBorderHorizontal, wdBorderVertical }
    public enum WdLineStyle { wdLineStyleSingle }
    public enum WdLineWidth { wdLineWidth025pt }

    // Word's Application names itself, which a class can't: the members stand here, in the type that
    // ClsWord.Kapat casts to, and Application is this type.
    public class _Application
    {
        internal string Pano = ""; // the stand-in's own clipboard

        internal _Application() { Selection = new Selection(this); }

        public Application Application => (Application)this;
        public bool Visible { get; set; }
        public WdWindowState WindowState { get; set; }
        public Documents Documents { get; } = new Documents();
        public Document ActiveDocument => Documents.Açik.Last();
        public Window ActiveWindow => ActiveDocument.ActiveWindow;
        public Selection Selection { get; }

        public void Quit() { Documents.Close(null, null, null); }
    }

    public class Application : _Application
    {
    }

    public class Documents
    {
        internal readonly List<Document> Açik = new List<Document>();

        // With a file, the new document holds that file's text; a missing file throws.
        public Document Add(string Şablon = "")
        {
            Document Belge = new Document();
            if (Şablon != "") Belge.Ana.Metin = File.ReadAllText(Şablon);
            Açik.Add(Belge);
            return Belge;
        }

        public void Close(object Kaydet, object Biçim, object Gönder) { Açik.Clear(); }
    }

    // One story's text and the selection in it.
    class Hikaye
    {
        public string Metin = "";
        public int Baş, Son;
    }

    public class Document
    {
        internal readonly Hikaye[] Hikayeler = { new Hikaye(), new Hikaye(), new Hikaye() };

        internal Document() { ActiveWindow = new Window(this); }

        public Window ActiveWindow { get; }
        public Tables Tables { get; } = new Tables();
        internal Hikaye Hikaye => Hikayeler[(int)ActiveWindow.ActivePane.View.SeekView];
        internal Hikaye Ana => Hikayeler[(int)WdSeekView.wdSeekMainDocument];
        string Metin => Hikayeler[(int)WdSeekView.wdSeekCurrentPageHeader].Metin + Ana.Metin + Hikayeler[(int)WdSeekView.wdSeekCurrentPageFooter].Metin;

        public void SaveAs2(string Dosya) { File.WriteAllText(Dosya, Metin); }

        // No PDF is rendered: the file gets the document's text.
        public void ExportAsFixedFormat(string Dosya, WdExportFormat Biçim, bool Aç, WdExportOptimizeFor Amaç, WdExportRange Kapsam,
                                        int İlk, int Son, WdExportItem Öğe, bool Özellikler, bool Izinler,
                                        WdExportCreateBookmarks YerImleri, bool Etiketler, bool Bitmap, bool Arşiv)
        {
            SaveAs2(Dosya);
        }

        // The printer is a device: each copy goes to standard output.
        public void PrintOut(int Copies = 1)
        {
            for (int i = 0; i < Copies; i++) Console.Write(Metin);
        }
    }

    public class Window
    {
        internal Window(Document Belge) { ActivePane = new Pane(Belge); }

        public Pane ActivePane { get; }
    }

    public class Pane
    {
        readonly Document Belge;

        internal Pane(Document Belge) { this.Belge = Belge; }

        public View View { get; } = new View();
        public Pages Pages => new Pages { Count = Belge.Ana.Metin.Count(c => c == '\f') + 1 };
    }

    public class View
    {
        public WdSeekView SeekView { get; set; }
    }

    public class Pages
    {
        public int Count { get; internal set; }
    }

    public class Selection
    {
        readonly _Application Uygulama;

        internal Selection(_Application Uygulama)
        {
            this.Uygulama = Uygulama;
            Find = new Find(this);
            Cells = new Cells(this);
        }

        internal Hikaye H => Uygulama.ActiveDocument.Hikaye;
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public Borders Borders { get; } = new Borders();
        public Find Find { get; }
        public Cells Cells { get; }
        public Selection Range => this;

        public void TypeText(string Metin)
        {
            Sil();
            H.Metin = H.Metin.Insert(H.Baş, Metin);
            H.Baş = H.Son = H.Baş + Metin.Length;
        }

        public void TypeParagraph() { TypeText("\r"); }

        public void HomeKey(WdUnits Birim, WdMovementType Tür = WdMovementType.wdMove)
        {
            Git(Birim == WdUnits.wdStory ? 0 : SatirBaşi(H.Son), Tür);
        }

        public void EndKey(WdUnits Birim, WdMovementType Tür = WdMovementType.wdMove)
        {
            Git(Birim == WdUnits.wdStory ? H.Metin.Length : SatirSonu(H.Son), Tür);
        }

        // By cell, the caret goes to the start of the next cell, past a row end.
        public void MoveRight(WdUnits Birim, int Adet = 1, WdMovementType Tür = WdMovementType.wdMove)
        {
            if (Birim != WdUnits.wdCell)
                Git(Math.Min(H.Son + Adet, H.Metin.Length), Tür);
            else if (H.Metin.IndexOf('\t', H.Son) > -1)
            {
                int Yer = H.Metin.IndexOf('\t', H.Son) + 1;
                if (Yer < H.Metin.Length && H.Metin[Yer] == '\r') Yer++;
                Git(Yer, WdMovementType.wdMove);
            }
        }

        // The caret keeps its column where the line below is long enough.
        public void MoveDown(WdUnits Birim, int Adet = 1, WdMovementType Tür = WdMovementType.wdMove)
        {
            int Yer = SatirBaşi(H.Son), Sütun = H.Son - Yer;
            for (int i = 0; i < Adet && H.Metin.IndexOf('\r', Yer) > -1; i++)
                Yer = H.Metin.IndexOf('\r', Yer) + 1;
            Git(Math.Min(Yer + Sütun, SatirSonu(Yer)), Tür);
        }

        // An empty selection deletes Adet characters after the caret.
        public void Delete(WdUnits Birim, int Adet)
        {
            if (H.Baş == H.Son) H.Son = Math.Min(H.Son + Adet, H.Metin.Length);
            Sil();
        }

        public void WholeStory()
        {
            H.Baş = 0;
            H.Son = H.Metin.Length;
        }

        public void Copy() { Uygulama.Pano = Seçili; }

        public void PasteAndFormat(WdRecoveryType Tür) { TypeText(Uygulama.Pano); }

        string Seçili => H.Metin.Substring(H.Baş, H.Son - H.Baş);

        void Git(int Yer, WdMovementType Tür)
        {
            H.Son = Yer;
            if (Tür != WdMovementType.wdExtend) H.Baş = Yer;
        }

        int SatirBaşi(int Yer) { return Yer == 0 ? 0 : H.Metin.LastIndexOf('\r', Yer - 1) + 1; }

        int SatirSonu(int Yer) { return H.Metin.IndexOf('\r', Yer) < 0 ? H.Metin.Length : H.Metin.IndexOf('\r', Yer); }

        // A selection across cells keeps their cell and row ends, as a table keeps its shape.
        void Sil()
        {
            string Kalan = Seçili.Contains("\t") ? new string(Seçili.Where(c => c == '\t' || c == '\r').ToArray()) : "";
            H.Metin = H.Metin.Remove(H.Baş, H.Son - H.Baş).Insert(H.Baş, Kalan);
            H.Son = H.Baş;
        }
    }

    public class Font
    {
        public int Bold, Italic;
        public string Name = "";
        public float Size;
        public WdColor Color;
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment;
        public float SpaceBefore, SpaceAfter;
    }

    public class Border
    {
        public WdLineStyle LineStyle;
        public WdLineWidth LineWidth;
        public WdColor Color;
    }

    public class Borders
    {
        readonly Dictionary<WdBorderType, Border> Kenarlar = new Dictionary<WdBorderType, Border>();

        public Border this[WdBorderType Tür]
        {
            get
            {
                if (!Kenarlar.ContainsKey(Tür)) Kenarlar[Tür] = new Border();
                return Kenarlar[Tür];
            }
        }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor;
    }

    public class Cells
    {
        readonly Selection Seçim;

        internal Cells(Selection Seçim) { this.Seçim = Seçim; }

        public Shading Shading { get; } = new Shading();

        // The cell ends before the selection's last character go, so the cells it reaches become one.
        public void Merge()
        {
            Hikaye H = Seçim.H;
            int Uzunluk = Math.Max(H.Son - H.Baş - 1, 0);
            string Birleşen = H.Metin.Substring(H.Baş, Uzunluk).Replace("\t", "");
            H.Metin = H.Metin.Remove(H.Baş, Uzunluk).Insert(H.Baş, Birleşen);
            H.Son -= Uzunluk - Birleşen.Length;
        }
    }

    public class Replacement
    {
        public string Text = "";
    }

    public class Find
    {
        readonly Selection Seçim;

        internal Find(Selection Seçim) { this.Seçim = Seçim; }

        public bool Forward, Format, MatchCase, MatchWholeWord, MatchWildcards, MatchSoundsLike, MatchAllWordForms,
                    MatchKashida, MatchDiacritics, MatchAlefHamza, MatchControl;
        public WdFindWrap Wrap;
        public string Text = "";
        public Replacement Replacement { get; } = new Replacement();

        // One replacement searches from the selection on, wrapping to the start with wdFindContinue, and
        // selects the new text; wdReplaceAll replaces every match. The answer is whether one was found.
        public bool Execute(WdReplace Replace)
        {
            if (Text == "") return false;
            Hikaye H = Seçim.H;
            StringComparison Karşilaştirma = MatchCase ? StringComparison.Ordinal : StringComparison.CurrentCultureIgnoreCase;
            int Yer = H.Metin.IndexOf(Text, Replace == WdReplace.wdReplaceAll ? 0 : H.Baş, Karşilaştirma);
            if (Yer < 0 && Wrap == WdFindWrap.wdFindContinue) Yer = H.Metin.IndexOf(Text, Karşilaştirma);
            if (Yer < 0) return false;
            int Bulunan = Yer;
            do
            {
                H.Metin = H.Metin.Remove(Bulunan, Text.Length).Insert(Bulunan, Replacement.Text);
                Bulunan = H.Metin.IndexOf(Text, Bulunan + Replacement.Text.Length, Karşilaştirma);
            } while (Replace == WdReplace.wdReplaceAll && Bulunan > -1);
            H.Baş = Yer;
            H.Son = Yer + Replacement.Text.Length;
            return true;
        }
    }

    public class Tables
    {
        // The empty table replaces the range; each cell ends in "\t" and each row in "\r".
        public Table Add(Selection Aralik, int Satir, int Kolon)
        {
            string Tablo = string.Concat(Enumerable.Repeat(new string('\t', Kolon) + "\r", Satir));
            Aralik.TypeText(Tablo);
            return new Table(Aralik, Aralik.H.Son - Tablo.Length, Aralik.H.Son);
        }
    }

    public class Table
    {
        readonly Selection Seçim;
        readonly int Baş, Son;

        internal Table(Selection Seçim, int Baş, int Son)
        {
            this.Seçim = Seçim;
            this.Baş = Baş;
            this.Son = Son;
        }

        public void Select()
        {
            Seçim.H.Baş = Baş;
            Seçim.H.Son = Son;
        }
    }
}
