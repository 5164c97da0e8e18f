/*
 * Runs a WinForms dialog for adding, editing or viewing one COO header record and its cargo item
 * lines. The three constructors connect to two databases, SystemDB for the header and item rows
 * and TableDB for lookup lists, and they set the entry mode. The Load event then builds the
 * lookups, fills a shared DataSet with the COO_HEADER and COO_ITEMS tables, and fills the inputs
 * for the chosen mode. Saving copies the inputs into a header entity that a base class writes out.
 * The item buttons open COOItemsEntry on the same DataSet and booking key, then reload the items
 * for the grid. The SaveHeader flag keeps the items tab locked in new mode until the header has
 * been saved once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolvoRio;
using SolvoRio.Global;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;

namespace SolvoRio.IXNEDEX_COO
{
    /// <summary>
    /// Form state is built by a constructor, which sets the mode, connections and key, and then by
    /// COOHeaderEntry_Load, which depends on those fields being set.
    /// </summary>
    public class COOHeaderEntry : Form
    {
        /// <summary>
        /// Holds the COO_HEADER and COO_ITEMS tables loaded from SystemDB; the grid binds to
        /// COO_ITEMS, and the base-class save and the item dialogs get this same DataSet.
        /// </summary>
        DataSet DBDataset = new DataSet();
        /// <summary>
        /// Holds the lookup tables (TRADER, VESSEL, PORT, COUNTRY, plus the unit and package lists)
        /// read through TableDBConnect; each item dialog receives it as well.
        /// </summary>
        DataSet TableDBDataset = new DataSet();
        /// <summary>
        /// Connection to SystemDB, used for the COO header and item queries and saves; the second
        /// constructor replaces it with the caller's connection.
        /// </summary>
        DBMethods DBConnect = new DBMethods();
        /// <summary>
        /// Connection to TableDB, used only by LoadLookupTable to read the lookup lists.
        /// </summary>
        DBMethods TableDBConnect = new DBMethods();
        /// <summary>
        /// Key1 carries the booking number: it filters the COO_ITEMS query, is passed to the item
        /// dialogs, and is handed to GetRecord_COOHeader in EDIT and VIEW.
        /// </summary>
        Get_MainKey MainKey = new Get_MainKey();
        /// <summary>
        /// One of NEW, EDIT, DELETE, CNEW or VIEW; every comparison upper-cases it first, so "edit"
        /// behaves like "EDIT".
        /// </summary>
        String EntryMode = "";
        /// <summary>
        /// True once a header row exists for this booking, either loaded in EDIT or saved at least
        /// once; while true, the mandatory check and the duplicate check are both skipped.
        /// </summary>
        Boolean SaveHeader = false;

        /// <summary>
        /// Source row for CNEW mode, set only by the DataRow constructor.
        /// </summary>
        private DataRow drCargoCare;
        private COOHeader_BaseClass COOHeader_BaseClass;
        private COOHeader_BaseClass.Entity_FieldName COOHeader_Info;
        private COOItems_BaseClass COOItems_BaseClass;

        /// <summary>
        /// Opens both connections and checks that COO_HEADER exists; on any failure it sets lTrue
        /// to false and returns before InitializeComponent, so the caller must not show the form
        /// unless lTrue is true.
        /// </summary>
        public COOHeaderEntry(String sEntryMode, ref Boolean lTrue)
        {
            // The || stops at the first failure, so when SystemDB fails to open, TableDB is never
            // opened; the same single message covers either connection.
            if (!DBConnect.OpenDBConnection("SystemDB") || !TableDBConnect.OpenDBConnection("TableDB"))
            {
                MessageBox.Show("Fail to open System connection!", "Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lTrue = false;
                return;
            } if (!DBConnect.CheckDBTable(new string[] { "COO_HEADER" })) { lTrue = false; return; }
            EntryMode = sEntryMode;
            InitializeComponent();            
            lTrue = true;
        }

        /// <summary>
        /// Reuses connections and a key the caller already holds; no connection or table check runs
        /// here, so lTrue is always set to true.
        /// </summary>
        public COOHeaderEntry(String sEntryMode, DBMethods sDBConnect, DBMethods sTableDBConnect, Get_MainKey sMainKey, ref Boolean lTrue)
        {
            DBConnect = sDBConnect;
            TableDBConnect = sTableDBConnect;
            MainKey = sMainKey;
            EntryMode = sEntryMode;

            InitializeComponent(); lTrue = true;
        }

        /// <summary>
        /// Same checks as the first constructor, and it also keeps drRecord so that CNEW mode can
        /// prefill the header from it.
        /// </summary>
        public COOHeaderEntry(String sEntryMode, DataRow drRecord, ref Boolean lTrue)
        {
            if (!DBConnect.OpenDBConnection("SystemDB") || !TableDBConnect.OpenDBConnection("TableDB"))
            {
                MessageBox.Show("Fail to open System connection!", "Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lTrue = false;
                return;
            } if (!DBConnect.CheckDBTable(new string[] { "COO_HEADER" })) { lTrue = false; return; }
            EntryMode = sEntryMode;
            drCargoCare = drRecord;
            InitializeComponent();
            lTrue = true;
        }

        /// <summary>
        /// The order matters: the base classes must exist before any lookup or save, and COO_HEADER
        /// must be loaded into DBDataset before EDIT and VIEW read the record from it.
        /// </summary>
        private void COOHeaderEntry_Load(object sender, EventArgs e)
        {
            InitBaseClassInfo();
            InputField_Validation();
            LoadLookupTable();
            LoadCOORecords();

            // DELETE only changes the title and leaves the controls as the designer set them.
            switch (EntryMode.ToUpper())
            {
                case "NEW":
                    // In NEW mode the item tab control is disabled until the first successful
                    // header save enables it, so items cannot be added for a booking that has no
                    // header yet.
                    SetControlEnable(false);
                    this.Text = "COO Entry (New)";
                    break;
                case "EDIT":
                    // Reads the header for MainKey from the COO_HEADER table that LoadCOORecords
                    // has just filled.
                    this.COOHeader_Info = COOHeader_BaseClass.GetRecord_COOHeader(MainKey, DBDataset);
                    UpdateInputFieldFromFieldName();
                    // The booking number is the record key, so it is locked in EDIT, and
                    // SaveHeader starts out true to bypass the new-record checks.
                    txtBookingNo.Enabled = false;
                    SetControlEnable(true);
                    SaveHeader = true;
                    this.Text = "COO Entry (Edit)";
                    break;
                case "DELETE":
                    this.Text = "COO Entry (Delete)";
                    break;
                case "CNEW":
                    // Prefills the entity from drCargoCare and leaves SaveHeader false. The mode
                    // string is "CNEW" rather than "NEW", so CheckDataExits does not run its
                    // duplicate query and no "N" status is set on save.
                    this.COOHeader_Info = COOHeader_BaseClass.UpdateFieldNameFromCC_COOHeader(drCargoCare);
                    UpdateInputFieldFromFieldName();
                    SetControlEnable(false);
                    this.Text = "COO Entry (New)";
                    break;
                case "VIEW":
                    this.COOHeader_Info = COOHeader_BaseClass.GetRecord_COOHeader(MainKey, DBDataset);
                    this.UpdateInputFieldFromFieldName();
                    // VIEW fills the same fields as EDIT, then disables every input group and
                    // hides Save and Cancel.
                    SetViewMode();
                    this.Text = "COO Entry (View)";
                    break;
            }

            // Adds an unbound boolean SELECT column for the grid checkbox column (FieldName
            // "SELECT"), which GetSelectedRow filters on; the Contains check stops a second Add
            // from throwing when the table already has it.
            if (!DBDataset.Tables["COO_ITEMS"].Columns.Contains("SELECT")) DBDataset.Tables["COO_ITEMS"].Columns.Add("SELECT", typeof(bool));
            // Depends on LoadCOOItemsRecord having created the COO_ITEMS table in DBDataset.
            gridControl1.DataSource = DBDataset.Tables["COO_ITEMS"];
        }

        private void COOHeaderEntry_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    break;
            }
        }

        #region "Function and Procedure"

        /// <summary>
        /// Creates new base-class helpers and an empty header entity each time the form loads.
        /// </summary>
        private void InitBaseClassInfo()
        {
            this.COOHeader_BaseClass = new COOHeader_BaseClass();
            this.COOHeader_Info = new COOHeader_BaseClass.Entity_FieldName();

            this.COOItems_BaseClass = new COOItems_BaseClass();
        }

        private void InputField_Validation()
        {

        }

        /// <summary>
        /// Save flow: validate the mandatory fields, copy the inputs into COOHeader_Info, stop on a
        /// duplicate booking, then write through the base class with DBDataset passed by ref.
        /// </summary>
        private void btnSaveAllRecord_Click(object sender, EventArgs e)
        {
            // When validation fails, the DXValidationProvider marks the blank field and nothing is
            // saved.
            if (!CheckingMandatoryField()) return;
            

            this.UpdateCOOHeaderInfoFromInput();
            // CheckDataExits returns false only when a new, unsaved header's booking number is
            // found by the count query.
            if (!CheckDataExits())
            {
                MessageBox.Show("Booking No : " + this.COOHeader_Info.COO_Book_No + " already exist!", "Checking Booking No", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtBookingNo.Focus();
                return;
            }

            if (this.COOHeader_BaseClass.SaveCOOHeaderRecord(ref DBDataset, DBConnect, this.COOHeader_Info))
            {
                MessageBox.Show("Record Updated!", "Save Record", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // After the first successful save in NEW or CNEW mode, the items tab is unlocked
                // and SaveHeader is set, so later saves skip validation and the duplicate check.
                if (!SaveHeader)
                {
                    SetControlEnable(true);
                    SaveHeader = true;
                }
            } 
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the item dialog in NEW mode on the shared DataSet and then reloads the items grid,
        /// even when the dialog could not be created.
        /// </summary>
        private void btnItemNew_Click(object sender, EventArgs e)
        {
            Boolean lTrue = false;
            // Key1 is refreshed from the booking box so that the dialog and the reload that
            // follows both use the number currently shown.
            MainKey.Key1 = txtBookingNo.Text.Trim();
            COOItemsEntry COOItemsEntry = new COOItemsEntry("NEW", DBConnect, DBDataset, TableDBDataset, MainKey, ref lTrue);
            if (lTrue)
            {
                COOItemsEntry.ShowDialog();
            }

            LoadCOOItemsRecord();
        }

        /// <summary>
        /// Edit needs exactly one ticked row; zero or several ticked rows only show the message.
        /// </summary>
        private void btnItemEdit_Click(object sender, EventArgs e)
        {
            DataRow[] drRow = GetSelectedRow();

            if (drRow.Length == 1)
            {
                Boolean lTrue = false;
                MainKey.Key1 = txtBookingNo.Text.Trim();
                // The ticked DataRow itself is passed to the dialog, together with the shared
                // DataSet and key.
                COOItemsEntry COOItemsEntry = new COOItemsEntry("EDIT", DBConnect, DBDataset, TableDBDataset, drRow[0], MainKey, ref lTrue);
                if (lTrue)
                {
                    COOItemsEntry.ShowDialog();
                }

                LoadCOOItemsRecord();
            }
            else
            {
                MessageBox.Show("Only ONE record is allow to edit!");
            }
        }

        /// <summary>
        /// The confirmation is asked before the selection is checked, so with nothing ticked the
        /// user confirms first and then sees the "Atleast ONE" message.
        /// </summary>
        private void btnItemDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Confirm delete selected record(s)?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            DataRow[] drRow = GetSelectedRow();

            if(drRow.Length>0){
                foreach(DataRow drrow in drRow){
                    // Delete only marks each row as Deleted in DBDataset; the database changes
                    // when UpdateCOOItemsRecord pushes the table.
                    drrow.Delete();
                }

                if (this.COOItems_BaseClass.UpdateCOOItemsRecord(ref DBDataset, DBConnect))
                {
                    MessageBox.Show(drRow.Length.ToString() + " item(s) deleted!", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // When the update fails, the items are reloaded from the database so that rows
                    // marked Deleted in memory are replaced by what was actually stored.
                    this.LoadCOOItemsRecord();
                }
            }
            else
            {
                MessageBox.Show("Atleast ONE record is selected to delete!");
            }
        }

        /// <summary>
        /// Loads the header table first and then the items, returning false at the first failed
        /// load.
        /// </summary>
        private Boolean LoadCOORecords()
        {
            if (!LoadCOOHeaderRecord()) return false;
            if (!LoadCOOItemsRecord()) return false;

            return true;
        }

        private Boolean LoadCOOHeaderRecord()
        {
            String sSQLStatement = "";
            sSQLStatement = "SELECT * FROM COO_HEADER";
            // Reads the whole COO_HEADER table, not just one booking, into DBDataset under the
            // name "COO_HEADER".
            return DBConnect.GetTableRecords("COO_HEADER", sSQLStatement, ref DBDataset);
        }

        private Boolean LoadCOOItemsRecord()
        {
            String sSQLStatement = "";
            // Reads only the items whose BOOKING_NO equals MainKey.Key1, with quotes doubled by
            // QuoteSQLValue; if Key1 is empty at load, QuoteSQLValue turns null into "".
            sSQLStatement = "SELECT * FROM COO_ITEMS WHERE BOOKING_NO = '" + QuoteSQLValue(MainKey.Key1) + "'";
            return DBConnect.GetTableRecords("COO_ITEMS", sSQLStatement, ref DBDataset);
        }

        /// <summary>
        /// Doubles each single quote so that the value stays inside a quoted SQL or
        /// DataTable.Select literal, for example O'NEIL becomes O''NEIL; null gives "".
        /// </summary>
        private String QuoteSQLValue(String sValue)
        {
            if (sValue == null) return "";
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Each lookup control is bound only when its table loaded; a failed load leaves that
        /// control unbound and shows no message.
        /// </summary>
        private void LoadLookupTable()
        {
            if (LookupRecord.LoadRecord.LocalTraderByCode(ref TableDBDataset, TableDBConnect))
            {
                DataTable Trader = TableDBDataset.Tables["TRADER"];
                // The same TRADER table backs both hidden lookup buttons, the importer one and the
                // notify-party one.
                LookupRecord.AssignLookup.LocalTraderByCode(this.txtLookImporter, Trader);
                LookupRecord.AssignLookup.LocalTraderByCode(this.txtLookNParty, Trader);
            }

            if(LookupRecord.LoadRecord.VesselID(ref TableDBDataset, TableDBConnect))
            {
                DataTable Vessel = TableDBDataset.Tables["VESSEL"];
                LookupRecord.AssignLookup.VesselID(this.txtVesselID, Vessel);
            }

            if (LookupRecord.LoadRecord.ISOPort(ref TableDBDataset, TableDBConnect))
            {
                DataTable Port = TableDBDataset.Tables["PORT"];
                LookupRecord.AssignLookup.ISOPort(this.txtDischargePort, Port);
                LookupRecord.AssignLookup.ISOPort(this.txtLoadingPort, Port);
            }

            if (LookupRecord.LoadRecord.Country(ref TableDBDataset, TableDBConnect))
            {
                DataTable Country = TableDBDataset.Tables["COUNTRY"];
                LookupRecord.AssignLookup.Country(this.txtFinalDest, Country);
            }

            // These two tables are loaded but bound to nothing on this form; they go to the item
            // dialogs through TableDBDataset.
            LookupRecord.LoadRecord.UOMUnit(ref TableDBDataset, TableDBConnect);
            LookupRecord.LoadRecord.PackageType(ref TableDBDataset, TableDBConnect);
        }

        /// <summary>
        /// Builds a fresh entity from the inputs; when any step throws, the error is shown and the
        /// entity keeps only the fields assigned before the throw.
        /// </summary>
        private void UpdateCOOHeaderInfoFromInput()
        {
            try
            {
                // Starts from Init_FieldName so that no value from an earlier load or save carries
                // over into the new entity.
                this.COOHeader_Info = this.COOHeader_BaseClass.Init_FieldName();
                this.COOHeader_Info.COO_Book_No = txtBookingNo.Text.Trim();
                // A blank date box stores GlobalParameter.DefaultDate instead of the editor's
                // DateTime.
                this.COOHeader_Info.Open_Date = Convert.ToDateTime(this.txtOpenDate.Text == "" ? GlobalParameter.DefaultDate : this.txtOpenDate.DateTime);
                this.COOHeader_Info.Approve_Date = Convert.ToDateTime(this.txtApprDate.Text == "" ? GlobalParameter.DefaultDate : this.txtApprDate.DateTime);
                this.COOHeader_Info.Referece_No = this.txtRefNo.Text.Trim();
                // Keeps the code before the first '-'; for example, the transport item "1 - By
                // Sea" is stored as "1".
                this.COOHeader_Info.Issuer = this.txtIssuer.Text.Split('-')[0].Trim();
                this.COOHeader_Info.Importer = this.txtImporter.Text.Split('-')[0].Trim();
                this.COOHeader_Info.N_Party = this.txtNParty.Text.Split('-')[0].Trim();
                this.COOHeader_Info.Transport_Mode = this.txtTransportMode.Text.Split('-')[0].Trim();
                this.COOHeader_Info.AWB_No = this.txtAWB_NO.Text.Trim();
                this.COOHeader_Info.Vessel_ID = this.txtVesselID.Text.Split('-')[0].Trim();
                this.COOHeader_Info.Flight_No = this.txtFlightNo.Text.Trim();
                this.COOHeader_Info.ETD = Convert.ToDateTime(this.txtExportDate.Text == "" ? GlobalParameter.DefaultDate : this.txtExportDate.DateTime);
                this.COOHeader_Info.Liner_Book_No = this.txtLinerBookNo.Text.Trim();
                this.COOHeader_Info.Discharge_Port = this.txtDischargePort.Text.Split('-')[0].Trim();
                this.COOHeader_Info.Loading_Port = this.txtLoadingPort.Text.Split('-')[0].Trim();
                this.COOHeader_Info.Final_Destination = this.txtFinalDest.Text.Split('-')[0].Trim();
                this.COOHeader_Info.Invoice_No_Date = this.txtInvoiceNoDate.Text.Trim();
                this.COOHeader_Info.Shipping_Mark = this.txtShippingMark.Text.Trim();

                this.COOHeader_Info.Im_Name = this.txtImName.Text.Trim();
                this.COOHeader_Info.Im_Address1 = this.txtImAddress1.Text.Trim();
                this.COOHeader_Info.Im_Address2 = this.txtImAddress2.Text.Trim();
                this.COOHeader_Info.Im_Address3 = this.txtImAddress3.Text.Trim();

                this.COOHeader_Info.Party_Name = this.txtPartyName.Text.Trim();
                this.COOHeader_Info.Party_Address1 = this.txtPartyAddress1.Text.Trim();
                this.COOHeader_Info.Party_Address2 = this.txtPartyAddress2.Text.Trim();
                this.COOHeader_Info.Party_Address3 = this.txtPartyAddress3.Text.Trim();

                // Stamps the current user from the global Variable.UserID on every save.
                this.COOHeader_Info.User_ID = Variable.UserID;

                // Status "N" is set only when the mode string is exactly NEW after upper-casing;
                // in other modes Status stays at whatever Init_FieldName gives.
                if (EntryMode.ToUpper() == "NEW")
                {
                    this.COOHeader_Info.Status = "N";
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Source + "\n" + Ex.Message, "Update - COO Header Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the entity into the inputs, the reverse of UpdateCOOHeaderInfoFromInput; the
        /// importer and notify-party codes go into the lookup editors.
        /// </summary>
        private void UpdateInputFieldFromFieldName()
        {
            this.txtBookingNo.Text = this.COOHeader_Info.COO_Book_No;
            this.txtOpenDate.DateTime = this.COOHeader_Info.Open_Date;
            this.txtApprDate.DateTime = this.COOHeader_Info.Approve_Date;
            this.txtRefNo.Text = this.COOHeader_Info.Referece_No;
            this.txtIssuer.Text = this.COOHeader_Info.Issuer;
            this.txtLookImporter.Text = this.COOHeader_Info.Importer;
            this.txtLookNParty.Text = this.COOHeader_Info.N_Party;
            // Maps the stored codes "1" to "4" onto combo positions 0 to 3, matching the designer
            // item order; any other code leaves the designer default "1 - By Sea".
            switch (this.COOHeader_Info.Transport_Mode)
            {
                case "1":
                    this.txtTransportMode.SelectedIndex = 0;
                    break;
                case "2":
                    this.txtTransportMode.SelectedIndex = 1;
                    break;
                case "3":
                    this.txtTransportMode.SelectedIndex = 2;
                    break;
                case "4":
                    this.txtTransportMode.SelectedIndex = 3;
                    break;
            }
            this.txtAWB_NO.Text = this.COOHeader_Info.AWB_No;
            this.txtVesselID.Text = this.COOHeader_Info.Vessel_ID;
            this.txtFlightNo.Text = this.COOHeader_Info.Flight_No;
            this.txtExportDate.DateTime = this.COOHeader_Info.ETD;
            this.txtLinerBookNo.Text = this.COOHeader_Info.Liner_Book_No;
            this.txtDischargePort.Text = this.COOHeader_Info.Discharge_Port;
            this.txtLoadingPort.Text = this.COOHeader_Info.Loading_Port;
            this.txtFinalDest.Text = this.COOHeader_Info.Final_Destination;
            this.txtInvoiceNoDate.Text = this.COOHeader_Info.Invoice_No_Date;
            this.txtShippingMark.Text = this.COOHeader_Info.Shipping_Mark;

            this.txtImName.Text = this.COOHeader_Info.Im_Name;
            this.txtImAddress1.Text = this.COOHeader_Info.Im_Address1;
            this.txtImAddress2.Text = this.COOHeader_Info.Im_Address2;
            this.txtImAddress3.Text = this.COOHeader_Info.Im_Address3;

            // The popup editor's text is set to the name here as well, although QueryDisplayText
            // also replaces it with the name box text.
            this.txtPopupImporter.Text = this.COOHeader_Info.Im_Name;

            this.txtPartyName.Text = this.COOHeader_Info.Party_Name;
            this.txtPartyAddress1.Text = this.COOHeader_Info.Party_Address1;
            this.txtPartyAddress2.Text = this.COOHeader_Info.Party_Address2;
            this.txtPartyAddress3.Text = this.COOHeader_Info.Party_Address3;

            this.txtPopupNParty.Text = this.COOHeader_Info.Party_Name;
        }

        /// <summary>
        /// Validation runs only while SaveHeader is false, because the provider is in Manual mode;
        /// its single rule requires txtBookingNo to be non-blank.
        /// </summary>
        private Boolean CheckingMandatoryField()
        {
            Boolean lFlag = false;
            if (!SaveHeader)
            {
                lFlag = dxValidationProvider1.Validate();
            }
            else
            {
                lFlag = true;
            }
            return lFlag;
        }

        /// <summary>
        /// Returns true when the save may continue; only NEW mode before the first save queries the
        /// database.
        /// </summary>
        private Boolean CheckDataExits()
        {
            Boolean lFlag = false;
            if (EntryMode.ToUpper() == "NEW" && !SaveHeader)
            {
                String sSQLStatement = "SELECT COUNT(BOOKING_NO) FROM COO_HEADER WHERE BOOKING_NO = '" + QuoteSQLValue(this.COOHeader_Info.COO_Book_No) + "'";
                // The count query goes to FetchRecord, and a true result is inverted into false,
                // which btnSaveAllRecord_Click shows as "already exist".
                lFlag = !DBConnect.FetchRecord(sSQLStatement);
            }
            else
                lFlag = true;
            return lFlag;
        }

        /// <summary>
        /// Enables or disables the whole tab control, both the shipment details page and the cargo
        /// items page.
        /// </summary>
        private void SetControlEnable(Boolean bEnable)
        {
            xtraTabControl1.Enabled = bEnable;
        }

        private DataRow[] GetSelectedRow()
        {
            // Returns only the rows whose checkbox value is true; rows whose SELECT is still null,
            // shown unchecked by the check editor's NullStyle, are not returned.
            return DBDataset.Tables["COO_ITEMS"].Select("SELECT = 'true'");
        }

        /// <summary>
        /// Locks every input group and the item buttons, hides Save and Cancel, and moves Exit up
        /// to the (4, 28) slot that Save occupied.
        /// </summary>
        private void SetViewMode()
        {
            groupHeader.Enabled = false;
            groupShippingDetails.Enabled = false;
            groupShippingMark.Enabled = false;
            groupItemButton.Enabled = false;
            btnSaveAll.Enabled = false;
            btnSaveAll.Visible = false;
            btnCancel.Enabled = false;
            btnCancel.Visible = false;
            btnExit.Location = new System.Drawing.Point(4, 28);
        } 
        #endregion

        /// <summary>
        /// The popup box always displays the importer name from txtImName, whatever value the popup
        /// itself holds.
        /// </summary>
        private void txtPopupImporter_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            e.DisplayText = txtImName.Text.Trim();
        }

        private void txtPopupNParty_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            e.DisplayText = txtPartyName.Text.Trim();
        }

        /// <summary>
        /// Trims the booking number in the box itself when focus leaves, so the value shown matches
        /// the trimmed value that is saved and queried.
        /// </summary>
        private void txtBookingNo_Validating(object sender, CancelEventArgs e)
        {
            txtBookingNo.Text = txtBookingNo.Text.Trim();
        }

        private void txtBookingNo_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picking a trader in the small lookup button copies its code, name and three address
        /// lines into the importer boxes and the popup text.
        /// </summary>
        private void txtLookImporter_EditValueChanged(object sender, EventArgs e)
        {
            txtImporter.Text = txtLookImporter.GetColumnValue("TRADER").ToString().Trim();
            txtImName.Text = txtLookImporter.GetColumnValue("NAME").ToString().Trim();
            txtImAddress1.Text = txtLookImporter.GetColumnValue("ADDRESS1").ToString().Trim();
            txtImAddress2.Text = txtLookImporter.GetColumnValue("ADDRESS2").ToString().Trim();
            txtImAddress3.Text = txtLookImporter.GetColumnValue("ADDRESS3").ToString().Trim();
            this.txtPopupImporter.Text = this.txtImName.Text;
        }

        private void txtLookNParty_EditValueChanged(object sender, EventArgs e)
        {
            this.txtNParty.Text = txtLookNParty.GetColumnValue("TRADER").ToString().Trim();
            this.txtPartyName.Text = txtLookNParty.GetColumnValue("NAME").ToString().Trim();
            this.txtPartyAddress1.Text = txtLookNParty.GetColumnValue("ADDRESS1").ToString().Trim();
            this.txtPartyAddress2.Text = txtLookNParty.GetColumnValue("ADDRESS2").ToString().Trim();
            this.txtPartyAddress3.Text = txtLookNParty.GetColumnValue("ADDRESS3").ToString().Trim();
            this.txtPopupNParty.Text = this.txtPartyName.Text;
        }

        /// <summary>
        /// Typing "?" as the code enables the importer detail group for manual name and address
        /// entry; any other code disables it.
        /// </summary>
        private void txtImporter_TextChanged(object sender, EventArgs e)
        {
            groupImDetails.Enabled = txtImporter.Text.Trim() == "?";
        }

        private void txtNParty_TextChanged(object sender, EventArgs e)
        {
            groupPartyDetails.Enabled = txtNParty.Text.Trim() == "?";
        }

        /// <summary>
        /// For any code other than "?", looks the code up in the loaded TRADER table and fills the
        /// name and address boxes; an unknown code clears them.
        /// </summary>
        private void txtImporter_Leave(object sender, EventArgs e)
        {
            if (txtImporter.Text.Trim() != "?")
            {
                // The code is escaped with QuoteSQLValue because it goes inside a DataTable.Select
                // filter literal.
                DataRow[] drTrader = TableDBDataset.Tables["TRADER"].Select("TRADER = '" + QuoteSQLValue(txtImporter.Text.Trim()) + "'");
                if (drTrader.Length > 0)
                {
                    DataRow drrow = drTrader[0];
                    txtImName.Text = drrow["NAME"].ToString().Trim();
                    txtImAddress1.Text = drrow["ADDRESS1"].ToString().Trim();
                    txtImAddress2.Text = drrow["ADDRESS2"].ToString().Trim();
                    txtImAddress3.Text = drrow["ADDRESS3"].ToString().Trim();
                    this.txtPopupImporter.Text = this.txtImName.Text;
                }
                else
                {
                    this.txtImName.Text = String.Empty;
                    this.txtImAddress1.Text = String.Empty;
                    this.txtImAddress2.Text = String.Empty;
                    this.txtImAddress3.Text = String.Empty;
                    this.txtPopupImporter.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Mirrors txtImporter_Leave for the notify party, filling or clearing the party name,
        /// addresses and popup text.
        /// </summary>
        private void txtNParty_Leave(object sender, EventArgs e)
        {
            if (txtNParty.Text.Trim() != "?")
            {
                DataRow[] drTrader = TableDBDataset.Tables["TRADER"].Select("TRADER = '" + QuoteSQLValue(txtNParty.Text.Trim()) + "'");
                if (drTrader.Length > 0)
                {
                    DataRow drrow = drTrader[0];
                    txtPartyName.Text = drrow["NAME"].ToString().Trim();
                    txtPartyAddress1.Text = drrow["ADDRESS1"].ToString().Trim();
                    txtPartyAddress2.Text = drrow["ADDRESS2"].ToString().Trim();
                    txtPartyAddress3.Text = drrow["ADDRESS3"].ToString().Trim();
                    this.txtPopupNParty.Text = this.txtPartyName.Text;
                }
                else
                {
                    this.txtPartyName.Text = String.Empty;
                    this.txtPartyAddress1.Text = String.Empty;
                    this.txtPartyAddress2.Text = String.Empty;
                    this.txtPartyAddress3.Text = String.Empty;
                    this.txtPopupNParty.Text = String.Empty;
                }
            }
        }        

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, which holds the validation provider, and then
        /// lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Points that matter to the logic: txtBookingNo has an IsNotBlank rule on
        /// a Manual-mode provider, the importer and party codes are limited to 6 upper-case
        /// characters, the transport combo items begin with codes 1 to 4, dates use dd/MM/yyyy, and
        /// KeyPreview routes keys to the form's KeyUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.groupHeader = new DevExpress.XtraEditors.GroupControl();
            this.txtLookImporter = new DevExpress.XtraEditors.LookUpEdit();
            this.txtLookNParty = new DevExpress.XtraEditors.LookUpEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPopupNParty = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerNParty = new DevExpress.XtraEditors.PopupContainerControl();
            this.groupPartyDetails = new DevExpress.XtraEditors.GroupControl();
            this.txtPartyAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.txtPartyAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtPartyAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtPartyName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPopupImporter = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerImporter = new DevExpress.XtraEditors.PopupContainerControl();
            this.groupImDetails = new DevExpress.XtraEditors.GroupControl();
            this.txtImAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.txtImAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtImAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtImName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtImporter = new DevExpress.XtraEditors.TextEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.txtNParty = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTransportMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTransportMode = new System.Windows.Forms.Label();
            this.txtIssuer = new DevExpress.XtraEditors.LookUpEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.txtApprDate = new DevExpress.XtraEditors.DateEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRefNo = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOpenDate = new DevExpress.XtraEditors.DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBookingNo = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.groupButton2 = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveAll = new DevExpress.XtraEditors.SimpleButton();
            this.groupItemButton = new DevExpress.XtraEditors.GroupControl();
            this.btnItemDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnItemEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnItemNew = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupShippingDetails = new DevExpress.XtraEditors.GroupControl();
            this.txtLinerBookNo = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.txtInvoiceNoDate = new DevExpress.XtraEditors.MemoEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFinalDest = new DevExpress.XtraEditors.LookUpEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAWB_NO = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFlightNo = new DevExpress.XtraEditors.TextEdit();
            this.txtVesselID = new DevExpress.XtraEditors.LookUpEdit();
            this.label62 = new System.Windows.Forms.Label();
            this.txtExportDate = new DevExpress.XtraEditors.DateEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.txtLoadingPort = new DevExpress.XtraEditors.LookUpEdit();
            this.txtDischargePort = new DevExpress.XtraEditors.LookUpEdit();
            this.label52 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.groupShippingMark = new DevExpress.XtraEditors.GroupControl();
            this.txtShippingMark = new DevExpress.XtraEditors.MemoEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookImporter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookNParty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopupNParty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerNParty)).BeginInit();
            this.popupContainerNParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPartyDetails)).BeginInit();
            this.groupPartyDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopupImporter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerImporter)).BeginInit();
            this.popupContainerImporter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupImDetails)).BeginInit();
            this.groupImDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNParty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookingNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupButton2)).BeginInit();
            this.groupButton2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupItemButton)).BeginInit();
            this.groupItemButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupShippingDetails)).BeginInit();
            this.groupShippingDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinerBookNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNoDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAWB_NO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVesselID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDischargePort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupShippingMark)).BeginInit();
            this.groupShippingMark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingMark.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupHeader
            // 
            this.groupHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupHeader.Controls.Add(this.txtLookImporter);
            this.groupHeader.Controls.Add(this.txtLookNParty);
            this.groupHeader.Controls.Add(this.label8);
            this.groupHeader.Controls.Add(this.txtPopupNParty);
            this.groupHeader.Controls.Add(this.label7);
            this.groupHeader.Controls.Add(this.txtPopupImporter);
            this.groupHeader.Controls.Add(this.txtImporter);
            this.groupHeader.Controls.Add(this.label30);
            this.groupHeader.Controls.Add(this.txtNParty);
            this.groupHeader.Controls.Add(this.label1);
            this.groupHeader.Controls.Add(this.txtTransportMode);
            this.groupHeader.Controls.Add(this.lblTransportMode);
            this.groupHeader.Controls.Add(this.txtIssuer);
            this.groupHeader.Controls.Add(this.label13);
            this.groupHeader.Controls.Add(this.txtApprDate);
            this.groupHeader.Controls.Add(this.label11);
            this.groupHeader.Controls.Add(this.txtRefNo);
            this.groupHeader.Controls.Add(this.label10);
            this.groupHeader.Controls.Add(this.txtOpenDate);
            this.groupHeader.Controls.Add(this.label3);
            this.groupHeader.Controls.Add(this.txtBookingNo);
            this.groupHeader.Controls.Add(this.label2);
            this.groupHeader.Location = new System.Drawing.Point(12, 12);
            this.groupHeader.Name = "groupHeader";
            this.groupHeader.Size = new System.Drawing.Size(901, 135);
            this.groupHeader.TabIndex = 0;
            this.groupHeader.Text = "COO Ref No : ";
            // 
            // txtLookImporter
            // 
            this.txtLookImporter.Location = new System.Drawing.Point(173, 78);
            this.txtLookImporter.Name = "txtLookImporter";
            this.txtLookImporter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLookImporter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLookImporter.Properties.NullText = "";
            this.txtLookImporter.Size = new System.Drawing.Size(19, 18);
            this.txtLookImporter.TabIndex = 441;
            this.txtLookImporter.EditValueChanged += new System.EventHandler(this.txtLookImporter_EditValueChanged);
            // 
            // txtLookNParty
            // 
            this.txtLookNParty.Location = new System.Drawing.Point(705, 78);
            this.txtLookNParty.Name = "txtLookNParty";
            this.txtLookNParty.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLookNParty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLookNParty.Properties.NullText = "";
            this.txtLookNParty.Size = new System.Drawing.Size(19, 18);
            this.txtLookNParty.TabIndex = 440;
            this.txtLookNParty.EditValueChanged += new System.EventHandler(this.txtLookNParty_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(573, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 443;
            this.label8.Text = "Name/Addr : ";
            // 
            // txtPopupNParty
            // 
            this.txtPopupNParty.EnterMoveNextControl = true;
            this.txtPopupNParty.Location = new System.Drawing.Point(645, 103);
            this.txtPopupNParty.Name = "txtPopupNParty";
            this.txtPopupNParty.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPopupNParty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPopupNParty.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
            this.txtPopupNParty.Properties.PopupControl = this.popupContainerNParty;
            this.txtPopupNParty.Size = new System.Drawing.Size(242, 20);
            this.txtPopupNParty.TabIndex = 9;
            this.txtPopupNParty.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.txtPopupNParty_QueryDisplayText);
            // 
            // popupContainerNParty
            // 
            this.popupContainerNParty.Controls.Add(this.groupPartyDetails);
            this.popupContainerNParty.Location = new System.Drawing.Point(372, 505);
            this.popupContainerNParty.Name = "popupContainerNParty";
            this.popupContainerNParty.Size = new System.Drawing.Size(334, 145);
            this.popupContainerNParty.TabIndex = 428;
            // 
            // groupPartyDetails
            // 
            this.groupPartyDetails.Controls.Add(this.txtPartyAddress3);
            this.groupPartyDetails.Controls.Add(this.txtPartyAddress2);
            this.groupPartyDetails.Controls.Add(this.txtPartyAddress1);
            this.groupPartyDetails.Controls.Add(this.labelControl3);
            this.groupPartyDetails.Controls.Add(this.txtPartyName);
            this.groupPartyDetails.Controls.Add(this.labelControl4);
            this.groupPartyDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPartyDetails.Enabled = false;
            this.groupPartyDetails.Location = new System.Drawing.Point(0, 0);
            this.groupPartyDetails.Name = "groupPartyDetails";
            this.groupPartyDetails.Size = new System.Drawing.Size(334, 145);
            this.groupPartyDetails.TabIndex = 0;
            this.groupPartyDetails.Text = "N/Party Details";
            // 
            // txtPartyAddress3
            // 
            this.txtPartyAddress3.Location = new System.Drawing.Point(59, 114);
            this.txtPartyAddress3.Name = "txtPartyAddress3";
            this.txtPartyAddress3.Size = new System.Drawing.Size(254, 20);
            this.txtPartyAddress3.TabIndex = 5;
            // 
            // txtPartyAddress2
            // 
            this.txtPartyAddress2.Location = new System.Drawing.Point(59, 88);
            this.txtPartyAddress2.Name = "txtPartyAddress2";
            this.txtPartyAddress2.Size = new System.Drawing.Size(254, 20);
            this.txtPartyAddress2.TabIndex = 4;
            // 
            // txtPartyAddress1
            // 
            this.txtPartyAddress1.Location = new System.Drawing.Point(59, 62);
            this.txtPartyAddress1.Name = "txtPartyAddress1";
            this.txtPartyAddress1.Size = new System.Drawing.Size(254, 20);
            this.txtPartyAddress1.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 65);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(46, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Address :";
            // 
            // txtPartyName
            // 
            this.txtPartyName.Location = new System.Drawing.Point(59, 36);
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.Size = new System.Drawing.Size(254, 20);
            this.txtPartyName.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(19, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(34, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Name :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(44, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 442;
            this.label7.Text = "Name/Addr : ";
            // 
            // txtPopupImporter
            // 
            this.txtPopupImporter.EnterMoveNextControl = true;
            this.txtPopupImporter.Location = new System.Drawing.Point(118, 104);
            this.txtPopupImporter.Name = "txtPopupImporter";
            this.txtPopupImporter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPopupImporter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtPopupImporter.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
            this.txtPopupImporter.Properties.PopupControl = this.popupContainerImporter;
            this.txtPopupImporter.Size = new System.Drawing.Size(242, 20);
            this.txtPopupImporter.TabIndex = 7;
            this.txtPopupImporter.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.txtPopupImporter_QueryDisplayText);
            // 
            // popupContainerImporter
            // 
            this.popupContainerImporter.Controls.Add(this.groupImDetails);
            this.popupContainerImporter.Location = new System.Drawing.Point(16, 505);
            this.popupContainerImporter.Name = "popupContainerImporter";
            this.popupContainerImporter.Size = new System.Drawing.Size(334, 145);
            this.popupContainerImporter.TabIndex = 427;
            // 
            // groupImDetails
            // 
            this.groupImDetails.Controls.Add(this.txtImAddress3);
            this.groupImDetails.Controls.Add(this.txtImAddress2);
            this.groupImDetails.Controls.Add(this.txtImAddress1);
            this.groupImDetails.Controls.Add(this.labelControl2);
            this.groupImDetails.Controls.Add(this.txtImName);
            this.groupImDetails.Controls.Add(this.labelControl1);
            this.groupImDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupImDetails.Enabled = false;
            this.groupImDetails.Location = new System.Drawing.Point(0, 0);
            this.groupImDetails.Name = "groupImDetails";
            this.groupImDetails.Size = new System.Drawing.Size(334, 145);
            this.groupImDetails.TabIndex = 0;
            this.groupImDetails.Text = "Importer Details";
            // 
            // txtImAddress3
            // 
            this.txtImAddress3.Location = new System.Drawing.Point(59, 114);
            this.txtImAddress3.Name = "txtImAddress3";
            this.txtImAddress3.Size = new System.Drawing.Size(254, 20);
            this.txtImAddress3.TabIndex = 5;
            // 
            // txtImAddress2
            // 
            this.txtImAddress2.Location = new System.Drawing.Point(59, 88);
            this.txtImAddress2.Name = "txtImAddress2";
            this.txtImAddress2.Size = new System.Drawing.Size(254, 20);
            this.txtImAddress2.TabIndex = 4;
            // 
            // txtImAddress1
            // 
            this.txtImAddress1.Location = new System.Drawing.Point(59, 62);
            this.txtImAddress1.Name = "txtImAddress1";
            this.txtImAddress1.Size = new System.Drawing.Size(254, 20);
            this.txtImAddress1.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Address :";
            // 
            // txtImName
            // 
            this.txtImName.Location = new System.Drawing.Point(59, 36);
            this.txtImName.Name = "txtImName";
            this.txtImName.Size = new System.Drawing.Size(254, 20);
            this.txtImName.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 39);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(34, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Name :";
            // 
            // txtImporter
            // 
            this.txtImporter.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtImporter.EnterMoveNextControl = true;
            this.txtImporter.Location = new System.Drawing.Point(118, 77);
            this.txtImporter.Margin = new System.Windows.Forms.Padding(2);
            this.txtImporter.Name = "txtImporter";
            this.txtImporter.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtImporter.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtImporter.Properties.Appearance.Options.UseBackColor = true;
            this.txtImporter.Properties.Appearance.Options.UseForeColor = true;
            this.txtImporter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtImporter.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtImporter.Properties.MaxLength = 6;
            this.txtImporter.Size = new System.Drawing.Size(75, 20);
            this.txtImporter.TabIndex = 6;
            this.txtImporter.Leave += new System.EventHandler(this.txtImporter_Leave);
            this.txtImporter.TextChanged += new System.EventHandler(this.txtImporter_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(61, 81);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(54, 13);
            this.label30.TabIndex = 439;
            this.label30.Text = "Importer : ";
            // 
            // txtNParty
            // 
            this.txtNParty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNParty.EnterMoveNextControl = true;
            this.txtNParty.Location = new System.Drawing.Point(645, 77);
            this.txtNParty.Margin = new System.Windows.Forms.Padding(2);
            this.txtNParty.Name = "txtNParty";
            this.txtNParty.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNParty.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNParty.Properties.Appearance.Options.UseBackColor = true;
            this.txtNParty.Properties.Appearance.Options.UseForeColor = true;
            this.txtNParty.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtNParty.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNParty.Properties.MaxLength = 6;
            this.txtNParty.Size = new System.Drawing.Size(80, 20);
            this.txtNParty.TabIndex = 8;
            this.txtNParty.Leave += new System.EventHandler(this.txtNParty_Leave);
            this.txtNParty.TextChanged += new System.EventHandler(this.txtNParty_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(589, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 438;
            this.label1.Text = "N/Party : ";
            // 
            // txtTransportMode
            // 
            this.txtTransportMode.EditValue = "1 - By Sea";
            this.txtTransportMode.EnterMoveNextControl = true;
            this.txtTransportMode.Location = new System.Drawing.Point(645, 52);
            this.txtTransportMode.Name = "txtTransportMode";
            this.txtTransportMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtTransportMode.Properties.Items.AddRange(new object[] {
            "1 - By Sea",
            "2 - By Rail",
            "3 - By Road",
            "4 - By Air"});
            this.txtTransportMode.Size = new System.Drawing.Size(101, 20);
            this.txtTransportMode.TabIndex = 5;
            // 
            // lblTransportMode
            // 
            this.lblTransportMode.AutoSize = true;
            this.lblTransportMode.Location = new System.Drawing.Point(551, 55);
            this.lblTransportMode.Name = "lblTransportMode";
            this.lblTransportMode.Size = new System.Drawing.Size(88, 13);
            this.lblTransportMode.TabIndex = 429;
            this.lblTransportMode.Text = "Transport Mode :";
            // 
            // txtIssuer
            // 
            this.txtIssuer.Enabled = false;
            this.txtIssuer.EnterMoveNextControl = true;
            this.txtIssuer.Location = new System.Drawing.Point(645, 26);
            this.txtIssuer.Name = "txtIssuer";
            this.txtIssuer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtIssuer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIssuer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BRANCHID", "Branch ID", 15),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", "Name", 40)});
            this.txtIssuer.Properties.NullText = "";
            this.txtIssuer.Properties.PopupWidth = 300;
            this.txtIssuer.Size = new System.Drawing.Size(241, 20);
            this.txtIssuer.TabIndex = 4;
            this.txtIssuer.Visible = false;
            // 
            // label13
            // 
            this.label13.Enabled = false;
            this.label13.Location = new System.Drawing.Point(562, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 20);
            this.label13.TabIndex = 433;
            this.label13.Text = "COO Issuer : ";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.Visible = false;
            // 
            // txtApprDate
            // 
            this.txtApprDate.EditValue = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            this.txtApprDate.EnterMoveNextControl = true;
            this.txtApprDate.Location = new System.Drawing.Point(278, 50);
            this.txtApprDate.Name = "txtApprDate";
            this.txtApprDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtApprDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtApprDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtApprDate.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
            this.txtApprDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtApprDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtApprDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtApprDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtApprDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtApprDate.Properties.NullDate = new System.DateTime(2008, 4, 9, 10, 49, 23, 0);
            this.txtApprDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtApprDate.Size = new System.Drawing.Size(78, 20);
            this.txtApprDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(205, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 13);
            this.label11.TabIndex = 394;
            this.label11.Text = "Appv Date : ";
            // 
            // txtRefNo
            // 
            this.txtRefNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRefNo.EnterMoveNextControl = true;
            this.txtRefNo.Location = new System.Drawing.Point(118, 50);
            this.txtRefNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtRefNo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRefNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtRefNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtRefNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtRefNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRefNo.Properties.MaxLength = 70;
            this.txtRefNo.Size = new System.Drawing.Size(75, 20);
            this.txtRefNo.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(37, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(76, 13);
            this.label10.TabIndex = 392;
            this.label10.Text = "COO Ref No : ";
            // 
            // txtOpenDate
            // 
            this.txtOpenDate.EditValue = new System.DateTime(2008, 7, 8, 0, 0, 0, 0);
            this.txtOpenDate.EnterMoveNextControl = true;
            this.txtOpenDate.Location = new System.Drawing.Point(278, 26);
            this.txtOpenDate.Name = "txtOpenDate";
            this.txtOpenDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtOpenDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtOpenDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtOpenDate.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
            this.txtOpenDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtOpenDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtOpenDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtOpenDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtOpenDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtOpenDate.Properties.NullDate = new System.DateTime(2008, 4, 9, 10, 49, 23, 0);
            this.txtOpenDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtOpenDate.Size = new System.Drawing.Size(78, 20);
            this.txtOpenDate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 390;
            this.label3.Text = "Open Date : ";
            // 
            // txtBookingNo
            // 
            this.txtBookingNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBookingNo.EnterMoveNextControl = true;
            this.txtBookingNo.Location = new System.Drawing.Point(118, 26);
            this.txtBookingNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtBookingNo.Name = "txtBookingNo";
            this.txtBookingNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtBookingNo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBookingNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtBookingNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtBookingNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtBookingNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBookingNo.Properties.MaxLength = 70;
            this.txtBookingNo.Size = new System.Drawing.Size(75, 20);
            this.txtBookingNo.TabIndex = 0;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "This value cannot be empty!";
            conditionValidationRule1.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
            this.dxValidationProvider1.SetValidationRule(this.txtBookingNo, conditionValidationRule1);
            this.txtBookingNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtBookingNo_Validating);
            this.txtBookingNo.Leave += new System.EventHandler(this.txtBookingNo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 387;
            this.label2.Text = "COO Booking No : ";
            // 
            // groupButton2
            // 
            this.groupButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupButton2.Controls.Add(this.btnExit);
            this.groupButton2.Controls.Add(this.btnCancel);
            this.groupButton2.Controls.Add(this.btnSaveAll);
            this.groupButton2.Location = new System.Drawing.Point(919, 12);
            this.groupButton2.Name = "groupButton2";
            this.groupButton2.Size = new System.Drawing.Size(80, 260);
            this.groupButton2.TabIndex = 426;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.exit;
            this.btnExit.Location = new System.Drawing.Point(4, 114);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(73, 37);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_stop;
            this.btnCancel.Location = new System.Drawing.Point(4, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 37);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_lock;
            this.btnSaveAll.Location = new System.Drawing.Point(4, 28);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(73, 37);
            this.btnSaveAll.TabIndex = 0;
            this.btnSaveAll.Text = "Save";
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAllRecord_Click);
            // 
            // groupItemButton
            // 
            this.groupItemButton.Controls.Add(this.btnItemDelete);
            this.groupItemButton.Controls.Add(this.btnItemEdit);
            this.groupItemButton.Controls.Add(this.btnItemNew);
            this.groupItemButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupItemButton.Location = new System.Drawing.Point(812, 0);
            this.groupItemButton.Name = "groupItemButton";
            this.groupItemButton.Size = new System.Drawing.Size(80, 269);
            this.groupItemButton.TabIndex = 429;
            // 
            // btnItemDelete
            // 
            this.btnItemDelete.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_delete;
            this.btnItemDelete.Location = new System.Drawing.Point(4, 114);
            this.btnItemDelete.Name = "btnItemDelete";
            this.btnItemDelete.Size = new System.Drawing.Size(73, 37);
            this.btnItemDelete.TabIndex = 2;
            this.btnItemDelete.Text = "Delete";
            this.btnItemDelete.Click += new System.EventHandler(this.btnItemDelete_Click);
            // 
            // btnItemEdit
            // 
            this.btnItemEdit.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_edit;
            this.btnItemEdit.Location = new System.Drawing.Point(4, 71);
            this.btnItemEdit.Name = "btnItemEdit";
            this.btnItemEdit.Size = new System.Drawing.Size(73, 37);
            this.btnItemEdit.TabIndex = 1;
            this.btnItemEdit.Text = "Edit";
            this.btnItemEdit.Click += new System.EventHandler(this.btnItemEdit_Click);
            // 
            // btnItemNew
            // 
            this.btnItemNew.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_new;
            this.btnItemNew.Location = new System.Drawing.Point(4, 28);
            this.btnItemNew.Name = "btnItemNew";
            this.btnItemNew.Size = new System.Drawing.Size(73, 37);
            this.btnItemNew.TabIndex = 0;
            this.btnItemNew.Text = "New";
            this.btnItemNew.Click += new System.EventHandler(this.btnItemNew_Click);
            // 
            // dxValidationProvider1
            // 
            this.dxValidationProvider1.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 153);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(901, 300);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupShippingDetails);
            this.xtraTabPage1.Controls.Add(this.groupShippingMark);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(892, 269);
            this.xtraTabPage1.Text = "Shipment Details";
            // 
            // groupShippingDetails
            // 
            this.groupShippingDetails.Controls.Add(this.txtLinerBookNo);
            this.groupShippingDetails.Controls.Add(this.label12);
            this.groupShippingDetails.Controls.Add(this.txtInvoiceNoDate);
            this.groupShippingDetails.Controls.Add(this.label9);
            this.groupShippingDetails.Controls.Add(this.txtFinalDest);
            this.groupShippingDetails.Controls.Add(this.label6);
            this.groupShippingDetails.Controls.Add(this.txtAWB_NO);
            this.groupShippingDetails.Controls.Add(this.label5);
            this.groupShippingDetails.Controls.Add(this.label4);
            this.groupShippingDetails.Controls.Add(this.txtFlightNo);
            this.groupShippingDetails.Controls.Add(this.txtVesselID);
            this.groupShippingDetails.Controls.Add(this.label62);
            this.groupShippingDetails.Controls.Add(this.txtExportDate);
            this.groupShippingDetails.Controls.Add(this.label20);
            this.groupShippingDetails.Controls.Add(this.txtLoadingPort);
            this.groupShippingDetails.Controls.Add(this.txtDischargePort);
            this.groupShippingDetails.Controls.Add(this.label52);
            this.groupShippingDetails.Controls.Add(this.label57);
            this.groupShippingDetails.Location = new System.Drawing.Point(1, 3);
            this.groupShippingDetails.Name = "groupShippingDetails";
            this.groupShippingDetails.Size = new System.Drawing.Size(555, 263);
            this.groupShippingDetails.TabIndex = 0;
            this.groupShippingDetails.Text = "Details";
            // 
            // txtLinerBookNo
            // 
            this.txtLinerBookNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLinerBookNo.EnterMoveNextControl = true;
            this.txtLinerBookNo.Location = new System.Drawing.Point(423, 48);
            this.txtLinerBookNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtLinerBookNo.Name = "txtLinerBookNo";
            this.txtLinerBookNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLinerBookNo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtLinerBookNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtLinerBookNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtLinerBookNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtLinerBookNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLinerBookNo.Properties.MaxLength = 70;
            this.txtLinerBookNo.Size = new System.Drawing.Size(107, 20);
            this.txtLinerBookNo.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(320, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 13);
            this.label12.TabIndex = 474;
            this.label12.Text = "Liner Booking No : ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInvoiceNoDate
            // 
            this.txtInvoiceNoDate.EnterMoveNextControl = true;
            this.txtInvoiceNoDate.Location = new System.Drawing.Point(138, 177);
            this.txtInvoiceNoDate.Name = "txtInvoiceNoDate";
            this.txtInvoiceNoDate.Size = new System.Drawing.Size(361, 81);
            this.txtInvoiceNoDate.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 13);
            this.label9.TabIndex = 473;
            this.label9.Text = "Invoice No/Date :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFinalDest
            // 
            this.txtFinalDest.EnterMoveNextControl = true;
            this.txtFinalDest.Location = new System.Drawing.Point(138, 151);
            this.txtFinalDest.Name = "txtFinalDest";
            this.txtFinalDest.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtFinalDest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFinalDest.Properties.NullText = "";
            this.txtFinalDest.Size = new System.Drawing.Size(262, 20);
            this.txtFinalDest.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 472;
            this.label6.Text = "Final Destination :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAWB_NO
            // 
            this.txtAWB_NO.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAWB_NO.EnterMoveNextControl = true;
            this.txtAWB_NO.Location = new System.Drawing.Point(138, 48);
            this.txtAWB_NO.Margin = new System.Windows.Forms.Padding(2);
            this.txtAWB_NO.Name = "txtAWB_NO";
            this.txtAWB_NO.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtAWB_NO.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAWB_NO.Properties.Appearance.Options.UseBackColor = true;
            this.txtAWB_NO.Properties.Appearance.Options.UseForeColor = true;
            this.txtAWB_NO.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtAWB_NO.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAWB_NO.Properties.MaxLength = 70;
            this.txtAWB_NO.Size = new System.Drawing.Size(107, 20);
            this.txtAWB_NO.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(60, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 471;
            this.label5.Text = "BL/AWB No :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(406, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 13);
            this.label4.TabIndex = 470;
            this.label4.Text = "/";
            // 
            // txtFlightNo
            // 
            this.txtFlightNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFlightNo.EnterMoveNextControl = true;
            this.txtFlightNo.Location = new System.Drawing.Point(423, 73);
            this.txtFlightNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtFlightNo.Name = "txtFlightNo";
            this.txtFlightNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtFlightNo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFlightNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtFlightNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtFlightNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtFlightNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFlightNo.Properties.MaxLength = 70;
            this.txtFlightNo.Size = new System.Drawing.Size(107, 20);
            this.txtFlightNo.TabIndex = 4;
            // 
            // txtVesselID
            // 
            this.txtVesselID.EnterMoveNextControl = true;
            this.txtVesselID.Location = new System.Drawing.Point(138, 73);
            this.txtVesselID.Name = "txtVesselID";
            this.txtVesselID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtVesselID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtVesselID.Properties.NullText = "";
            this.txtVesselID.Size = new System.Drawing.Size(263, 20);
            this.txtVesselID.TabIndex = 3;
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(3, 72);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(129, 20);
            this.label62.TabIndex = 469;
            this.label62.Text = "Vessel Name/Flight No :";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExportDate
            // 
            this.txtExportDate.EditValue = null;
            this.txtExportDate.EnterMoveNextControl = true;
            this.txtExportDate.Location = new System.Drawing.Point(138, 23);
            this.txtExportDate.Name = "txtExportDate";
            this.txtExportDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtExportDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtExportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtExportDate.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
            this.txtExportDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtExportDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtExportDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtExportDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtExportDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtExportDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtExportDate.Size = new System.Drawing.Size(86, 20);
            this.txtExportDate.TabIndex = 0;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 26);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(121, 13);
            this.label20.TabIndex = 468;
            this.label20.Text = "Departure/Export Date :";
            // 
            // txtLoadingPort
            // 
            this.txtLoadingPort.EnterMoveNextControl = true;
            this.txtLoadingPort.Location = new System.Drawing.Point(138, 125);
            this.txtLoadingPort.Name = "txtLoadingPort";
            this.txtLoadingPort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtLoadingPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLoadingPort.Properties.NullText = "";
            this.txtLoadingPort.Size = new System.Drawing.Size(262, 20);
            this.txtLoadingPort.TabIndex = 6;
            // 
            // txtDischargePort
            // 
            this.txtDischargePort.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDischargePort.EnterMoveNextControl = true;
            this.txtDischargePort.Location = new System.Drawing.Point(138, 99);
            this.txtDischargePort.Name = "txtDischargePort";
            this.txtDischargePort.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtDischargePort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDischargePort.Properties.NullText = "";
            this.txtDischargePort.Size = new System.Drawing.Size(263, 20);
            this.txtDischargePort.TabIndex = 5;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(54, 124);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(78, 20);
            this.label52.TabIndex = 467;
            this.label52.Text = "Loading Port :";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(41, 98);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(91, 20);
            this.label57.TabIndex = 466;
            this.label57.Text = "Discharge Port :";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupShippingMark
            // 
            this.groupShippingMark.Controls.Add(this.txtShippingMark);
            this.groupShippingMark.Location = new System.Drawing.Point(562, 3);
            this.groupShippingMark.Name = "groupShippingMark";
            this.groupShippingMark.Size = new System.Drawing.Size(326, 263);
            this.groupShippingMark.TabIndex = 1;
            this.groupShippingMark.Text = "Shipping Mark";
            // 
            // txtShippingMark
            // 
            this.txtShippingMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtShippingMark.EnterMoveNextControl = true;
            this.txtShippingMark.Location = new System.Drawing.Point(2, 20);
            this.txtShippingMark.Name = "txtShippingMark";
            this.txtShippingMark.Size = new System.Drawing.Size(322, 241);
            this.txtShippingMark.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl1);
            this.xtraTabPage2.Controls.Add(this.groupItemButton);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(892, 269);
            this.xtraTabPage2.Text = "Cargo Items";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(812, 269);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Select";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 59;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Item No.";
            this.gridColumn2.FieldName = "LINE_NO";
            this.gridColumn2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 63;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Description";
            this.gridColumn5.FieldName = "DESCRIPTION";
            this.gridColumn5.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 227;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Gross Weight";
            this.gridColumn3.DisplayFormat.FormatString = "###,###,##0.0000";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "GROSS_WEIGHT";
            this.gridColumn3.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 84;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Measurement";
            this.gridColumn4.DisplayFormat.FormatString = "###,###,##0.0000";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "MEASUREMENT";
            this.gridColumn4.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 96;
            // 
            // COOHeaderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 457);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.popupContainerNParty);
            this.Controls.Add(this.popupContainerImporter);
            this.Controls.Add(this.groupButton2);
            this.Controls.Add(this.groupHeader);
            this.KeyPreview = true;
            this.Name = "COOHeaderEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COOHeaderEntry";
            this.Load += new System.EventHandler(this.COOHeaderEntry_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.COOHeaderEntry_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            this.groupHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookImporter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookNParty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopupNParty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerNParty)).EndInit();
            this.popupContainerNParty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPartyDetails)).EndInit();
            this.groupPartyDetails.ResumeLayout(false);
            this.groupPartyDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPartyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopupImporter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerImporter)).EndInit();
            this.popupContainerImporter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupImDetails)).EndInit();
            this.groupImDetails.ResumeLayout(false);
            this.groupImDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImporter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNParty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApprDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpenDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBookingNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupButton2)).EndInit();
            this.groupButton2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupItemButton)).EndInit();
            this.groupItemButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupShippingDetails)).EndInit();
            this.groupShippingDetails.ResumeLayout(false);
            this.groupShippingDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLinerBookNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNoDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAWB_NO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFlightNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVesselID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExportDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDischargePort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupShippingMark)).EndInit();
            this.groupShippingMark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtShippingMark.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer controls. txtImporter and txtNParty hold the codes, txtLookImporter and
        /// txtLookNParty are the 19-pixel lookup buttons beside them, and the popup editors show
        /// the detail groups for the name and address fields.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupHeader;
        private DevExpress.XtraEditors.DateEdit txtOpenDate;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtBookingNo;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ComboBoxEdit txtTransportMode;
        private System.Windows.Forms.Label lblTransportMode;
        private DevExpress.XtraEditors.DateEdit txtApprDate;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtRefNo;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.GroupControl groupButton2;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSaveAll;
        private DevExpress.XtraEditors.LookUpEdit txtIssuer;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerNParty;
        private DevExpress.XtraEditors.GroupControl groupPartyDetails;
        private DevExpress.XtraEditors.TextEdit txtPartyAddress3;
        private DevExpress.XtraEditors.TextEdit txtPartyAddress2;
        private DevExpress.XtraEditors.TextEdit txtPartyAddress1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtPartyName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerImporter;
        private DevExpress.XtraEditors.GroupControl groupImDetails;
        private DevExpress.XtraEditors.TextEdit txtImAddress3;
        private DevExpress.XtraEditors.TextEdit txtImAddress2;
        private DevExpress.XtraEditors.TextEdit txtImAddress1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtImName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupItemButton;
        private DevExpress.XtraEditors.SimpleButton btnItemDelete;
        private DevExpress.XtraEditors.SimpleButton btnItemEdit;
        private DevExpress.XtraEditors.SimpleButton btnItemNew;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LookUpEdit txtLookImporter;
        private DevExpress.XtraEditors.LookUpEdit txtLookNParty;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.PopupContainerEdit txtPopupNParty;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.PopupContainerEdit txtPopupImporter;
        private DevExpress.XtraEditors.TextEdit txtImporter;
        private System.Windows.Forms.Label label30;
        private DevExpress.XtraEditors.TextEdit txtNParty;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.GroupControl groupShippingMark;
        private DevExpress.XtraEditors.MemoEdit txtShippingMark;
        private DevExpress.XtraEditors.GroupControl groupShippingDetails;
        private DevExpress.XtraEditors.TextEdit txtLinerBookNo;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.MemoEdit txtInvoiceNoDate;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.LookUpEdit txtFinalDest;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit txtAWB_NO;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtFlightNo;
        private DevExpress.XtraEditors.LookUpEdit txtVesselID;
        private System.Windows.Forms.Label label62;
        private DevExpress.XtraEditors.DateEdit txtExportDate;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.LookUpEdit txtLoadingPort;
        private DevExpress.XtraEditors.LookUpEdit txtDischargePort;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label57;

        #endregion
    }
}
