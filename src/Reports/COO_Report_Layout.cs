/*
 * Builds a DevExpress report in code: a header band with the title, and a detail band of caption
 * and value labels bound to the COO_HEADER data member, printed once per row. The constructor
 * calls Line and Lines in turn. Each call places its labels at the running LineTop and then moves
 * it down one line, so the call order is the order on the page. The detail band's height can only
 * be set after the last call.
 */
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace SolvoRio.IXNEDEX_COO.Reports
{
    /// <summary>
    /// The one layout the certificate forms print: the form's name as title, then for each row of the
    /// COO_HEADER report table (Initialize_Reports_Class.InitReports) the columns a certificate shows, each with its caption.
    /// </summary>
    public class COO_Report_Layout : XtraReport
    {
        #region Layout
        private const float CaptionWidth = 190;
        /// <summary>
        /// A line's columns share the value area evenly; a line with two columns gives each 268.5.
        /// </summary>
        private const float ValueWidth = 537;
        private const float LineHeight = 17;
        /// <summary>
        /// Columns in this list are bound with a day/month/year format, and every other column is
        /// bound with no format.
        /// </summary>
        private static readonly string[] DateColumns = { "ETD", "INVOICE_DATE", "Auth_Date", "Issued_Date" };
        private static readonly Font TitleFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
        private static readonly Font CaptionFont = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);
        private static readonly Font ValueFont = new Font(FontFamily.GenericSansSerif, 8.25f);

        private readonly DetailBand Detail = new DetailBand();
        /// <summary>
        /// The running top of the next line, which grows by LineHeight on every Line call.
        /// </summary>
        private float LineTop = 0;

        public COO_Report_Layout(string Title)
        {
            Name = Title;
            DataMember = "COO_HEADER";

            ReportHeaderBand Header = new ReportHeaderBand { HeightF = 45 };
            Header.Controls.Add(new XRLabel { Text = Title, Font = TitleFont, BoundsF = new RectangleF(0, 0, CaptionWidth + ValueWidth, 30) });
            Bands.Add(Header);
            Bands.Add(Detail);

            Lines("Exporter", "O_NAME", "O_ADDRESS1", "O_ADDRESS2", "O_ADDRESS3");
            Lines("Importer / Consignee", "L_NAME", "L_ADDRESS1", "L_ADDRESS2", "L_ADDRESS3");
            Lines("Notify Party", "P_NAME", "P_ADDRESS1", "P_ADDRESS2", "P_ADDRESS3");
            Lines("Delivery", "D_NAME", "D_ADDRESS1", "D_ADDRESS2", "D_ADDRESS3");
            Line("Vessel", "VESSEL_DESC");
            Line("Flight No", "FLIGHT_NO");
            Line("Departure Date", "ETD");
            Line("Port of Loading", "LOAD_DESC");
            Line("Port of Discharge", "DISC_DESC");
            Line("Final Destination", "FINA_DESC");
            Line("B/L No", "AWB_NO");
            Line("Shipping Marks", "SHIPPING_MARK");
            Line("Item No", "Item_No");
            Lines("Description of Goods", "GOOD_DESC1", "GOOD_DESC2");
            Line("Gross Weight", "GROSS_WEIGHT", "GROSS_UNIT");
            Line("Measurement", "MEASUREMENT", "MEASUREMENT_UNIT");
            Line("Invoice No / Date", "INVOICE_NO", "INVOICE_DATE");
            Line("Origin / Criterion", "ORIGIN_DESC", "Origin_Criterion");
            Line("Importing Country", "Import_Country");
            Line("Authorised Name", "Auth_Name");
            Line("Authorised Place / Date", "Auth_Place", "Auth_Date");
            Line("Issued Country / Date", "Issued_Country", "Issued_Date");
            Line("Place of Receipt", "Receipt_Place");
            Line("Freight Payable at", "Freight_Payable");
            Line("Freight Charges", "Freight_Charges");
            Line("No of Original B/L", "No_Original_BL");
            Line("No of CT", "No_of_CT");
            Line("Vessel (2)", "Vessel_Name2");
            Line("Job No / Branch", "JOB_NO", "BRANCH");
            // LineTop is already the bottom of the last line, so this leaves one empty line below
            // it. The 42 lines above give 714 + 17 = 731.
            Detail.HeightF = LineTop + LineHeight;
        }

        /// <summary>One line: the caption, then the columns side by side.</summary>
        private void Line(string Caption, params string[] Columns)
        {
            // Lines passes "" for every column after the first, so those columns get no caption
            // and sit under the first value.
            if (Caption.Length > 0)
                Detail.Controls.Add(new XRLabel { Text = Caption, Font = CaptionFont, BoundsF = new RectangleF(0, LineTop, CaptionWidth, LineHeight) });

            // For example, Gross Weight with two columns puts GROSS_WEIGHT at x 190 and GROSS_UNIT
            // at 190 + 268.5 = 458.5, each 268.5 wide.
            float Width = ValueWidth / Columns.Length;
            for (int i = 0; i < Columns.Length; i++)
            {
                XRLabel Value = new XRLabel { Font = ValueFont, BoundsF = new RectangleF(CaptionWidth + i * Width, LineTop, Width, LineHeight) };
                // The binding path starts with the table name, as the report's DataMember does.
                // Date columns print with a two-digit day and month followed by the year.
                Value.DataBindings.Add("Text", null, "COO_HEADER." + Columns[i], DateColumns.Contains(Columns[i]) ? "{0:dd/MM/yyyy}" : "");
                Detail.Controls.Add(Value);
            }
            LineTop += LineHeight;
        }

        /// <summary>The caption, then each column on a line of its own.</summary>
        private void Lines(string Caption, params string[] Columns)
        {
            // Each column becomes its own one-column Line, so it gets the full value width; only
            // the first of them carries the caption.
            for (int i = 0; i < Columns.Length; i++)
                Line((i == 0) ? Caption : "", Columns[i]);
        }
        #endregion
    }
}
