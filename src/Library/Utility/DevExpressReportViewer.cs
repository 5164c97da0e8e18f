/*
 * Shows an XtraReport in a preview window. The constructor builds the report's pages with
 * CreateDocument and hands its PrintingSystem to the docked preview control. The toolbar's Print
 * button opens the report's own print dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace SolvoRio.Library.Utility
{
    /// <summary>The report preview form: the report's pages in a print-preview control, with a Print button.</summary>
    public class DevExpressReportViewer : Form
    {
        private readonly XtraReport Report;
        private readonly PreviewControl printControl = new PreviewControl { Dock = DockStyle.Fill };
        private readonly ToolStrip toolBar = new ToolStrip { Dock = DockStyle.Top };

        public DevExpressReportViewer(XtraReport report, string title)
        {
            Report = report;
            Text = title;
            Size = new Size(900, 750);
            StartPosition = FormStartPosition.CenterScreen;

            toolBar.Items.Add("Print...", null, btnPrint_Click);
            Controls.Add(printControl);
            // WinForms docks the last added control first, so the toolbar takes the top edge and
            // the Fill preview gets the rest.
            Controls.Add(toolBar);

            Report.CreateDocument();
            printControl.PrintingSystem = Report.PrintingSystem;
        }

        public PreviewControl PrintControl => printControl;

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Report.PrintDialog();
        }
    }
}
