using System;
using System.Drawing;
using System.Windows.Forms;

public class Ex_Süreç : ProgressBar
{
    public GModu GösterimModu { get; set; }
    public string Metin { get; set; }

    public Ex_Süreç()
    {
      // UserPaint routes drawing through OnPaint. AllPaintingInWmPaint skips the separate
      // background erase.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Rectangle rec = this.ClientRectangle;
        Graphics g = e.Graphics;
        ProgressBarRenderer.DrawHorizontalBar(g, rec);
        // Chunks are drawn one pixel inside the frame.
        rec.Inflate(-1, -1);

        string text;

        if (Value > Minimum)
        {
            // The width is proportional: Value 30, Minimum 0, Maximum 100 and inner width 198 give 59 px.
            // Because Value > Minimum, Maximum cannot equal Minimum here.
            Rectangle clip = new Rectangle(
                rec.X,
                rec.Y,
                (int)Math.Round(((float)(Value - Minimum) / (Maximum - Minimum)) * rec.Width),
                rec.Height);

            ProgressBarRenderer.DrawHorizontalChunks(g, clip);
        }

        // % mi yazıcak-oranlama mı?
        if (GösterimModu == GModu.Yüzde) // % yazacak
            text = (Maximum == Minimum ? 0 : Math.Round(((decimal)(Value - Minimum) / (Maximum - Minimum)) * 100, 2)).ToString() + "%";
        else
            text = Metin;

        // In Yüzde mode the text is the percentage to two decimals, e.g. Value 1 of 3 gives 33.33%
        // using the current culture's separator; an empty range (Maximum equal to Minimum) gives 0%.
        using (Font font = new Font(FontFamily.GenericSerif, 10))
        {
            SizeF stringSize = g.MeasureString(text, font);
            // Text is centred on the whole control. this.Width / 2 is integer division, so a 201
            // px bar centres on 100.
            Point stringStart = new Point(
                Convert.ToInt32((this.Width / 2) - (stringSize.Width / 2)),
                Convert.ToInt32((this.Height / 2) - stringSize.Height / 2));

            g.DrawString(text, font, Brushes.DarkBlue, stringStart);
        }

    }
}

public enum GModu
{
    Yüzde, // % yazar
    Metin
}
