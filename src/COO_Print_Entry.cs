/*
 * A dialog for editing and printing one certificate-of-origin item record, identified by job
 * number, branch and document type. On Load it fills the port and country lookups, then takes the
 * first saved COO_ITEMS_NEW row for the job (edit mode). If there is none, it pre-fills from the
 * job's trader and sea-file rows (new mode). Data moves between the database, the shared
 * COOItem_Info entity and the controls, always through that entity: UpdateInputFieldValue copies
 * entity to controls and UpdateFieldNameValue copies controls to entity. Save switches to edit
 * mode, which enables Preview and Print. Those run a BackgroundWorker that re-reads the saved
 * record, builds the print dataset, and then shows or prints the report on the UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Configuration;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library.Utility;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Controls;
using SolvoRio.Global;
namespace SolvoRio.IXNEDEX_COO
{
	/// <summary>
	/// Keeps its state in form fields shared by every handler: the entity, EntryMode, bPrint and
	/// the datasets. Handlers therefore read whatever the last load, save or document-type change
	/// left behind.
	/// </summary>
	public class COO_Print_Entry : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.GroupControl groupItemButton;
		private DevExpress.XtraEditors.SimpleButton btnSave;
		private DevExpress.XtraEditors.MemoEdit txtDescription;
		private DevExpress.XtraEditors.MemoEdit txtGross_Weight;
		private DevExpress.XtraEditors.TextEdit txtJob_No;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.MemoEdit txtMarking;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.TextEdit txtImAddress3;
		private DevExpress.XtraEditors.TextEdit txtImAddress2;
		private DevExpress.XtraEditors.TextEdit txtImAddress1;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit txtImName;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.TextEdit txtNoName;
		private DevExpress.XtraEditors.TextEdit txtNoAddress3;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.TextEdit txtNoAddress2;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit txtNoAddress1;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.MemoEdit txtItemNo;
		private DevExpress.XtraEditors.MemoEdit txtInvoiceNo;
		private DevExpress.XtraEditors.ImageComboBoxEdit txtDoc_Type;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LookUpEdit txtLoadPort;
		private DevExpress.XtraEditors.TextEdit txtBLNumber;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit txtVessel;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.DateEdit txtDepartureDate;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LookUpEdit txtFinalDest;
		private DevExpress.XtraEditors.LabelControl labelControl13;
		private DevExpress.XtraEditors.LookUpEdit txtDischPort;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Scratch dataset reused by loading, saving and document-type changes. Each query writes
        /// its own named table: COO_ITEMS_NEW, CargoCare or SEAFILE.
        /// </summary>
        private System.Data.DataSet DBDataset = new DataSet();
        /// <summary>
        /// Holds the PORT and COUNTRY reference tables that LoadLookup binds to the lookup editors.
        /// </summary>
        private System.Data.DataSet TableDBDataset = new DataSet();
        /// <summary>
        /// Filled by Init_Report.InitReports in the worker and bound as the report's DataSource in
        /// ShowReport.
        /// </summary>
        private System.Data.DataSet dsPrint = new DataSet();
        /// <summary>
        /// Receives the COO_HEADER table from GetReportRecord; it is the input to InitReports.
        /// </summary>
        private System.Data.DataSet dsRecord = new DataSet();

        /// <summary>
        /// These default instances are replaced by the connections passed to the constructor before
        /// any query runs.
        /// </summary>
        private SolvoRio.Library.DBComponents.DBMethods DBConnect = new DBMethods();
        private SolvoRio.Library.DBComponents.DBMethods TableDBConnect = new DBMethods();

        private SolvoRio.IXNEDEX_COO.COOItems_New_BaseClass COOItem_BaseClass = new COOItems_New_BaseClass();
        /// <summary>
        /// The single in-memory copy of the record being edited. Loading replaces it, while saving
        /// and printing read from it.
        /// </summary>
        private COOItems_New_BaseClass.Entity_FieldName COOItem_Info = new COOItems_New_BaseClass.Entity_FieldName();
        private SolvoRio.IXNEDEX_COO.Initialize_Reports_Class Init_Report = new Initialize_Reports_Class();

        private string Job_No = "";
        private string Branch = "";
        private string User_ID = "";
        /// <summary>
        /// "NEW" or "EDIT"; SetControlEnable enables Preview and Print only in "EDIT".
        /// </summary>
        private string EntryMode = "NEW";

        /// <summary>
        /// Database name read from the TableDB app setting and pasted in front of ".dbo.PORT" and
        /// ".dbo.COUNTRY" in the report query. string.Format turns a missing setting into an empty
        /// string.
        /// </summary>
        private string RefTable_Database = string.Format("{0}", ConfigurationSettings.AppSettings["TableDB"]);

        /// <summary>
        /// Set by the Preview and Print buttons before the worker starts, and read by ShowReport
        /// after it completes: false opens the viewer, true opens the print dialog.
        /// </summary>
        private bool bPrint = false;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.MemoEdit txtOriginCriterion;
        private System.ComponentModel.BackgroundWorker bgWorker; 
        private DevExpress.XtraEditors.PanelControl panelBar;
        private DevExpress.XtraEditors.MarqueeProgressBarControl pBar;

        /// <summary>
        /// Lets the worker thread run SetProgressBar on the form's thread through Invoke.
        /// </summary>
        private delegate void SetProgressBarDelegate(bool bVisible);
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private TextEdit txtExName;
        private TextEdit txtExAddress3;
        private LabelControl labelControl8;
        private TextEdit txtExAddress2;
        private LabelControl labelControl9;
        private TextEdit txtExAddress1;
        private GroupControl groupControl1;
        private LabelControl labelControl23;
        private DateEdit txtAuthDate;
        private TextEdit txtAuthPlace;
        private LabelControl labelControl22;
        private TextEdit txtAuthName;
        private LabelControl labelControl24;
        private LabelControl labelControl25;
        private LookUpEdit txtImportCountry;
        private LabelControl labelControl20;
        private LookUpEdit txtIssuedCountry;
        private LabelControl labelControl21;
        private RadioGroup txtPrintType;
        private LabelControl labelControl26;

        /// <summary>
        /// Only stores the connections and identifiers; nothing is queried until the Load event
        /// fires.
        /// </summary>
        public COO_Print_Entry(SolvoRio.Library.DBComponents.DBMethods DBConnection, SolvoRio.Library.DBComponents.DBMethods TableDBConnection, string sJob_No, string sBranch, string sUser_ID)
		{
            DBConnect = DBConnection;
            TableDBConnect = TableDBConnection;
            Job_No = sJob_No;
            Branch = sBranch;
            User_ID = sUser_ID;

            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COO_Print_Entry));
            this.txtGross_Weight = new DevExpress.XtraEditors.MemoEdit();
            this.txtJob_No = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtMarking = new DevExpress.XtraEditors.MemoEdit();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.groupItemButton = new DevExpress.XtraEditors.GroupControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtImAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.txtImAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.txtImAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtImName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.txtExName = new DevExpress.XtraEditors.TextEdit();
            this.txtExAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtExAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtExAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.txtNoName = new DevExpress.XtraEditors.TextEdit();
            this.txtNoAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtNoAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtNoAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txtImportCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txtIssuedCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtFinalDest = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtDischPort = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtLoadPort = new DevExpress.XtraEditors.LookUpEdit();
            this.txtBLNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtVessel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDepartureDate = new DevExpress.XtraEditors.DateEdit();
            this.txtItemNo = new DevExpress.XtraEditors.MemoEdit();
            this.txtInvoiceNo = new DevExpress.XtraEditors.MemoEdit();
            this.txtDoc_Type = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.txtOriginCriterion = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.panelBar = new DevExpress.XtraEditors.PanelControl();
            this.pBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtAuthName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtAuthDate = new DevExpress.XtraEditors.DateEdit();
            this.txtAuthPlace = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtPrintType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtGross_Weight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJob_No.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupItemButton)).BeginInit();
            this.groupItemButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExAddress1.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoAddress3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoAddress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuedCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDischPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBLNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoc_Type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginCriterion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBar)).BeginInit();
            this.panelBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthPlace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtGross_Weight
            // 
            this.txtGross_Weight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtGross_Weight.Location = new System.Drawing.Point(612, 75);
            this.txtGross_Weight.Name = "txtGross_Weight";
            this.txtGross_Weight.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtGross_Weight.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtGross_Weight.Size = new System.Drawing.Size(117, 126);
            this.txtGross_Weight.TabIndex = 4;
            // 
            // txtJob_No
            // 
            this.txtJob_No.Enabled = false;
            this.txtJob_No.EnterMoveNextControl = true;
            this.txtJob_No.Location = new System.Drawing.Point(62, 12);
            this.txtJob_No.Name = "txtJob_No";
            this.txtJob_No.Properties.Appearance.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtJob_No.Properties.Appearance.Options.UseForeColor = true;
            this.txtJob_No.Size = new System.Drawing.Size(126, 20);
            this.txtJob_No.TabIndex = 0;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 15);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 13);
            this.labelControl6.TabIndex = 60;
            this.labelControl6.Text = "Job No. :";
            // 
            // txtMarking
            // 
            this.txtMarking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMarking.Location = new System.Drawing.Point(61, 75);
            this.txtMarking.Name = "txtMarking";
            this.txtMarking.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtMarking.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtMarking.Size = new System.Drawing.Size(143, 126);
            this.txtMarking.TabIndex = 1;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtDescription.Location = new System.Drawing.Point(210, 75);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtDescription.Size = new System.Drawing.Size(277, 126);
            this.txtDescription.TabIndex = 2;
            // 
            // groupItemButton
            // 
            this.groupItemButton.Controls.Add(this.btnPrint);
            this.groupItemButton.Controls.Add(this.btnPreview);
            this.groupItemButton.Controls.Add(this.btnCancel);
            this.groupItemButton.Controls.Add(this.btnSave);
            this.groupItemButton.Location = new System.Drawing.Point(769, 12);
            this.groupItemButton.Name = "groupItemButton";
            this.groupItemButton.Size = new System.Drawing.Size(92, 192);
            this.groupItemButton.TabIndex = 7;
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(5, 107);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(83, 35);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Enabled = false;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(5, 66);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(83, 35);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_stop;
            this.btnCancel.Location = new System.Drawing.Point(5, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(83, 37);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_lock;
            this.btnSave.Location = new System.Drawing.Point(5, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(83, 37);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtImAddress3
            // 
            this.txtImAddress3.Location = new System.Drawing.Point(56, 87);
            this.txtImAddress3.Name = "txtImAddress3";
            this.txtImAddress3.Properties.MaxLength = 35;
            this.txtImAddress3.Size = new System.Drawing.Size(254, 20);
            this.txtImAddress3.TabIndex = 3;
            // 
            // txtImAddress2
            // 
            this.txtImAddress2.Location = new System.Drawing.Point(56, 61);
            this.txtImAddress2.Name = "txtImAddress2";
            this.txtImAddress2.Properties.MaxLength = 35;
            this.txtImAddress2.Size = new System.Drawing.Size(254, 20);
            this.txtImAddress2.TabIndex = 2;
            // 
            // txtImAddress1
            // 
            this.txtImAddress1.Location = new System.Drawing.Point(56, 35);
            this.txtImAddress1.Name = "txtImAddress1";
            this.txtImAddress1.Properties.MaxLength = 35;
            this.txtImAddress1.Size = new System.Drawing.Size(254, 20);
            this.txtImAddress1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(4, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 68;
            this.labelControl1.Text = "Address :";
            // 
            // txtImName
            // 
            this.txtImName.Location = new System.Drawing.Point(56, 9);
            this.txtImName.Name = "txtImName";
            this.txtImName.Properties.MaxLength = 35;
            this.txtImName.Size = new System.Drawing.Size(254, 20);
            this.txtImName.TabIndex = 0;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 12);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(34, 13);
            this.labelControl7.TabIndex = 66;
            this.labelControl7.Text = "Name :";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.xtraTabControl1);
            this.groupControl2.Location = new System.Drawing.Point(12, 38);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(327, 166);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Trader Details";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 20);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(323, 144);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.txtExName);
            this.xtraTabPage1.Controls.Add(this.txtExAddress3);
            this.xtraTabPage1.Controls.Add(this.labelControl8);
            this.xtraTabPage1.Controls.Add(this.txtExAddress2);
            this.xtraTabPage1.Controls.Add(this.labelControl9);
            this.xtraTabPage1.Controls.Add(this.txtExAddress1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(314, 113);
            this.xtraTabPage1.Text = "Exporter";
            // 
            // txtExName
            // 
            this.txtExName.Location = new System.Drawing.Point(56, 9);
            this.txtExName.Name = "txtExName";
            this.txtExName.Properties.MaxLength = 35;
            this.txtExName.Size = new System.Drawing.Size(254, 20);
            this.txtExName.TabIndex = 0;
            // 
            // txtExAddress3
            // 
            this.txtExAddress3.Location = new System.Drawing.Point(56, 87);
            this.txtExAddress3.Name = "txtExAddress3";
            this.txtExAddress3.Properties.MaxLength = 35;
            this.txtExAddress3.Size = new System.Drawing.Size(254, 20);
            this.txtExAddress3.TabIndex = 3;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(16, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(34, 13);
            this.labelControl8.TabIndex = 73;
            this.labelControl8.Text = "Name :";
            // 
            // txtExAddress2
            // 
            this.txtExAddress2.Location = new System.Drawing.Point(56, 61);
            this.txtExAddress2.Name = "txtExAddress2";
            this.txtExAddress2.Properties.MaxLength = 35;
            this.txtExAddress2.Size = new System.Drawing.Size(254, 20);
            this.txtExAddress2.TabIndex = 2;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(4, 38);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(46, 13);
            this.labelControl9.TabIndex = 74;
            this.labelControl9.Text = "Address :";
            // 
            // txtExAddress1
            // 
            this.txtExAddress1.Location = new System.Drawing.Point(56, 35);
            this.txtExAddress1.Name = "txtExAddress1";
            this.txtExAddress1.Properties.MaxLength = 35;
            this.txtExAddress1.Size = new System.Drawing.Size(254, 20);
            this.txtExAddress1.TabIndex = 1;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.txtImName);
            this.xtraTabPage2.Controls.Add(this.txtImAddress3);
            this.xtraTabPage2.Controls.Add(this.txtImAddress1);
            this.xtraTabPage2.Controls.Add(this.labelControl7);
            this.xtraTabPage2.Controls.Add(this.labelControl1);
            this.xtraTabPage2.Controls.Add(this.txtImAddress2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(314, 113);
            this.xtraTabPage2.Text = "Importer";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.txtNoName);
            this.groupControl3.Controls.Add(this.txtNoAddress3);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.txtNoAddress2);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.txtNoAddress1);
            this.groupControl3.Location = new System.Drawing.Point(12, 210);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(327, 152);
            this.groupControl3.TabIndex = 3;
            this.groupControl3.Text = "Notify Party";
            // 
            // txtNoName
            // 
            this.txtNoName.Location = new System.Drawing.Point(61, 28);
            this.txtNoName.Name = "txtNoName";
            this.txtNoName.Properties.MaxLength = 35;
            this.txtNoName.Size = new System.Drawing.Size(254, 20);
            this.txtNoName.TabIndex = 0;
            // 
            // txtNoAddress3
            // 
            this.txtNoAddress3.Location = new System.Drawing.Point(61, 106);
            this.txtNoAddress3.Name = "txtNoAddress3";
            this.txtNoAddress3.Properties.MaxLength = 35;
            this.txtNoAddress3.Size = new System.Drawing.Size(254, 20);
            this.txtNoAddress3.TabIndex = 3;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(21, 31);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(34, 13);
            this.labelControl10.TabIndex = 66;
            this.labelControl10.Text = "Name :";
            // 
            // txtNoAddress2
            // 
            this.txtNoAddress2.Location = new System.Drawing.Point(61, 80);
            this.txtNoAddress2.Name = "txtNoAddress2";
            this.txtNoAddress2.Properties.MaxLength = 35;
            this.txtNoAddress2.Size = new System.Drawing.Size(254, 20);
            this.txtNoAddress2.TabIndex = 2;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(9, 57);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(46, 13);
            this.labelControl11.TabIndex = 68;
            this.labelControl11.Text = "Address :";
            // 
            // txtNoAddress1
            // 
            this.txtNoAddress1.Location = new System.Drawing.Point(61, 54);
            this.txtNoAddress1.Name = "txtNoAddress1";
            this.txtNoAddress1.Properties.MaxLength = 35;
            this.txtNoAddress1.Size = new System.Drawing.Size(254, 20);
            this.txtNoAddress1.TabIndex = 1;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.labelControl21);
            this.groupControl4.Controls.Add(this.txtImportCountry);
            this.groupControl4.Controls.Add(this.labelControl20);
            this.groupControl4.Controls.Add(this.txtIssuedCountry);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.txtFinalDest);
            this.groupControl4.Controls.Add(this.labelControl13);
            this.groupControl4.Controls.Add(this.txtDischPort);
            this.groupControl4.Controls.Add(this.labelControl12);
            this.groupControl4.Controls.Add(this.txtLoadPort);
            this.groupControl4.Controls.Add(this.txtBLNumber);
            this.groupControl4.Controls.Add(this.labelControl5);
            this.groupControl4.Controls.Add(this.txtVessel);
            this.groupControl4.Controls.Add(this.labelControl4);
            this.groupControl4.Controls.Add(this.labelControl3);
            this.groupControl4.Controls.Add(this.txtDepartureDate);
            this.groupControl4.Location = new System.Drawing.Point(345, 38);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(342, 233);
            this.groupControl4.TabIndex = 4;
            this.groupControl4.Text = "Means of Transport and Route";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(8, 208);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(95, 13);
            this.labelControl21.TabIndex = 81;
            this.labelControl21.Text = "Importing Country :";
            // 
            // txtImportCountry
            // 
            this.txtImportCountry.Location = new System.Drawing.Point(109, 205);
            this.txtImportCountry.Name = "txtImportCountry";
            this.txtImportCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtImportCountry.Properties.NullText = "";
            this.txtImportCountry.Properties.PopupWidth = 300;
            this.txtImportCountry.Size = new System.Drawing.Size(222, 20);
            this.txtImportCountry.TabIndex = 7;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(22, 182);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(81, 13);
            this.labelControl20.TabIndex = 79;
            this.labelControl20.Text = "Issued Country :";
            // 
            // txtIssuedCountry
            // 
            this.txtIssuedCountry.Location = new System.Drawing.Point(109, 179);
            this.txtIssuedCountry.Name = "txtIssuedCountry";
            this.txtIssuedCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtIssuedCountry.Properties.NullText = "";
            this.txtIssuedCountry.Properties.PopupWidth = 300;
            this.txtIssuedCountry.Size = new System.Drawing.Size(222, 20);
            this.txtIssuedCountry.TabIndex = 6;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(17, 156);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(86, 13);
            this.labelControl14.TabIndex = 77;
            this.labelControl14.Text = "Final Destination :";
            // 
            // txtFinalDest
            // 
            this.txtFinalDest.Location = new System.Drawing.Point(109, 153);
            this.txtFinalDest.Name = "txtFinalDest";
            this.txtFinalDest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtFinalDest.Properties.NullText = "";
            this.txtFinalDest.Properties.PopupWidth = 300;
            this.txtFinalDest.Size = new System.Drawing.Size(222, 20);
            this.txtFinalDest.TabIndex = 5;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(26, 130);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(77, 13);
            this.labelControl13.TabIndex = 75;
            this.labelControl13.Text = "Discharge Port :";
            // 
            // txtDischPort
            // 
            this.txtDischPort.Location = new System.Drawing.Point(109, 127);
            this.txtDischPort.Name = "txtDischPort";
            this.txtDischPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDischPort.Properties.NullText = "";
            this.txtDischPort.Properties.PopupWidth = 300;
            this.txtDischPort.Size = new System.Drawing.Size(222, 20);
            this.txtDischPort.TabIndex = 4;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(36, 104);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(67, 13);
            this.labelControl12.TabIndex = 73;
            this.labelControl12.Text = "Loading Port :";
            // 
            // txtLoadPort
            // 
            this.txtLoadPort.Location = new System.Drawing.Point(109, 101);
            this.txtLoadPort.Name = "txtLoadPort";
            this.txtLoadPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtLoadPort.Properties.NullText = "";
            this.txtLoadPort.Properties.PopupWidth = 300;
            this.txtLoadPort.Size = new System.Drawing.Size(222, 20);
            this.txtLoadPort.TabIndex = 3;
            // 
            // txtBLNumber
            // 
            this.txtBLNumber.Location = new System.Drawing.Point(109, 23);
            this.txtBLNumber.Name = "txtBLNumber";
            this.txtBLNumber.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtBLNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtBLNumber.Properties.MaxLength = 35;
            this.txtBLNumber.Size = new System.Drawing.Size(156, 20);
            this.txtBLNumber.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(41, 26);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(62, 13);
            this.labelControl5.TabIndex = 70;
            this.labelControl5.Text = "B/L Number :";
            // 
            // txtVessel
            // 
            this.txtVessel.Location = new System.Drawing.Point(109, 75);
            this.txtVessel.Name = "txtVessel";
            this.txtVessel.Properties.MaxLength = 35;
            this.txtVessel.Size = new System.Drawing.Size(222, 20);
            this.txtVessel.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 78);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(83, 13);
            this.labelControl4.TabIndex = 68;
            this.labelControl4.Text = "Vessel / Aircraft :";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(21, 52);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(82, 13);
            this.labelControl3.TabIndex = 67;
            this.labelControl3.Text = "Departure Date :";
            // 
            // txtDepartureDate
            // 
            this.txtDepartureDate.EditValue = null;
            this.txtDepartureDate.Location = new System.Drawing.Point(109, 49);
            this.txtDepartureDate.Name = "txtDepartureDate";
            this.txtDepartureDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDepartureDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtDepartureDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDepartureDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtDepartureDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDepartureDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtDepartureDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDepartureDate.Size = new System.Drawing.Size(100, 20);
            this.txtDepartureDate.TabIndex = 1;
            // 
            // txtItemNo
            // 
            this.txtItemNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtItemNo.Location = new System.Drawing.Point(5, 75);
            this.txtItemNo.Name = "txtItemNo";
            this.txtItemNo.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtItemNo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtItemNo.Size = new System.Drawing.Size(50, 126);
            this.txtItemNo.TabIndex = 0;
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtInvoiceNo.Location = new System.Drawing.Point(735, 75);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtInvoiceNo.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtInvoiceNo.Size = new System.Drawing.Size(104, 126);
            this.txtInvoiceNo.TabIndex = 5;
            // 
            // txtDoc_Type
            // 
            this.txtDoc_Type.Location = new System.Drawing.Point(285, 12);
            this.txtDoc_Type.Name = "txtDoc_Type";
            this.txtDoc_Type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtDoc_Type.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
            this.txtDoc_Type.Properties.Sorted = true;
            this.txtDoc_Type.Size = new System.Drawing.Size(249, 20);
            this.txtDoc_Type.TabIndex = 1;
            this.txtDoc_Type.EditValueChanged += new System.EventHandler(this.txtDoc_Type_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(194, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(85, 13);
            this.labelControl2.TabIndex = 78;
            this.labelControl2.Text = "Document Type : ";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl16.Location = new System.Drawing.Point(61, 42);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(122, 27);
            this.labelControl16.TabIndex = 81;
            this.labelControl16.Text = "Marks and Numbers on Packages";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Options.UseTextOptions = true;
            this.labelControl15.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl15.Location = new System.Drawing.Point(5, 42);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(27, 25);
            this.labelControl15.TabIndex = 82;
            this.labelControl15.Text = "Item No.";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Options.UseTextOptions = true;
            this.labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.Location = new System.Drawing.Point(210, 28);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(277, 41);
            this.labelControl17.TabIndex = 83;
            this.labelControl17.Text = "Number and Types of Packages, Description of Goods (incl. quantity where appropri" +
                "ate and HS Code of importing country)";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Options.UseTextOptions = true;
            this.labelControl18.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl18.Location = new System.Drawing.Point(612, 40);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(117, 31);
            this.labelControl18.TabIndex = 84;
            this.labelControl18.Text = "Gross Weight or Other Quantity and Value";
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Options.UseTextOptions = true;
            this.labelControl19.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl19.Location = new System.Drawing.Point(735, 40);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(104, 31);
            this.labelControl19.TabIndex = 85;
            this.labelControl19.Text = "Number and Date of Invoices";
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl5.Controls.Add(this.txtOriginCriterion);
            this.groupControl5.Controls.Add(this.labelControl25);
            this.groupControl5.Controls.Add(this.txtItemNo);
            this.groupControl5.Controls.Add(this.labelControl19);
            this.groupControl5.Controls.Add(this.txtGross_Weight);
            this.groupControl5.Controls.Add(this.labelControl18);
            this.groupControl5.Controls.Add(this.txtDescription);
            this.groupControl5.Controls.Add(this.labelControl17);
            this.groupControl5.Controls.Add(this.txtMarking);
            this.groupControl5.Controls.Add(this.labelControl15);
            this.groupControl5.Controls.Add(this.txtInvoiceNo);
            this.groupControl5.Controls.Add(this.labelControl16);
            this.groupControl5.Location = new System.Drawing.Point(12, 368);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(849, 208);
            this.groupControl5.TabIndex = 6;
            // 
            // txtOriginCriterion
            // 
            this.txtOriginCriterion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtOriginCriterion.Location = new System.Drawing.Point(493, 75);
            this.txtOriginCriterion.Name = "txtOriginCriterion";
            this.txtOriginCriterion.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
            this.txtOriginCriterion.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtOriginCriterion.Size = new System.Drawing.Size(113, 126);
            this.txtOriginCriterion.TabIndex = 3;
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.Options.UseTextOptions = true;
            this.labelControl25.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl25.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl25.Location = new System.Drawing.Point(493, 40);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(71, 31);
            this.labelControl25.TabIndex = 87;
            this.labelControl25.Text = "Origin Criterion";
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // panelBar
            // 
            this.panelBar.Controls.Add(this.pBar);
            this.panelBar.Location = new System.Drawing.Point(775, 215);
            this.panelBar.Name = "panelBar";
            this.panelBar.Size = new System.Drawing.Size(327, 33);
            this.panelBar.TabIndex = 79;
            this.panelBar.Visible = false;
            // 
            // pBar
            // 
            this.pBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pBar.EditValue = "In Progress ...";
            this.pBar.Location = new System.Drawing.Point(12, 8);
            this.pBar.Name = "pBar";
            this.pBar.Properties.LookAndFeel.SkinName = "The Asphalt World";
            this.pBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pBar.Properties.ShowTitle = true;
            this.pBar.Size = new System.Drawing.Size(304, 18);
            this.pBar.TabIndex = 11;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtAuthName);
            this.groupControl1.Controls.Add(this.labelControl24);
            this.groupControl1.Controls.Add(this.labelControl23);
            this.groupControl1.Controls.Add(this.txtAuthDate);
            this.groupControl1.Controls.Add(this.txtAuthPlace);
            this.groupControl1.Controls.Add(this.labelControl22);
            this.groupControl1.Location = new System.Drawing.Point(345, 277);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(516, 85);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "Authorised Signatory Details";
            // 
            // txtAuthName
            // 
            this.txtAuthName.Location = new System.Drawing.Point(57, 23);
            this.txtAuthName.Name = "txtAuthName";
            this.txtAuthName.Properties.MaxLength = 35;
            this.txtAuthName.Size = new System.Drawing.Size(222, 20);
            this.txtAuthName.TabIndex = 0;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(17, 26);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(34, 13);
            this.labelControl24.TabIndex = 89;
            this.labelControl24.Text = "Name :";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(291, 52);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(30, 13);
            this.labelControl23.TabIndex = 87;
            this.labelControl23.Text = "Date :";
            // 
            // txtAuthDate
            // 
            this.txtAuthDate.EditValue = null;
            this.txtAuthDate.Location = new System.Drawing.Point(327, 49);
            this.txtAuthDate.Name = "txtAuthDate";
            this.txtAuthDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtAuthDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.txtAuthDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtAuthDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.txtAuthDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtAuthDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.txtAuthDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAuthDate.Size = new System.Drawing.Size(100, 20);
            this.txtAuthDate.TabIndex = 2;
            // 
            // txtAuthPlace
            // 
            this.txtAuthPlace.Location = new System.Drawing.Point(57, 49);
            this.txtAuthPlace.Name = "txtAuthPlace";
            this.txtAuthPlace.Properties.MaxLength = 35;
            this.txtAuthPlace.Size = new System.Drawing.Size(222, 20);
            this.txtAuthPlace.TabIndex = 1;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(19, 52);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(32, 13);
            this.labelControl22.TabIndex = 85;
            this.labelControl22.Text = "Place :";
            // 
            // txtPrintType
            // 
            this.txtPrintType.EditValue = false;
            this.txtPrintType.Location = new System.Drawing.Point(602, 13);
            this.txtPrintType.Name = "txtPrintType";
            this.txtPrintType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Laser Print"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Dot Matrix")});
            this.txtPrintType.Size = new System.Drawing.Size(161, 19);
            this.txtPrintType.TabIndex = 80;
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(540, 15);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(59, 13);
            this.labelControl26.TabIndex = 81;
            this.labelControl26.Text = "Print Type : ";
            // 
            // COO_Print_Entry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 581);
            this.Controls.Add(this.labelControl26);
            this.Controls.Add(this.txtPrintType);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panelBar);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.txtDoc_Type);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupItemButton);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.txtJob_No);
            this.Controls.Add(this.labelControl6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "COO_Print_Entry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Entry";
            this.Load += new System.EventHandler(this.COO_Print_Entry_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.COOItemEntry_New_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.COO_Print_Entry_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txtGross_Weight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJob_No.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMarking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupItemButton)).EndInit();
            this.groupItemButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExAddress1.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoAddress3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoAddress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuedCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDischPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBLNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDoc_Type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOriginCriterion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBar)).EndInit();
            this.panelBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthPlace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrintType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region General Method
        /// <summary>
        /// Doubles every single quote so values can sit inside quoted SQL literals; for example
        /// ABC'1 becomes ABC''1. A null value becomes an empty string.
        /// </summary>
        private static string SqlValue(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Resets the entity through Init_FieldName, then looks for a saved row of any document
        /// type other than FORM_OBL. When several exist, only the first returned row is used.
        /// </summary>
        private void LoadRecord()
        {
            COOItem_Info = COOItem_BaseClass.Init_FieldName();
            string sSQL = "SELECT * FROM COO_ITEMS_NEW WHERE BRANCH = '" + SqlValue(Branch) + "' AND JOB_NO = '" + SqlValue(Job_No) + "' AND Doc_Type <> 'FORM_OBL'";
            // If this query fails, neither branch runs and the controls show the Init_FieldName
            // defaults in the current EntryMode.
            if (DBConnect.GetTableRecords("COO_ITEMS_NEW", sSQL, ref DBDataset))
            {
                if (DBDataset.Tables["COO_ITEMS_NEW"].Rows.Count > 0)
                {
                    DataRow dr = DBDataset.Tables["COO_ITEMS_NEW"].Rows[0];
                    COOItem_Info = COOItem_BaseClass.UpdateFieldName_COOItems(dr);
                    EntryMode = "EDIT";
                }
                else
                {
                    // Load From Cargo Care
                    sSQL = " SELECT J.*, B.*, DTL.*, " +
                            "          T.NAME AS SHIPPER_NAME,  " +
                            "          T.ADDRESS1 AS SHIPPER_ADDR1, T.ADDRESS2 AS SHIPPER_ADDR2, T.ADDRESS3 AS SHIPPER_ADDR3, T.ADDRESS4 AS SHIPPER_ADDR4, " +
                            "          TE.NAME AS CONSIGNEE_NAME,  " +
                            "          TE.ADDRESS1 AS CONSIGNEE_ADDR1, TE.ADDRESS2 AS CONSIGNEE_ADDR2,  " +
                            "          TE.ADDRESS3 AS CONSIGNEE_ADDR3, TE.ADDRESS4 AS CONSIGNEE_ADDR4,  " +
                            "          NT.NAME AS NOTIFY_NAME,  " +
                            "          NT.ADDRESS1 AS NOTIFY_ADDR1, NT.ADDRESS2 AS NOTIFY_ADDR2,  " +
                            "          NT.ADDRESS3 AS NOTIFY_ADDR3, NT.ADDRESS4 AS NOTIFY_ADDR4  " +
                            "      FROM JOBFILE J  " +
                            "      LEFT OUTER JOIN JCOMBINE B ON B.JOB_NO = J.JOB_NO AND B.BRANCH = J.BRANCH  " +
                            "      LEFT OUTER JOIN C2DTLS DTL ON DTL.JOB_NO = J.JOB_NO AND DTL.BRANCH = J.BRANCH  " +
                            "      LEFT OUTER JOIN JOBTRD T " +
                            "      ON J.JOB_NO = T.JOB_NO AND J.BRANCH = T.BRANCH AND T.CATEGORY = '1' AND T.SMK_TYPE = 'K2'  " +
                            "      LEFT OUTER JOIN JOBTRD TE " +
                            "      ON J.JOB_NO = TE.JOB_NO AND J.BRANCH = TE.BRANCH AND TE.CATEGORY = '2' AND TE.SMK_TYPE = 'K2'  " +
                            "      LEFT OUTER JOIN JOBTRD NT " +
                            "      ON J.JOB_NO = NT.JOB_NO AND J.BRANCH = NT.BRANCH AND NT.CATEGORY = '3' " +
                            "  WHERE J.JOB_NO = '" + SqlValue(Job_No) + "' AND J.BRANCH = '" + SqlValue(Branch) + "'";
                    // The query left-joins the job to trader rows: category 1 as shipper and
                    // category 2 as consignee (both with SMK_TYPE K2), and category 3 as notify
                    // party. A job without trader rows still returns a row, with those columns
                    // null.
                    if (DBConnect.GetTableRecords("CargoCare", sSQL, ref DBDataset))
                    {
                        if (DBDataset.Tables["CargoCare"].Rows.Count > 0)
                        {
                            DataRow dr = DBDataset.Tables["CargoCare"].Rows[0];
                            // Null columns read through ToString() become empty strings, so
                            // missing traders leave blank fields rather than failing.
                            AssignCargoCareDetails(dr);
                            EntryMode = "NEW";
                        }
                    }
                }
            }
            // Runs whichever branch was taken, so the controls always reflect the entity, even
            // when no data was found.
            UpdateInputFieldValue();
	}

        /// <summary>
        /// Must run before LoadRecord so the lookups already hold their data when
        /// UpdateInputFieldValue assigns code values. The port table feeds the loading and
        /// discharge ports; the country table feeds final destination, issued country and importing
        /// country.
        /// </summary>
        private void LoadLookup()
        {
            LookupRecord.Assign_DocumentType(txtDoc_Type);
            // Binding only happens when the load call returns true; otherwise those lookups stay
            // empty.
            if (LookupRecord.LoadRecord.ISOPort(ref TableDBDataset, TableDBConnect))
            {
                System.Data.DataTable tabRecord = TableDBDataset.Tables["PORT"];
                LookupRecord.AssignLookup.ISOPort(txtLoadPort, tabRecord);
                LookupRecord.AssignLookup.ISOPort(txtDischPort, tabRecord);
            }
            if (LookupRecord.LoadRecord.Country(ref TableDBDataset, TableDBConnect))
            {
                System.Data.DataTable tabRecord = TableDBDataset.Tables["COUNTRY"];
                LookupRecord.AssignLookup.Country(txtFinalDest, tabRecord);
                LookupRecord.AssignLookup.Country(txtIssuedCountry, tabRecord);
                LookupRecord.AssignLookup.Country(txtImportCountry, tabRecord);
            }
        }

        /// <summary>
        /// Maps shipper to exporter, consignee to importer and notify to notify party, three
        /// address lines each. Branch, job number and user ID come from the form, not the row.
        /// </summary>
        private void AssignCargoCareDetails(System.Data.DataRow dr)
        {
            COOItem_Info.Branch = Branch;
            COOItem_Info.Job_No = Job_No;
            COOItem_Info.Ex_Name = dr["SHIPPER_NAME"].ToString().Trim();
            COOItem_Info.Ex_Address1 = dr["SHIPPER_ADDR1"].ToString().Trim();
            COOItem_Info.Ex_Address2 = dr["SHIPPER_ADDR2"].ToString().Trim();
            COOItem_Info.Ex_Address3 = dr["SHIPPER_ADDR3"].ToString().Trim();
            COOItem_Info.Im_Name = dr["CONSIGNEE_NAME"].ToString().Trim();
            COOItem_Info.Im_Address1 = dr["CONSIGNEE_ADDR1"].ToString().Trim();
            COOItem_Info.Im_Address2 = dr["CONSIGNEE_ADDR2"].ToString().Trim();
            COOItem_Info.Im_Address3 = dr["CONSIGNEE_ADDR3"].ToString().Trim();
            COOItem_Info.No_Name = dr["NOTIFY_NAME"].ToString().Trim();
            COOItem_Info.No_Address1 = dr["NOTIFY_ADDR1"].ToString().Trim();
            COOItem_Info.No_Address2 = dr["NOTIFY_ADDR2"].ToString().Trim();
            COOItem_Info.No_Address3 = dr["NOTIFY_ADDR3"].ToString().Trim();
            COOItem_Info.User_ID = User_ID;
            // The job's ORIGIN column becomes the issuing country.
            COOItem_Info.Issued_Country = dr["ORIGIN"].ToString().Trim();
            // Runs last because it reuses DBDataset and fills the transport fields from a separate
            // table.
            GetDetailByTransportMode(dr["TRPT_MODE"].ToString().Trim());
        }

        /// <summary>
        /// Only transport modes "1" and "4" read SEAFILE. Any other mode, or a missing SEAFILE row,
        /// leaves the transport fields as Init_FieldName set them.
        /// </summary>
        private void GetDetailByTransportMode(string Trpt_Mode)
        {
            string sSQL = "";
            switch (Trpt_Mode)
            {
                case "1":
                case "4":
                    sSQL = "SELECT * FROM SEAFILE WHERE JOB_NO = '" + SqlValue(Job_No) + "' AND BRANCH = '" + SqlValue(Branch) + "'";
                    if (DBConnect.GetTableRecords("SEAFILE", sSQL, ref DBDataset))
                    {
                        if (DBDataset.Tables["SEAFILE"].Rows.Count > 0)
                        {
                            DataRow dr = DBDataset.Tables["SEAFILE"].Rows[0];
                            COOItem_Info.BL_No = dr["OCEAN_BL"].ToString().Trim();
                            // A null ETD falls back to GlobalParameter.DefaultDate, so Depart_Date
                            // always holds a DateTime.
                            COOItem_Info.Depart_Date = Convert.ToDateTime(dr["ETD_DATE"] != DBNull.Value ? dr["ETD_DATE"] : SolvoRio.Library_Resources.GlobalParameter.DefaultDate);
                            COOItem_Info.Vessel_Name = dr["VESSEL"].ToString().Trim();
                            COOItem_Info.Load_Port = dr["LOAD_PORT"].ToString().Trim();
                            COOItem_Info.Disch_Port = dr["DISC_PORT"].ToString().Trim();
                            COOItem_Info.Final_Dest = dr["FINAL_PORT"].ToString().Trim();
                            // The importing country defaults to the final-destination code.
                            COOItem_Info.Import_Country = COOItem_Info.Final_Dest;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The authorisation date is preset to now, then overwritten by the entity's Auth_Date when
        /// LoadRecord calls UpdateInputFieldValue. LoadLookup must precede LoadRecord, and
        /// SetControlEnable must follow it because it reads the EntryMode set by the load.
        /// </summary>
        private void COO_Print_Entry_Load(object sender, System.EventArgs e)
        {
            txtAuthDate.DateTime = DateTime.Now;
            LoadLookup();
            LoadRecord();
            SetControlEnable();
        }

        /// <summary>
        /// Escape goes through Close, so FormClosing still blocks it while the worker runs.
        /// </summary>
        private void COOItemEntry_New_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch(e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Refuses to close while the worker is busy, because DoWork calls Invoke on this form and
        /// the completion handler touches its controls.
        /// </summary>
        private void COO_Print_Entry_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (bgWorker.IsBusy)
                e.Cancel = true;
        }

        /// <summary>
        /// Only an empty Document Type text blocks the save; the other fields are saved as typed.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (txtDoc_Type.Text == "")
            {
                MessageBox.Show("Document Type Is Mandatory!", "COO Item", 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The controls are copied into the entity first, because SaveCOOItemsRecord saves
                // the entity, not the controls.
                UpdateFieldNameValue();
                if (COOItem_BaseClass.SaveCOOItemsRecord(ref DBDataset, DBConnect, COOItem_Info))
                {
                    MessageBox.Show("Record saved!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // After a successful save the record exists, so Preview and Print become
                    // available. A failed save leaves the mode unchanged.
                    EntryMode = "EDIT";
                    SetControlEnable();
                }
            }
        }

        /// <summary>
        /// Preview and Print differ only in bPrint; both run the same background query and report
        /// build.
        /// </summary>
        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            bPrint = false;
            StartWork();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            bPrint = true;
            StartWork();
        }

        /// <summary>
        /// Ignored while the worker runs, matching the FormClosing guard.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!bgWorker.IsBusy)
                this.Close();
        }
        #endregion

        /// <summary>
        /// Lookups receive raw code values as EditValue. Setting txtDoc_Type.EditValue raises
        /// txtDoc_Type_EditValueChanged, which compares the new value with the entity's Doc_Type.
        /// </summary>
        private void UpdateInputFieldValue()
        {
            txtJob_No.Text = COOItem_Info.Job_No;
            txtDoc_Type.EditValue = COOItem_Info.Doc_Type;
            txtExName.Text = COOItem_Info.Ex_Name;
            txtExAddress1.Text = COOItem_Info.Ex_Address1;
            txtExAddress2.Text = COOItem_Info.Ex_Address2;
            txtExAddress3.Text = COOItem_Info.Ex_Address3;
            txtImName.Text = COOItem_Info.Im_Name;
            txtImAddress1.Text = COOItem_Info.Im_Address1;
            txtImAddress2.Text = COOItem_Info.Im_Address2;
            txtImAddress3.Text = COOItem_Info.Im_Address3;
            txtNoName.Text = COOItem_Info.No_Name;
            txtNoAddress1.Text = COOItem_Info.No_Address1;
            txtNoAddress2.Text = COOItem_Info.No_Address2;
            txtNoAddress3.Text = COOItem_Info.No_Address3;
            txtBLNumber.Text = COOItem_Info.BL_No;
            txtDepartureDate.DateTime = COOItem_Info.Depart_Date;
            txtVessel.Text = COOItem_Info.Vessel_Name;
            txtLoadPort.EditValue = COOItem_Info.Load_Port;
            txtDischPort.EditValue = COOItem_Info.Disch_Port;
            txtFinalDest.EditValue = COOItem_Info.Final_Dest;
            txtIssuedCountry.EditValue = COOItem_Info.Issued_Country;
            txtImportCountry.EditValue = COOItem_Info.Import_Country;
            txtAuthName.Text = COOItem_Info.Auth_Name;
            txtAuthPlace.Text = COOItem_Info.Auth_Place;
            txtAuthDate.DateTime = COOItem_Info.Auth_Date;
            txtItemNo.Text = COOItem_Info.Item_No;
            txtMarking.Text = COOItem_Info.Marking;
            txtDescription.Text = COOItem_Info.Description;
            txtOriginCriterion.Text = COOItem_Info.Origin_Criterion;
            txtGross_Weight.Text = COOItem_Info.Gross_Weight;
            txtInvoiceNo.Text = COOItem_Info.Invoice_No_Date;
        }

        /// <summary>
        /// Job_No, Branch and User_ID are not read from controls; they keep whatever values the
        /// entity already holds.
        /// </summary>
        private void UpdateFieldNameValue()
        {
            // Calls ToString() on EditValue, so it relies on btnSave_Click having already rejected
            // an empty document type.
            COOItem_Info.Doc_Type = txtDoc_Type.EditValue.ToString();
            COOItem_Info.Ex_Name = txtExName.Text.Trim();
            COOItem_Info.Ex_Address1 = txtExAddress1.Text.Trim();
            COOItem_Info.Ex_Address2 = txtExAddress2.Text.Trim();
            COOItem_Info.Ex_Address3 = txtExAddress3.Text.Trim();
            COOItem_Info.Im_Name = txtImName.Text.Trim();
            COOItem_Info.Im_Address1 = txtImAddress1.Text.Trim();
            COOItem_Info.Im_Address2 = txtImAddress2.Text.Trim();
            COOItem_Info.Im_Address3 = txtImAddress3.Text.Trim();
            COOItem_Info.No_Name = txtNoName.Text.Trim();
            COOItem_Info.No_Address1 = txtNoAddress1.Text.Trim();
            COOItem_Info.No_Address2 = txtNoAddress2.Text.Trim();
            COOItem_Info.No_Address3 = txtNoAddress3.Text.Trim();
            COOItem_Info.BL_No = txtBLNumber.Text.Trim();
            COOItem_Info.Depart_Date = txtDepartureDate.DateTime;
            COOItem_Info.Vessel_Name = txtVessel.Text.Trim();
            // Keeps the text before the first hyphen as the code. For example, "AB - Name" gives
            // "AB", text without a hyphen is kept whole, and an empty box gives "".
            COOItem_Info.Load_Port = txtLoadPort.Text.Split('-').GetValue(0).ToString().Trim();
            COOItem_Info.Disch_Port = txtDischPort.Text.Split('-').GetValue(0).ToString().Trim();
            COOItem_Info.Final_Dest = txtFinalDest.Text.Split('-').GetValue(0).ToString().Trim();
            COOItem_Info.Issued_Country = txtIssuedCountry.Text.Split('-').GetValue(0).ToString().Trim();
            COOItem_Info.Import_Country = txtImportCountry.Text.Split('-').GetValue(0).ToString().Trim();
            COOItem_Info.Auth_Name = txtAuthName.Text.Trim();
            COOItem_Info.Auth_Place = txtAuthPlace.Text.Trim();
            COOItem_Info.Auth_Date = txtAuthDate.DateTime;
            COOItem_Info.Item_No = txtItemNo.Text.Trim();
            COOItem_Info.Marking = txtMarking.Text.Trim();
            COOItem_Info.Description = txtDescription.Text.Trim();
            COOItem_Info.Origin_Criterion = txtOriginCriterion.Text.Trim();
            COOItem_Info.Gross_Weight = txtGross_Weight.Text.Trim();
            COOItem_Info.Invoice_No_Date = txtInvoiceNo.Text.Trim();
        }

        /// <summary>
        /// Both buttons need a saved row, because GetReportRecord reads from COO_ITEMS_NEW rather
        /// than from the form.
        /// </summary>
        private void SetControlEnable()
        {
            btnPreview.Enabled = EntryMode == "EDIT";
            btnPrint.Enabled = EntryMode == "EDIT";
        }

        #region Printing Methods
        /// <summary>
        /// The IsBusy check drops repeated clicks; calling RunWorkerAsync while the worker is
        /// running would throw.
        /// </summary>
        private void StartWork()
        {
            if (!bgWorker.IsBusy)
                bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. Invoke shows the progress panel synchronously on the UI thread
        /// before the queries start. Any failed step sets e.Cancel, which the completion handler
        /// treats as a silent stop.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SetProgressBarDelegate eDelegate = new SetProgressBarDelegate(SetProgressBar);
            this.Invoke(eDelegate, new object[] { true });
            if (GetReportRecord())
            {
                if (!Init_Report.InitReports(dsRecord, ref dsPrint))
                    e.Cancel = true;
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Back on the UI thread, the handler hides the panel first. An exception thrown in DoWork
        /// arrives as e.Error and is shown; a cancelled run shows nothing; otherwise the report is
        /// displayed.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panelBar.Visible = false;
            if (e.Error != null)
                MessageBox.Show(e.Error.Source + "\n" + e.Error.Message, "COO Printing",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (e.Cancelled)
            {
            }
            else
                ShowReport();
        }

        /// <summary>
        /// Centres the panel on the form. For example, a form 900 wide and a panel 327 wide give
        /// Left = 450 − 163 = 287.
        /// </summary>
        private void SetProgressBar(bool bVisible)
        {
            panelBar.Left = (this.Width / 2) - (panelBar.Width / 2);
            panelBar.Top = (this.Height / 2) - (panelBar.Height / 2);
            panelBar.Visible = bVisible;
        }

        /// <summary>
        /// Reads the saved row matching the entity's Doc_Type, so unsaved edits are not printed.
        /// Reference descriptions come from the PORT and COUNTRY tables in the TableDB database,
        /// and Receipt_Desc and Issue_Desc are returned as empty constant columns.
        /// </summary>
        private bool GetReportRecord()
        {
            string sSQL = "SELECT COO.*, J.*, D.*, " +
                    "IsC.DESC1 AS ORIGIN_DESC, LD.DESC1 AS LOAD_DESC, " +
                    "DD.DESC1 AS DISC_DESC, FD.DESC1 AS FINAL_DESC, ImC.DESC1 AS IMPORTING_COUNTRY, " +
                    "'' AS Receipt_Desc, '' AS Issue_Desc " +
                    "FROM COO_ITEMS_NEW AS COO " +
                    "LEFT OUTER JOIN JOBFILE AS J ON J.JOB_NO = COO.JOB_NO AND J.BRANCH = COO.BRANCH " +
                    "LEFT OUTER JOIN C2DTLS D ON D.JOB_NO = J.JOB_NO AND D.BRANCH = J.BRANCH " +
                    "LEFT OUTER JOIN " + RefTable_Database + ".dbo.PORT LD ON LD.CODE = COO.Load_Port " +
                    "LEFT OUTER JOIN " + RefTable_Database + ".dbo.PORT DD ON DD.CODE = COO.Disch_Port " +
                    "LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY FD ON FD.CODE = COO.Final_Dest " +
                    "LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY IsC ON IsC.CODE = COO.Issued_Country " +
                    "LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY ImC ON ImC.CODE = COO.Import_Country " +
                    "WHERE COO.JOB_NO = '" + SqlValue(Job_No) + "' AND COO.BRANCH = '" + SqlValue(Branch) + "' " +
                    "AND COO.DOC_TYPE = '" + SqlValue(COOItem_Info.Doc_Type) + "'";
            return DBConnect.GetTableRecords("COO_HEADER", sSQL, ref dsRecord);
        }

        private void ShowReport()
        {
            // The template is chosen by document type. The last argument comes from the radio
            // group, where Laser Print is true and Dot Matrix is false; the designer's default is
            // false.
            XtraReport myReport = Init_Report.LoadReportDocument(txtDoc_Type.EditValue.ToString(), false, 
                Convert.ToBoolean(txtPrintType.EditValue));
            if (myReport == null)
                MessageBox.Show("No templete is loaded!", "COO Printing", 
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // Binds the dataset built by InitReports in the worker.
                myReport.DataSource = dsPrint;
                if (!bPrint)
                {
                    // The viewer form is opened through FormControl.OpenWinForm under this form's
                    // parent.
                    System.Windows.Forms.Form frmTemp = new DevExpressReportViewer(myReport, "COO - " + txtDoc_Type.Text);
                    FormControl.OpenWinForm(this.ParentForm, "COO", ref frmTemp);
                }
                else
                    myReport.PrintDialog();
            }
        }
        #endregion

        /// <summary>
        /// Reacts only when the selected type differs from the entity's Doc_Type, so assignments
        /// made by UpdateInputFieldValue with the same value do nothing.
        /// </summary>
        private void txtDoc_Type_EditValueChanged(object sender, EventArgs e)
        {
            System.Data.DataRow dr;
            string sSQL = "";
            if (COOItem_Info.Doc_Type != txtDoc_Type.EditValue.ToString())
            {
                sSQL = "Select Count(JOB_NO) FROM COO_ITEMS_NEW WHERE BRANCH = '" + SqlValue(Branch) + "' " +
                    "AND JOB_NO = '" + SqlValue(Job_No) + "' AND Doc_Type = '" + SqlValue(txtDoc_Type.EditValue.ToString()) + "'";
                // When FetchRecord returns true for the count query, the saved row for the new
                // type replaces the entity and all controls.
                if (DBConnect.FetchRecord(sSQL))
                {
                    sSQL = "SELECT * FROM COO_ITEMS_NEW WHERE BRANCH = '" + SqlValue(Branch) + "' " +
                        "AND JOB_NO = '" + SqlValue(Job_No) + "' AND Doc_Type = '" + SqlValue(txtDoc_Type.EditValue.ToString()) + "'";
                    if (DBConnect.GetTableRecords("COO_ITEMS_NEW", sSQL, ref DBDataset))
                    {
                        // If the row query fails or returns nothing, the form keeps its current
                        // values and mode.
                        if (DBDataset.Tables["COO_ITEMS_NEW"].Rows.Count > 0)
                        {
                            dr = DBDataset.Tables["COO_ITEMS_NEW"].Rows[0];
                            COOItem_Info = COOItem_BaseClass.UpdateFieldName_COOItems(dr);
                            EntryMode = "EDIT";
                            UpdateInputFieldValue();
                            SetControlEnable();
                        }
                    }
                }
                else
                {
                    // Only the document type changes here; every other field keeps what the user
                    // sees. NEW mode disables Preview and Print until a save.
                    COOItem_Info.Doc_Type = txtDoc_Type.EditValue.ToString();
                    EntryMode = "NEW";
                    SetControlEnable();
                }
            }
        }
    } // End Public Class
} // End namepspace
