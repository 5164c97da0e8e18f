/*
 * Shows a Windows form for editing one ocean bill of lading record ("FORM_OBL") of a job and
 * branch, and previews or prints it. On load it binds the port and country lookups, then reads the
 * saved COO_ITEMS_NEW row, or seeds a new entry from the job, its traders, its sea file and its
 * containers. Every value passes through the shared COOItem_Info object: records are copied into
 * it, then into the editors, and on save back from the editors. Preview and Print stay disabled
 * until a saved record exists. They run a BackgroundWorker that queries and prepares the report
 * data, and then show or print the report on the UI thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library.Utility;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraReports.UI;

namespace SolvoRio.IXNEDEX_COO
{
	/// <summary>
	/// The form keeps all state in its fields, so one instance edits one job and branch pair for
	/// its whole life.
	/// </summary>
	public class COO_Print_Entry_New : DevExpress.XtraEditors.XtraForm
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
		private DevExpress.XtraEditors.TextEdit txtExName;
		private DevExpress.XtraEditors.TextEdit txtExAddress3;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.TextEdit txtExAddress2;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.TextEdit txtExAddress1;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.TextEdit txtNoName;
		private DevExpress.XtraEditors.TextEdit txtNoAddress3;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.TextEdit txtNoAddress2;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.TextEdit txtNoAddress1;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.MemoEdit txtMeasurement;
		private DevExpress.XtraEditors.ImageComboBoxEdit txtDoc_Type;
		/// <summary>
		/// DBDataset is reused by every load and save query; each query reads back the table it
		/// filled by name ("COO_ITEMS_NEW", "CargoCare", "SEAFILE", "JCONTAINE").
		/// </summary>
		private DataSet DBDataset = new DataSet();
		private DataSet TableDBDataset = new DataSet();
		/// <summary>
		/// dsPrint is filled by Init_Report.InitReports from dsRecord and becomes the report's data
		/// source in ShowReport.
		/// </summary>
		private DataSet dsPrint = new DataSet();
		private DataSet dsRecord = new DataSet();
		/// <summary>
		/// Both connection fields start as new instances but are replaced in the constructor by the
		/// connections the caller passes in.
		/// </summary>
		private SolvoRio.Library.DBComponents.DBMethods DBConnect = new DBMethods();
		private SolvoRio.Library.DBComponents.DBMethods TableDBConnect = new DBMethods();
		private COOItems_New_BaseClass COOItem_BaseClass = new COOItems_New_BaseClass();
		/// <summary>
		/// COOItem_Info is the single in-memory copy of the record, read by the editors, the save
		/// call and the report query's Doc_Type filter.
		/// </summary>
		private COOItems_New_BaseClass.Entity_FieldName COOItem_Info = new COOItems_New_BaseClass.Entity_FieldName();
		private Initialize_Reports_Class Init_Report = new Initialize_Reports_Class();
		private string Job_No = "";
		private string Branch = "";
		private string User_ID = "";
		/// <summary>
		/// "NEW" until a FORM_OBL row is found or saved, then "EDIT"; SetControlEnable enables
		/// Preview and Print only in "EDIT".
		/// </summary>
		private string EntryMode = "NEW";
		/// <summary>
		/// Names the database holding the PORT and COUNTRY reference tables, spliced into the
		/// report query as a three-part name; String.Format turns a missing "TableDB" setting into
		/// "".
		/// </summary>
		private string RefTable_Database = String.Format("{0}", System.Configuration.ConfigurationSettings.AppSettings["TableDB"]);
		/// <summary>
		/// Set by the Preview or Print button just before the worker starts; ShowReport reads it
		/// afterwards to choose the viewer or the print dialog.
		/// </summary>
		private bool bPrint = false;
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
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.LabelControl labelControl19;
		private DevExpress.XtraEditors.GroupControl groupControl5;
		private DevExpress.XtraEditors.SimpleButton btnPrint;
		private DevExpress.XtraEditors.SimpleButton btnPreview;
		private System.ComponentModel.BackgroundWorker bgWorker;
		private DevExpress.XtraEditors.PanelControl panelBar;
		private DevExpress.XtraEditors.MarqueeProgressBarControl pBar;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.TextEdit txtDeliveryName;
		private DevExpress.XtraEditors.TextEdit txtDeliveryAdd1;
		private DevExpress.XtraEditors.TextEdit txtDeliveryAdd3;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraEditors.TextEdit txtDeliveryAdd2;
		private DevExpress.XtraEditors.TextEdit txtNoOfContainer;
		private DevExpress.XtraEditors.LabelControl labelControl27;
		private DevExpress.XtraEditors.TextEdit txtFreightCharges;
		private DevExpress.XtraEditors.LabelControl labelControl26;
		private DevExpress.XtraEditors.TextEdit txtNoOriginalBL;
		private DevExpress.XtraEditors.LabelControl labelControl25;
		private DevExpress.XtraEditors.TextEdit txtFreightPayable;
		private DevExpress.XtraEditors.LabelControl labelControl24;
		private DevExpress.XtraEditors.LabelControl labelControl23;
		private DevExpress.XtraEditors.TextEdit txtVessel2;
		private DevExpress.XtraEditors.LabelControl labelControl22;
		private DevExpress.XtraEditors.DateEdit txtIssueDate;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl labelControl28;
		private DevExpress.XtraEditors.LookUpEdit txtIssuePlace;
		private DevExpress.XtraEditors.LabelControl labelControl29;
		private DevExpress.XtraEditors.RadioGroup txtPrintType;
		private DevExpress.XtraEditors.TextEdit txtReceiptPlace;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Lets the worker thread reach SetProgressBar through Invoke, because the panel can only
		/// be changed on the UI thread.
		/// </summary>
		private delegate void SetProgressBarDelegate(bool bVisible);

		/// <summary>
		/// Only stores the connections and keys here; no data is read until the Load event.
		/// </summary>
		public COO_Print_Entry_New(SolvoRio.Library.DBComponents.DBMethods DBConnection, SolvoRio.Library.DBComponents.DBMethods TableDBConnection, string sJob_No, string sBranch, string sUser_ID)
		{
			this.DBConnect = DBConnection;
			this.TableDBConnect = TableDBConnection;
			Job_No = sJob_No;
			Branch = sBranch;
			User_ID = sUser_ID;
			InitializeComponent();
		}

		/// <summary>
		/// Lookups are bound before LoadRecord, so the codes that UpdateInputFieldValue writes into
		/// the lookup editors' EditValue have rows to match.
		/// </summary>
		private void COO_Print_Entry_New_Load(object sender, System.EventArgs e)
		{
			LoadLookup();
			LoadRecord();
			SetControlEnable();
		}

		/// <summary>
		/// With KeyPreview on, Escape closes the form from any focused editor; the close still goes
		/// through FormClosing.
		/// </summary>
		private void COOItemEntry_New_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					this.Close();
					break;
			}
		}

		private void COO_Print_Entry_New_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (bgWorker.IsBusy)
			{
				// Closing is refused while the worker runs, because its Invoke and completion
				// handler still use this form's controls.
				e.Cancel = true;
			}
		}

		#region " Functions "
		/// <summary>
		/// Fills COOItem_Info from the existing FORM_OBL row if there is one, otherwise from job
		/// data, and always ends by copying it into the editors.
		/// </summary>
		private void LoadRecord()
		{
			// Starts from default field values, so if the first query fails the editors show those
			// defaults.
			COOItem_Info = COOItem_BaseClass.Init_FieldName();
			string strFilter = "SELECT * FROM COO_ITEMS_NEW WHERE BRANCH = '" + QuoteSql(Branch) + "' AND JOB_NO = '" + QuoteSql(Job_No) + "' AND Doc_Type = 'FORM_OBL'";
			if (DBConnect.GetTableRecords("COO_ITEMS_NEW", strFilter, ref DBDataset))
			{
				if (DBDataset.Tables["COO_ITEMS_NEW"].Rows.Count > 0)
				{
					DataRow dr = DBDataset.Tables["COO_ITEMS_NEW"].Rows[0];
					COOItem_Info = COOItem_BaseClass.UpdateFieldName_COOItems(dr);
					// A saved row exists, so Preview and Print become available once
					// SetControlEnable runs in the Load handler.
					EntryMode = "EDIT";
				}
				else // NEW COO Entry
				{
					// The left joins pick the trader rows by CATEGORY: '1' and '2' with SMK_TYPE
					// 'K2' become the shipper and consignee aliases, and any '3' becomes notify.
					// AssignCargoCareDetails reads these aliases by name.
					strFilter = " " +
						"SELECT J.*, B.*, T.NAME AS SHIPPER_NAME, " +
						"T.ADDRESS1 AS SHIPPER_ADDR1, T.ADDRESS2 AS SHIPPER_ADDR2, T.ADDRESS3 AS SHIPPER_ADDR3, T.ADDRESS4 AS SHIPPER_ADDR4, " +
						"TE.NAME AS CONSIGNEE_NAME, " +
						"TE.ADDRESS1 AS CONSIGNEE_ADDR1, TE.ADDRESS2 AS CONSIGNEE_ADDR2, " +
						"TE.ADDRESS3 AS CONSIGNEE_ADDR3, TE.ADDRESS4 AS CONSIGNEE_ADDR4, " +
						"NT.NAME AS NOTIFY_NAME, " +
						"NT.ADDRESS1 AS NOTIFY_ADDR1, NT.ADDRESS2 AS NOTIFY_ADDR2, " +
						"NT.ADDRESS3 AS NOTIFY_ADDR3, NT.ADDRESS4 AS NOTIFY_ADDR4 " +
						"FROM JOBFILE J " +
						"LEFT OUTER JOIN JCOMBINE B ON B.JOB_NO = J.JOB_NO AND B.BRANCH = J.BRANCH " +
						"LEFT OUTER JOIN C2DTLS DTL ON DTL.JOB_NO = J.JOB_NO AND DTL.BRANCH = J.BRANCH " +
						"LEFT OUTER JOIN JOBTRD T " +
						"ON J.JOB_NO = T.JOB_NO AND J.BRANCH = T.BRANCH AND T.CATEGORY = '1' AND T.SMK_TYPE = 'K2' " +
						"LEFT OUTER JOIN JOBTRD TE " +
						"ON J.JOB_NO = TE.JOB_NO AND J.BRANCH = TE.BRANCH AND TE.CATEGORY = '2' AND TE.SMK_TYPE = 'K2' " +
						"LEFT OUTER JOIN JOBTRD NT " +
						"ON J.JOB_NO = NT.JOB_NO AND J.BRANCH = NT.BRANCH AND NT.CATEGORY = '3' " +
						"WHERE J.JOB_NO = '" + QuoteSql(Job_No) + "' AND J.BRANCH = '" + QuoteSql(Branch) + "'";
					// Only the first returned row is used; if the joins return no row,
					// COOItem_Info keeps its defaults.
					if (DBConnect.GetTableRecords("CargoCare", strFilter, ref DBDataset))
					{
						if (DBDataset.Tables["CargoCare"].Rows.Count > 0)
						{
							DataRow dr = DBDataset.Tables["CargoCare"].Rows[0];
							AssignCargoCareDetails(dr);
							EntryMode = "NEW";
						}
					}
                    // Container marks are collected for a new entry whether or not the job query
                    // returned a row.
                    strFilter = "SELECT * FROM JCONTAINE WHERE JOB_NO = '" + QuoteSql(Job_No) + "' AND BRANCH = '" + QuoteSql(Branch) + "'";
					if (DBConnect.GetTableRecords("JCONTAINE", strFilter, ref DBDataset))
					{
						foreach (DataRow dr in DBDataset.Tables["JCONTAINE"].Rows)
						{
							// Each container adds one line "CT_NO/SEAL_NO". For example, rows
							// (C1,S1) and (C2,S2) give "C1/S1\nC2/S2\n" after any text Marking
							// already held.
							COOItem_Info.Marking += dr["CT_NO"].ToString().Trim() + "/" + dr["SEAL_NO"].ToString().Trim() + "\n";
						}
					}
				}
			}
			UpdateInputFieldValue();
		}

		/// <summary>
		/// Both lookup loads fill TableDBDataset. Each pair of editors is bound only if its load
		/// returns true, so a failed load leaves those editors without a list.
		/// </summary>
		private void LoadLookup()
		{
			if (LookupRecord.LoadRecord.ISOPort(ref TableDBDataset, TableDBConnect))
			{
				DataTable dtPort = TableDBDataset.Tables["PORT"];
				LookupRecord.AssignLookup.ISOPort(txtLoadPort, dtPort);
				LookupRecord.AssignLookup.ISOPort(txtDischPort, dtPort);
			}
			if (LookupRecord.LoadRecord.Country(ref TableDBDataset, TableDBConnect))
			{
				DataTable dtCountry = TableDBDataset.Tables["COUNTRY"];
				LookupRecord.AssignLookup.Country(txtFinalDest, dtCountry);
				LookupRecord.AssignLookup.Country(txtIssuePlace, dtCountry);
			}
		}

		private void AssignCargoCareDetails(DataRow dr)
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
			COOItem_Info.Issued_Country = dr["ORIGIN"].ToString().Trim();

			// Runs last, so the sea-file values are added on top of the trader values already set.
			GetDetailByTransportMode(dr["TRPT_MODE"].ToString().Trim());
		}
		
		/// <summary>
		/// Only mode "1" reads further data. For "4" or any other value, the shipment fields keep
		/// their defaults.
		/// </summary>
		private void GetDetailByTransportMode(string Trpt_Mode)
		{
			string strSQL = "";
			switch (Trpt_Mode)
			{
				case "1": // For Sea
					strSQL = "SELECT * FROM SEAFILE WHERE JOB_NO = '" + QuoteSql(Job_No) + "' AND BRANCH = '" + QuoteSql(Branch) + "'";
					if (DBConnect.GetTableRecords("SEAFILE", strSQL, ref DBDataset))
					{
						if (DBDataset.Tables["SEAFILE"].Rows.Count > 0)
						{
							DataRow dr = DBDataset.Tables["SEAFILE"].Rows[0];
							COOItem_Info.BL_No = dr["OCEAN_BL"].ToString().Trim();
							// A null ETD_DATE falls back to GlobalParameter.DefaultDate, so
							// Convert.ToDateTime never sees DBNull.
							COOItem_Info.Depart_Date = Convert.ToDateTime(dr["ETD_DATE"] != DBNull.Value ? dr["ETD_DATE"] : SolvoRio.Library_Resources.GlobalParameter.DefaultDate);
							COOItem_Info.Vessel_Name = dr["VESSEL"].ToString().Trim();
							COOItem_Info.Load_Port = dr["LOAD_PORT"].ToString().Trim();
							COOItem_Info.Disch_Port = dr["DISC_PORT"].ToString().Trim();
							COOItem_Info.Final_Dest = dr["FINAL_PORT"].ToString().Trim();
							// Import_Country gets the final-destination code; the report query
							// joins it to COUNTRY as IMPORTING_COUNTRY.
							COOItem_Info.Import_Country = COOItem_Info.Final_Dest;
						}
					}
					break;
				case "4": // For Air
					break;
			} // End Switch
		}

		/// <summary>
		/// Editor values are copied into COOItem_Info first, so the save writes what is on screen.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			UpdateFieldNameValue();
			if (COOItem_BaseClass.SaveCOOItemsRecord(ref DBDataset, DBConnect, COOItem_Info))
			{
				MessageBox.Show("Record saved!", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// After a successful save the record counts as existing, which enables Preview and
				// Print; on failure nothing changes.
				EntryMode = "EDIT";
				SetControlEnable();
			}
		}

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

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// While the worker runs, Cancel is ignored rather than queued.
			if (!bgWorker.IsBusy) this.Close();
		}

		/// <summary>
		/// Lookup editors get raw codes through EditValue, and the two date editors get DateTime
		/// values; everything else is plain text.
		/// </summary>
		private void UpdateInputFieldValue()
		{
			txtJob_No.Text = COOItem_Info.Job_No;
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

			txtDeliveryName.Text = COOItem_Info.Delivery_Name;
			txtDeliveryAdd1.Text = COOItem_Info.Delivery_Address1;
			txtDeliveryAdd2.Text = COOItem_Info.Delivery_Address2;
			txtDeliveryAdd3.Text = COOItem_Info.Delivery_Address3;

			txtBLNumber.Text = COOItem_Info.BL_No;
			txtDepartureDate.DateTime = COOItem_Info.Depart_Date;
			txtVessel.Text = COOItem_Info.Vessel_Name;
			txtLoadPort.EditValue = COOItem_Info.Load_Port;
			txtDischPort.EditValue = COOItem_Info.Disch_Port;
			txtFinalDest.EditValue = COOItem_Info.Final_Dest;
			txtReceiptPlace.EditValue = COOItem_Info.Receipt_Place;
            	
			txtFreightPayable.Text = COOItem_Info.Freight_Payable;
			txtNoOriginalBL.Text = COOItem_Info.No_Original_BL;
			txtVessel2.Text = COOItem_Info.Vessel_Name2;
			txtNoOfContainer.Text = COOItem_Info.No_of_CT;
			txtFreightCharges.Text = COOItem_Info.Freight_Charges;
			txtIssuePlace.EditValue = COOItem_Info.Issued_Country;

			txtIssueDate.DateTime = COOItem_Info.Issued_Date;
			txtMarking.Text = COOItem_Info.Marking;
			txtDescription.Text = COOItem_Info.Description;
			txtGross_Weight.Text = COOItem_Info.Gross_Weight;
			// The measurement memo shows and saves the Invoice_No_Date field.
			txtMeasurement.Text = COOItem_Info.Invoice_No_Date;
		}

		/// <summary>
		/// Trims every text value before storing it. The lookup editors give their display text, so
		/// a code has to be cut out of it.
		/// </summary>
		private void UpdateFieldNameValue()
		{
			// Fixed to "FORM_OBL", the same type that LoadRecord filters on and that
			// GetReportRecord later uses.
			COOItem_Info.Doc_Type = "FORM_OBL";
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

			COOItem_Info.Delivery_Name = txtDeliveryName.Text.Trim();
			COOItem_Info.Delivery_Address1 = txtDeliveryAdd1.Text.Trim();
			COOItem_Info.Delivery_Address2 = txtDeliveryAdd2.Text.Trim();
			COOItem_Info.Delivery_Address3 = txtDeliveryAdd3.Text.Trim();

			COOItem_Info.BL_No = txtBLNumber.Text.Trim();
			COOItem_Info.Depart_Date = txtDepartureDate.DateTime;
			COOItem_Info.Vessel_Name = txtVessel.Text.Trim();
			// Keeps the text before the first '-'. For example, "ABC - Name" gives "ABC". Text
			// with no dash is kept whole, and empty text gives "".
			COOItem_Info.Load_Port = txtLoadPort.Text.Split('-').GetValue(0).ToString().Trim();
			COOItem_Info.Disch_Port = txtDischPort.Text.Split('-').GetValue(0).ToString().Trim();
			COOItem_Info.Final_Dest = txtFinalDest.Text.Split('-').GetValue(0).ToString().Trim();
			COOItem_Info.Receipt_Place = txtReceiptPlace.Text.Trim();

			COOItem_Info.Freight_Payable = txtFreightPayable.Text.Trim();
			COOItem_Info.No_Original_BL = txtNoOriginalBL.Text.Trim();
			COOItem_Info.Vessel_Name2 = txtVessel2.Text.Trim();
			COOItem_Info.No_of_CT = txtNoOfContainer.Text.Trim();
			COOItem_Info.Freight_Charges = txtFreightCharges.Text.Trim();
			COOItem_Info.Issued_Country = txtIssuePlace.Text.Split('-').GetValue(0).ToString().Trim();

			COOItem_Info.Issued_Date = txtIssueDate.DateTime;
			COOItem_Info.Marking = txtMarking.Text.Trim();
			COOItem_Info.Description = txtDescription.Text.Trim();
			COOItem_Info.Gross_Weight = txtGross_Weight.Text.Trim();
			COOItem_Info.Invoice_No_Date = txtMeasurement.Text.Trim();
		}

		private void SetControlEnable()
		{
			btnPreview.Enabled = EntryMode == "EDIT";
			btnPrint.Enabled = EntryMode == "EDIT";
		}

		/// <summary>
		/// Doubles each single quote so a value stays inside its SQL literal, so "O'Neil" becomes
		/// "O''Neil"; null becomes "".
		/// </summary>
		private static string QuoteSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
		#endregion

		#region " Background Processing Functions "
		/// <summary>
		/// The IsBusy check stops a second click from calling RunWorkerAsync on a busy worker,
		/// which would throw InvalidOperationException.
		/// </summary>
		private void StartWork()
		{
			if (!bgWorker.IsBusy) 
				bgWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on a worker thread. Setting e.Cancel makes RunWorkerCompleted see Cancelled, so no
		/// report is shown when the query or the preparation fails.
		/// </summary>
		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			SetProgressBarDelegate pBarDelegate = new SetProgressBarDelegate(SetProgressBar);
			// Invoke blocks until the UI thread has centred and shown the progress panel.
			this.Invoke(pBarDelegate, new object[] { true });
			if (GetReportRecord())
			{
				// InitReports turns the queried rows in dsRecord into the print dataset dsPrint.
				if (!Init_Report.InitReports(dsRecord, ref dsPrint))
				{
					e.Cancel = true;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Runs on the UI thread and hides the panel in every case. An exception thrown in DoWork
		/// arrives here as e.Error and is shown instead of the report.
		/// </summary>
		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			panelBar.Visible = false;
			if (e.Error != null)
				MessageBox.Show(e.Error.Source + "\n" + e.Error.Message, "OBL Printing", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (!e.Cancelled)
				ShowReport();
		}

		private void SetProgressBar(bool bVisible)
		{
			// Centres the panel using integer division. For example, a form 960 wide and a panel
			// 327 wide give Left = 480 - 163 = 317.
			panelBar.Left = (this.Width / 2) - (panelBar.Width / 2);
			panelBar.Top = (this.Height / 2) - (panelBar.Height / 2);
			panelBar.Visible = bVisible;
		}

		/// <summary>
		/// Joins the saved record with the job and its details, and turns the port and country
		/// codes into descriptions. The result is stored in dsRecord under "COO_HEADER".
		/// </summary>
		private bool GetReportRecord()
		{
			// The IsC and Issue joins both use Issued_Country, so ORIGIN_DESC and Issue_Desc come
			// from the same country row.
			string strSQL = 
				"SELECT COO.*, J.*, D.*, IsC.DESC1 AS ORIGIN_DESC, LD.DESC1 AS LOAD_DESC, DD.DESC1 AS DISC_DESC, FD.DESC1 AS FINAL_DESC, " + 
				"ImC.DESC1 AS IMPORTING_COUNTRY, Issue.DESC1 AS Issue_Desc " +
				"FROM COO_ITEMS_NEW AS COO " +
				"LEFT OUTER JOIN JOBFILE AS J ON J.JOB_NO = COO.JOB_NO AND J.BRANCH = COO.BRANCH " + 
				"LEFT OUTER JOIN C2DTLS D ON D.JOB_NO = J.JOB_NO AND D.BRANCH = J.BRANCH " + 
				"LEFT OUTER JOIN " + RefTable_Database + ".dbo.PORT LD ON LD.CODE = COO.Load_Port " +
				"LEFT OUTER JOIN " + RefTable_Database + ".dbo.PORT DD ON DD.CODE = COO.Disch_Port " +
				"LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY FD ON FD.CODE = COO.Final_Dest " +
				"LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY IsC ON IsC.CODE = COO.Issued_Country " +
				"LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY ImC ON ImC.CODE = COO.Import_Country " +
				"LEFT OUTER JOIN " + RefTable_Database + ".dbo.COUNTRY Issue ON Issue.CODE = COO.Issued_Country " + 
				"WHERE COO.JOB_NO = '" + QuoteSql(Job_No) + "' AND COO.BRANCH = '" + QuoteSql(Branch) + "' AND COO.DOC_TYPE = '" + QuoteSql(COOItem_Info.Doc_Type) + "'";
			return (DBConnect.GetTableRecords("COO_HEADER", strSQL, ref dsRecord));
		}

		private void ShowReport()
		{
			// The print-type radio group gives true for "Laser Print" and false for "Dot Matrix",
			// which is the starting value.
			XtraReport myReport = Init_Report.LoadReportDocument("FORM_OBL", false, Convert.ToBoolean(txtPrintType.EditValue));
			if (myReport == null)
			{
				MessageBox.Show("No templete is loaded!", "OBL Printing", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				myReport.DataSource = dsPrint;
				// A preview opens a viewer window through FormControl.OpenWinForm under this
				// form's parent and returns; a print opens the print dialog.
				if (bPrint == false)
				{
					Form prtReport = new DevExpressReportViewer(myReport, "Ocean Bill Of Lading");
					FormControl.OpenWinForm(this.ParentForm, "COO", ref prtReport);
					return;
				}
				if (bPrint)
				{
					myReport.PrintDialog();
				}
			}
		}
		#endregion

		/// <summary>
		/// Loads an already saved record of the newly chosen document type, copies it into the
		/// editors and switches to edit mode. Nothing changes if the type is unchanged or no such
		/// record is found.
		/// </summary>
		private void txtDoc_Type_EditValueChanged(object sender, System.EventArgs e)
		{
			string strSQL = "";
			// Skipped when the chosen type equals the current one, so setting the same value again
			// does not reload the record.
			if (COOItem_Info.Doc_Type != txtDoc_Type.EditValue.ToString())
			{
				strSQL = "Select Count(JOB_NO) FROM COO_ITEMS_NEW " + 
					"WHERE BRANCH = '" + QuoteSql(Branch) + "' AND " +
					"JOB_NO = '" + QuoteSql(Job_No) + "' AND " +
					"Doc_Type = '" + QuoteSql(txtDoc_Type.EditValue.ToString()) + "'"; 
				// The full row is read only when DBConnect.FetchRecord returns true for the count
				// query.
				if (DBConnect.FetchRecord(strSQL))
				{					
					strSQL = "SELECT * FROM COO_ITEMS_NEW WHERE BRANCH = '" + QuoteSql(Branch) + 
							"' AND JOB_NO = '" + QuoteSql(Job_No) + 
							"' AND Doc_Type = '" + QuoteSql(txtDoc_Type.EditValue.ToString()) + "'"; 
					if (DBConnect.GetTableRecords("COO_ITEMS_NEW", strSQL, ref DBDataset))
					{
						if (DBDataset.Tables["COO_ITEMS_NEW"].Rows.Count > 0)
						{
							DataRow dr = DBDataset.Tables["COO_ITEMS_NEW"].Rows[0];
							COOItem_Info = COOItem_BaseClass.UpdateFieldName_COOItems(dr);
							EntryMode = "EDIT";

							UpdateInputFieldValue();
							SetControlEnable();
						}
					}
				}
			}
		}

		/// <summary>
		/// Disposes the designer's component container before the base form cleans up.
		/// </summary>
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
		/// Also connects the form's Load, KeyUp and FormClosing events, the button clicks, the
		/// document-type change and the worker's DoWork and RunWorkerCompleted events to the
		/// handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COO_Print_Entry_New));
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
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.txtExName = new DevExpress.XtraEditors.TextEdit();
			this.txtExAddress1 = new DevExpress.XtraEditors.TextEdit();
			this.txtExAddress3 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.txtExAddress2 = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.txtNoName = new DevExpress.XtraEditors.TextEdit();
			this.txtNoAddress1 = new DevExpress.XtraEditors.TextEdit();
			this.txtNoAddress3 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.txtNoAddress2 = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.txtDeliveryName = new DevExpress.XtraEditors.TextEdit();
			this.txtDeliveryAdd1 = new DevExpress.XtraEditors.TextEdit();
			this.txtDeliveryAdd3 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
			this.txtDeliveryAdd2 = new DevExpress.XtraEditors.TextEdit();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
			this.txtIssuePlace = new DevExpress.XtraEditors.LookUpEdit();
			this.txtIssueDate = new DevExpress.XtraEditors.DateEdit();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.txtNoOfContainer = new DevExpress.XtraEditors.TextEdit();
			this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
			this.txtFreightCharges = new DevExpress.XtraEditors.TextEdit();
			this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
			this.txtLoadPort = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.txtNoOriginalBL = new DevExpress.XtraEditors.TextEdit();
			this.txtDischPort = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
			this.txtFreightPayable = new DevExpress.XtraEditors.TextEdit();
			this.txtFinalDest = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
			this.txtVessel2 = new DevExpress.XtraEditors.TextEdit();
			this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
			this.txtBLNumber = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.txtVessel = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txtDepartureDate = new DevExpress.XtraEditors.DateEdit();
			this.txtMeasurement = new DevExpress.XtraEditors.MemoEdit();
			this.txtDoc_Type = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
			this.panelBar = new DevExpress.XtraEditors.PanelControl();
			this.pBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
			this.txtPrintType = new DevExpress.XtraEditors.RadioGroup();
			this.txtReceiptPlace = new DevExpress.XtraEditors.TextEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.txtExAddress1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExAddress3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExAddress2.Properties)).BeginInit();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
			this.xtraTabControl2.SuspendLayout();
			this.xtraTabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNoName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoAddress1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoAddress3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoAddress2.Properties)).BeginInit();
			this.xtraTabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdd1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdd3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdd2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIssuePlace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIssueDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIssueDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoOfContainer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFreightCharges.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLoadPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoOriginalBL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDischPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFreightPayable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFinalDest.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVessel2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBLNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMeasurement.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDoc_Type.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
			this.groupControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelBar)).BeginInit();
			this.panelBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrintType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReceiptPlace.Properties)).BeginInit();
			this.SuspendLayout();

			this.txtGross_Weight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.txtGross_Weight.Location = new System.Drawing.Point(441, 51);
			this.txtGross_Weight.Name = "txtGross_Weight";
			this.txtGross_Weight.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtGross_Weight.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtGross_Weight.Size = new System.Drawing.Size(171, 145);
			this.txtGross_Weight.TabIndex = 3;

			this.txtJob_No.Enabled = false;
			this.txtJob_No.EnterMoveNextControl = true;
			this.txtJob_No.Location = new System.Drawing.Point(68, 12);
			this.txtJob_No.Name = "txtJob_No";
			this.txtJob_No.Properties.Appearance.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtJob_No.Properties.Appearance.Options.UseForeColor = true;
			this.txtJob_No.Size = new System.Drawing.Size(126, 20);
			this.txtJob_No.TabIndex = 0;

			this.labelControl6.Location = new System.Drawing.Point(18, 15);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(44, 13);
			this.labelControl6.TabIndex = 60;
			this.labelControl6.Text = "Job No. :";

			this.txtMarking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.txtMarking.Location = new System.Drawing.Point(9, 51);
			this.txtMarking.Name = "txtMarking";
			this.txtMarking.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtMarking.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtMarking.Size = new System.Drawing.Size(143, 145);
			this.txtMarking.TabIndex = 1;

			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.txtDescription.Location = new System.Drawing.Point(158, 51);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtDescription.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtDescription.Size = new System.Drawing.Size(277, 145);
			this.txtDescription.TabIndex = 2;

			this.groupItemButton.Controls.Add(this.btnPrint);
			this.groupItemButton.Controls.Add(this.btnPreview);
			this.groupItemButton.Controls.Add(this.btnCancel);
			this.groupItemButton.Controls.Add(this.btnSave);
			this.groupItemButton.Location = new System.Drawing.Point(853, 13);
			this.groupItemButton.Name = "groupItemButton";
			this.groupItemButton.Size = new System.Drawing.Size(92, 192);
			this.groupItemButton.TabIndex = 7;

			this.btnPrint.Enabled = false;
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.Location = new System.Drawing.Point(5, 107);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(83, 35);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);

			this.btnPreview.Enabled = false;
			this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
			this.btnPreview.Location = new System.Drawing.Point(5, 66);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(83, 35);
			this.btnPreview.TabIndex = 1;
			this.btnPreview.Text = "Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);

			this.btnCancel.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_stop;
			this.btnCancel.Location = new System.Drawing.Point(5, 148);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(83, 37);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			this.btnSave.Image = global::SolvoRio.IXNEDEX_COO.Properties.Resources.document_lock;
			this.btnSave.Location = new System.Drawing.Point(5, 23);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(83, 37);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

			this.txtImAddress3.Location = new System.Drawing.Point(62, 86);
			this.txtImAddress3.Name = "txtImAddress3";
			this.txtImAddress3.Properties.MaxLength = 35;
			this.txtImAddress3.Size = new System.Drawing.Size(279, 20);
			this.txtImAddress3.TabIndex = 3;

			this.txtImAddress2.Location = new System.Drawing.Point(62, 60);
			this.txtImAddress2.Name = "txtImAddress2";
			this.txtImAddress2.Properties.MaxLength = 35;
			this.txtImAddress2.Size = new System.Drawing.Size(279, 20);
			this.txtImAddress2.TabIndex = 2;

			this.txtImAddress1.Location = new System.Drawing.Point(62, 34);
			this.txtImAddress1.Name = "txtImAddress1";
			this.txtImAddress1.Properties.MaxLength = 35;
			this.txtImAddress1.Size = new System.Drawing.Size(279, 20);
			this.txtImAddress1.TabIndex = 1;

			this.labelControl1.Location = new System.Drawing.Point(10, 37);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(46, 13);
			this.labelControl1.TabIndex = 68;
			this.labelControl1.Text = "Address :";

			this.txtImName.Location = new System.Drawing.Point(62, 8);
			this.txtImName.Name = "txtImName";
			this.txtImName.Properties.MaxLength = 35;
			this.txtImName.Size = new System.Drawing.Size(279, 20);
			this.txtImName.TabIndex = 0;

			this.labelControl7.Location = new System.Drawing.Point(22, 11);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(34, 13);
			this.labelControl7.TabIndex = 66;
			this.labelControl7.Text = "Name :";

			this.groupControl2.Controls.Add(this.xtraTabControl1);
			this.groupControl2.Location = new System.Drawing.Point(18, 38);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(357, 178);
			this.groupControl2.TabIndex = 2;
			this.groupControl2.Text = "Trader Details";

			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(2, 20);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl1.Size = new System.Drawing.Size(353, 156);
			this.xtraTabControl1.TabIndex = 69;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage1,
				this.xtraTabPage2});

			this.xtraTabPage1.Controls.Add(this.labelControl8);
			this.xtraTabPage1.Controls.Add(this.txtExName);
			this.xtraTabPage1.Controls.Add(this.txtExAddress1);
			this.xtraTabPage1.Controls.Add(this.txtExAddress3);
			this.xtraTabPage1.Controls.Add(this.labelControl9);
			this.xtraTabPage1.Controls.Add(this.txtExAddress2);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(344, 125);
			this.xtraTabPage1.Text = "Exporter";

			this.labelControl8.Location = new System.Drawing.Point(16, 11);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(34, 13);
			this.labelControl8.TabIndex = 66;
			this.labelControl8.Text = "Name :";

			this.txtExName.Location = new System.Drawing.Point(56, 8);
			this.txtExName.Name = "txtExName";
			this.txtExName.Properties.MaxLength = 35;
			this.txtExName.Size = new System.Drawing.Size(285, 20);
			this.txtExName.TabIndex = 0;

			this.txtExAddress1.Location = new System.Drawing.Point(56, 34);
			this.txtExAddress1.Name = "txtExAddress1";
			this.txtExAddress1.Properties.MaxLength = 35;
			this.txtExAddress1.Size = new System.Drawing.Size(285, 20);
			this.txtExAddress1.TabIndex = 1;

			this.txtExAddress3.Location = new System.Drawing.Point(56, 86);
			this.txtExAddress3.Name = "txtExAddress3";
			this.txtExAddress3.Properties.MaxLength = 35;
			this.txtExAddress3.Size = new System.Drawing.Size(285, 20);
			this.txtExAddress3.TabIndex = 3;

			this.labelControl9.Location = new System.Drawing.Point(4, 37);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(46, 13);
			this.labelControl9.TabIndex = 68;
			this.labelControl9.Text = "Address :";

			this.txtExAddress2.Location = new System.Drawing.Point(56, 60);
			this.txtExAddress2.Name = "txtExAddress2";
			this.txtExAddress2.Properties.MaxLength = 35;
			this.txtExAddress2.Size = new System.Drawing.Size(285, 20);
			this.txtExAddress2.TabIndex = 2;

			this.xtraTabPage2.Controls.Add(this.txtImName);
			this.xtraTabPage2.Controls.Add(this.labelControl7);
			this.xtraTabPage2.Controls.Add(this.txtImAddress3);
			this.xtraTabPage2.Controls.Add(this.txtImAddress1);
			this.xtraTabPage2.Controls.Add(this.labelControl1);
			this.xtraTabPage2.Controls.Add(this.txtImAddress2);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(344, 125);
			this.xtraTabPage2.Text = "Importer";

			this.groupControl3.Controls.Add(this.xtraTabControl2);
			this.groupControl3.Location = new System.Drawing.Point(18, 222);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(357, 179);
			this.groupControl3.TabIndex = 3;
			this.groupControl3.Text = "Third Party";

			this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl2.Location = new System.Drawing.Point(2, 20);
			this.xtraTabControl2.Name = "xtraTabControl2";
			this.xtraTabControl2.SelectedTabPage = this.xtraTabPage3;
			this.xtraTabControl2.Size = new System.Drawing.Size(353, 157);
			this.xtraTabControl2.TabIndex = 69;
			this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage3,
				this.xtraTabPage4});

			this.xtraTabPage3.Controls.Add(this.labelControl10);
			this.xtraTabPage3.Controls.Add(this.txtNoName);
			this.xtraTabPage3.Controls.Add(this.txtNoAddress1);
			this.xtraTabPage3.Controls.Add(this.txtNoAddress3);
			this.xtraTabPage3.Controls.Add(this.labelControl11);
			this.xtraTabPage3.Controls.Add(this.txtNoAddress2);
			this.xtraTabPage3.Name = "xtraTabPage3";
			this.xtraTabPage3.Size = new System.Drawing.Size(344, 126);
			this.xtraTabPage3.Text = "Notify Party";

			this.labelControl10.Location = new System.Drawing.Point(16, 11);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(34, 13);
			this.labelControl10.TabIndex = 66;
			this.labelControl10.Text = "Name :";

			this.txtNoName.Location = new System.Drawing.Point(56, 8);
			this.txtNoName.Name = "txtNoName";
			this.txtNoName.Properties.MaxLength = 35;
			this.txtNoName.Size = new System.Drawing.Size(285, 20);
			this.txtNoName.TabIndex = 0;

			this.txtNoAddress1.Location = new System.Drawing.Point(56, 34);
			this.txtNoAddress1.Name = "txtNoAddress1";
			this.txtNoAddress1.Properties.MaxLength = 35;
			this.txtNoAddress1.Size = new System.Drawing.Size(285, 20);
			this.txtNoAddress1.TabIndex = 1;

			this.txtNoAddress3.Location = new System.Drawing.Point(56, 86);
			this.txtNoAddress3.Name = "txtNoAddress3";
			this.txtNoAddress3.Properties.MaxLength = 35;
			this.txtNoAddress3.Size = new System.Drawing.Size(285, 20);
			this.txtNoAddress3.TabIndex = 3;

			this.labelControl11.Location = new System.Drawing.Point(4, 37);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(46, 13);
			this.labelControl11.TabIndex = 68;
			this.labelControl11.Text = "Address :";

			this.txtNoAddress2.Location = new System.Drawing.Point(56, 60);
			this.txtNoAddress2.Name = "txtNoAddress2";
			this.txtNoAddress2.Properties.MaxLength = 35;
			this.txtNoAddress2.Size = new System.Drawing.Size(285, 20);
			this.txtNoAddress2.TabIndex = 2;

			this.xtraTabPage4.Controls.Add(this.labelControl20);
			this.xtraTabPage4.Controls.Add(this.txtDeliveryName);
			this.xtraTabPage4.Controls.Add(this.txtDeliveryAdd1);
			this.xtraTabPage4.Controls.Add(this.txtDeliveryAdd3);
			this.xtraTabPage4.Controls.Add(this.labelControl21);
			this.xtraTabPage4.Controls.Add(this.txtDeliveryAdd2);
			this.xtraTabPage4.Name = "xtraTabPage4";
			this.xtraTabPage4.Size = new System.Drawing.Size(344, 126);
			this.xtraTabPage4.Text = "Delivery Agent";

			this.labelControl20.Location = new System.Drawing.Point(14, 11);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(34, 13);
			this.labelControl20.TabIndex = 73;
			this.labelControl20.Text = "Name :";

			this.txtDeliveryName.Location = new System.Drawing.Point(54, 8);
			this.txtDeliveryName.Name = "txtDeliveryName";
			this.txtDeliveryName.Properties.MaxLength = 35;
			this.txtDeliveryName.Size = new System.Drawing.Size(287, 20);
			this.txtDeliveryName.TabIndex = 69;

			this.txtDeliveryAdd1.Location = new System.Drawing.Point(54, 34);
			this.txtDeliveryAdd1.Name = "txtDeliveryAdd1";
			this.txtDeliveryAdd1.Properties.MaxLength = 35;
			this.txtDeliveryAdd1.Size = new System.Drawing.Size(287, 20);
			this.txtDeliveryAdd1.TabIndex = 70;

			this.txtDeliveryAdd3.Location = new System.Drawing.Point(54, 86);
			this.txtDeliveryAdd3.Name = "txtDeliveryAdd3";
			this.txtDeliveryAdd3.Properties.MaxLength = 35;
			this.txtDeliveryAdd3.Size = new System.Drawing.Size(287, 20);
			this.txtDeliveryAdd3.TabIndex = 72;

			this.labelControl21.Location = new System.Drawing.Point(2, 37);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(46, 13);
			this.labelControl21.TabIndex = 74;
			this.labelControl21.Text = "Address :";

			this.txtDeliveryAdd2.Location = new System.Drawing.Point(54, 60);
			this.txtDeliveryAdd2.Name = "txtDeliveryAdd2";
			this.txtDeliveryAdd2.Properties.MaxLength = 35;
			this.txtDeliveryAdd2.Size = new System.Drawing.Size(287, 20);
			this.txtDeliveryAdd2.TabIndex = 71;

			this.groupControl4.Controls.Add(this.txtReceiptPlace);
			this.groupControl4.Controls.Add(this.labelControl28);
			this.groupControl4.Controls.Add(this.txtIssuePlace);
			this.groupControl4.Controls.Add(this.txtIssueDate);
			this.groupControl4.Controls.Add(this.labelControl15);
			this.groupControl4.Controls.Add(this.txtNoOfContainer);
			this.groupControl4.Controls.Add(this.labelControl27);
			this.groupControl4.Controls.Add(this.txtFreightCharges);
			this.groupControl4.Controls.Add(this.labelControl26);
			this.groupControl4.Controls.Add(this.txtLoadPort);
			this.groupControl4.Controls.Add(this.labelControl12);
			this.groupControl4.Controls.Add(this.txtNoOriginalBL);
			this.groupControl4.Controls.Add(this.txtDischPort);
			this.groupControl4.Controls.Add(this.labelControl25);
			this.groupControl4.Controls.Add(this.labelControl13);
			this.groupControl4.Controls.Add(this.txtFreightPayable);
			this.groupControl4.Controls.Add(this.txtFinalDest);
			this.groupControl4.Controls.Add(this.labelControl24);
			this.groupControl4.Controls.Add(this.labelControl14);
			this.groupControl4.Controls.Add(this.labelControl23);
			this.groupControl4.Controls.Add(this.txtVessel2);
			this.groupControl4.Controls.Add(this.labelControl22);
			this.groupControl4.Controls.Add(this.txtBLNumber);
			this.groupControl4.Controls.Add(this.labelControl5);
			this.groupControl4.Controls.Add(this.txtVessel);
			this.groupControl4.Controls.Add(this.labelControl4);
			this.groupControl4.Controls.Add(this.labelControl3);
			this.groupControl4.Controls.Add(this.txtDepartureDate);
			this.groupControl4.Location = new System.Drawing.Point(381, 38);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(439, 363);
			this.groupControl4.TabIndex = 4;
			this.groupControl4.Text = "Shipment Details";

			this.labelControl28.Location = new System.Drawing.Point(53, 338);
			this.labelControl28.Name = "labelControl28";
			this.labelControl28.Size = new System.Drawing.Size(59, 13);
			this.labelControl28.TabIndex = 100;
			this.labelControl28.Text = "Issue Date :";

			this.txtIssuePlace.Location = new System.Drawing.Point(118, 309);
			this.txtIssuePlace.Name = "txtIssuePlace";
			this.txtIssuePlace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtIssuePlace.Properties.NullText = "";
			this.txtIssuePlace.Properties.PopupWidth = 300;
			this.txtIssuePlace.Size = new System.Drawing.Size(273, 20);
			this.txtIssuePlace.TabIndex = 12;

			this.txtIssueDate.EditValue = null;
			this.txtIssueDate.Location = new System.Drawing.Point(118, 335);
			this.txtIssueDate.Name = "txtIssueDate";
			this.txtIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtIssueDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.txtIssueDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtIssueDate.Properties.EditFormat.FormatString = "dd/MM/yyyy";
			this.txtIssueDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.txtIssueDate.Properties.Mask.EditMask = "dd/MM/yyyy";
			this.txtIssueDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtIssueDate.Size = new System.Drawing.Size(100, 20);
			this.txtIssueDate.TabIndex = 13;

			this.labelControl15.Location = new System.Drawing.Point(51, 312);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(61, 13);
			this.labelControl15.TabIndex = 96;
			this.labelControl15.Text = "Issue Place :";

			this.txtNoOfContainer.Location = new System.Drawing.Point(118, 257);
			this.txtNoOfContainer.Name = "txtNoOfContainer";
			this.txtNoOfContainer.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtNoOfContainer.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtNoOfContainer.Properties.MaxLength = 35;
			this.txtNoOfContainer.Size = new System.Drawing.Size(273, 20);
			this.txtNoOfContainer.TabIndex = 10;

			this.labelControl27.Location = new System.Drawing.Point(4, 260);
			this.labelControl27.Name = "labelControl27";
			this.labelControl27.Size = new System.Drawing.Size(108, 13);
			this.labelControl27.TabIndex = 94;
			this.labelControl27.Text = "No. of CT (In Words) :";

			this.txtFreightCharges.Location = new System.Drawing.Point(118, 283);
			this.txtFreightCharges.Name = "txtFreightCharges";
			this.txtFreightCharges.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtFreightCharges.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtFreightCharges.Properties.MaxLength = 35;
			this.txtFreightCharges.Size = new System.Drawing.Size(273, 20);
			this.txtFreightCharges.TabIndex = 11;

			this.labelControl26.Location = new System.Drawing.Point(7, 286);
			this.labelControl26.Name = "labelControl26";
			this.labelControl26.Size = new System.Drawing.Size(105, 13);
			this.labelControl26.TabIndex = 93;
			this.labelControl26.Text = "Freight and Charges :";

			this.txtLoadPort.Location = new System.Drawing.Point(118, 179);
			this.txtLoadPort.Name = "txtLoadPort";
			this.txtLoadPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtLoadPort.Properties.NullText = "";
			this.txtLoadPort.Properties.PopupWidth = 300;
			this.txtLoadPort.Size = new System.Drawing.Size(273, 20);
			this.txtLoadPort.TabIndex = 7;

			this.labelControl12.Location = new System.Drawing.Point(45, 182);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(67, 13);
			this.labelControl12.TabIndex = 73;
			this.labelControl12.Text = "Loading Port :";

			this.txtNoOriginalBL.Location = new System.Drawing.Point(118, 127);
			this.txtNoOriginalBL.Name = "txtNoOriginalBL";
			this.txtNoOriginalBL.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtNoOriginalBL.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtNoOriginalBL.Properties.MaxLength = 35;
			this.txtNoOriginalBL.Size = new System.Drawing.Size(273, 20);
			this.txtNoOriginalBL.TabIndex = 5;

			this.txtDischPort.Location = new System.Drawing.Point(118, 205);
			this.txtDischPort.Name = "txtDischPort";
			this.txtDischPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtDischPort.Properties.NullText = "";
			this.txtDischPort.Properties.PopupWidth = 300;
			this.txtDischPort.Size = new System.Drawing.Size(273, 20);
			this.txtDischPort.TabIndex = 8;

			this.labelControl25.Location = new System.Drawing.Point(22, 130);
			this.labelControl25.Name = "labelControl25";
			this.labelControl25.Size = new System.Drawing.Size(90, 13);
			this.labelControl25.TabIndex = 90;
			this.labelControl25.Text = "No. of Original BL :";

			this.labelControl13.Location = new System.Drawing.Point(35, 208);
			this.labelControl13.Name = "labelControl13";
			this.labelControl13.Size = new System.Drawing.Size(77, 13);
			this.labelControl13.TabIndex = 75;
			this.labelControl13.Text = "Discharge Port :";

			this.txtFreightPayable.Location = new System.Drawing.Point(118, 101);
			this.txtFreightPayable.Name = "txtFreightPayable";
			this.txtFreightPayable.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtFreightPayable.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtFreightPayable.Properties.MaxLength = 35;
			this.txtFreightPayable.Size = new System.Drawing.Size(273, 20);
			this.txtFreightPayable.TabIndex = 4;

			this.txtFinalDest.Location = new System.Drawing.Point(118, 231);
			this.txtFinalDest.Name = "txtFinalDest";
			this.txtFinalDest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtFinalDest.Properties.NullText = "";
			this.txtFinalDest.Properties.PopupWidth = 300;
			this.txtFinalDest.Size = new System.Drawing.Size(273, 20);
			this.txtFinalDest.TabIndex = 9;

			this.labelControl24.Location = new System.Drawing.Point(16, 104);
			this.labelControl24.Name = "labelControl24";
			this.labelControl24.Size = new System.Drawing.Size(96, 13);
			this.labelControl24.TabIndex = 88;
			this.labelControl24.Text = "Freight Payable At :";

			this.labelControl14.Location = new System.Drawing.Point(26, 234);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(86, 13);
			this.labelControl14.TabIndex = 77;
			this.labelControl14.Text = "Final Destination :";

			this.labelControl23.Location = new System.Drawing.Point(41, 78);
			this.labelControl23.Name = "labelControl23";
			this.labelControl23.Size = new System.Drawing.Size(71, 13);
			this.labelControl23.TabIndex = 86;
			this.labelControl23.Text = "Receipt Place :";

			this.txtVessel2.Location = new System.Drawing.Point(118, 153);
			this.txtVessel2.Name = "txtVessel2";
			this.txtVessel2.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtVessel2.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtVessel2.Properties.MaxLength = 35;
			this.txtVessel2.Size = new System.Drawing.Size(273, 20);
			this.txtVessel2.TabIndex = 6;

			this.labelControl22.Location = new System.Drawing.Point(54, 156);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(58, 13);
			this.labelControl22.TabIndex = 84;
			this.labelControl22.Text = "2nd Vessel :";

			this.txtBLNumber.EditValue = "";
			this.txtBLNumber.Location = new System.Drawing.Point(118, 23);
			this.txtBLNumber.Name = "txtBLNumber";
			this.txtBLNumber.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtBLNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtBLNumber.Properties.MaxLength = 35;
			this.txtBLNumber.Size = new System.Drawing.Size(131, 20);
			this.txtBLNumber.TabIndex = 0;

			this.labelControl5.Location = new System.Drawing.Point(50, 26);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(62, 13);
			this.labelControl5.TabIndex = 70;
			this.labelControl5.Text = "B/L Number :";

			this.txtVessel.Location = new System.Drawing.Point(118, 49);
			this.txtVessel.Name = "txtVessel";
			this.txtVessel.Properties.MaxLength = 35;
			this.txtVessel.Size = new System.Drawing.Size(273, 20);
			this.txtVessel.TabIndex = 2;

			this.labelControl4.Location = new System.Drawing.Point(57, 52);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(55, 13);
			this.labelControl4.TabIndex = 68;
			this.labelControl4.Text = "1st Vessel :";

			this.labelControl3.Location = new System.Drawing.Point(258, 26);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(70, 13);
			this.labelControl3.TabIndex = 67;
			this.labelControl3.Text = "Depart. Date :";

			this.txtDepartureDate.EditValue = null;
			this.txtDepartureDate.Location = new System.Drawing.Point(334, 23);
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

			this.txtMeasurement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.txtMeasurement.Location = new System.Drawing.Point(618, 51);
			this.txtMeasurement.Name = "txtMeasurement";
			this.txtMeasurement.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.SlateBlue;
			this.txtMeasurement.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txtMeasurement.Size = new System.Drawing.Size(158, 145);
			this.txtMeasurement.TabIndex = 4;

			this.txtDoc_Type.Enabled = false;
			this.txtDoc_Type.Location = new System.Drawing.Point(291, 12);
			this.txtDoc_Type.Name = "txtDoc_Type";
			this.txtDoc_Type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.txtDoc_Type.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F1);
			this.txtDoc_Type.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Federation of Malaysian Manufacturers", "FORM_FMM", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM A", "FORM_A", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM AANZ", "FORM_AANZ", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM AK", "FORM_AK", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM D", "FORM_D", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM E", "FORM_E", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM MJEPA", "FORM_MJEPA", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("MICCI", "FORM_MICCI", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Penang Chinese Chamber of Commerce", "FORM_PCCC", -1),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Penang Malay Chamber of Commerce Malaysia", "FORM_PMCCM", -1)});
			this.txtDoc_Type.Properties.Sorted = true;
			this.txtDoc_Type.Size = new System.Drawing.Size(249, 20);
			this.txtDoc_Type.TabIndex = 1;
			this.txtDoc_Type.Visible = false;
			this.txtDoc_Type.EditValueChanged += new System.EventHandler(this.txtDoc_Type_EditValueChanged);

			this.labelControl2.Enabled = false;
			this.labelControl2.Location = new System.Drawing.Point(200, 15);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(85, 13);
			this.labelControl2.TabIndex = 78;
			this.labelControl2.Text = "Document Type : ";
			this.labelControl2.Visible = false;

			this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
			this.labelControl16.Appearance.Options.UseFont = true;
			this.labelControl16.Appearance.Options.UseTextOptions = true;
			this.labelControl16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl16.Location = new System.Drawing.Point(9, 34);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(138, 11);
			this.labelControl16.TabIndex = 81;
			this.labelControl16.Text = "Marks and Nos: Container Nos.";

			this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
			this.labelControl17.Appearance.Options.UseFont = true;
			this.labelControl17.Appearance.Options.UseTextOptions = true;
			this.labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl17.Location = new System.Drawing.Point(158, 34);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(213, 11);
			this.labelControl17.TabIndex = 83;
			this.labelControl17.Text = "Number and kind of Packages: description of Goods";

			this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
			this.labelControl18.Appearance.Options.UseFont = true;
			this.labelControl18.Appearance.Options.UseTextOptions = true;
			this.labelControl18.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl18.Location = new System.Drawing.Point(441, 34);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(73, 11);
			this.labelControl18.TabIndex = 84;
			this.labelControl18.Text = "Gross weight (kg)";

			this.labelControl19.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
			this.labelControl19.Appearance.Options.UseFont = true;
			this.labelControl19.Appearance.Options.UseTextOptions = true;
			this.labelControl19.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl19.Location = new System.Drawing.Point(618, 34);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(82, 11);
			this.labelControl19.TabIndex = 85;
			this.labelControl19.Text = "Measurement (cbm)";

			this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.groupControl5.Controls.Add(this.txtMeasurement);
			this.groupControl5.Controls.Add(this.labelControl19);
			this.groupControl5.Controls.Add(this.txtGross_Weight);
			this.groupControl5.Controls.Add(this.labelControl18);
			this.groupControl5.Controls.Add(this.txtDescription);
			this.groupControl5.Controls.Add(this.labelControl17);
			this.groupControl5.Controls.Add(this.txtMarking);
			this.groupControl5.Controls.Add(this.labelControl16);
			this.groupControl5.Location = new System.Drawing.Point(18, 405);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(802, 201);
			this.groupControl5.TabIndex = 5;

			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
			this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);

			this.panelBar.Controls.Add(this.pBar);
			this.panelBar.Location = new System.Drawing.Point(900, 543);
			this.panelBar.Name = "panelBar";
			this.panelBar.Size = new System.Drawing.Size(327, 33);
			this.panelBar.TabIndex = 79;
			this.panelBar.Visible = false;

			this.pBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.pBar.EditValue = "In Progress ...";
			this.pBar.Location = new System.Drawing.Point(12, 8);
			this.pBar.Name = "pBar";
			this.pBar.Properties.LookAndFeel.SkinName = "The Asphalt World";
			this.pBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.pBar.Properties.ShowTitle = true;
			this.pBar.Size = new System.Drawing.Size(304, 18);
			this.pBar.TabIndex = 11;

			this.labelControl29.Location = new System.Drawing.Point(546, 15);
			this.labelControl29.Name = "labelControl29";
			this.labelControl29.Size = new System.Drawing.Size(59, 13);
			this.labelControl29.TabIndex = 83;
			this.labelControl29.Text = "Print Type : ";

			this.txtPrintType.EditValue = false;
			this.txtPrintType.Location = new System.Drawing.Point(608, 13);
			this.txtPrintType.Name = "txtPrintType";
			this.txtPrintType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Laser Print"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Dot Matrix")});
			this.txtPrintType.Size = new System.Drawing.Size(161, 19);
			this.txtPrintType.TabIndex = 82;

			this.txtReceiptPlace.Location = new System.Drawing.Point(118, 75);
			this.txtReceiptPlace.Name = "txtReceiptPlace";
			this.txtReceiptPlace.Properties.MaxLength = 35;
			this.txtReceiptPlace.Size = new System.Drawing.Size(273, 20);
			this.txtReceiptPlace.TabIndex = 3;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(957, 616);
			this.Controls.Add(this.labelControl29);
			this.Controls.Add(this.txtPrintType);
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
			this.Name = "COO_Print_Entry_New";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Item Entry";
			this.Load += new System.EventHandler(this.COO_Print_Entry_New_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.COOItemEntry_New_KeyUp);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.COO_Print_Entry_New_FormClosing);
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
			((System.ComponentModel.ISupportInitialize)(this.txtExAddress1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExAddress3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtExAddress2.Properties)).EndInit();
			this.xtraTabPage2.ResumeLayout(false);
			this.xtraTabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
			this.xtraTabControl2.ResumeLayout(false);
			this.xtraTabPage3.ResumeLayout(false);
			this.xtraTabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNoName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoAddress1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoAddress3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoAddress2.Properties)).EndInit();
			this.xtraTabPage4.ResumeLayout(false);
			this.xtraTabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdd1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdd3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDeliveryAdd2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIssuePlace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIssueDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIssueDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoOfContainer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFreightCharges.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLoadPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNoOriginalBL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDischPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFreightPayable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFinalDest.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVessel2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBLNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVessel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDepartureDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMeasurement.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDoc_Type.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
			this.groupControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelBar)).EndInit();
			this.panelBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrintType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtReceiptPlace.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
