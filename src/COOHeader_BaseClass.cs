/*
 * Copies COO_HEADER rows between a DataSet table and the flat Entity_FieldName struct, and writes
 * that table back to the database through an adapter chosen by DBPara.DBType. On the read side,
 * GetRecord_COOHeader looks up a row by BOOKING_NO and maps it with UpdateFieldName_COOHeader, and
 * UpdateFieldNameFromCC_COOHeader builds a header from a row with a different column layout. On
 * the save side, SaveCOOHeaderRecord asks the database whether the key exists to set EntryMode,
 * edits or adds the in-memory row with SaveTableRow_COOHeader, and then pushes the changes through
 * UpdateDBAdapter. That method rebuilds the insert, update and delete texts and parameters on each
 * call. EntryMode, DBDataset, DBAccess and DBTableName are instance fields set by the save path
 * and read by the private helpers, so those helpers depend on the public entry points running
 * first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using Microsoft.Win32;

using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;


namespace SolvoRio.IXNEDEX_COO
{
	public class COOHeader_BaseClass
	{
		/// <summary>
		/// The SQL Server adapter used when DBType is "MSSQL". Its three commands are replaced on
		/// every SetDBSQLCommand call.
		/// </summary>
		private SqlDataAdapter DBSQLAdapter = new SqlDataAdapter();
		/// <summary>
		/// The OLE DB adapter used when DBType is "ACCESS". Its commands are rebuilt the same way
		/// as the SQL Server adapter's.
		/// </summary>
		private OleDbDataAdapter AccessAdapter = new OleDbDataAdapter();

		/// <summary>
		/// Replaced by the caller's DataSet in SaveCOOHeaderRecord, and UpdateDBAdapter writes from
		/// this field. The empty DataSet created here is only used if nothing replaces it first.
		/// </summary>
		private System.Data.DataSet DBDataset = new DataSet();
		/// <summary>
		/// Supplies the connections that SetDBParameter attaches and runs the existence query. Both
		/// public save methods overwrite it with the caller's instance before any command is built.
		/// </summary>
		private DBMethods DBAccess = new DBMethods();

		/// <summary>
		/// Either "New" or "Edit", set in SaveCOOHeaderRecord. SaveTableRow_COOHeader reads it to
		/// decide whether STATUS and CREATED_DATE are written, so it must be set before any row is
		/// filled.
		/// </summary>
		private string EntryMode = "";
		private string DBTableName = "";

		#region DB Table COO_HEADER
		/// <summary>
		/// Holds one value per COO_HEADER column. SaveTableRow_COOHeader maps each field to its
		/// column, with Referece_No going to REF_NO and COO_Book_No going to BOOKING_NO.
		/// </summary>
		public struct Entity_FieldName
		{
			public string COO_Book_No;
			public DateTime Open_Date; 
			public DateTime Approve_Date; 
			public string Referece_No; 
			public string Issuer; 
			public string Importer;
			public string N_Party;
			public string Transport_Mode;
			public string AWB_No;
			public string Vessel_ID;
			public string Flight_No; 
			public DateTime ETD; 
			public string Liner_Book_No; 
			public string Discharge_Port; 
			public string Loading_Port; 
			public string Final_Destination; 
			public string Invoice_No_Date; 
			public string Shipping_Mark; 
			public string Im_Name; 
			public string Im_Address1; 
			public string Im_Address2; 
			public string Im_Address3; 
			public string Party_Name; 
			public string Party_Address1; 
			public string Party_Address2; 
			public string Party_Address3; 
			public string Status; 
			public string User_ID; 
			public DateTime Created_Date; 
			public DateTime Updated_Date; 
		}

		/// <summary>
		/// Returns a blank header with empty strings, GlobalParameter.DefaultDate for the open,
		/// approve and ETD dates, Status "N", and the current time for both audit dates. The struct
		/// is returned by value, so each caller gets its own copy.
		/// </summary>
		public Entity_FieldName Init_FieldName()
		{
			Entity_FieldName R=new Entity_FieldName();
			R.COO_Book_No="";			
			R.Open_Date=GlobalParameter.DefaultDate; 
			R.Approve_Date=GlobalParameter.DefaultDate; 
			R.Referece_No=""; 
			R.Issuer=""; 
			R.Importer=""; 
			R.N_Party=""; 
			R.Transport_Mode=""; 
			R.AWB_No=""; 
			R.Vessel_ID=""; 
			R.Flight_No=""; 
			R.ETD=GlobalParameter.DefaultDate; 
			R.Liner_Book_No=""; 
			R.Discharge_Port=""; 
			R.Loading_Port=""; 
			R.Final_Destination=""; 
			R.Invoice_No_Date=""; 
			R.Shipping_Mark=""; 
			R.Im_Name=""; 
			R.Im_Address1=""; 
			R.Im_Address2=""; 
			R.Im_Address3=""; 
			R.Party_Name=""; 
			R.Party_Address1=""; 
			R.Party_Address2=""; 
			R.Party_Address3=""; 
			R.Status="N"; 
			R.User_ID=""; 
			R.Created_Date=System.DateTime.Now; 
			R.Updated_Date=System.DateTime.Now; 
			return R;

		}
		/// <summary>
		/// Maps a COO_HEADER row into the struct. Text columns go through ToString().Trim(), so a
		/// DBNull becomes "" and padded values lose their spaces.
		/// </summary>
		public Entity_FieldName UpdateFieldName_COOHeader(DataRow dr)
		{
			Entity_FieldName R=new Entity_FieldName();
			R.COO_Book_No=dr["BOOKING_NO"].ToString().Trim();			
			// A null date column falls back to GlobalParameter.DefaultDate before conversion,
			// because Convert.ToDateTime would throw on DBNull.
			R.Open_Date=Convert.ToDateTime((dr["OPEN_DATE"]==DBNull.Value?GlobalParameter.DefaultDate:dr["OPEN_DATE"])); 
			R.Approve_Date=Convert.ToDateTime((dr["APPROVE_DATE"]==DBNull.Value?GlobalParameter.DefaultDate:dr["APPROVE_DATE"])); 
			R.Referece_No=dr["REF_NO"].ToString().Trim(); 
			R.Issuer=dr["ISSUER"].ToString().Trim(); 
			R.Importer=dr["IMPORTER"].ToString().Trim(); 
			R.N_Party=dr["N_PARTY"].ToString().Trim(); 
			R.Transport_Mode=dr["TRANSPORT_MODE"].ToString().Trim(); 
			R.AWB_No=dr["AWB_NO"].ToString().Trim(); 
			R.Vessel_ID=dr["VESSEL_ID"].ToString().Trim(); 
			R.Flight_No=dr["FLIGHT_NO"].ToString().Trim(); 
			R.ETD=Convert.ToDateTime((dr["ETD"]==DBNull.Value?GlobalParameter.DefaultDate:dr["ETD"])); 
			R.Liner_Book_No=dr["LINER_BOOK_NO"].ToString().Trim(); 
			R.Discharge_Port=dr["DISC_PORT"].ToString().Trim(); 
			R.Loading_Port=dr["LOAD_PORT"].ToString().Trim(); 
			R.Final_Destination=dr["FINAL_DEST"].ToString().Trim(); 
			R.Invoice_No_Date=dr["INVOICE_NO_DATE"].ToString().Trim(); 
			R.Shipping_Mark=dr["SHIPPING_MARK"].ToString().Trim(); 
			R.Im_Name=dr["IM_NAME"].ToString().Trim(); 
			R.Im_Address1=dr["IM_ADDRESS1"].ToString().Trim(); 
			R.Im_Address2=dr["IM_ADDRESS2"].ToString().Trim(); 
			R.Im_Address3=dr["IM_ADDRESS3"].ToString().Trim(); 
			R.Party_Name=dr["PARTY_NAME"].ToString().Trim(); 
			R.Party_Address1=dr["PARTY_ADDRESS1"].ToString().Trim(); 
			R.Party_Address2=dr["PARTY_ADDRESS2"].ToString().Trim(); 
			R.Party_Address3=dr["PARTY_ADDRESS3"].ToString().Trim(); 
			R.Status=dr["STATUS"].ToString().Trim(); 
			R.User_ID=dr["USER_ID"].ToString().Trim(); 
			// Null audit dates become the current time rather than the default date, unlike the
			// three business dates above.
			R.Created_Date=Convert.ToDateTime((dr["CREATED_DATE"]==DBNull.Value?System.DateTime.Now:dr["CREATED_DATE"])); 
			R.Updated_Date=Convert.ToDateTime((dr["UPDATED_DATE"]==DBNull.Value?System.DateTime.Now:dr["UPDATED_DATE"])); 

			return R;

		}
		/// <summary>
		/// Builds a new header from a row of another layout that uses L_ and N_ name and address
		/// columns. BOOKING_NO, ISSUER, LINER_BOOK_NO and INVOICE_NO_DATE are left blank and the
		/// approve date is set to the default. Status, User_ID and both audit dates are never
		/// assigned, so they keep their struct defaults: null strings and DateTime.MinValue.
		/// </summary>
		public Entity_FieldName UpdateFieldNameFromCC_COOHeader(DataRow dr)
		{
			Entity_FieldName R=new Entity_FieldName();
			R.COO_Book_No="";			
			R.Open_Date=Convert.ToDateTime((dr["OPEN_DATE"]!=DBNull.Value?dr["OPEN_DATE"]:GlobalParameter.DefaultDate)); 
			R.Approve_Date=GlobalParameter.DefaultDate; 
			R.Referece_No=dr["REF_NO"].ToString().Trim(); 
			R.Issuer=""; 
			R.Importer=dr["L_TRADER"].ToString().Trim(); 
			R.N_Party=dr["N_PARTY"].ToString().Trim(); 
			R.Transport_Mode=dr["TRPT_MODE"].ToString().Trim();

			// The mode string chooses which columns fill the transport fields. Any value other
			// than "1" or "4" assigns none of them, which leaves AWB_No, Vessel_ID, Flight_No, the
			// three ports and Shipping_Mark null and ETD at DateTime.MinValue.
			switch(R.Transport_Mode)
			{
				// Mode "1" reads HOUSE_BL, VESSEL_ID, ETD_DATE, SHPMARKS and the S_ port columns,
				// and clears Flight_No.
				case "1":
					R.AWB_No =dr["HOUSE_BL"].ToString().Trim(); 
					R.Vessel_ID=dr["VESSEL_ID"].ToString().Trim();
					R.Flight_No="";
					R.ETD=Convert.ToDateTime((dr["ETD_DATE"]!=DBNull.Value?dr["ETD_DATE"]:GlobalParameter.DefaultDate));
					R.Discharge_Port=dr["S_DISC_PORT"].ToString().Trim();
					R.Loading_Port=dr["S_LOAD_PORT"].ToString().Trim();
					R.Final_Destination=dr["S_FINAL_PORT"].ToString().Trim();
					R.Shipping_Mark=dr["SHPMARKS"].ToString().Trim();
					break;
				// Mode "4" reads MST_AWB, FLIGHT_NO, FLG_DATE, REMARKS and the A_ port columns,
				// and clears Vessel_ID.
				case "4":
					R.AWB_No =dr["MST_AWB"].ToString().Trim(); 
					R.Vessel_ID="";
					R.Flight_No=dr["FLIGHT_NO"].ToString().Trim();
					R.ETD=Convert.ToDateTime((dr["FLG_DATE"]!=DBNull.Value?dr["FLG_DATE"]:GlobalParameter.DefaultDate));
					R.Discharge_Port=dr["A_DISC_PORT"].ToString().Trim();
					R.Loading_Port=dr["A_LOAD_PORT"].ToString().Trim();
					R.Final_Destination=dr["A_DEST_PORT"].ToString().Trim();
					R.Shipping_Mark=dr["REMARKS"].ToString().Trim();
					break;
			}
			
			R.Liner_Book_No=""; 
			R.Invoice_No_Date=""; 
			R.Im_Name=dr["L_NAME"].ToString().Trim(); 
			R.Im_Address1=dr["L_ADD1"].ToString().Trim(); 
			R.Im_Address2=dr["L_ADD2"].ToString().Trim(); 
			R.Im_Address3=dr["L_ADD3"].ToString().Trim(); 
			R.Party_Name=dr["N_NAME"].ToString().Trim(); 
			R.Party_Address1=dr["N_ADD1"].ToString().Trim(); 
			R.Party_Address2=dr["N_ADD2"].ToString().Trim(); 
			R.Party_Address3=dr["N_ADD3"].ToString().Trim(); 

			return R;

		}

		/// <summary>
		/// Looks up a header in the given DataSet, not the DBDataset field, which the parameter
		/// hides. The DataSet must already contain a COO_HEADER table, because a missing table
		/// makes the lookup null. It also sets the DBTableName field as a side effect.
		/// </summary>
		public Entity_FieldName GetRecord_COOHeader(Get_MainKey MainKey, DataSet DBDataset)
		{
			string FilterExpression="";
			DataRow dr=null;

			DBTableName="COO_HEADER";
			Entity_FieldName COOHeader=new Entity_FieldName() ;
			// Starts from the defaults, so a key that matches no row returns a blank header with
			// Status "N" instead of failing.
			COOHeader=Init_FieldName();
			
			// Single quotes are doubled so the key stays inside the filter literal. For example, a
			// Key1 of " AB'1 " becomes BOOKING_NO = 'AB''1'.
			FilterExpression=" BOOKING_NO = '"+MainKey.Key1.Trim().Replace("'","''")+"'";
			DataRow[] have = DBDataset.Tables[DBTableName].Select(FilterExpression);
			// Only the first matching row is mapped. Any further rows with the same booking number
			// are ignored.
			if (have.Length>0)
			{
				dr=have[0];
				COOHeader=UpdateFieldName_COOHeader(dr);
			}

			return COOHeader;

		}
		/// <summary>
		/// Sends a count query on BOOKING_NO for the struct's key and returns the boolean from
		/// DBAccess.FetchRecord. Quotes in the key are doubled in the same way as in the DataSet
		/// filters.
		/// </summary>
		public bool CheckRecordExist(string DBTableName, Entity_FieldName MainKey)
		{
			bool R=false; 
			if (DBAccess.FetchRecord("Select Count(BOOKING_NO) from "+DBTableName+" where BOOKING_NO= '"+MainKey.COO_Book_No.Trim().Replace("'","''")+"'"))
				R=true;
			else
				R=false;

			return R;
		}
		/// <summary>
		/// Saves one header into the caller's DataSet and then writes the COO_HEADER table to the
		/// database. The given DataSet and DBMethods become this instance's fields and are used by
		/// every helper that follows.
		/// </summary>
		public bool SaveCOOHeaderRecord(ref DataSet pDBDataset ,DBMethods pDBAccess, Entity_FieldName COOHeader_Info)
		{
			bool R=false;
			DataRow dr=null ;

			DBDataset=pDBDataset;
			DBAccess=pDBAccess;
			DBTableName="COO_HEADER";

			// The existence check queries the database, not the in-memory table. A row that is in
			// the database but not yet loaded therefore still counts as "Edit".
			R=CheckRecordExist(DBTableName, COOHeader_Info);
			// Must be set before SaveTableRow_COOHeader runs, because the mode decides whether
			// STATUS and CREATED_DATE are written.
			EntryMode=(R==true?"Edit":"New");

			try 
			{
				

				// A new key gets a fresh row that is added after it is filled. When the adapter
				// runs, that row is in the Added state and goes through the insert command.
				if (EntryMode.ToUpper()=="NEW")
				{
					dr=DBDataset.Tables[DBTableName].NewRow();
					SaveTableRow_COOHeader(dr,COOHeader_Info);
					DBDataset.Tables[DBTableName].Rows.Add(dr);
				}
				else
				{
					string FilterExpression="";
					FilterExpression="BOOKING_NO = '"+COOHeader_Info.COO_Book_No.Trim().Replace("'","''")+"'";
					DataRow[] have = DBDataset.Tables[DBTableName].Select(FilterExpression);
					// Editing changes the first in-memory row with this key. Its Modified state
					// makes the adapter send the update command.
					if (have.Length>0)
					{
						dr=have[0];
						SaveTableRow_COOHeader(dr,COOHeader_Info);
					}
					else
					{
						// The database has the key but the DataSet does not, so the record is
						// added as a new row and the adapter will try to insert it.
						dr=DBDataset.Tables[DBTableName].NewRow();
						SaveTableRow_COOHeader(dr,COOHeader_Info);
						DBDataset.Tables[DBTableName].Rows.Add(dr);
					}

				}
				// UpdateDBAdapter catches its own errors and returns false. A database failure
				// therefore ends up here as false, without reaching the catch below.
				R=UpdateDBAdapter(DBTableName);
			}
			catch(System.Exception e) 
			{  	
				System.Windows.Forms.MessageBox.Show(e.Source+"\n"+e.Message,"Save - COO Header");
				R=false;
			}			

			return R;

		}
		/// <summary>
		/// Writes every pending change in the caller's DataSet table without changing any row
		/// first. Unlike the save path, it leaves the DBDataset field untouched and only takes the
		/// caller's DBMethods for its connections.
		/// </summary>
		public  bool UpdateCOOHeaderRecord(ref DataSet pDBDataset ,DBMethods pDBAccess)
		{
			bool R=false;

			DBTableName="COO_HEADER";

			DBAccess=pDBAccess;
			try 
			{
				// The command texts have to be stored before SetDBSQLCommand reads them, so these
				// two calls must stay in this order.
				SetDBSQLString();
				SetDBSQLCommand(DBTableName);			
				switch (DBPara.DBType)
				{
					case "MSSQL":
						DBSQLAdapter.Update(pDBDataset, DBTableName) ;
						break;
					case "MYSQL":
						break;
					case "ACCESS":
						AccessAdapter.Update(pDBDataset, DBTableName);
						break;
				}
				// Marks every row of the table as Unchanged, so a later call does not send the
				// same inserts, updates or deletes again.
				pDBDataset.Tables[DBTableName].AcceptChanges();
				R=true ;
			}
			catch(System.Exception e) 
			{  
				System.Windows.Forms.MessageBox.Show(e.Source+"\n"+e.Message,"Update - COO Header");
			}			

			return R;
		}

		/// <summary>
		/// Copies the struct into a DataRow column by column. In "Edit" mode, STATUS and
		/// CREATED_DATE are skipped, so an existing row keeps its original status and creation time
		/// while USER_ID and UPDATED_DATE are always overwritten.
		/// </summary>
		private void SaveTableRow_COOHeader(DataRow dr,Entity_FieldName mCOOHeader)
		{
			dr["BOOKING_NO"]=mCOOHeader.COO_Book_No;
			dr["OPEN_DATE"]=mCOOHeader.Open_Date; 
			dr["APPROVE_DATE"]=mCOOHeader.Approve_Date; 
			dr["REF_NO"]=mCOOHeader.Referece_No; 
			dr["ISSUER"]=mCOOHeader.Issuer; 
			dr["IMPORTER"]=mCOOHeader.Importer; 
			dr["N_PARTY"]=mCOOHeader.N_Party; 
			dr["TRANSPORT_MODE"]=mCOOHeader.Transport_Mode; 
			dr["AWB_NO"]=mCOOHeader.AWB_No; 
			dr["VESSEL_ID"]=mCOOHeader.Vessel_ID; 
			dr["FLIGHT_NO"]=mCOOHeader.Flight_No; 
			dr["ETD"]=mCOOHeader.ETD; 
			dr["LINER_BOOK_NO"]=mCOOHeader.Liner_Book_No; 
			dr["DISC_PORT"]=mCOOHeader.Discharge_Port; 
			dr["LOAD_PORT"]=mCOOHeader.Loading_Port; 
			dr["FINAL_DEST"]=mCOOHeader.Final_Destination; 
			dr["INVOICE_NO_DATE"]=mCOOHeader.Invoice_No_Date; 
			dr["SHIPPING_MARK"]=mCOOHeader.Shipping_Mark; 
			dr["IM_NAME"]=mCOOHeader.Im_Name; 
			dr["IM_ADDRESS1"]=mCOOHeader.Im_Address1; 
			dr["IM_ADDRESS2"]=mCOOHeader.Im_Address2; 
			dr["IM_ADDRESS3"]=mCOOHeader.Im_Address3; 
			dr["PARTY_NAME"]=mCOOHeader.Party_Name; 
			dr["PARTY_ADDRESS1"]=mCOOHeader.Party_Address1; 
			dr["PARTY_ADDRESS2"]=mCOOHeader.Party_Address2; 
			dr["PARTY_ADDRESS3"]=mCOOHeader.Party_Address3; 
			if	(EntryMode.ToUpper()=="NEW")
			{
				dr["STATUS"]=mCOOHeader.Status; 
				dr["CREATED_DATE"]=mCOOHeader.Created_Date;
			}
			dr["USER_ID"]=mCOOHeader.User_ID; 
			dr["UPDATED_DATE"]=mCOOHeader.Updated_Date; 

		}


		/// <summary>
		/// Builds the insert, update and delete SQL for COO_HEADER and stores them in
		/// SQLCmd_String, where SetDBSQLCommand reads them.
		/// </summary>
		private  void SetDBSQLString()
		{
			string SQL="";
			string Table_Name="";

			Table_Name="COO_HEADER";
			
			//Insert Command string
			SQL="INSERT INTO "+Table_Name+" (BOOKING_NO, OPEN_DATE, APPROVE_DATE, REF_NO, ISSUER, IMPORTER, N_PARTY, TRANSPORT_MODE, AWB_NO, VESSEL_ID, FLIGHT_NO, ETD, LINER_BOOK_NO, DISC_PORT, LOAD_PORT, FINAL_DEST, INVOICE_NO_DATE, SHIPPING_MARK, IM_NAME, IM_ADDRESS1, IM_ADDRESS2, IM_ADDRESS3, PARTY_NAME, PARTY_ADDRESS1, PARTY_ADDRESS2, PARTY_ADDRESS3, STATUS, USER_ID, CREATED_DATE, UPDATED_DATE) VALUES " +
				" (@BOOKING_NO, @OPEN_DATE, @APPROVE_DATE, @REF_NO, @ISSUER, @IMPORTER, @N_PARTY, @TRANSPORT_MODE, @AWB_NO, @VESSEL_ID, @FLIGHT_NO, @ETD, @LINER_BOOK_NO, @DISC_PORT, @LOAD_PORT, @FINAL_DEST, @INVOICE_NO_DATE, @SHIPPING_MARK, @IM_NAME, @IM_ADDRESS1, @IM_ADDRESS2, @IM_ADDRESS3, @PARTY_NAME, @PARTY_ADDRESS1, @PARTY_ADDRESS2, @PARTY_ADDRESS3, @STATUS, @USER_ID, @CREATED_DATE, @UPDATED_DATE)";

			// The insert lists all 30 columns in the same order as the first 30 parameters added
			// in SetDBParameter.
			SQLCmd_String.Insert_SQLString=SQL;

			//Update Command string
			SQL="UPDATE "+Table_Name +" SET BOOKING_NO = @BOOKING_NO, OPEN_DATE = @OPEN_DATE, APPROVE_DATE = @APPROVE_DATE, REF_NO = @REF_NO, ISSUER = @ISSUER, IMPORTER = @IMPORTER, "+ 
				"N_PARTY = @N_PARTY, TRANSPORT_MODE = @TRANSPORT_MODE, AWB_NO = @AWB_NO, VESSEL_ID = @VESSEL_ID, FLIGHT_NO = @FLIGHT_NO, ETD = @ETD, LINER_BOOK_NO = @LINER_BOOK_NO, DISC_PORT = @DISC_PORT, "+ 
				"LOAD_PORT = @LOAD_PORT, FINAL_DEST = @FINAL_DEST, INVOICE_NO_DATE = @INVOICE_NO_DATE, SHIPPING_MARK = @SHIPPING_MARK, IM_NAME = @IM_NAME, IM_ADDRESS1 = @IM_ADDRESS1, IM_ADDRESS2 = @IM_ADDRESS2, IM_ADDRESS3 = @IM_ADDRESS3, "+ 
				"PARTY_NAME = @PARTY_NAME, PARTY_ADDRESS1 = @PARTY_ADDRESS1, PARTY_ADDRESS2 = @PARTY_ADDRESS2, PARTY_ADDRESS3 = @PARTY_ADDRESS3, STATUS = @STATUS, USER_ID = @USER_ID, CREATED_DATE = @CREATED_DATE, UPDATED_DATE = @UPDATED_DATE "+ 
				"WHERE (BOOKING_NO = @OriginalBOOKING_NO)";

			// The WHERE clause uses @OriginalBOOKING_NO. That parameter is bound to the BOOKING_NO
			// column with the default source version, so it reads the row's current booking
			// number.
			SQLCmd_String.Update_SQLString=SQL;
						

			//Delete Command string
			SQL="DELETE FROM "+Table_Name +" WHERE (BOOKING_NO = @OriginalBOOKING_NO)";

			// The delete command has only the key parameter. It is attached to both adapters even
			// though this class never removes rows itself.
			SQLCmd_String.Delete_SQLString=SQL;

		}
		/// <summary>
		/// Writes the DBDataset field's COO_HEADER table using freshly built commands. It returns
		/// true after AcceptChanges, and returns false after showing a message box if anything
		/// throws.
		/// </summary>
		private bool UpdateDBAdapter(string DBTableName)
		{
			bool R=false;

			try
			{
				SetDBSQLString();
				SetDBSQLCommand(DBTableName);
				// A "MYSQL" setting runs no adapter, and the code goes straight on to
				// AcceptChanges.
				switch (DBPara.DBType)
				{
					case "MSSQL":
						DBSQLAdapter.Update(DBDataset, DBTableName);
						break;
					case "MYSQL":
						break;
					case "ACCESS":
						AccessAdapter.Update(DBDataset, DBTableName);
						break;
				}
				DBDataset.Tables[DBTableName].AcceptChanges();
				R=true;
			}
			catch(System.Exception e) 
			{  
				System.Windows.Forms.MessageBox.Show(e.Source+"\n"+e.Message,"Update - COO Header");
			}			

			return R;

		}
		/// <summary>
		/// Creates new insert, update and delete commands for the adapter that matches
		/// DBPara.DBType and attaches them. It reads the texts from SQLCmd_String, so
		/// SetDBSQLString must have run first.
		/// </summary>
		private void SetDBSQLCommand(string DBTableName)
		{
			switch (DBPara.DBType)
			{
				case "MSSQL":
					//Insert Command
					SqlCommand inscmd=new SqlCommand();
					inscmd.CommandText=SQLCmd_String.Insert_SQLString;
					// SetDBParameter attaches DBAccess's connection, so the field must already
					// hold the caller's DBMethods before this point.
					SetDBParameter(ref inscmd);
					DBSQLAdapter.InsertCommand=inscmd;

					//Update Command
					SqlCommand upcmd=new SqlCommand();
					upcmd.CommandText=SQLCmd_String.Update_SQLString;
					SetDBParameter(ref upcmd);
					DBSQLAdapter.UpdateCommand=upcmd;

					//Delete Command
					SqlCommand delcmd=new SqlCommand();
					delcmd.CommandText=SQLCmd_String.Delete_SQLString;
					SetDBParameter(ref delcmd);
					DBSQLAdapter.DeleteCommand=delcmd;

					break;
				case "MYSQL":
					break;
				case "ACCESS":
					//Insert Command
					OleDbCommand Accessinscmd=new OleDbCommand();
					Accessinscmd.CommandText=SQLCmd_String.Insert_SQLString;
					SetDBParameter(ref Accessinscmd);
					AccessAdapter.InsertCommand=Accessinscmd;

					//Update Command
					OleDbCommand Accessupcmd=new OleDbCommand();
					Accessupcmd.CommandText=SQLCmd_String.Update_SQLString;
					SetDBParameter(ref Accessupcmd);
					AccessAdapter.UpdateCommand=Accessupcmd;

					//Delete Command
					OleDbCommand Accessdelcmd=new OleDbCommand();
					Accessdelcmd.CommandText=SQLCmd_String.Delete_SQLString;
					SetDBParameter(ref Accessdelcmd);
					AccessAdapter.DeleteCommand=Accessdelcmd;

					break;
			}
		}
		/// <summary>
		/// Clears and re-adds the SQL Server parameters, each mapped to its DataTable source column
		/// so the adapter fills values from every changed row. The text and binary types used for
		/// the two long fields match the types in the OLE DB version.
		/// </summary>
		private void SetDBParameter(ref SqlCommand cmd)
		{
			cmd.Parameters.Clear();
			cmd.Connection=DBAccess.MSSQLConnection;
			cmd.CommandType=CommandType.Text;

			cmd.Parameters.Add(new SqlParameter("@BOOKING_NO", SqlDbType.NVarChar, 20, "BOOKING_NO"));
			cmd.Parameters.Add(new SqlParameter("@OPEN_DATE", SqlDbType.DateTime, 20, "OPEN_DATE"));
			cmd.Parameters.Add(new SqlParameter("@APPROVE_DATE", SqlDbType.DateTime, 20, "APPROVE_DATE"));
			cmd.Parameters.Add(new SqlParameter("@REF_NO", SqlDbType.NVarChar, 20, "REF_NO"));
			cmd.Parameters.Add(new SqlParameter("@ISSUER", SqlDbType.NVarChar, 10, "ISSUER"));
			cmd.Parameters.Add(new SqlParameter("@IMPORTER", SqlDbType.NVarChar, 10, "IMPORTER"));
			cmd.Parameters.Add(new SqlParameter("@N_PARTY", SqlDbType.NVarChar, 10, "N_PARTY"));
			cmd.Parameters.Add(new SqlParameter("@TRANSPORT_MODE", SqlDbType.NVarChar, 1, "TRANSPORT_MODE"));
			cmd.Parameters.Add(new SqlParameter("@AWB_NO", SqlDbType.NVarChar, 20, "AWB_NO"));
			cmd.Parameters.Add(new SqlParameter("@VESSEL_ID", SqlDbType.NVarChar, 9, "VESSEL_ID"));
			cmd.Parameters.Add(new SqlParameter("@FLIGHT_NO", SqlDbType.NVarChar, 20, "FLIGHT_NO"));
			cmd.Parameters.Add(new SqlParameter("@ETD", SqlDbType.DateTime, 20, "ETD"));
			cmd.Parameters.Add(new SqlParameter("@LINER_BOOK_NO", SqlDbType.NVarChar, 20, "LINER_BOOK_NO"));
			cmd.Parameters.Add(new SqlParameter("@DISC_PORT", SqlDbType.NVarChar, 5, "DISC_PORT"));
			cmd.Parameters.Add(new SqlParameter("@LOAD_PORT", SqlDbType.NVarChar, 5, "LOAD_PORT"));
			cmd.Parameters.Add(new SqlParameter("@FINAL_DEST", SqlDbType.NVarChar, 5, "FINAL_DEST"));
			cmd.Parameters.Add(new SqlParameter("@INVOICE_NO_DATE", SqlDbType.Text, 255, "INVOICE_NO_DATE"));
			cmd.Parameters.Add(new SqlParameter("@SHIPPING_MARK", SqlDbType.Text, 255, "SHIPPING_MARK"));
			cmd.Parameters.Add(new SqlParameter("@IM_NAME", SqlDbType.NVarChar, 35, "IM_NAME"));
			cmd.Parameters.Add(new SqlParameter("@IM_ADDRESS1", SqlDbType.NVarChar, 35, "IM_ADDRESS1"));
			cmd.Parameters.Add(new SqlParameter("@IM_ADDRESS2", SqlDbType.NVarChar, 35, "IM_ADDRESS2"));
			cmd.Parameters.Add(new SqlParameter("@IM_ADDRESS3", SqlDbType.NVarChar, 35, "IM_ADDRESS3"));
			cmd.Parameters.Add(new SqlParameter("@PARTY_NAME", SqlDbType.NVarChar, 35, "PARTY_NAME"));
			cmd.Parameters.Add(new SqlParameter("@PARTY_ADDRESS1", SqlDbType.NVarChar, 35, "PARTY_ADDRESS1"));
			cmd.Parameters.Add(new SqlParameter("@PARTY_ADDRESS2", SqlDbType.NVarChar, 35, "PARTY_ADDRESS2"));
			cmd.Parameters.Add(new SqlParameter("@PARTY_ADDRESS3", SqlDbType.NVarChar, 35, "PARTY_ADDRESS3"));
			cmd.Parameters.Add(new SqlParameter("@STATUS", SqlDbType.NVarChar, 10, "STATUS"));
			cmd.Parameters.Add(new SqlParameter("@USER_ID", SqlDbType.NVarChar, 10, "USER_ID"));
			cmd.Parameters.Add(new SqlParameter("@CREATED_DATE", SqlDbType.DateTime, 20, "CREATED_DATE"));
			cmd.Parameters.Add(new SqlParameter("@UPDATED_DATE", SqlDbType.DateTime, 20, "UPDATED_DATE"));
			// Uses the same source column as @BOOKING_NO and exists only for the WHERE clauses of
			// the update and delete commands.
			cmd.Parameters.Add(new SqlParameter("@OriginalBOOKING_NO", SqlDbType.NVarChar, 20, "BOOKING_NO"));
		}
		/// <summary>
		/// Clears and re-adds the OLE DB parameters. The OLE DB provider binds text-command
		/// parameters by position rather than name, so the order of these calls must stay the same
		/// as the column order in the insert and update SQL.
		/// </summary>
		private void SetDBParameter(ref OleDbCommand cmd)
		{
			cmd.Parameters.Clear();
			cmd.Connection=DBAccess.AccessConnection;
			cmd.CommandType=CommandType.Text;

			cmd.Parameters.Add(new OleDbParameter("@BOOKING_NO", OleDbType.Char, 20, "BOOKING_NO"));
			cmd.Parameters.Add(new OleDbParameter("@OPEN_DATE", OleDbType.Date, 20, "OPEN_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@APPROVE_DATE", OleDbType.Date, 20, "APPROVE_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@REF_NO", OleDbType.Char, 20, "REF_NO"));
			cmd.Parameters.Add(new OleDbParameter("@ISSUER", OleDbType.Char, 10, "ISSUER"));
			cmd.Parameters.Add(new OleDbParameter("@IMPORTER", OleDbType.Char, 10, "IMPORTER"));
			cmd.Parameters.Add(new OleDbParameter("@N_PARTY", OleDbType.Char, 10, "N_PARTY"));
			cmd.Parameters.Add(new OleDbParameter("@TRANSPORT_MODE", OleDbType.Char, 1, "TRANSPORT_MODE"));
			cmd.Parameters.Add(new OleDbParameter("@AWB_NO", OleDbType.Char, 20, "AWB_NO"));
			cmd.Parameters.Add(new OleDbParameter("@VESSEL_ID", OleDbType.Char, 9, "VESSEL_ID"));
			cmd.Parameters.Add(new OleDbParameter("@FLIGHT_NO", OleDbType.Char, 20, "FLIGHT_NO"));
			cmd.Parameters.Add(new OleDbParameter("@ETD", OleDbType.Date, 20, "ETD"));
			cmd.Parameters.Add(new OleDbParameter("@LINER_BOOK_NO", OleDbType.Char, 20, "LINER_BOOK_NO"));
			cmd.Parameters.Add(new OleDbParameter("@DISC_PORT", OleDbType.Char, 5, "DISC_PORT"));
			cmd.Parameters.Add(new OleDbParameter("@LOAD_PORT", OleDbType.Char, 5, "LOAD_PORT"));
			cmd.Parameters.Add(new OleDbParameter("@FINAL_DEST", OleDbType.Char, 5, "FINAL_DEST"));
			cmd.Parameters.Add(new OleDbParameter("@INVOICE_NO_DATE", OleDbType.LongVarChar, 255, "INVOICE_NO_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@SHIPPING_MARK", OleDbType.LongVarChar, 255, "SHIPPING_MARK"));
			cmd.Parameters.Add(new OleDbParameter("@IM_NAME", OleDbType.Char, 35, "IM_NAME"));
			cmd.Parameters.Add(new OleDbParameter("@IM_ADDRESS1", OleDbType.Char, 35, "IM_ADDRESS1"));
			cmd.Parameters.Add(new OleDbParameter("@IM_ADDRESS2", OleDbType.Char, 35, "IM_ADDRESS2"));
			cmd.Parameters.Add(new OleDbParameter("@IM_ADDRESS3", OleDbType.Char, 35, "IM_ADDRESS3"));
			cmd.Parameters.Add(new OleDbParameter("@PARTY_NAME", OleDbType.Char, 35, "PARTY_NAME"));
			cmd.Parameters.Add(new OleDbParameter("@PARTY_ADDRESS1", OleDbType.Char, 35, "PARTY_ADDRESS1"));
			cmd.Parameters.Add(new OleDbParameter("@PARTY_ADDRESS2", OleDbType.Char, 35, "PARTY_ADDRESS2"));
			cmd.Parameters.Add(new OleDbParameter("@PARTY_ADDRESS3", OleDbType.Char, 35, "PARTY_ADDRESS3"));
			cmd.Parameters.Add(new OleDbParameter("@STATUS", OleDbType.Char, 10, "STATUS"));
			cmd.Parameters.Add(new OleDbParameter("@USER_ID", OleDbType.Char, 10, "USER_ID"));
			cmd.Parameters.Add(new OleDbParameter("@CREATED_DATE", OleDbType.Date, 20, "CREATED_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@UPDATED_DATE", OleDbType.Date, 20, "UPDATED_DATE"));
			// It comes last because in the update SQL the WHERE placeholder follows all 30 SET
			// values. Moving it would shift every positional binding.
			cmd.Parameters.Add(new OleDbParameter("@OriginalBOOKING_NO", OleDbType.Char, 20, "BOOKING_NO"));

		}
		#endregion
	}
}
