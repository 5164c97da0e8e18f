/*
 * Provides a dialog for entering, editing, viewing or deleting one item line of a booking. The
 * constructor stores the caller's connection, datasets, booking key and, for existing items, the
 * selected row, and the Load handler then chooses behaviour from the entry mode. Save copies the
 * inputs into a COOItems_BaseClass.Entity_FieldName, runs a duplicate-line check in NEW mode only,
 * and passes the entity to COOItems_BaseClass.SaveCOOItemsRecord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;
using SolvoRio.Library.Utility;


namespace SolvoRio.IXNEDEX_COO
{
    public class COOItemsEntry : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the caller's COO_ITEMS table; its row count sets the default line number in NEW
        /// mode, and it is handed to the save call by ref.
        /// </summary>
        private DataSet DBDataset = new DataSet();
        /// <summary>
        /// Supplies the lookup tables WTUNIT and PACKAGE; a missing table leaves its lookup editors
        /// without lists.
        /// </summary>
        private DataSet TableDBDataset = new DataSet();
        private DBMethods DBConnect = new DBMethods();
        /// <summary>
        /// Key1 becomes the Booking_No of the saved item.
        /// </summary>
        private Get_MainKey MainKey = default(Get_MainKey);
        private DevExpress.XtraEditors.GroupControl groupDetails;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.GroupControl groupControl2;

        /// <summary>
        /// Compared after ToUpper, so "edit" and "EDIT" behave alike; any value other than the four
        /// modes leaves the blank designer form with its default title.
        /// </summary>
        string EntryMode = "";
        COOItems_BaseClass COOItems_BaseClass;
        COOItems_BaseClass.Entity_FieldName COOItems_Info;
        /// <summary>
        /// The selected item row, set only by the second constructor and read in EDIT, DELETE and
        /// VIEW modes.
        /// </summary>
        DataRow dr;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupDetails = new DevExpress.XtraEditors.GroupControl();
            this.txtMeasurementUnit = new DevExpress.XtraEditors.LookUpEdit();
            this.txtGrossUnit = new DevExpress.XtraEditors.LookUpEdit();
            this.txtMeasurement = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtGrossWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtPackageNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.TxtPackType = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtLineNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeasurementUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeasurement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPackType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLineNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.txtMeasurementUnit);
            this.groupDetails.Controls.Add(this.txtGrossUnit);
            this.groupDetails.Controls.Add(this.txtMeasurement);
            this.groupDetails.Controls.Add(this.labelControl5);
            this.groupDetails.Controls.Add(this.labelControl4);
            this.groupDetails.Controls.Add(this.txtGrossWeight);
            this.groupDetails.Controls.Add(this.txtDescription);
            this.groupDetails.Controls.Add(this.labelControl2);
            this.groupDetails.Controls.Add(this.txtPackageNo);
            this.groupDetails.Controls.Add(this.labelControl8);
            this.groupDetails.Controls.Add(this.TxtPackType);
            this.groupDetails.Controls.Add(this.TxtLineNo);
            this.groupDetails.Controls.Add(this.labelControl3);
            this.groupDetails.Controls.Add(this.labelControl1);
            this.groupDetails.Location = new System.Drawing.Point(12, 12);
            this.groupDetails.Name = "groupDetails";
            this.groupDetails.Size = new System.Drawing.Size(591, 323);
            this.groupDetails.TabIndex = 0;
            this.groupDetails.Text = "Items Details";
            // 
            // txtMeasurementUnit
            // 
            this.txtMeasurementUnit.EnterMoveNextControl = true;
            this.txtMeasurementUnit.Location = new System.Drawing.Point(185, 297);
            this.txtMeasurementUnit.Name = "txtMeasurementUnit";
            this.txtMeasurementUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMeasurementUnit.Properties.NullText = "";
            this.txtMeasurementUnit.Size = new System.Drawing.Size(53, 20);
            this.txtMeasurementUnit.TabIndex = 7;
            // 
            // txtGrossUnit
            // 
            this.txtGrossUnit.EnterMoveNextControl = true;
            this.txtGrossUnit.Location = new System.Drawing.Point(185, 271);
            this.txtGrossUnit.Name = "txtGrossUnit";
            this.txtGrossUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtGrossUnit.Properties.NullText = "";
            this.txtGrossUnit.Size = new System.Drawing.Size(53, 20);
            this.txtGrossUnit.TabIndex = 5;
            // 
            // txtMeasurement
            // 
            this.txtMeasurement.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMeasurement.EnterMoveNextControl = true;
            this.txtMeasurement.Location = new System.Drawing.Point(103, 297);
            this.txtMeasurement.Name = "txtMeasurement";
            this.txtMeasurement.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMeasurement.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMeasurement.Properties.DisplayFormat.FormatString = "###,###,##0.0000";
            this.txtMeasurement.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMeasurement.Properties.EditFormat.FormatString = "###,###,##0.0000";
            this.txtMeasurement.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtMeasurement.Properties.Mask.EditMask = "n4";
            this.txtMeasurement.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtMeasurement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMeasurement.Size = new System.Drawing.Size(76, 20);
            this.txtMeasurement.TabIndex = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(25, 300);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 13);
            this.labelControl5.TabIndex = 43;
            this.labelControl5.Text = "Measurement :";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(26, 274);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(71, 13);
            this.labelControl4.TabIndex = 40;
            this.labelControl4.Text = "Gross Weight :";
            // 
            // txtGrossWeight
            // 
            this.txtGrossWeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGrossWeight.EnterMoveNextControl = true;
            this.txtGrossWeight.Location = new System.Drawing.Point(103, 271);
            this.txtGrossWeight.Name = "txtGrossWeight";
            this.txtGrossWeight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtGrossWeight.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGrossWeight.Properties.DisplayFormat.FormatString = "###,###,##0.0000";
            this.txtGrossWeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtGrossWeight.Properties.EditFormat.FormatString = "###,###,##0.0000";
            this.txtGrossWeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtGrossWeight.Properties.Mask.EditMask = "n4";
            this.txtGrossWeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGrossWeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGrossWeight.Size = new System.Drawing.Size(76, 20);
            this.txtGrossWeight.TabIndex = 4;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(103, 110);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(476, 155);
            this.txtDescription.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(36, 113);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 13);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = "Description :";
            // 
            // txtPackageNo
            // 
            this.txtPackageNo.EnterMoveNextControl = true;
            this.txtPackageNo.Location = new System.Drawing.Point(103, 58);
            this.txtPackageNo.Name = "txtPackageNo";
            this.txtPackageNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtPackageNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPackageNo.Properties.MaxLength = 15;
            this.txtPackageNo.Size = new System.Drawing.Size(100, 20);
            this.txtPackageNo.TabIndex = 1;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(33, 61);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(63, 13);
            this.labelControl8.TabIndex = 37;
            this.labelControl8.Text = "Package No :";
            // 
            // TxtPackType
            // 
            this.TxtPackType.EnterMoveNextControl = true;
            this.TxtPackType.Location = new System.Drawing.Point(103, 84);
            this.TxtPackType.Name = "TxtPackType";
            this.TxtPackType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtPackType.Properties.NullText = "";
            this.TxtPackType.Size = new System.Drawing.Size(261, 20);
            this.TxtPackType.TabIndex = 2;
            // 
            // TxtLineNo
            // 
            this.TxtLineNo.EditValue = 1;
            this.TxtLineNo.EnterMoveNextControl = true;
            this.TxtLineNo.Location = new System.Drawing.Point(103, 32);
            this.TxtLineNo.Name = "TxtLineNo";
            this.TxtLineNo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.TxtLineNo.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtLineNo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtLineNo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TxtLineNo.Properties.DisplayFormat.FormatString = "0000";
            this.TxtLineNo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtLineNo.Properties.EditFormat.FormatString = "###,###,##0";
            this.TxtLineNo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtLineNo.Properties.Mask.EditMask = "n0";
            this.TxtLineNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TxtLineNo.Properties.MaxLength = 4;
            this.TxtLineNo.Size = new System.Drawing.Size(50, 20);
            this.TxtLineNo.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(22, 87);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(74, 13);
            this.labelControl3.TabIndex = 36;
            this.labelControl3.Text = "Package Type :";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(50, 35);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "Line No. :";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnExit);
            this.groupControl2.Controls.Add(this.btnSave);
            this.groupControl2.Location = new System.Drawing.Point(609, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(82, 166);
            this.groupControl2.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.exit;
            this.btnExit.Location = new System.Drawing.Point(5, 66);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(73, 37);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_lock;
            this.btnSave.Location = new System.Drawing.Point(5, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 37);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // COOItemsEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 343);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupDetails);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(707, 372);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(707, 372);
            this.Name = "COOItemsEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Entry";
            this.Load += new System.EventHandler(this.COOItemsEntry_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(false);
            this.groupDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeasurementUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeasurement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPackageNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPackType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLineNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Line No. takes whole numbers only (n0 mask, at most 4 characters) and is shown padded to
        /// four digits, so 4 displays as 0004.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit txtMeasurementUnit;
        private DevExpress.XtraEditors.LookUpEdit txtGrossUnit;
        private DevExpress.XtraEditors.TextEdit txtMeasurement;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtGrossWeight;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtPackageNo;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LookUpEdit TxtPackType;
        private DevExpress.XtraEditors.TextEdit TxtLineNo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Constructor with no selected row. lTrue is set to true only after InitializeComponent
        /// returns.
        /// </summary>
        public COOItemsEntry(
            String sEntryMode,
            DBMethods sDBConnect,
            DataSet sDBDataset,
            DataSet sTableDBDataset,
            Get_MainKey sMainKey,ref bool lTrue)
        {

            EntryMode = sEntryMode;
            DBConnect = sDBConnect;
            DBDataset = sDBDataset;
            TableDBDataset = sTableDBDataset;
            MainKey = sMainKey;
   
          
            InitializeComponent();
            lTrue = true;
        }
        /// <summary>
        /// Constructor that also takes the row to show in EDIT, DELETE or VIEW mode.
        /// </summary>
        public COOItemsEntry(
            String sEntryMode,
            DBMethods sDBConnect,
            DataSet sDBDataset,
            DataSet sTableDBDataset,
            DataRow drSelect,
            Get_MainKey  sMainKey, ref bool lTrue)
        {

            EntryMode = sEntryMode;
            DBConnect = sDBConnect;
            DBDataset = sDBDataset;
            TableDBDataset = sTableDBDataset;
            MainKey=sMainKey;
            dr = drSelect;
     
            InitializeComponent();
            lTrue = true;
        }

        private void COOItemsEntry_Load(object sender, EventArgs e)
        {
            // The base class must exist before the switch below, because the non-NEW cases call
            // UpdateFieldName_COOItems on it.
            InitBaseClass();
            // Lookup lists are bound before the inputs are filled from the row.
            LoadLookupTable();

            switch (EntryMode.ToUpper())
            {
                case "NEW":
                    // Proposes the next line number: with 3 item rows the field starts at 4.
                    TxtLineNo.EditValue = DBDataset.Tables["COO_ITEMS"].Rows.Count+1;
                    this.Text = "Item Entry (New)";
                    break;
                case "EDIT":
                    COOItems_Info = COOItems_BaseClass.UpdateFieldName_COOItems(dr);
                    UpdateInputFieldFromFieldName();
                    // The line number is part of the item's key with the booking, so it stays
                    // fixed while editing.
                    TxtLineNo.Enabled = false;
                    this.Text = "Item Entry (Edit)";
                    break;
                case "DELETE":
                    COOItems_Info = COOItems_BaseClass.UpdateFieldName_COOItems(dr);
                    UpdateInputFieldFromFieldName();
                    // DELETE mode shows the record read-only with Save disabled, the same as VIEW.
                    SetViewMode();
                    this.Text = "Item Entry (Delete)";
                    break;
                case "VIEW":
                    COOItems_Info = COOItems_BaseClass.UpdateFieldName_COOItems(dr);
                    UpdateInputFieldFromFieldName();
                    SetViewMode();
                    this.Text = "Item Entry (View)";
                    break;

            }

        }

        private void InitBaseClass()
        {
            COOItems_BaseClass = new COOItems_BaseClass();
            COOItems_Info = new COOItems_BaseClass.Entity_FieldName();
        }

        private void LoadLookupTable()
        {
            //Weight Type
            if (TableDBDataset.Tables.Contains("WTUNIT"))
            {
                DataTable Table_WTUnit = TableDBDataset.Tables["WTUNIT"];
                LookupRecord.AssignLookup.UOMUnit(txtGrossUnit, Table_WTUnit);
                LookupRecord.AssignLookup.UOMUnit(txtMeasurementUnit, Table_WTUnit);
            }

            //Package Type
            if (TableDBDataset.Tables.Contains("PACKAGE"))
            {
                DataTable Table_Package = TableDBDataset.Tables["PACKAGE"];
                LookupRecord.AssignLookup.PackageType(TxtPackType, Table_Package);
            }


           
            
        }
        #region Button Event
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Stops here if any input failed to convert; that method has already shown the error.
            if (!UpdateCOOItemsInfoFromInput())
                return;
            // A false result is treated as a duplicate line number, and focus goes back to that
            // field.
            if (!CheckDataExits())
            {
                MessageBox.Show("Line No : " + COOItems_Info.Line_No.ToString() + " already exist!", "Checking Booking No", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtLineNo.Focus();
            }
            else if (COOItems_BaseClass.SaveCOOItemsRecord(ref DBDataset, DBConnect, COOItems_Info))
            {
                MessageBox.Show("Record Updated!", "Save Record", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private bool UpdateCOOItemsInfoFromInput()
        {
            try
            {
                // Starts from a freshly initialised entity so no value from the loaded row carries
                // over.
                COOItems_Info = COOItems_BaseClass.Init_FieldName();

                COOItems_Info.Booking_No = MainKey.Key1;
                COOItems_Info.Line_No = Convert.ToInt32(TxtLineNo.Text);
                COOItems_Info.Package_No = txtPackageNo.Text.Trim();
                // Keeps only the text before the first '-', trimmed, so "A - B" is stored as "A".
                COOItems_Info.Package_Type = TxtPackType.Text.Split('-')[0].Trim();
                COOItems_Info.Description = txtDescription.Text.Trim();
                // Convert.ToDecimal throws on text it cannot parse; the catch below reports it and
                // returns false.
                COOItems_Info.Gross_Weight = Convert.ToDecimal(txtGrossWeight.Text);
                COOItems_Info.Gross_Unit = txtGrossUnit.Text.Trim();
                COOItems_Info.Measurement = Convert.ToDecimal(txtMeasurement.Text);
                COOItems_Info.Measurement_Unit = txtMeasurementUnit.Text.Trim();
                COOItems_Info.User_ID = SolvoRio.Global.Variable.UserID;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Source + "\n" + Err.Message, "Update - COO Item Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }

        private void UpdateInputFieldFromFieldName()
        {
            TxtLineNo.EditValue = COOItems_Info.Line_No;
            txtPackageNo.Text = COOItems_Info.Package_No;
            TxtPackType.Text = COOItems_Info.Package_Type;
            txtDescription.Text = COOItems_Info.Description;
            txtGrossWeight.EditValue = COOItems_Info.Gross_Weight;
            txtGrossUnit.Text = COOItems_Info.Gross_Unit;
            txtMeasurement.EditValue = COOItems_Info.Measurement;
            txtMeasurementUnit.Text = COOItems_Info.Measurement_Unit;
        }

        /// <summary>
        /// Returns true in every mode except NEW. In NEW mode it counts rows with the same booking
        /// and line number and returns the negation of FetchRecord's result.
        /// </summary>
        private bool CheckDataExits()
        {
            bool lTrue = false;
            if (EntryMode.ToUpper() == "NEW")
            {
                // Single quotes in the booking number are doubled so it stays inside the SQL
                // string literal, and a null booking number becomes an empty string.
                string vCmd = "SELECT COUNT(BOOKING_NO) FROM COO_ITEMS WHERE BOOKING_NO = '" + (COOItems_Info.Booking_No ?? "").Replace("'", "''") +
                                                            "' AND LINE_NO = " + COOItems_Info.Line_No;
                lTrue = !DBConnect.FetchRecord(vCmd);
            }
            else
                lTrue = true;

            return lTrue;
        }

        /// <summary>
        /// Disables the whole details group and the Save button, while Exit stays usable.
        /// </summary>
        private void SetViewMode()
        {
            groupDetails.Enabled = false;
            btnSave.Enabled = false;
        }

    }
}
