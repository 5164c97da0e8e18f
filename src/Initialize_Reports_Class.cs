/*
 * Builds a one-table DataSet of header rows and, separately, creates report objects. InitReports
 * creates the COO_HEADER table with a fixed column schema. It then copies rows from the input
 * DataSet's table of the same name, choosing source columns by the static COO_TableName.SelftItem
 * flag, which also limits the copy to one row. Each stage catches its own exceptions and shows
 * them in a message box instead of rethrowing, so callers learn of failure only from a false
 * result or from missing columns or rows. LoadReportDocument does not touch the data: it maps a
 * document type string and two paper flags to a new report instance, or to null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace SolvoRio.IXNEDEX_COO
{
    /// <summary>
    /// Has no fields; the only state it reads is the static COO_TableName.SelftItem flag, so
    /// results depend on that flag's value at call time.
    /// </summary>
    public class Initialize_Reports_Class
    {
        #region Init Reports
        /// <summary>
        /// The caller's OutputTable reference is replaced by a new DataSet before any rows are
        /// copied, so whatever it held before is discarded; the result is false only when copying
        /// the header rows fails.
        /// </summary>
        public bool InitReports(DataSet InputTable, ref DataSet OutputTable)
        {
            // The schema must exist before AssignReportRecord runs, because that method only fills
            // tables it finds in OutputTable.
            OutputTable = InitReportDataset();
            return AssignReportRecord(InputTable, OutputTable);
        }

        #region Init Report Dataset
        /// <summary>
        /// If adding the table throws, the error is shown and an empty DataSet is returned;
        /// AssignReportRecord then finds no table and still reports success with no data.
        /// </summary>
        private DataSet InitReportDataset()
        {
            DataSet DsDataset = new DataSet();
            try
            {
                DsDataset.Tables.Add(ReportHeader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Init Dataset - Report Dataset"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return DsDataset;
        }

        /// <summary>
        /// These column names are the ones AssignHeaderRecord writes to, so renaming or dropping
        /// one here makes that method throw and return false. The date columns are typed DateTime,
        /// so values assigned to them must convert to DateTime or be DBNull. If an Add throws
        /// partway, the columns added so far remain and the table is still returned.
        /// </summary>
        private DataTable ReportHeader()
        {
            DataTable DbDat = new DataTable("COO_HEADER");
            try
            {
                DbDat.Columns.Add("BOOKING_NO", typeof(System.String));
                DbDat.Columns.Add("REF_NO", typeof(System.String));
                DbDat.Columns.Add("OPEN_DATE", typeof(System.DateTime));
                DbDat.Columns.Add("APPROVE_DATE", typeof(System.DateTime));
                DbDat.Columns.Add("ISSUER", typeof(System.String));
                DbDat.Columns.Add("IMPORTER", typeof(System.String));
                DbDat.Columns.Add("N_PARTY", typeof(System.String));
                DbDat.Columns.Add("TRANSPORT_MODE", typeof(System.String));
                DbDat.Columns.Add("AWB_NO", typeof(System.String));
                DbDat.Columns.Add("VESSEL_ID", typeof(System.String));
                DbDat.Columns.Add("FLIGHT_NO", typeof(System.String));
                DbDat.Columns.Add("ETD", typeof(System.DateTime));
                DbDat.Columns.Add("LINER_BOOK_NO", typeof(System.String));
                DbDat.Columns.Add("DISC_PORT", typeof(System.String));
                DbDat.Columns.Add("LOAD_PORT", typeof(System.String));
                DbDat.Columns.Add("FINAL_DEST", typeof(System.String));
                DbDat.Columns.Add("INVOICE_NO_DATE", typeof(System.String));
                DbDat.Columns.Add("SHIPPING_MARK", typeof(System.String));
                DbDat.Columns.Add("L_NAME", typeof(System.String));
                DbDat.Columns.Add("L_ADDRESS1", typeof(System.String));
                DbDat.Columns.Add("L_ADDRESS2", typeof(System.String));
                DbDat.Columns.Add("L_ADDRESS3", typeof(System.String));
                DbDat.Columns.Add("O_NAME", typeof(System.String));
                DbDat.Columns.Add("O_ADDRESS1", typeof(System.String));
                DbDat.Columns.Add("O_ADDRESS2", typeof(System.String));
                DbDat.Columns.Add("O_ADDRESS3", typeof(System.String));
                DbDat.Columns.Add("P_NAME", typeof(System.String));
                DbDat.Columns.Add("P_ADDRESS1", typeof(System.String));
                DbDat.Columns.Add("P_ADDRESS2", typeof(System.String));
                DbDat.Columns.Add("P_ADDRESS3", typeof(System.String));
                DbDat.Columns.Add("D_NAME", typeof(System.String));
                DbDat.Columns.Add("D_ADDRESS1", typeof(System.String));
                DbDat.Columns.Add("D_ADDRESS2", typeof(System.String));
                DbDat.Columns.Add("D_ADDRESS3", typeof(System.String));
                DbDat.Columns.Add("VESSEL_DESC", typeof(System.String));
                DbDat.Columns.Add("LOAD_DESC", typeof(System.String));
                DbDat.Columns.Add("DISC_DESC", typeof(System.String));
                DbDat.Columns.Add("FINA_DESC", typeof(System.String));
                DbDat.Columns.Add("JOB_NO", typeof(System.String));
                DbDat.Columns.Add("BRANCH", typeof(System.String));
                DbDat.Columns.Add("TRX_TYPE", typeof(System.String));

                // Invoice, goods, weight, measurement and origin fields follow; weight and
                // measurement are stored as strings, not numbers.
                DbDat.Columns.Add("INVOICE_NO", typeof(System.String));
                DbDat.Columns.Add("INVOICE_DATE", typeof(System.DateTime));
                DbDat.Columns.Add("GOOD_DESC1", typeof(System.String));
                DbDat.Columns.Add("GOOD_DESC2", typeof(System.String));
                DbDat.Columns.Add("GROSS_WEIGHT", typeof(System.String));
                DbDat.Columns.Add("GROSS_UNIT", typeof(System.String));
                DbDat.Columns.Add("MEASUREMENT", typeof(System.String));
                DbDat.Columns.Add("MEASUREMENT_UNIT", typeof(System.String));
                DbDat.Columns.Add("ORIGIN", typeof(System.String));
                DbDat.Columns.Add("ORIGIN_DESC", typeof(System.String));
                DbDat.Columns.Add("Item_No", typeof(System.String));

                //FORM-A
                DbDat.Columns.Add("Import_Country", typeof(System.String));
                DbDat.Columns.Add("Auth_Name", typeof(System.String));
                DbDat.Columns.Add("Auth_Place", typeof(System.String));
                DbDat.Columns.Add("Auth_Date", typeof(System.DateTime));

                //More
                DbDat.Columns.Add("Origin_Criterion", typeof(System.String));
                DbDat.Columns.Add("Receipt_Place", typeof(System.String));
                DbDat.Columns.Add("Freight_Payable", typeof(System.String));
                DbDat.Columns.Add("No_Original_BL", typeof(System.String));
                DbDat.Columns.Add("Vessel_Name2", typeof(System.String));
                DbDat.Columns.Add("No_of_CT", typeof(System.String));
                DbDat.Columns.Add("Freight_Charges", typeof(System.String));
                DbDat.Columns.Add("Issued_Country", typeof(System.String));
                DbDat.Columns.Add("Issued_Date", typeof(System.DateTime));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Init Dataset - Report Header Table"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return DbDat;
        }
        #endregion

        #region Assign Report Record
        /// <summary>
        /// Dispatches by table name. Tables other than COO_HEADER are skipped, and a DataSet with
        /// no tables at all yields true.
        /// </summary>
        private bool AssignReportRecord(DataSet InputTable, DataSet OutputTable)
        {
            foreach (DataTable DbDat in OutputTable.Tables)
            {
                switch (DbDat.TableName)
                {
                    case "COO_HEADER":
                        // The first failing table stops the loop, and false is returned at once.
                        if (!AssignHeaderRecord(InputTable, DbDat))
                            return false;
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one output row for each row of the input table that has the same name as
        /// OutputTable. The flag picks source columns: with SelftItem set it reads names such as
        /// BL_No, Depart_Date and Im_Name, otherwise OCEAN_BL, ETD_DATE and L_NAME. A missing input
        /// table or column throws inside the try, shows a message and returns false, and rows added
        /// before the failing one stay in OutputTable.
        /// </summary>
        private bool AssignHeaderRecord(DataSet InputTable, DataTable OutputTable)
        {
            bool booReturn = false;
            int ItemNoNumber = 0;

            try
            {
                // DataTableCollection's name indexer returns null for an absent table, so a
                // missing input table shows up as an exception caught below.
                foreach (DataRow DrRow in InputTable.Tables[OutputTable.TableName].Rows)
                {
                    // With SelftItem set, only the first input row is copied. The test is on the
                    // output row count, so an output table that already held rows would receive
                    // none.
                    if (COO_TableName.SelftItem && OutputTable.Rows.Count>0) break;
                    
                    // Incremented before the row is built, so numbering starts at 1.
                    ItemNoNumber++;

                    DataRow NewRow = OutputTable.NewRow();
                    NewRow["BOOKING_NO"] = "";
                    NewRow["REF_NO"] = "";
                    // OPEN_DATE and APPROVE_DATE take the time of copying, not a value from the
                    // input, and every row gets its own reading of the clock.
                    NewRow["OPEN_DATE"] = DateTime.Now;
                    NewRow["APPROVE_DATE"] = DateTime.Now;
                    NewRow["ISSUER"] = "";
                    NewRow["IMPORTER"] = DrRow["L_TRADER"];
                    NewRow["N_PARTY"] = DrRow["O_TRADER"];
                    NewRow["TRANSPORT_MODE"] = DrRow["TRPT_MODE"];
                    // Example: with SelftItem set, AWB_NO comes from the input's BL_No; with it
                    // clear, from OCEAN_BL.
                    NewRow["AWB_NO"] = (COO_TableName.SelftItem) ? DrRow["BL_No"] : DrRow["OCEAN_BL"];
                    NewRow["VESSEL_ID"] = "";
                    NewRow["FLIGHT_NO"] = "";
                    NewRow["ETD"] = (COO_TableName.SelftItem) ? DrRow["Depart_Date"] : DrRow["ETD_DATE"];
                    NewRow["LINER_BOOK_NO"] = "";
                    NewRow["DISC_PORT"] = (COO_TableName.SelftItem) ? DrRow["Disch_Port"] : DrRow["DISC_PORT"];
                    NewRow["LOAD_PORT"] = (COO_TableName.SelftItem) ? DrRow["Load_Port"] : DrRow["LOAD_PORT"];
                    NewRow["FINAL_DEST"] = (COO_TableName.SelftItem) ? DrRow["Final_Dest"] : DrRow["FINAL_PORT"];
                    NewRow["INVOICE_NO_DATE"] = (COO_TableName.SelftItem) ? DrRow["INVOICE_NO_DATE"] : "";
                    // Both branches read MARKING, so the flag does not change this field.
                    NewRow["SHIPPING_MARK"] = (COO_TableName.SelftItem) ? DrRow["MARKING"] : DrRow["MARKING"];
                    NewRow["L_NAME"] = (COO_TableName.SelftItem) ? DrRow["Im_Name"] : DrRow["L_NAME"];
                    NewRow["L_ADDRESS1"] = (COO_TableName.SelftItem) ? DrRow["Im_Address1"] : DrRow["L_ADDR1"];
                    NewRow["L_ADDRESS2"] = (COO_TableName.SelftItem) ? DrRow["Im_Address2"] : DrRow["L_ADDR2"];
                    NewRow["L_ADDRESS3"] = (COO_TableName.SelftItem) ? DrRow["Im_Address3"] : DrRow["L_ADDR3"];
                    NewRow["O_NAME"] = (COO_TableName.SelftItem) ? DrRow["Ex_Name"] : DrRow["O_NAME"];
                    NewRow["O_ADDRESS1"] = (COO_TableName.SelftItem) ? DrRow["Ex_Address1"] : DrRow["O_ADDR1"];
                    NewRow["O_ADDRESS2"] = (COO_TableName.SelftItem) ? DrRow["Ex_Address2"] : DrRow["O_ADDR2"];
                    NewRow["O_ADDRESS3"] = (COO_TableName.SelftItem) ? DrRow["Ex_Address3"] : DrRow["O_ADDR3"];
                    NewRow["P_NAME"] = (COO_TableName.SelftItem) ? DrRow["No_Name"] : DrRow["P_NAME"];
                    NewRow["P_ADDRESS1"] = (COO_TableName.SelftItem) ? DrRow["No_Address1"] : DrRow["P_ADDR1"];
                    NewRow["P_ADDRESS2"] = (COO_TableName.SelftItem) ? DrRow["No_Address2"] : DrRow["P_ADDR2"];
                    NewRow["P_ADDRESS3"] = (COO_TableName.SelftItem) ? DrRow["No_Address3"] : DrRow["P_ADDR3"];
                    // Delivery party fields exist only in SelftItem input; in the other mode they
                    // are filled with empty strings.
                    NewRow["D_NAME"] = (COO_TableName.SelftItem) ? DrRow["Delivery_Name"] : "";
                    NewRow["D_ADDRESS1"] = (COO_TableName.SelftItem) ? DrRow["Delivery_Address1"] : "";
                    NewRow["D_ADDRESS2"] = (COO_TableName.SelftItem) ? DrRow["Delivery_Address2"] : "";
                    NewRow["D_ADDRESS3"] = (COO_TableName.SelftItem) ? DrRow["Delivery_Address3"] : "";
                    NewRow["VESSEL_DESC"] = (COO_TableName.SelftItem) ? DrRow["Vessel_Name"] : DrRow["VESSEL"];
                    NewRow["LOAD_DESC"] = DrRow["LOAD_DESC"];
                    NewRow["DISC_DESC"] = DrRow["DISC_DESC"];
                    NewRow["FINA_DESC"] = DrRow["FINAL_DESC"];
                    NewRow["JOB_NO"] = DrRow["JOB_NO"];
                    NewRow["BRANCH"] = DrRow["BRANCH"];
                    NewRow["TRX_TYPE"] = DrRow["TRX_TYPE"];

                    // In SelftItem mode the combined INVOICE_NO_DATE text fills INVOICE_NO, and
                    // the DateTime column INVOICE_DATE below gets DBNull.
                    NewRow["INVOICE_NO"] = (COO_TableName.SelftItem) ? DrRow["INVOICE_NO_DATE"] : DrRow["INV_NO"];
                    // The (object) cast gives the conditional's two branches a common type, since
                    // DBNull and a DataRow value do not otherwise match.
                    NewRow["INVOICE_DATE"] = (COO_TableName.SelftItem) ? (object)DBNull.Value : DrRow["INV_DATE"];
                    NewRow["GOOD_DESC1"] = (COO_TableName.SelftItem) ? DrRow["DESCRIPTION"] : DrRow["GOOD_DESC1"];
                    NewRow["GOOD_DESC2"] = (COO_TableName.SelftItem) ? "" : DrRow["GOOD_DESC2"];
                    // DBNull.ToString() returns an empty string, so a null WEIGHT or VOLUME
                    // becomes "" rather than DBNull when SelftItem is clear.
                    NewRow["GROSS_WEIGHT"] = (COO_TableName.SelftItem) ? DrRow["GROSS_WEIGHT"] : DrRow["WEIGHT"].ToString();
                    NewRow["GROSS_UNIT"] = (COO_TableName.SelftItem) ? "" : DrRow["WT_UNIT"];
                    NewRow["MEASUREMENT"] = (COO_TableName.SelftItem) ? "" : DrRow["VOLUME"].ToString();
                    NewRow["MEASUREMENT_UNIT"] = (COO_TableName.SelftItem) ? "" : DrRow["VOL_UNIT"];
                    // The input's Issued_Country feeds ORIGIN, while the output's Issued_Country
                    // is filled from Issue_Desc further down.
                    NewRow["ORIGIN"] = DrRow["Issued_Country"];
                    NewRow["ORIGIN_DESC"] = DrRow["ORIGIN_DESC"];
                    // Example: three input rows with SelftItem clear get "1", "2" and "3"; with
                    // SelftItem set, the input's own Item_No is kept.
                    NewRow["Item_No"] = (COO_TableName.SelftItem) ? DrRow["Item_No"] : ItemNoNumber.ToString();

                    // This group and the one below read the same column names in both modes, so
                    // the input must carry them whichever way the flag is set.
                    NewRow["Import_Country"] = DrRow["Importing_Country"];
                    NewRow["Auth_Name"] = DrRow["Auth_Name"];
                    NewRow["Auth_Place"] = DrRow["Auth_Place"];
                    NewRow["Auth_Date"] = DrRow["Auth_Date"];

                    //More
                    NewRow["Origin_Criterion"] = DrRow["Origin_Criterion"];
                    NewRow["Receipt_Place"] = DrRow["Receipt_Place"];
                    NewRow["Freight_Payable"] = DrRow["Freight_Payable"];
                    NewRow["No_Original_BL"] = DrRow["No_Original_BL"];
                    NewRow["Vessel_Name2"] = DrRow["Vessel_Name2"];
                    NewRow["No_of_CT"] = DrRow["No_of_CT"];
                    NewRow["Freight_Charges"] = DrRow["Freight_Charges"];
                    NewRow["Issued_Country"] = DrRow["Issue_Desc"];
                    NewRow["Issued_Date"] = DrRow["Issued_Date"];

                    // The row is added only after every field is set; a field that throws leaves
                    // this row out and ends the loop.
                    OutputTable.Rows.Add(NewRow);
                }
                // Also reached when the input table has no rows, giving true and an empty output
                // table.
                booReturn = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "Assign Header Record"
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return booReturn;
        }
        #endregion
        #endregion

        #region Load Report Mode
        /// <summary>
        /// Returns a new, unbound report instance for DocumentType. bA4 selects the A4 variant;
        /// bLaser is considered only for FORM_MICCI, FORM_PCCC, FORM_PMCCM, FORM_FMM and FORM_OBL
        /// when bA4 is false. Matching is exact and case-sensitive, so an unknown or null
        /// DocumentType returns null. FORM_PCCC, FORM_PMCCM, FORM_FMM, FORM_OBL and FORM_MPCEPA
        /// also return null when bA4 is true, so callers must check the result.
        /// </summary>
        public DevExpress.XtraReports.UI.XtraReport LoadReportDocument(string DocumentType, bool bA4, bool bLaser)
        {
            DevExpress.XtraReports.UI.XtraReport objReport = null;

            switch (DocumentType)
            {
                // The cast on the second branch gives the conditional operator the common
                // XtraReport type that the two report classes lack.
                case "FORM_D": objReport = (bA4) ? new Reports.COO_FORM_D_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FORM_D(); break;
                case "FORM_A": objReport = (bA4) ? new Reports.COO_FORM_A_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FORM_A(); break;
                case "FORM_E": objReport = (bA4) ? new Reports.COO_FORM_E_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FORM_E(); break;
                case "FORM_MJEPA": objReport = (bA4) ? new Reports.COO_FORM_MJEPA_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FORM_MJEPA(); break;
                // FORM_MICCI has three variants: A4 takes precedence over laser, and the plain
                // class is the fallback.
                case "FORM_MICCI": 
                    if (bA4)
                        objReport = new Reports.COO_FORM_MICCI_A4();
                    else
                    {
                        if (bLaser) 
                            objReport = new Reports.COO_FORM_MICCI_Laser();
                        else 
                            objReport = new Reports.COO_FORM_MICCI();
                    }
                    break;
                case "FORM_AK": objReport = (bA4) ? new Reports.COO_FORM_AK_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FORM_AK(); break;
                case "FORM_AANZ": objReport = (bA4) ? new Reports.COO_FORM_AANZ_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FORM_AANZ(); break;
                case "FORM_PCCCM": objReport = (bA4) ? new Reports.COO_PCCCM_A4() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_PCCCM(); break;
                // Example: FORM_PCCC with bA4 false and bLaser true yields COO_PCCC_Laser; with
                // bA4 true it yields null whatever bLaser is.
                case "FORM_PCCC": objReport = (bA4) ? null : ((bLaser) ? new Reports.COO_PCCC_Laser() : (DevExpress.XtraReports.UI.XtraReport) new Reports.COO_PCCC());break;
                case "FORM_PMCCM": objReport = (bA4) ? null : ((bLaser) ? new Reports.COO_PMCCM_Laser() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_PMCCM()); break;
                case "FORM_FMM": objReport = (bA4) ? null : ((bLaser) ? new Reports.COO_FMM_Laser() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_FMM()); break;
                case "FORM_OBL": objReport = (bA4) ? null : ((bLaser) ? new Reports.COO_OBL_Laser() : (DevExpress.XtraReports.UI.XtraReport)new Reports.COO_OBL()); break;
                // The reverse of the forms above: a report exists only for non-A4, and bLaser is
                // ignored.
                case "FORM_MPCEPA": objReport = (!bA4) ? new Reports.COO_FORM_MPCEPA() : null; break;
            }

            // No data source is assigned here; the caller has to bind the report itself.
            return objReport;
        }
        #endregion
    }
}
