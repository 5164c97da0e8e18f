// Stand-in for DevExpress XtraReports: a plain report of bands holding data-bound labels,
// laid out onto A4 pages (units of 1/100 inch) with System.Drawing. Only what the COO module calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report: its report header bands once, then its detail bands once for each row of its data table.</summary>
    public class XtraReport
    {
        private static readonly SizeF PageSize = new SizeF(827, 1169);
        private const float Margin = 50;

        public string Name { get; set; } = "";
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public List<Band> Bands { get; } = new List<Band>();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        /// <summary>The table of the DataSource (a DataSet's table named by DataMember, else its first).</summary>
        private DataTable DataTable()
        {
            if (DataSource is DataTable table) return table;
            if (!(DataSource is DataSet ds) || ds.Tables.Count == 0) return null;
            return ds.Tables.Contains(DataMember ?? "") ? ds.Tables[DataMember] : ds.Tables[0];
        }

        /// <summary>Lays the bands out again onto PrintingSystem.Pages, starting a new page where a band does not fit.</summary>
        public void CreateDocument()
        {
            DataRow[] rows = DataTable()?.Rows.Cast<DataRow>().ToArray() ?? new DataRow[0];
            List<Page> pages = PrintingSystem.Pages;
            pages.Clear();
            Page page = new Page(PageSize);
            pages.Add(page);
            float y = Margin;
            using (Bitmap bitmap = new Bitmap(1, 1)) // measures with fonts scaled to 100 pixels an inch: in 1/100 inch
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                void Print(Band band, DataRow row)
                {
                    List<PageText> texts = new List<PageText>();
                    float height = band.Layout(g, row, texts);
                    if (y + height > PageSize.Height - Margin && page.Items.Count > 0)
                    {
                        page = new Page(PageSize);
                        pages.Add(page);
                        y = Margin;
                    }
                    foreach (PageText text in texts)
                        page.Items.Add(new PageText(text.Text, text.Font, new RectangleF(text.Bounds.X + Margin, text.Bounds.Y + y, text.Bounds.Width, text.Bounds.Height)));
                    y += height;
                }
                foreach (Band band in Bands.OfType<ReportHeaderBand>())
                    Print(band, rows.FirstOrDefault());
                foreach (DataRow row in rows)
                    foreach (Band band in Bands.OfType<DetailBand>())
                        Print(band, row);
            }
        }

        /// <summary>Shows the print dialog; on OK prints the report's pages on the chosen printer.</summary>
        public DialogResult PrintDialog()
        {
            CreateDocument();
            using (PrintDocument document = new PrintDocument { DocumentName = Name })
            using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog { Document = document, UseEXDialog = true })
            {
                DialogResult result = dialog.ShowDialog();
                try
                {
                    if (result == DialogResult.OK)
                        PrintingSystem.Print(document);
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return result;
            }
        }
    }

    public abstract class Band
    {
        public float HeightF { get; set; }
        public List<XRLabel> Controls { get; } = new List<XRLabel>();

        /// <summary>
        /// The band's texts for one data row, placed from the band's top-left; returns the band's height.
        /// A label whose text needs more room grows downwards and moves the labels below it down.
        /// </summary>
        internal float Layout(Graphics g, DataRow row, List<PageText> texts)
        {
            float shift = 0;
            foreach (IGrouping<float, XRLabel> line in Controls.GroupBy(c => c.BoundsF.Top).OrderBy(l => l.Key))
            {
                float grow = 0;
                foreach (XRLabel label in line)
                {
                    string text = label.GetText(row);
                    if (text.Length == 0) continue;
                    RectangleF bounds = label.BoundsF;
                    bounds.Y += shift;
                    using (Font font = Page.ScaledFont(label.Font, 100))
                        bounds.Height = Math.Max(bounds.Height, g.MeasureString(text, font, new SizeF(bounds.Width, 10000)).Height + 3);
                    grow = Math.Max(grow, bounds.Height - label.BoundsF.Height);
                    texts.Add(new PageText(text, label.Font, bounds));
                }
                shift += grow;
            }
            return HeightF + shift;
        }
    }

    public class ReportHeaderBand : Band { }

    public class DetailBand : Band { }

    public class XRLabel
    {
        private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 8.25f);

        public string Text { get; set; } = "";
        public Font Font { get; set; } = DefaultFont;
        public RectangleF BoundsF { get; set; }
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();

        /// <summary>The bound value of the row (formatted), or the label's Text when it has no binding.</summary>
        internal string GetText(DataRow row)
        {
            XRBinding binding = DataBindings.FirstOrDefault(b => b.PropertyName == "Text");
            if (binding == null) return Text ?? "";
            string column = binding.DataMember.Substring(binding.DataMember.LastIndexOf('.') + 1);
            object value = row != null && row.Table.Columns.Contains(column) ? row[column] : null;
            if (value == null || value is DBNull) return "";
            return string.IsNullOrEmpty(binding.FormatString)
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, binding.FormatString, value);
        }
    }

    /// <summary>A label property bound to a column, DataMember "TABLE.COLUMN", the value shown through FormatString ("{0:dd/MM/yyyy}").</summary>
    public class XRBinding
    {
        public string PropertyName { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        /// <summary>Binds a property to a column of the report's data source (dataSource null: the report's).</summary>
        public void Add(string propertyName, object dataSource, string dataMember, string formatString = "")
        {
            Add(new XRBinding { PropertyName = propertyName, DataMember = dataMember, FormatString = formatString });
        }
    }
}
