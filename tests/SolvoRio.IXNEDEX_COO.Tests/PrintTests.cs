/*
 * Drives the COO and OBL printing screens end to end against the test database. Each test opens
 * its own system and table connections, seeds rows with plain SQL, and opens a screen on the UI
 * thread through Show. It then sets editor values, clicks buttons and checks both the editors and
 * the COO_ITEMS_NEW rows read back by Saved. Clicks go through Ui.Answer, so every message box or
 * dialog they open is answered and its caption can be asserted. Preview and Print finish their
 * work in the background, so OpenReport pumps the UI loop until a form appears; the last two tests
 * call Initialize_Reports_Class directly, with no screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library.Utility;
using Xunit;

namespace SolvoRio.IXNEDEX_COO.Tests
{
    // COO and OBL Printing, their reports and Initialize_Reports_Class, on the SQL Server stand-in. The prefill test
    // works on the example job J0001, the others on copies of it, so that no test sees another's COO_ITEMS_NEW rows.
    public class PrintTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so every test gets fresh
        /// connections; the first Open also starts the server.
        /// </summary>
        readonly DBMethods db = TestServer.Open("SystemDB");
        readonly DBMethods tables = TestServer.Open("TableDB");

        #region Helpers
        /// <summary>
        /// Runs seeding SQL directly on the open SqlConnection, so any SQL error is thrown as a
        /// SqlException and fails the test.
        /// </summary>
        void Exec(string sql) => new SqlCommand(sql, db.MSSQLConnection).ExecuteNonQuery();

        // A CargoCare job of the test's own: J0001's rows of each job table under another job no
        void CopyJob(string job)
        {
            foreach (string table in new[] { "JOBFILE", "JCOMBINE", "C2DTLS", "JOBTRD", "SEAFILE", "JCONTAINE" })
            {
                // The WHERE 1 = 0 query returns no rows, only the schema, so the copy follows
                // whatever columns the table has.
                var columns = TestServer.Query(db, "SELECT * FROM " + table + " WHERE 1 = 0").Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                // Only JOB_NO is replaced, by the job literal, and every other column is copied as
                // is: for "P10" and columns JOB_NO, BRANCH this builds INSERT INTO T (JOB_NO,
                // BRANCH) SELECT 'P10', BRANCH FROM T WHERE JOB_NO = 'J0001'.
                Exec("INSERT INTO " + table + " (" + string.Join(", ", columns) + ") SELECT " +
                    string.Join(", ", columns.Select(c => c == "JOB_NO" ? "'" + job + "'" : c)) + " FROM " + table + " WHERE JOB_NO = 'J0001'");
            }
        }

        /// <summary>
        /// Rows come back ordered by Doc_Type, so tests can index them: FORM_A sorts before FORM_D,
        /// and FORM_D before FORM_OBL.
        /// </summary>
        DataRow[] Saved(string job) =>
            TestServer.Query(db, "SELECT * FROM COO_ITEMS_NEW WHERE BRANCH = 'PG' AND JOB_NO = '" + job + "' ORDER BY Doc_Type").Rows.Cast<DataRow>().ToArray();

        /// <summary>
        /// Values are compared as ToString text, so a DBNull column reads as "".
        /// </summary>
        static string[] Columns(DataRow row, params string[] names) => names.Select(n => row[n].ToString()).ToArray();
        /// <summary>
        /// Splits on \n and trims \r so CRLF and LF text compare alike, and drops blank lines:
        /// "A\r\n\r\nB\r\n" gives A, B.
        /// </summary>
        static string[] Lines(object text) => text.ToString().Split('\n').Select(l => l.Trim('\r')).Where(l => l != "").ToArray();
        /// <summary>
        /// The form is built and shown inside Ui.Run, so a message box opened by its constructor or
        /// Load fails the test.
        /// </summary>
        static T Show<T>(Func<T> screen) where T : Form => Ui.Run(() => { T form = screen(); form.Show(); return form; });
        /// <summary>
        /// Reads EditValue, so results are typed values such as a DateTime for the departure date,
        /// not display text.
        /// </summary>
        static object[] Values(Form form, params string[] names) => Ui.Run(() => names.Select(n => Ui.Get<TextEdit>(form, n).EditValue).ToArray());
        static void Set(Form form, string name, object value) => Ui.Run(() => Ui.Get<TextEdit>(form, name).EditValue = value);
        static bool Enabled(Form form, string button) => Ui.Run(() => Ui.Get<Control>(form, button).Enabled);
        /// <summary>
        /// Any message box the click opens is answered with OK, and its caption is returned; a good
        /// save gives just "Save".
        /// </summary>
        static List<string> Click(Form form, string button) => Ui.Answer(() => Ui.Click(form, button), "OK");

        // Clicks Preview or Print and lets the UI thread run until the background work has opened a form (the report
        // viewer, the print dialog), which onForm checks and closes; gives the captions of the forms that opened
        static List<string> OpenReport(Form screen, string button, Action<Form> onForm)
        {
            // Set by onForm, which runs as a call posted to the UI thread, so the wait loop sees
            // it only after DoEvents has run that call.
            bool opened = false;
            List<string> seen = Ui.Answer(() =>
            {
                Ui.Click(screen, button);
                // This lambda holds the UI thread inside Answer, so DoEvents keeps its messages
                // moving: the watching timer ticks and the background work's posted calls run. It
                // gives up after 30 seconds.
                for (DateTime end = DateTime.Now.AddSeconds(30); !opened && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
            }, form => { opened = true; onForm(form); });
            Assert.True(opened, button + " opened no form");
            return seen;
        }

        // Every text drawn on the viewer's pages (none for another form); closes the form
        static List<string> PageTexts(Form form)
        {
            // For the report viewer this gathers the texts of every rendered page; for any other
            // form it is null, which becomes an empty list.
            var texts = (form as DevExpressReportViewer)?.PrintControl.PrintingSystem.Pages.SelectMany(p => p.Texts).ToList();
            form.Close();
            return texts ?? new List<string>();
        }

        // A private field of Mono's forms: a message box's text, a common dialog's component
        static object Field(Form form, string name) => form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);

        // COO Printing on its own copy of the job, with a document type and print type chosen and saved
        COO_Print_Entry SavedCoo(string job, string docType, bool laser)
        {
            CopyJob(job);
            var screen = Show(() => new COO_Print_Entry(db, tables, job, "PG", "TESTER"));
            Set(screen, "txtDoc_Type", docType);
            Set(screen, "txtDescription", "PRECISION BEARINGS");
            // The print type radio group holds a bool: true picks the laser report, false the
            // other.
            Ui.Run(() => Ui.Get<RadioGroup>(screen, "txtPrintType").EditValue = laser);
            // Asserting the single "Save" caption means callers start from a saved item, with
            // Preview and Print enabled.
            Assert.Equal(new[] { "Save" }, Click(screen, "btnSave"));
            return screen;
        }
        #endregion

        // Prefill from the CargoCare job, mandatory document type, save, reload, switching document type
        [Fact]
        public void CooPrintingPrefillsSavesAndLoadsByDocumentType()
        {
            string shipper = "PENANG PRECISION SDN BHD";
            // J0001 has no saved item here, so every field is prefilled from the job tables.
            var screen = Show(() => new COO_Print_Entry(db, tables, "J0001", "PG", "TESTER"));
            try
            {
                Assert.Equal(new object[] { shipper, "NIPPON PARTS TRADING KK", "TOKYO CUSTOMS BROKERS LTD", "PENTYO240501", "MAERSK PENANG",
                    new DateTime(2024, 5, 20), "MYPEN", "JPTYO", "JP", "MY", "JP" }, Values(screen, "txtExName", "txtImName", "txtNoName",
                    "txtBLNumber", "txtVessel", "txtDepartureDate", "txtLoadPort", "txtDischPort", "txtFinalDest", "txtIssuedCountry", "txtImportCountry"));
                // Preview and Print stay disabled until an item for the current document type is
                // saved.
                Assert.False(Enabled(screen, "btnPreview") || Enabled(screen, "btnPrint"));

                object message = null;
                // Saving with no document type opens one box captioned "COO Item"; the handler
                // reads its text before pressing OK, and no row is written.
                Assert.Equal(new[] { "COO Item" }, Ui.Answer(() => Ui.Click(screen, "btnSave"), box => { message = Field(box, "msgbox_text"); Ui.Press(box, "OK"); }));
                Assert.Equal("Document Type Is Mandatory!", message);
                Assert.Empty(Saved("J0001"));

                Set(screen, "txtDoc_Type", "FORM_D");
                Set(screen, "txtDescription", "PRECISION BEARINGS");
                Set(screen, "txtAuthName", "LIM AH KOW");
                Assert.Equal(new[] { "Save" }, Click(screen, "btnSave"));
                // Assert.Single shows the save inserted exactly one row, which holds both
                // prefilled and typed values, with USER_ID taken from the user given to the
                // constructor.
                Assert.Equal(new[] { "FORM_D", shipper, "PENTYO240501", "MYPEN", "MY", "PRECISION BEARINGS", "LIM AH KOW", "TESTER" },
                    Columns(Assert.Single(Saved("J0001")), "Doc_Type", "Ex_Name", "BL_No", "Load_Port", "Issued_Country", "DESCRIPTION", "Auth_Name", "USER_ID"));
                Assert.True(Enabled(screen, "btnPreview") && Enabled(screen, "btnPrint"));
                Ui.Run(() => screen.Close());

                // Reopening the job loads the saved FORM_D item instead of the job prefill.
                screen = Show(() => new COO_Print_Entry(db, tables, "J0001", "PG", "TESTER"));
                Assert.Equal(new object[] { "FORM_D", "PRECISION BEARINGS", "LIM AH KOW" }, Values(screen, "txtDoc_Type", "txtDescription", "txtAuthName"));
                Assert.True(Enabled(screen, "btnPreview"));

                // Preview follows whether the chosen document type has a saved row: FORM_A has
                // none yet, so the button turns off, and back on for FORM_D.
                Set(screen, "txtDoc_Type", "FORM_A");
                Assert.False(Enabled(screen, "btnPreview"));
                Set(screen, "txtDoc_Type", "FORM_D");
                Assert.True(Enabled(screen, "btnPreview"));
                Set(screen, "txtDoc_Type", "FORM_A");
                Set(screen, "txtExName", "OTHER EXPORTER SDN BHD");
                Set(screen, "txtDescription", "ALUMINIUM HOUSINGS");
                // Saving under FORM_A adds a second row, which sorts first by Doc_Type.
                Assert.Equal(new[] { "Save" }, Click(screen, "btnSave"));
                Assert.Equal(new[] { "FORM_A", "OTHER EXPORTER SDN BHD", "ALUMINIUM HOUSINGS" }, Columns(Saved("J0001")[0], "Doc_Type", "Ex_Name", "DESCRIPTION"));

                // Switching back to FORM_D reloads that row's own values, not the ones typed under
                // FORM_A.
                Set(screen, "txtDoc_Type", "FORM_D");
                Assert.Equal(new object[] { shipper, "PRECISION BEARINGS" }, Values(screen, "txtExName", "txtDescription"));
                Assert.True(Enabled(screen, "btnPreview"));
            }
            finally { Ui.Run(() => screen.Close()); }
        }

        // A sea job whose SEAFILE has no ETD date loads in both print screens, the departure date at the default date
        [Fact]
        public void PrintScreensLoadASeaJobWithoutEtdDate()
        {
            CopyJob("P10");
            // With ETD_DATE cleared, both screens must still load, showing
            // GlobalParameter.DefaultDate as the departure date.
            Exec("UPDATE SEAFILE SET ETD_DATE = NULL WHERE JOB_NO = 'P10'");
            foreach (Func<Form> open in new Func<Form>[] { () => new COO_Print_Entry(db, tables, "P10", "PG", "TESTER"),
                () => new COO_Print_Entry_New(db, tables, "P10", "PG", "TESTER") })
            {
                Form screen = Show(open);
                try { Assert.Equal(new object[] { "PENTYO240501", SolvoRio.Library_Resources.GlobalParameter.DefaultDate }, Values(screen, "txtBLNumber", "txtDepartureDate")); }
                finally { Ui.Run(() => screen.Close()); }
            }
        }

        // Preview opens the viewer on the chosen form's report, holding the saved values
        [Fact]
        public void PreviewShowsTheSavedValuesInTheChosenReport()
        {
            var screen = SavedCoo("P11", "FORM_E", false);
            try
            {
                List<string> texts = null;
                // The viewer's caption names the chosen form, and its pages must show the title,
                // the saved values, the port and the job number.
                Assert.Equal(new[] { "COO - FORM E" }, OpenReport(screen, "btnPreview", form => texts = PageTexts(form)));
                foreach (string text in new[] { "Certificate of Origin - FORM E", "PENANG PRECISION SDN BHD", "PENTYO240501", "PRECISION BEARINGS", "PENANG", "P11" })
                    Assert.Contains(text, texts);
            }
            finally { Ui.Run(() => screen.Close()); }
        }

        // Print opens the print dialog on the chosen form's report (laser print type)
        [Fact]
        public void PrintOpensThePrintDialogForTheReport()
        {
            var screen = SavedCoo("P12", "FORM_MICCI", true);
            try
            {
                PrintDialog dialog = null;
                OpenReport(screen, "btnPrint", form =>
                {
                    // The print dialog's form keeps its PrintDialog in the private field "owner";
                    // pressing Cancel closes it without printing.
                    dialog = Field(form, "owner") as PrintDialog;
                    Ui.Press(form, "Cancel");
                });
                Assert.NotNull(dialog);
                // The laser print type picks the MICCI laser report, whose document name the
                // dialog carries.
                Assert.Equal("Certificate of Origin - MICCI (Laser)", dialog.Document.DocumentName);
            }
            finally { Ui.Run(() => screen.Close()); }
        }

        // OBL Printing: container / seal marks from JCONTAINE, Save writes FORM_OBL, Preview shows it
        [Fact]
        public void OblPrintingPrefillsMarksSavesAndPreviews()
        {
            string[] marks = { "MSKU1234565/SL001122", "MSKU7654328/SL003344" };
            CopyJob("P13");
            // A saved FORM_D certificate on the job must not load into OBL Printing, which keeps
            // Preview disabled, and must survive the OBL save.
            Exec("INSERT INTO COO_ITEMS_NEW (BRANCH, JOB_NO, Doc_Type, Ex_Name) VALUES ('PG', 'P13', 'FORM_D', 'CERTIFICATE EXPORTER')");
            Form screen = Show<Form>(() => new COO_Print_Entry_New(db, tables, "P13", "PG", "TESTER"));
            try
            {
                // Marks are prefilled one line per container, as container number and seal number
                // joined by "/".
                Assert.Equal(marks, Lines(Values(screen, "txtMarking")[0]));
                Assert.False(Enabled(screen, "btnPreview"));

                Set(screen, "txtNoOriginalBL", "THREE (3)");
                Assert.Equal(new[] { "Save" }, Click(screen, "btnSave"));
                // Index 1 because the seeded FORM_D row sorts before FORM_OBL.
                DataRow row = Saved("P13")[1];
                Assert.Equal(new[] { "FORM_OBL", "THREE (3)", "PENTYO240501" }, Columns(row, "Doc_Type", "No_Original_BL", "BL_No"));
                Assert.Equal(marks, Lines(row["MARKING"]));

                List<string> texts = null;
                Assert.Equal(new[] { "Ocean Bill Of Lading" }, OpenReport(screen, "btnPreview", form => texts = PageTexts(form)));
                foreach (string text in new[] { "Ocean Bill of Lading", "THREE (3)", "PENTYO240501", "MALAYSIA" })
                    Assert.Contains(text, texts);
                // Both marks are drawn as one multi-line text, and exactly one page text holds
                // them.
                Assert.Equal(marks, Lines(Assert.Single(texts, t => t.Contains(marks[0]))));
                Ui.Run(() => screen.Close());

                // COO Printing on the same job loads the certificate, not the bill of lading
                screen = Show<Form>(() => new COO_Print_Entry(db, tables, "P13", "PG", "TESTER"));
                // Given both rows, COO Printing picks the FORM_D certificate and its exporter.
                Assert.Equal(new object[] { "FORM_D", "CERTIFICATE EXPORTER" }, Values(screen, "txtDoc_Type", "txtExName"));
            }
            finally { Ui.Run(() => screen.Close()); }
        }

        // The report each document type gets, by A4 and laser
        [Theory]
        [InlineData("FORM_D", true, false, "COO_FORM_D_A4")]
        [InlineData("FORM_MICCI", true, true, "COO_FORM_MICCI_A4")]
        [InlineData("FORM_MICCI", false, true, "COO_FORM_MICCI_Laser")]
        [InlineData("FORM_MICCI", false, false, "COO_FORM_MICCI")]
        [InlineData("FORM_PCCC", false, true, "COO_PCCC_Laser")]
        [InlineData("FORM_PCCC", true, false, null)]
        [InlineData("FORM_MPCEPA", false, false, "COO_FORM_MPCEPA")]
        [InlineData("FORM_MPCEPA", true, false, null)]
        [InlineData("FORM_X", false, false, null)]
        public void LoadReportDocumentPicksTheFormsReport(string docType, bool a4, bool laser, string report)
        {
            // Null when the document type has no report for that A4 and laser choice: FORM_PCCC
            // and FORM_MPCEPA have none for A4, and FORM_X has none at all.
            Assert.Equal(report, new Initialize_Reports_Class().LoadReportDocument(docType, a4, laser)?.GetType().Name);
        }

        // InitReports makes one report row from the first saved item (COO_TableName.SelftItem), its columns mapped
        [Fact]
        public void InitReportsMakesOneRowFromTheSavedItem()
        {
            // Two items with different values on every mapped column, so the result shows which
            // one InitReports keeps.
            Exec("INSERT INTO COO_ITEMS_NEW (BRANCH, JOB_NO, Doc_Type, BL_No, Im_Name, Item_No, INVOICE_NO_DATE, Issued_Country) VALUES " +
                "('PG', 'P14', 'FORM_A', 'BL-P14A', 'IMPORTER A', '1-2', 'INV-14A 01/06/2024', 'MY'), " +
                "('PG', 'P14', 'FORM_D', 'BL-P14D', 'IMPORTER D', '3', 'INV-14D 02/06/2024', 'SG')");
            // the columns of COO Printing's report query (GetReportRecord), for both document types
            DataSet input = new DataSet();
            Assert.True(db.GetTableRecords("COO_HEADER", "SELECT COO.*, J.*, C.DESC1 AS ORIGIN_DESC, '' AS LOAD_DESC, '' AS DISC_DESC, " +
                "'' AS FINAL_DESC, '' AS IMPORTING_COUNTRY, '' AS Issue_Desc FROM COO_ITEMS_NEW AS COO " +
                "LEFT OUTER JOIN JOBFILE AS J ON J.JOB_NO = COO.JOB_NO AND J.BRANCH = COO.BRANCH " +
                "LEFT OUTER JOIN COOTABLE.dbo.COUNTRY C ON C.CODE = COO.Issued_Country WHERE COO.JOB_NO = 'P14' ORDER BY COO.Doc_Type", ref input));
            // Ordered by Doc_Type, so the FORM_A item is the first input row.
            Assert.Equal(2, input.Tables["COO_HEADER"].Rows.Count);

            DataSet output = null;
            // Run on the UI thread through Ui.Run, so any message box opened while building the
            // report data fails the test.
            Assert.True(Ui.Run(() => new Initialize_Reports_Class().InitReports(input, ref output)));
            DataRow row = Assert.Single(output.Tables["COO_HEADER"].Rows.Cast<DataRow>());
            // Every value comes from the FORM_A row: BL_No appears as AWB_NO, Im_Name as L_NAME,
            // and INVOICE_NO_DATE fills both INVOICE_NO and INVOICE_NO_DATE.
            Assert.Equal(new[] { "BL-P14A", "IMPORTER A", "1-2", "INV-14A 01/06/2024", "INV-14A 01/06/2024", "MY", "MALAYSIA", "P14" },
                Columns(row, "AWB_NO", "L_NAME", "Item_No", "INVOICE_NO", "INVOICE_NO_DATE", "ORIGIN", "ORIGIN_DESC", "JOB_NO"));
        }
    }
}
