/*
 * Maps one row of the COO_ITEMS_NEW table, keyed by BRANCH, JOB_NO and Doc_Type, to and from a
 * flat struct, and writes changes back through either a SqlDataAdapter or an OleDbDataAdapter
 * chosen by DBPara.DBType. Reads go through an in-memory DataSet: GetRecord_COOItems filters the
 * table there and UpdateFieldName_COOItems copies the row into the struct. A save first asks the
 * database, through DBAccess, whether the key exists. It then edits or adds the matching DataSet
 * row with SaveTableRow_COOItems and flushes it. Each flush writes the INSERT, UPDATE and DELETE
 * text into SQLCmd_String and then builds fresh adapter commands from it, so SetDBSQLString must
 * run before SetDBSQLCommand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using SolvoRio.Library_Resources;
using SolvoRio.Library.DBComponents;

namespace SolvoRio.IXNEDEX_COO
{
	#region --- Entity Field Definition ---
	/// <summary>
	/// An instance carries state from a save to its flush: SaveCOOItemsRecord swaps in the caller's
	/// dataset and database helper, and the adapters below keep the commands built for the last
	/// flush.
	/// </summary>
	public class COOItems_New_BaseClass 
	{
		/// <summary>
		/// Reused for every MSSQL flush; SetDBSQLCommand replaces its Insert, Update and Delete
		/// commands each time before Update runs.
		/// </summary>
		private SqlDataAdapter	 DBSQLAdapter   = new SqlDataAdapter();
		/// <summary>
		/// Used when DBType is ACCESS; its commands bind parameters by position, not by name.
		/// </summary>
		private OleDbDataAdapter AccessAdapter	= new OleDbDataAdapter();

		/// <summary>
		/// Replaced by the caller's dataset in SaveCOOItemsRecord; UpdateDBAdapter flushes whatever
		/// this field points to, so it must be set before that flush.
		/// </summary>
		private DataSet DBDataset			    = new DataSet();
		/// <summary>
		/// A default instance until SaveCOOItemsRecord or UpdateCOOItemsRecord swaps in the
		/// caller's; CheckRecordExist runs its query and SetDBParameter takes its connections
		/// through it.
		/// </summary>
		private DBMethods DBAccess			    = new DBMethods();	//Methods for for Database

		/// <summary>
		/// Set to New or Edit from the database existence check, and compared after ToUpper.
		/// </summary>
		private	string EntryMode				= "";
		/// <summary>
		/// Set to COO_ITEMS_NEW before each use; several methods hide it with a parameter or local
		/// of the same name.
		/// </summary>
		private	string	DBTableName			    = "";

		/// <summary>
		/// A value type with one field per table column, so a returned copy never changes the
		/// DataRow it came from. Adding a field means adding it to Init_FieldName,
		/// UpdateFieldName_COOItems and SaveTableRow_COOItems, and to the SQL text and both
		/// parameter lists if it is to be stored.
		/// </summary>
		public	struct Entity_FieldName 
		{
			public	string		Branch;					
			public	string		Job_No;
			public	string		Doc_Type;
			public	string		Ex_Name;
			public	string		Ex_Address1;
			public	string		Ex_Address2;
			public	string		Ex_Address3;
			public	string		Im_Name;
			public	string		Im_Address1;
			public	string		Im_Address2;
			public	string		Im_Address3;
			public	string		No_Name;
			public	string		No_Address1;
			public	string		No_Address2;
			public	string		No_Address3;
			public	string		Delivery_Name;
			public	string		Delivery_Address1;
			public	string		Delivery_Address2;
			public	string		Delivery_Address3;
			public	string		BL_No;
			/// <summary>
			/// Dates are non-nullable DateTime, so an empty date is held as a fallback value rather
			/// than null.
			/// </summary>
			public	DateTime	Depart_Date;
			public	string		Vessel_Name;
			public	string		Load_Port;
			public	string		Disch_Port;
			public	string		Final_Dest;
			public	string		Item_No;
			public	string		Marking;
			public	string		Description;
			public	string		Gross_Weight;
			public	string		Invoice_No_Date;
			public	string		User_ID;
			public	string      Issued_Country;
			public	DateTime	Issued_Date;
			public	string		Import_Country;
			public	string		Auth_Name;
			public	string		Auth_Place;
			public	DateTime	Auth_Date;
			public	string	    Origin_Criterion;
			public	string		Receipt_Place;
			public	string		Freight_Payable;
			public  string		No_Original_BL;
			public  string		Vessel_Name2;
			public	string		No_of_CT;
			public	string		Freight_Charges;
		}
		#endregion --- Entity Field Definition ---

		#region --- Define and Update Field Value Entity ---
		
		/// <summary>
		/// Builds the blank entity used for a new record or a failed lookup: text fields empty,
		/// Depart_Date set to GlobalParameter.DefaultDate, Issued_Date to the current date and
		/// time, and Auth_Date to today at midnight.
		/// </summary>
		public Entity_FieldName Init_FieldName()
		{
			// A struct local must have every field assigned before it is returned, so leaving a
			// field out here or in UpdateFieldName_COOItems stops the build.
			Entity_FieldName FieldName;

			//
			// Clear the internal value to initial
			//
			FieldName.Branch		    = "";
			FieldName.Job_No		    = "";
			FieldName.Doc_Type			= "";
			FieldName.Ex_Name		    = "";
			FieldName.Ex_Address1		= "";
			FieldName.Ex_Address2		= "";
			FieldName.Ex_Address3		= "";
			FieldName.Im_Name		    = "";
			FieldName.Im_Address1		= "";
			FieldName.Im_Address2		= "";
			FieldName.Im_Address3		= "";
			FieldName.No_Name		    = "";
			FieldName.No_Address1		= "";
			FieldName.No_Address2		= "";
			FieldName.No_Address3		= "";
			FieldName.Delivery_Name		= "";
			FieldName.Delivery_Address1	= "";
			FieldName.Delivery_Address2	= "";
			FieldName.Delivery_Address3	= "";
			FieldName.BL_No 		    = "";
			FieldName.Depart_Date 		= GlobalParameter.DefaultDate;
			FieldName.Vessel_Name 		= "";
			FieldName.Load_Port		    = "";
			FieldName.Disch_Port		= "";
			FieldName.Final_Dest		= "";
			FieldName.Item_No 			= "";
			FieldName.Marking 			= "";
			FieldName.Description		= "";
			FieldName.Gross_Weight		= "";
			FieldName.Invoice_No_Date	= "";
			FieldName.User_ID 			= "";
			FieldName.Issued_Country	= "";
			// Unlike Auth_Date below, this keeps the time of day.
			FieldName.Issued_Date		= DateTime.Now;
			FieldName.Import_Country	= "";
			FieldName.Auth_Name			= "";
			FieldName.Auth_Place		= "";
			FieldName.Auth_Date			= DateTime.Now.Date;
			FieldName.Origin_Criterion	= "";
			FieldName.Receipt_Place		= "";
			FieldName.Freight_Payable	= "";
			FieldName.No_Original_BL	= "";
			FieldName.Vessel_Name2		= "";
			FieldName.No_of_CT			= "";
			FieldName.Freight_Charges	= "";

			return FieldName;
		}

		/// <summary>
		/// Copies one COO_ITEMS_NEW row into a new entity and trims every text column. Each column
		/// named here must exist in the row's table, or the DataRow indexer throws.
		/// </summary>
		public Entity_FieldName UpdateFieldName_COOItems(DataRow dr)
		{
			Entity_FieldName FieldName;

			// A DBNull column gives an empty string through ToString, so missing text comes back
			// as "" and never as null.
			FieldName.Branch			= dr["BRANCH"].ToString().Trim();
			FieldName.Job_No			= dr["JOB_NO"].ToString().Trim();
			FieldName.Doc_Type			= dr["Doc_Type"].ToString().Trim();
			FieldName.Ex_Name			= dr["Ex_Name"].ToString().Trim();
			FieldName.Ex_Address1		= dr["Ex_Address1"].ToString().Trim();
			FieldName.Ex_Address2		= dr["Ex_Address2"].ToString().Trim();
			FieldName.Ex_Address3		= dr["Ex_Address3"].ToString().Trim();
			FieldName.Im_Name			= dr["Im_Name"].ToString().Trim();
			FieldName.Im_Address1		= dr["Im_Address1"].ToString().Trim();
			FieldName.Im_Address2		= dr["Im_Address2"].ToString().Trim();
			FieldName.Im_Address3		= dr["Im_Address3"].ToString().Trim();
			FieldName.No_Name			= dr["No_Name"].ToString().Trim();
			FieldName.No_Address1		= dr["No_Address1"].ToString().Trim();
			FieldName.No_Address2		= dr["No_Address2"].ToString().Trim();
			FieldName.No_Address3		= dr["No_Address3"].ToString().Trim();
			FieldName.Delivery_Name		= dr["Delivery_Name"].ToString().Trim();
			FieldName.Delivery_Address1	= dr["Delivery_Address1"].ToString().Trim();
			FieldName.Delivery_Address2	= dr["Delivery_Address2"].ToString().Trim();
			FieldName.Delivery_Address3	= dr["Delivery_Address3"].ToString().Trim();
			FieldName.BL_No 			= dr["BL_No"].ToString().Trim();
			// An empty (DBNull) Depart_Date falls back to GlobalParameter.DefaultDate, while
			// Issued_Date and Auth_Date below fall back to today's date. A stored NULL Issued_Date
			// therefore reads back as today at 00:00.
			FieldName.Depart_Date 		= dr["Depart_Date"].ToString()	  == ""? GlobalParameter.DefaultDate 
																			  : Convert.ToDateTime(dr["Depart_Date"]);
			FieldName.Vessel_Name 		= dr["Vessel_Name"].ToString().Trim();
			FieldName.Load_Port			= dr["Load_Port"].ToString().Trim();
			FieldName.Disch_Port		= dr["Disch_Port"].ToString().Trim();
			FieldName.Final_Dest		= dr["Final_Dest"].ToString().Trim();
			FieldName.Item_No 			= dr["Item_No"].ToString().Trim();
			FieldName.Marking 			= dr["MARKING"].ToString().Trim();
			FieldName.Description		= dr["DESCRIPTION"].ToString().Trim();
			FieldName.Gross_Weight		= dr["GROSS_WEIGHT"].ToString().Trim();
			FieldName.Invoice_No_Date	= dr["INVOICE_NO_DATE"].ToString().Trim();
			FieldName.User_ID 			= dr["USER_ID"].ToString().Trim();
			FieldName.Issued_Country	= dr["Issued_Country"].ToString().Trim();
			FieldName.Issued_Date		= dr["Issued_Date"].ToString()	  == ""? DateTime.Now.Date
																			  : Convert.ToDateTime(dr["Issued_Date"]);
			FieldName.Import_Country	= dr["Import_Country"].ToString().Trim();
			FieldName.Auth_Name			= dr["Auth_Name"].ToString().Trim();
			FieldName.Auth_Place		= dr["Auth_Place"].ToString().Trim();
			FieldName.Auth_Date			= dr["Auth_Date"].ToString()	  == ""? DateTime.Now.Date 
																			  : Convert.ToDateTime(dr["Auth_Date"]);
			FieldName.Origin_Criterion	= dr["Origin_Criterion"].ToString().Trim();
			FieldName.Receipt_Place		= dr["Receipt_Place"].ToString().Trim();
			FieldName.Freight_Payable	= dr["Freight_Payable"].ToString().Trim();
			FieldName.No_Original_BL	= dr["No_Original_BL"].ToString().Trim();
			FieldName.Vessel_Name2		= dr["Vessel_Name2"].ToString().Trim();
			FieldName.No_of_CT			= dr["No_of_CT"].ToString().Trim();
			FieldName.Freight_Charges	= dr["Freight_Charges"].ToString().Trim();

			return FieldName;
		}
		#endregion --- Define and Update Field Value Entity ---

		#region --- Get and Save COO Items Information from Database -- 
		/// <summary>
		/// Looks the record up in the caller's loaded DataSet, not in the database; the DBDataset
		/// parameter hides the field of the same name. Only the three key fields of COOItem_Info
		/// are used, and if no row matches, the blank entity from Init_FieldName is returned.
		/// </summary>
		public Entity_FieldName GetRecord_COOItems(Entity_FieldName COOItem_Info, DataSet DBDataset)
		{
			string strSQL = "";
			DataRow drowCOOItems = null;

			// The table must be in the dataset under this name: DataTableCollection returns null
			// for an unknown name, and the Select call then throws.
			DBTableName = "COO_ITEMS_NEW";

			Entity_FieldName FieldName = new Entity_FieldName();
			FieldName = Init_FieldName();					// Initialize the values to ""

			// Builds a DataTable.Select filter. For example, Branch B1, Job_No J100 and Doc_Type
			// CO give BRANCH = 'B1' AND JOB_NO = 'J100' AND Doc_Type = 'CO'.
			strSQL = "BRANCH = '" + COOItem_Info.Branch + 
				"' AND JOB_NO = '" + COOItem_Info.Job_No + 
				"' AND Doc_Type = '" + COOItem_Info.Doc_Type +"'";

			DataRow[] drArr = DBDataset.Tables[DBTableName].Select(strSQL);
			if (drArr.Length > 0) 
			{
				// Only the first match is used; any other rows sharing the key are ignored.
				drowCOOItems = drArr[0];
				FieldName = UpdateFieldName_COOItems(drowCOOItems);	// Update the information of the corresponding field
			}
			return FieldName;
		}

		/// <summary>
		/// Checks the database itself for the three-part key, through DBAccess, so the answer can
		/// differ from what the in-memory dataset holds. The result is exactly what
		/// DBAccess.FetchRecord returns for this COUNT query.
		/// </summary>
		public bool CheckRecordExist(string DBTableName, Entity_FieldName COOItem_Info)
		{
			bool RecordFound = false;

			// For example, Branch B1, Job_No J'7 and Doc_Type CO end in WHERE BRANCH = 'B1' AND
			// JOB_NO = 'J''7' AND Doc_Type = 'CO'.
			string DBSQLString = "Select Count(JOB_NO) FROM " + DBTableName + " WHERE BRANCH = '" + EscapeSqlValue(COOItem_Info.Branch) + 
				"' AND JOB_NO = '" + EscapeSqlValue(COOItem_Info.Job_No) + 
				"' AND Doc_Type = '" + EscapeSqlValue(COOItem_Info.Doc_Type) +"'";
			if (DBAccess.FetchRecord(DBSQLString))
			{
				RecordFound = true;		// The record found
			}
			else
			{
				RecordFound = false;	// No record
			}
			return RecordFound;
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, so O'Neil
		/// becomes O''Neil; null becomes an empty string.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Writes one entity into the caller's dataset and flushes the table to the database,
		/// returning true only when the flush succeeds. Errors are shown in a message box and
		/// reported as false, not thrown.
		/// </summary>
		public bool SaveCOOItemsRecord(ref DataSet pDBDataset, DBMethods pDBAccess, Entity_FieldName COOItems_Info)
		{
			bool RecordSaved = false;
			DataRow drowCOOItems = null;

			// These must be set first, because CheckRecordExist queries through DBAccess and
			// UpdateDBAdapter flushes DBDataset. The field now refers to the caller's dataset, so
			// the added or edited row is visible to the caller.
			DBDataset  = pDBDataset;
			DBAccess   = pDBAccess;
			DBTableName = "COO_ITEMS_NEW";

			//------
			//Checking whether the record not yet exist
			//------
			RecordSaved = CheckRecordExist(DBTableName, COOItems_Info);
			// RecordSaved holds the existence result only until the flush result overwrites it
			// further down.
			if (RecordSaved)
				EntryMode = "Edit";
			else
				EntryMode = "New";
                
			//------
			//Save to database
			//------
			try
			{
				// New means the key is absent from the database, so a fresh row is filled and
				// appended, and the adapter sends it with the INSERT command.
				if (EntryMode.ToUpper() == "NEW")
				{
					drowCOOItems = DBDataset.Tables[DBTableName].NewRow();
					SaveTableRow_COOItems(drowCOOItems, COOItems_Info);
					DBDataset.Tables[DBTableName].Rows.Add(drowCOOItems);
				}
				else
				{
					// Edit means the key exists in the database, so the matching dataset row is
					// changed in place and goes out with the UPDATE command.
					string DBSQLString = "BRANCH = '" + COOItems_Info.Branch +
						"' AND JOB_NO = '" + COOItems_Info.Job_No + 
						"' AND Doc_Type = '" + COOItems_Info.Doc_Type +"'";

					DataRow[] selectedRecord = DBDataset.Tables[DBTableName].Select(DBSQLString);
					if (selectedRecord.Length > 0) 
					{
						drowCOOItems = selectedRecord[0];
						SaveTableRow_COOItems(drowCOOItems, COOItems_Info);
					}
					else // Add new record
					{
						// When the database has the key but the dataset does not hold that row, a
						// new row is added here, and the adapter sends it as an INSERT.
						drowCOOItems = DBDataset.Tables[DBTableName].NewRow();
						SaveTableRow_COOItems(drowCOOItems, COOItems_Info);
						DBDataset.Tables[DBTableName].Rows.Add(drowCOOItems);
					}
				}

				// UpdateDBAdapter catches its own exceptions and returns false, so the catch below
				// only sees failures while building, selecting or adding the row.
				RecordSaved = UpdateDBAdapter(DBTableName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Source + "\n" + ex.Message, "Save - COO Items");
				RecordSaved = false;
			}

			return RecordSaved;
		}

		/// <summary>
		/// Flushes every pending change in the caller's COO_ITEMS_NEW table, including rows marked
		/// deleted, which go through the DELETE command; it adds or edits no rows itself. Unlike
		/// SaveCOOItemsRecord it works on pDBDataset directly and leaves the DBDataset field as it
		/// was.
		/// </summary>
		public bool UpdateCOOItemsRecord(ref DataSet pDBDataset, DBMethods pDBAccess)
		{
			bool RecordUpdated = false;

			DBTableName = "COO_ITEMS_NEW";
			DBAccess    = pDBAccess;

			//------
			//Save to database
			//------
			try
			{
				// The order matters: the command text is written to SQLCmd_String first, and
				// SetDBSQLCommand reads it from there.
				SetDBSQLString();
				SetDBSQLCommand(DBTableName);

				// For a DBType other than MSSQL or ACCESS, neither adapter runs, yet the changes
				// are still accepted below and true is returned.
				switch (DBPara.DBType)
				{
					case ("MSSQL"):
						DBSQLAdapter.Update(pDBDataset, DBTableName);	
						break;
					case ("ACCESS"):
						AccessAdapter.Update(pDBDataset, DBTableName);
						break;
				}
				
				// Marks every row of the table unchanged, so a later Update does not send the same
				// edits again.
				pDBDataset.Tables[DBTableName].AcceptChanges();

				RecordUpdated = true;
			}
			catch (Exception ex)
			{
				// On an exception AcceptChanges is skipped and false is returned.
				MessageBox.Show(ex.Source + "\n" + ex.Message, "Update - COO Items");
			}
			return RecordUpdated;
		}

		#endregion --- Save COO Items Information to Database --

		#region --- Save Table Row COO Items to Database ---
		/// <summary>
		/// Copies every entity field into the row, plus USER_ID and the two timestamps. Text is
		/// written as given, so an empty string is stored as an empty string and not as NULL.
		/// </summary>
		private void SaveTableRow_COOItems(DataRow dr, Entity_FieldName COOItems_Info)
		{
			dr["BRANCH"]				= COOItems_Info.Branch;
			dr["JOB_NO"] 				= COOItems_Info.Job_No;
			dr["Doc_Type"] 				= COOItems_Info.Doc_Type;
			dr["Ex_Name"] 				= COOItems_Info.Ex_Name;
			dr["Ex_Address1"] 			= COOItems_Info.Ex_Address1;
			dr["Ex_Address2"] 			= COOItems_Info.Ex_Address2;
			dr["Ex_Address3"] 			= COOItems_Info.Ex_Address3;
			dr["Im_Name"] 				= COOItems_Info.Im_Name;
			dr["Im_Address1"] 			= COOItems_Info.Im_Address1;
			dr["Im_Address2"] 			= COOItems_Info.Im_Address2;
			dr["Im_Address3"] 			= COOItems_Info.Im_Address3;
			dr["No_Name"] 				= COOItems_Info.No_Name;
			dr["No_Address1"] 			= COOItems_Info.No_Address1;
			dr["No_Address2"] 			= COOItems_Info.No_Address2;
			dr["No_Address3"] 			= COOItems_Info.No_Address3;
			dr["Delivery_Name"] 		= COOItems_Info.Delivery_Name;
			dr["Delivery_Address1"] 	= COOItems_Info.Delivery_Address1;
			dr["Delivery_Address2"] 	= COOItems_Info.Delivery_Address2;
			dr["Delivery_Address3"] 	= COOItems_Info.Delivery_Address3;
			dr["BL_No"] 				= COOItems_Info.BL_No;
			dr["Depart_Date"] 			= COOItems_Info.Depart_Date;
			dr["Vessel_Name"] 			= COOItems_Info.Vessel_Name;
			dr["Load_Port"]				= COOItems_Info.Load_Port;
			dr["Disch_Port"] 			= COOItems_Info.Disch_Port;
			dr["Final_Dest"] 			= COOItems_Info.Final_Dest;
			dr["Item_No"] 				= COOItems_Info.Item_No;
			dr["MARKING"] 				= COOItems_Info.Marking;
			dr["DESCRIPTION"]			= COOItems_Info.Description;
			dr["GROSS_WEIGHT"] 			= COOItems_Info.Gross_Weight;
			dr["INVOICE_NO_DATE"]		= COOItems_Info.Invoice_No_Date;
			dr["Issued_Country"] 		= COOItems_Info.Issued_Country;
			dr["Issued_Date"] 			= COOItems_Info.Issued_Date;
			dr["Import_Country"]		= COOItems_Info.Import_Country;
			dr["Auth_Name"] 			= COOItems_Info.Auth_Name;
			dr["Auth_Place"]			= COOItems_Info.Auth_Place;
			dr["Auth_Date"] 			= COOItems_Info.Auth_Date;
			dr["Origin_Criterion"]		= COOItems_Info.Origin_Criterion;
			dr["Receipt_Place"] 		= COOItems_Info.Receipt_Place;
			dr["Freight_Payable"]		= COOItems_Info.Freight_Payable;
			dr["No_Original_BL"] 		= COOItems_Info.No_Original_BL;
			dr["Vessel_Name2"]			= COOItems_Info.Vessel_Name2;
			dr["No_of_CT"] 				= COOItems_Info.No_of_CT;
			dr["Freight_Charges"]		= COOItems_Info.Freight_Charges;
			dr["USER_ID"] 				= COOItems_Info.User_ID;
			// CREATED_DATE is refreshed on edits too, but the UPDATE text has no CREATED_DATE
			// column. An edit therefore leaves the stored database value alone, while the
			// in-memory row shows the new time.
			dr["CREATED_DATE"] 			= DateTime.Now;
			dr["UPDATED_DATE"] 			= DateTime.Now;
		}
		#endregion --- Save Table Row COO Items to Database ---

		#region --- DB Adapter Updating Setting ---
		/// <summary>
		/// Writes the INSERT, UPDATE and DELETE text for COO_ITEMS_NEW into SQLCmd_String, where
		/// SetDBSQLCommand picks it up. The UPDATE sets every column except CREATED_DATE, and both
		/// UPDATE and DELETE find the row through the three Original key placeholders.
		/// </summary>
		private void SetDBSQLString()
		{
			// The local hides the field, so the table name here is fixed. The column order of the
			// INSERT text is the order the Access parameters must follow, because OleDb binds by
			// position; Issued_Date comes after Freight_Charges, not beside Issued_Country.
			string DBTableName = "COO_ITEMS_NEW";

			// Establish INSERT string
			SQLCmd_String.Insert_SQLString = "INSERT INTO " + DBTableName +
				" (BRANCH, JOB_NO, Doc_Type, Ex_Name, Ex_Address1, Ex_Address2, Ex_Address3, " +
				"Im_Name, Im_Address1, Im_Address2, Im_Address3, No_Name, No_Address1, No_Address2, No_Address3, " +
				"BL_No, Depart_Date, Vessel_Name, Load_Port, Disch_Port, Final_Dest, Item_No, " +
				"MARKING, DESCRIPTION, GROSS_WEIGHT, INVOICE_NO_DATE, Issued_Country, Import_Country, Auth_Name, " +
				"Auth_Place, Auth_Date, Origin_Criterion, Receipt_Place, Freight_Payable, No_Original_BL, Vessel_Name2, " +
				"No_of_CT, Freight_Charges, Issued_Date, Delivery_Name, Delivery_Address1, Delivery_Address2, " +
				"Delivery_Address3, USER_ID, CREATED_DATE, UPDATED_DATE) VALUES " +
				" (@BRANCH, @JOB_NO, @Doc_Type, @Ex_Name, @Ex_Address1, @Ex_Address2, @Ex_Address3, " +
				"@Im_Name, @Im_Address1, @Im_Address2, @Im_Address3, @No_Name, @No_Address1, @No_Address2, @No_Address3, " +
				"@BL_No, @Depart_Date, @Vessel_Name, @Load_Port, @Disch_Port, @Final_Dest, @Item_No, " +
				"@MARKING, @DESCRIPTION, @GROSS_WEIGHT, @INVOICE_NO_DATE, @Issued_Country, @Import_Country, " +
				"@Auth_Name, @Auth_Place, @Auth_Date, @Origin_Criterion, @Receipt_Place, @Freight_Payable, " +
				"@No_Original_BL, @Vessel_Name2, @No_of_CT, @Freight_Charges, @Issued_Date, @Delivery_Name, @Delivery_Address1, " +
				"@Delivery_Address2, @Delivery_Address3, @USER_ID, @CREATED_DATE, @UPDATED_DATE)"; 

			// Establish UPDATE string
			SQLCmd_String.Update_SQLString = "UPDATE " + DBTableName +
				" SET BRANCH = @BRANCH, JOB_NO = @JOB_NO, Doc_Type = @Doc_Type, Ex_Name = @Ex_Name, Ex_Address1 = @Ex_Address1, " +
				"Ex_Address2 = @Ex_Address2, Ex_Address3 = @Ex_Address3, Im_Name = @Im_Name, " +
				"Im_Address1 = @Im_Address1, Im_Address2 = @Im_Address2, Im_Address3 = @Im_Address3, No_Name = @No_Name, " +
				"No_Address1 = @No_Address1, No_Address2 = @No_Address2, No_Address3 = @No_Address3, " +
				"BL_No = @BL_No, Depart_Date = @Depart_Date, Vessel_Name = @Vessel_Name, Load_Port = @Load_Port, " +
				"Disch_Port = @Disch_Port, Final_Dest = @Final_Dest, Item_No = @Item_No, MARKING = @MARKING, " +
				"DESCRIPTION = @DESCRIPTION, GROSS_WEIGHT = @GROSS_WEIGHT,  INVOICE_NO_DATE = @INVOICE_NO_DATE, " +
				" Issued_Country = @Issued_Country, Import_Country = @Import_Country, Auth_Name = @Auth_Name, " +
				"Auth_Place = @Auth_Place, Auth_Date = @Auth_Date, Origin_Criterion = @Origin_Criterion, Receipt_Place = @Receipt_Place, " +
				"Freight_Payable = @Freight_Payable, No_Original_BL = @No_Original_BL, Vessel_Name2 = @Vessel_Name2, " +
				"No_of_CT = @No_of_CT, Freight_Charges = @Freight_Charges, Issued_Date = @Issued_Date, " +
				"Delivery_Name = @Delivery_Name, Delivery_Address1 = @Delivery_Address1, Delivery_Address2 = @Delivery_Address2, " +
				"Delivery_Address3 = @Delivery_Address3, USER_ID = @USER_ID, UPDATED_DATE = @UPDATED_DATE " +
				"WHERE (BRANCH = @OriginalBRANCH AND JOB_NO = @OriginalJOB_NO AND Doc_Type = @OriginalDoc_Type)";  

			// Establish DELETE string
			SQLCmd_String.Delete_SQLString = "DELETE FROM " + DBTableName +
				" WHERE (BRANCH = @OriginalBRANCH AND JOB_NO = @OriginalJOB_NO AND Doc_Type = @OriginalDoc_Type)";
		}

		/// <summary>
		/// Flushes the table held in the DBDataset field, so that field must be set first, as
		/// SaveCOOItemsRecord does. Returns true once both the adapter update and AcceptChanges
		/// finish.
		/// </summary>
		private bool UpdateDBAdapter(string DBTableName) 
		{
			bool DataUpdated = false;

			try 
			{
				// Commands are rebuilt on every flush, so they take the connection from the
				// current DBAccess.
				SetDBSQLString();
				SetDBSQLCommand(DBTableName);

				// Same dispatch as in UpdateCOOItemsRecord; any other DBType skips both adapters
				// and still reaches AcceptChanges.
				switch (DBPara.DBType)
				{
					case ("MSSQL"):
						DBSQLAdapter.Update(DBDataset, DBTableName);	
						break;
					case ("ACCESS"):
						AccessAdapter.Update(DBDataset, DBTableName);
						break;
				}
				
				DBDataset.Tables[DBTableName].AcceptChanges();

                DataUpdated = true;
			}
			catch (Exception ex)
			{
				// Any exception from building the commands, the update or AcceptChanges ends here;
				// the message is shown and false is returned.
				MessageBox.Show(ex.Source + "\n" + ex.Message, "Update - COO Header");
			}
			return DataUpdated;
		}

		/// <summary>
		/// Builds fresh Insert, Update and Delete commands from the SQLCmd_String text and attaches
		/// them to the adapter for the current DBType, leaving the other adapter as it was.
		/// </summary>
		private void SetDBSQLCommand(string DBTableName) 
		{
			SqlCommand mscmd;
			OleDbCommand	MSAccesscmd;

			// Set connection DBSQLAdapter.
			// To connect an existing connection, SqlCommand
			// object must be used

			switch (DBPara.DBType)
			{
				case ("MSSQL"):
					//
					//  DB SQL Insert Command
					//
					mscmd = new SqlCommand();
					// SQL Server matches placeholders by name, so this parameter list need not
					// follow the order of the SQL text.
					mscmd.CommandText = SQLCmd_String.Insert_SQLString;	
					SetDBParameter(ref mscmd);
					DBSQLAdapter.InsertCommand = mscmd;
 
					//
					// DB SQL Update Commnad
					//
					mscmd = new SqlCommand();
					mscmd.CommandText = SQLCmd_String.Update_SQLString;
					SetDBParameter(ref mscmd);
					DBSQLAdapter.UpdateCommand = mscmd; 
 
					//
					// DB SQL Delete Command
					//
					mscmd = new SqlCommand();
					mscmd.CommandText = SQLCmd_String.Delete_SQLString;	
					SetDBParameter(ref mscmd);
					DBSQLAdapter.DeleteCommand = mscmd;
					break;
				case ("ACCESS"):
					//
					// Access DB Insert Command
					//
					MSAccesscmd = new OleDbCommand();
					// Access matches parameters to placeholders by position, so the OleDb list
					// must follow the column order of the INSERT text exactly.
					MSAccesscmd.CommandText = SQLCmd_String.Insert_SQLString;	
					SetDBParameter(ref MSAccesscmd);
					AccessAdapter.InsertCommand = MSAccesscmd;
 
					//
					// Access DB Update Commnad
					//
					MSAccesscmd = new OleDbCommand();
					MSAccesscmd.CommandText = SQLCmd_String.Update_SQLString;
					SetDBParameter(ref MSAccesscmd);
					MSAccesscmd.Parameters.RemoveAt("@CREATED_DATE");	// Access binds by position: the UPDATE has no CREATED_DATE
					AccessAdapter.UpdateCommand = MSAccesscmd; 
 
					//
					// Access DB Delete Command
					//
					MSAccesscmd = new OleDbCommand();
					MSAccesscmd.CommandText = SQLCmd_String.Delete_SQLString;	
					SetDBParameter(ref MSAccesscmd);
					AccessAdapter.DeleteCommand = MSAccesscmd;
					break;
			}
		}

		/// <summary>
		/// Adds one SqlParameter per column, each with a source column, so for each changed row the
		/// adapter reads the value from that column. The three Original parameters read the same
		/// key columns and feed the WHERE clause of the UPDATE and DELETE.
		/// </summary>
		private void SetDBParameter(ref SqlCommand cmd) 
		{
			cmd.Parameters.Clear();						// Clear the parameter before use
			// The connection is read from DBAccess at this moment, so commands built before
			// DBAccess is replaced keep the old one; rebuilding on each flush takes the current
			// one.
			cmd.Connection	 = DBAccess.MSSQLConnection;	// Link with MSSQL connection
			cmd.CommandType	 = CommandType.Text;

			// Define the parameter
			cmd.Parameters.Add(new SqlParameter("@BRANCH", SqlDbType.NVarChar, 5, "BRANCH"));
			cmd.Parameters.Add(new SqlParameter("@JOB_NO", SqlDbType.NVarChar, 20, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@Doc_Type", SqlDbType.NVarChar, 20, "Doc_Type"));
			cmd.Parameters.Add(new SqlParameter("@Ex_Name", SqlDbType.NVarChar, 35, "Ex_Name"));
			cmd.Parameters.Add(new SqlParameter("@Ex_Address1", SqlDbType.NVarChar, 35, "Ex_Address1"));
			cmd.Parameters.Add(new SqlParameter("@Ex_Address2", SqlDbType.NVarChar, 35, "Ex_Address2"));
			cmd.Parameters.Add(new SqlParameter("@Ex_Address3", SqlDbType.NVarChar, 35, "Ex_Address3"));
			cmd.Parameters.Add(new SqlParameter("@Im_Name", SqlDbType.NVarChar, 35, "Im_Name"));
			cmd.Parameters.Add(new SqlParameter("@Im_Address1", SqlDbType.NVarChar, 35, "Im_Address1"));
			cmd.Parameters.Add(new SqlParameter("@Im_Address2", SqlDbType.NVarChar, 35, "Im_Address2"));
			cmd.Parameters.Add(new SqlParameter("@Im_Address3", SqlDbType.NVarChar, 35, "Im_Address3"));
			cmd.Parameters.Add(new SqlParameter("@No_Name", SqlDbType.NVarChar, 35, "No_Name"));
			cmd.Parameters.Add(new SqlParameter("@No_Address1", SqlDbType.NVarChar, 35, "No_Address1"));
			cmd.Parameters.Add(new SqlParameter("@No_Address2", SqlDbType.NVarChar, 35, "No_Address2"));
			cmd.Parameters.Add(new SqlParameter("@No_Address3", SqlDbType.NVarChar, 35, "No_Address3"));
			cmd.Parameters.Add(new SqlParameter("@BL_No", SqlDbType.NVarChar, 35, "BL_No"));
			cmd.Parameters.Add(new SqlParameter("@Depart_Date", SqlDbType.DateTime, 20, "Depart_Date"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_Name", SqlDbType.NVarChar, 35, "Vessel_Name"));
			cmd.Parameters.Add(new SqlParameter("@Load_Port", SqlDbType.NVarChar, 5, "Load_Port"));
			cmd.Parameters.Add(new SqlParameter("@Disch_Port", SqlDbType.NVarChar, 5, "Disch_Port"));
			cmd.Parameters.Add(new SqlParameter("@Final_Dest", SqlDbType.NVarChar, 5, "Final_Dest"));
			cmd.Parameters.Add(new SqlParameter("@Item_No", SqlDbType.NText, 5000, "Item_No"));
			cmd.Parameters.Add(new SqlParameter("@MARKING", SqlDbType.NText, 5000, "MARKING"));
			cmd.Parameters.Add(new SqlParameter("@DESCRIPTION", SqlDbType.NText, 5000, "DESCRIPTION"));
			cmd.Parameters.Add(new SqlParameter("@GROSS_WEIGHT", SqlDbType.NText, 5000, "GROSS_WEIGHT"));
			cmd.Parameters.Add(new SqlParameter("@INVOICE_NO_DATE", SqlDbType.NText, 5000, "INVOICE_NO_DATE"));
			cmd.Parameters.Add(new SqlParameter("@Issued_Country", SqlDbType.NVarChar, 5, "Issued_Country"));
			cmd.Parameters.Add(new SqlParameter("@Issued_Date", SqlDbType.DateTime, 20, "Issued_Date")); 
			cmd.Parameters.Add(new SqlParameter("@Import_Country", SqlDbType.NVarChar, 5, "Import_Country"));
			cmd.Parameters.Add(new SqlParameter("@Auth_Name", SqlDbType.NVarChar, 35, "Auth_Name"));
			cmd.Parameters.Add(new SqlParameter("@Auth_Place", SqlDbType.NVarChar, 35, "Auth_Place"));
			cmd.Parameters.Add(new SqlParameter("@Auth_Date", SqlDbType.DateTime, 20, "Auth_Date"));
			cmd.Parameters.Add(new SqlParameter("@Origin_Criterion", SqlDbType.NText, 5000, "Origin_Criterion"));
			cmd.Parameters.Add(new SqlParameter("@Receipt_Place", SqlDbType.NVarChar, 35, "Receipt_Place"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Payable", SqlDbType.NVarChar, 35, "Freight_Payable"));
			cmd.Parameters.Add(new SqlParameter("@No_Original_BL", SqlDbType.NVarChar, 35, "No_Original_BL"));
			cmd.Parameters.Add(new SqlParameter("@Vessel_Name2", SqlDbType.NVarChar, 35, "Vessel_Name2"));
			cmd.Parameters.Add(new SqlParameter("@No_of_CT", SqlDbType.NVarChar, 35, "No_of_CT"));
			cmd.Parameters.Add(new SqlParameter("@Freight_Charges", SqlDbType.NVarChar, 35, "Freight_Charges"));
			cmd.Parameters.Add(new SqlParameter("@Delivery_Name", SqlDbType.NVarChar, 35, "Delivery_Name"));
			cmd.Parameters.Add(new SqlParameter("@Delivery_Address1", SqlDbType.NVarChar, 35, "Delivery_Address1"));
			cmd.Parameters.Add(new SqlParameter("@Delivery_Address2", SqlDbType.NVarChar, 35, "Delivery_Address2"));
			cmd.Parameters.Add(new SqlParameter("@Delivery_Address3", SqlDbType.NVarChar, 35, "Delivery_Address3"));
			cmd.Parameters.Add(new SqlParameter("@USER_ID", SqlDbType.NVarChar, 10, "USER_ID"));
			cmd.Parameters.Add(new SqlParameter("@CREATED_DATE", SqlDbType.DateTime, 20, "CREATED_DATE"));
			cmd.Parameters.Add(new SqlParameter("@UPDATED_DATE", SqlDbType.DateTime, 20, "UPDATED_DATE"));
			// These read the same key columns as @BRANCH, @JOB_NO and @Doc_Type, under the names
			// the WHERE clauses use.
			cmd.Parameters.Add(new SqlParameter("@OriginalBRANCH", SqlDbType.NVarChar, 5, "BRANCH"));
			cmd.Parameters.Add(new SqlParameter("@OriginalJOB_NO", SqlDbType.NVarChar, 20, "JOB_NO"));
			cmd.Parameters.Add(new SqlParameter("@OriginalDoc_Type", SqlDbType.NVarChar, 20, "Doc_Type"));
		}

		/// <summary>
		/// The Access version of the parameter list, bound to DBAccess.AccessConnection. Because
		/// binding is positional, it follows the INSERT text: Issued_Date after Freight_Charges,
		/// then the Delivery fields, USER_ID and the two timestamps, and the three Original key
		/// parameters last.
		/// </summary>
		private void SetDBParameter(ref OleDbCommand cmd) 
		{
			cmd.Parameters.Clear();						// Clear the parameter before use
			cmd.Connection	 = DBAccess.AccessConnection;	// Link with Access connection
			cmd.CommandType	 = CommandType.Text;

			// Define the parameter
			cmd.Parameters.Add(new OleDbParameter("@BRANCH", OleDbType.Char, 5, "BRANCH"));
			cmd.Parameters.Add(new OleDbParameter("@JOB_NO", OleDbType.Char, 20, "JOB_NO"));
			cmd.Parameters.Add(new OleDbParameter("@Doc_Type", OleDbType.Char, 20, "Doc_Type"));
			cmd.Parameters.Add(new OleDbParameter("@Ex_Name", OleDbType.Char, 35, "Ex_Name"));
			cmd.Parameters.Add(new OleDbParameter("@Ex_Address1", OleDbType.Char, 35, "Ex_Address1"));
			cmd.Parameters.Add(new OleDbParameter("@Ex_Address2", OleDbType.Char, 35, "Ex_Address2"));
			cmd.Parameters.Add(new OleDbParameter("@Ex_Address3", OleDbType.Char, 35, "Ex_Address3"));
			cmd.Parameters.Add(new OleDbParameter("@Im_Name", OleDbType.Char, 35, "Im_Name"));
			cmd.Parameters.Add(new OleDbParameter("@Im_Address1", OleDbType.Char, 35, "Im_Address1"));
			cmd.Parameters.Add(new OleDbParameter("@Im_Address2", OleDbType.Char, 35, "Im_Address2"));
			cmd.Parameters.Add(new OleDbParameter("@Im_Address3", OleDbType.Char, 35, "Im_Address3"));
			cmd.Parameters.Add(new OleDbParameter("@No_Name", OleDbType.Char, 35, "No_Name"));
			cmd.Parameters.Add(new OleDbParameter("@No_Address1", OleDbType.Char, 35, "No_Address1"));
			cmd.Parameters.Add(new OleDbParameter("@No_Address2", OleDbType.Char, 35, "No_Address2"));
			cmd.Parameters.Add(new OleDbParameter("@No_Address3", OleDbType.Char, 35, "No_Address3"));
			cmd.Parameters.Add(new OleDbParameter("@BL_No", OleDbType.Char, 20, "BL_No"));
			cmd.Parameters.Add(new OleDbParameter("@Depart_Date", OleDbType.Date, 20, "Depart_Date"));
			cmd.Parameters.Add(new OleDbParameter("@Vessel_Name", OleDbType.Char, 35, "Vessel_Name"));
			cmd.Parameters.Add(new OleDbParameter("@Load_Port", OleDbType.Char, 5, "Load_Port"));
			cmd.Parameters.Add(new OleDbParameter("@Disch_Port", OleDbType.Char, 5, "Disch_Port"));
			cmd.Parameters.Add(new OleDbParameter("@Final_Dest", OleDbType.Char, 5, "Final_Dest"));
			// LongVarWChar carries the long text columns that the SQL Server list sends as NText.
			cmd.Parameters.Add(new OleDbParameter("@Item_No", OleDbType.LongVarWChar, 5000, "Item_No"));
			cmd.Parameters.Add(new OleDbParameter("@MARKING", OleDbType.LongVarWChar, 5000, "MARKING"));
			cmd.Parameters.Add(new OleDbParameter("@DESCRIPTION", OleDbType.LongVarWChar, 5000, "DESCRIPTION"));
			cmd.Parameters.Add(new OleDbParameter("@GROSS_WEIGHT", OleDbType.LongVarWChar, 5000, "GROSS_WEIGHT"));
			cmd.Parameters.Add(new OleDbParameter("@INVOICE_NO_DATE", OleDbType.LongVarWChar, 5000, "INVOICE_NO_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@Issued_Country", OleDbType.Char, 5, "Issued_Country"));
			cmd.Parameters.Add(new OleDbParameter("@Import_Country", OleDbType.Char, 5, "Import_Country"));
			cmd.Parameters.Add(new OleDbParameter("@Auth_Name", OleDbType.Char, 35, "Auth_Name"));
			cmd.Parameters.Add(new OleDbParameter("@Auth_Place", OleDbType.Char, 35, "Auth_Place"));
			cmd.Parameters.Add(new OleDbParameter("@Auth_Date", OleDbType.Date, 20, "Auth_Date"));
			cmd.Parameters.Add(new OleDbParameter("@Origin_Criterion", OleDbType.LongVarWChar, 5000, "Origin_Criterion"));
			cmd.Parameters.Add(new OleDbParameter("@Receipt_Place", OleDbType.Char, 35, "Receipt_Place"));
			cmd.Parameters.Add(new OleDbParameter("@Freight_Payable", OleDbType.Char, 35, "Freight_Payable"));
			cmd.Parameters.Add(new OleDbParameter("@No_Original_BL", OleDbType.Char, 35, "No_Original_BL"));
			cmd.Parameters.Add(new OleDbParameter("@Vessel_Name2", OleDbType.Char, 35, "Vessel_Name2"));
			cmd.Parameters.Add(new OleDbParameter("@No_of_CT", OleDbType.Char, 35, "No_of_CT"));
			cmd.Parameters.Add(new OleDbParameter("@Freight_Charges", OleDbType.Char, 35, "Freight_Charges"));
			// Placed here, not after Issued_Country as in the SqlCommand list, so that it keeps
			// its position in both the INSERT and UPDATE text.
			cmd.Parameters.Add(new OleDbParameter("@Issued_Date", OleDbType.Date, 20, "Issued_Date"));
			cmd.Parameters.Add(new OleDbParameter("@Delivery_Name", OleDbType.Char, 35, "Delivery_Name"));
			cmd.Parameters.Add(new OleDbParameter("@Delivery_Address1", OleDbType.Char, 35, "Delivery_Address1"));
			cmd.Parameters.Add(new OleDbParameter("@Delivery_Address2", OleDbType.Char, 35, "Delivery_Address2"));
			cmd.Parameters.Add(new OleDbParameter("@Delivery_Address3", OleDbType.Char, 35, "Delivery_Address3"));
			cmd.Parameters.Add(new OleDbParameter("@USER_ID", OleDbType.Char, 10, "USER_ID"));
			// Needed by the INSERT; the Update command drops it so that the later parameters line
			// up with the UPDATE placeholders.
			cmd.Parameters.Add(new OleDbParameter("@CREATED_DATE", OleDbType.Date, 20, "CREATED_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@UPDATED_DATE", OleDbType.Date, 20, "UPDATED_DATE"));
			// Last in the list because the Original placeholders come last in the UPDATE text.
			cmd.Parameters.Add(new OleDbParameter("@OriginalBRANCH", OleDbType.Char, 5, "BRANCH"));
			cmd.Parameters.Add(new OleDbParameter("@OriginalJOB_NO", OleDbType.Char, 20, "JOB_NO"));
			cmd.Parameters.Add(new OleDbParameter("@OriginalDoc_Type", OleDbType.Char, 20, "Doc_Type"));
		}
		#endregion --- DB Adapter Updating Setting ---
	}
}
