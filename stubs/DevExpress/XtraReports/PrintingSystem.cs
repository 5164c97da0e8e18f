// Stand-in for DevExpress XtraReports (XtraPrinting): a report's pages as lists of drawn texts,
// drawn with System.Drawing onto the screen, an image or a printer.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    /// <summary>The document a report's CreateDocument makes.</summary>
    public class PrintingSystem
    {
        public List<Page> Pages { get; } = new List<Page>();

        /// <summary>Prints the pages through the document (its printer settings as chosen).</summary>
        public void Print(PrintDocument document)
        {
            int next = 0;
            document.PrintPage += (sender, e) =>
            {
                if (next < Pages.Count) Pages[next++].Draw(e.Graphics, GraphicsUnit.Point);
                e.HasMorePages = next < Pages.Count;
            };
            document.Print();
        }
    }

    /// <summary>One page: its size and the texts drawn on it, in units of 1/100 inch.</summary>
    public class Page
    {
        public Page(SizeF size)
        {
            Size = size;
        }

        public SizeF Size { get; }
        public List<PageText> Items { get; } = new List<PageText>();
        public IEnumerable<string> Texts => Items.Select(i => i.Text);

        /// <summary>The font sized in the drawing unit, perInch of which make an inch (Mono sizes text in that unit when it is given in pixels).</summary>
        internal static Font ScaledFont(Font font, float perInch)
        {
            return new Font(font.FontFamily, font.SizeInPoints * perInch / 72, font.Style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws the page, its top-left at the origin, in the unit given: Pixel for the screen and images,
        /// Point for printers (Mono's System.Drawing places text in those units whatever the PageUnit).
        /// </summary>
        public void Draw(Graphics g, GraphicsUnit unit)
        {
            GraphicsState state = g.Save();
            g.PageUnit = unit;
            float perInch = (unit == GraphicsUnit.Point) ? 72 : g.DpiX;
            float scale = perInch / 100;
            foreach (PageText item in Items)
                using (Font font = ScaledFont(item.Font, perInch))
                    g.DrawString(item.Text, font, Brushes.Black, new RectangleF(item.Bounds.X * scale, item.Bounds.Y * scale, item.Bounds.Width * scale, item.Bounds.Height * scale));
            g.Restore(state);
        }

        /// <summary>The page drawn on a white bitmap of the given resolution.</summary>
        public Bitmap ToImage(float dpi = 96)
        {
            Bitmap bitmap = new Bitmap((int)(Size.Width * dpi / 100), (int)(Size.Height * dpi / 100));
            bitmap.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                Draw(g, GraphicsUnit.Pixel);
            }
            return bitmap;
        }
    }

    public class PageText
    {
        public PageText(string text, Font font, RectangleF bounds)
        {
            Text = text;
            Font = font;
            Bounds = bounds;
        }

        public string Text { get; }
        public Font Font { get; }
        public RectangleF Bounds { get; }
    }
}
