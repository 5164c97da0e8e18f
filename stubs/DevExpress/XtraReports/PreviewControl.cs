// Stand-in for DevExpress XtraReports (print preview): shows a PrintingSystem's pages one below the other.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    public class PreviewControl : ScrollableControl
    {
        private const int Gap = 12;
        private PrintingSystem printingSystem;
        private List<Bitmap> images = new List<Bitmap>();

        public PreviewControl()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>The document shown; its pages are taken when it is set.</summary>
        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                printingSystem = value;
                images.ForEach(i => i.Dispose());
                images = value?.Pages.Select(p => p.ToImage()).ToList() ?? new List<Bitmap>();
                AutoScrollMinSize = new Size(images.Select(i => i.Width).DefaultIfEmpty(0).Max() + 2 * Gap,
                    images.Sum(i => i.Height + Gap) + Gap);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Gap + AutoScrollPosition.Y;
            foreach (Bitmap image in images)
            {
                int x = System.Math.Max(Gap, (ClientSize.Width - image.Width) / 2) + AutoScrollPosition.X;
                e.Graphics.DrawRectangle(Pens.Black, x - 1, y - 1, image.Width + 1, image.Height + 1);
                e.Graphics.DrawImageUnscaled(image, x, y);
                y += image.Height + Gap;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) images.ForEach(i => i.Dispose());
            base.Dispose(disposing);
        }
    }
}
