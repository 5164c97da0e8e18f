/*
 * Maps rows of the COO_ITEMS table, keyed by booking number and line number, between DataRow
 * objects and the Entity_FieldName struct, and writes changes back to either SQL Server or Access.
 * Reads go through GetRecord_COOItems, which filters an in-memory DataSet and converts the first
 * match with UpdateFieldName_COOItems. Saves go through SaveCOOItemsRecord: it asks the database
 * whether the key exists, sets EntryMode, copies the entity into a new or found row, then calls
 * UpdateDBAdapter. Every write first rebuilds the INSERT, UPDATE and DELETE text with
 * SetDBSQLString and then binds it to fresh commands on the adapter chosen by DBPara.DBType.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;

namespace SolvoRio.IXNEDEX_COO
{
	#region "Class COOItems_BaseClass"
	/// <summary>
	/// Instance state is shared across calls: SaveCOOItemsRecord replaces DBDataset and DBAccess
	/// and sets EntryMode, and the private helpers read those fields, so their behaviour depends on
	/// the last save made on this instance.
	/// </summary>
	public class COOItems_BaseClass
	{
		// DBMS Const and Var.
		private SqlDataAdapter DBSQLAdapter = new SqlDataAdapter();
		/// <summary>
		/// Both adapters exist whatever the backend; only the one matching DBPara.DBType gets
		/// commands and is used.
		/// </summary>
		private OleDbDataAdapter AccessAdapter = new OleDbDataAdapter();
		private DataSet DBDataset = new DataSet();
		private DBMethods DBAccess = new DBMethods();

		/// <summary>
		/// Holds "New" or "Edit" from the last SaveCOOItemsRecord; SaveTableRow_COOItems reads it
		/// to decide whether CREATED_DATE is written.
		/// </summary>
		string EntryMode = "";

		#region "Public Structure defines"
		/// <summary>
		/// Overwritten with "COO_ITEMS" by each public method before it is read.
		/// </summary>
		private string DBTableName = "";
		/// <summary>
		/// One COO item; Booking_No plus Line_No form the key used by every lookup, existence check
		/// and UPDATE/DELETE WHERE clause.
		/// </summary>
		public struct Entity_FieldName
		{
			public string Booking_No;
			public int Line_No;
			public string Package_No;
			public string Package_Type;
			public string Description;
			public decimal Gross_Weight;
			public string Gross_Unit;
			public decimal Measurement;
			public string Measurement_Unit;
			public string User_ID;
			public DateTime Created_Date;
			public DateTime Updated_Date;
		}

		#endregion

		#region "Public Function and Sub for Entity"
		// **********************************************************************
		// * Initial the FieldName
		// **********************************************************************
		public Entity_FieldName Init_FieldName()
		{
			// Every field of a struct local must be assigned before it can be returned; dates
			// default to the current time so a new record carries creation and update stamps.
			Entity_FieldName mInit_FieldName;
			mInit_FieldName.Booking_No = "";
			mInit_FieldName.Line_No = 0;
			mInit_FieldName.Package_No = "";
			mInit_FieldName.Package_Type = "";
			mInit_FieldName.Description = "";
			mInit_FieldName.Gross_Weight = 0.00m;
			mInit_FieldName.Gross_Unit = "";
			mInit_FieldName.Measurement = 0.00m;
			mInit_FieldName.Measurement_Unit = "";
			mInit_FieldName.User_ID = "";
			mInit_FieldName.Created_Date = DateTime.Now;
			mInit_FieldName.Updated_Date = DateTime.Now;
			return mInit_FieldName;
		}

		// **********************************************************************
		// * Assign Field Value from DataRow
		// **********************************************************************
		public Entity_FieldName UpdateFieldName_COOItems(DataRow dr)
		{
			Entity_FieldName mCOOItems = new Entity_FieldName();
			// ToString on a DBNull value yields an empty string, so string columns need no null
			// check.
			mCOOItems.Booking_No = dr["BOOKING_NO"].ToString().Trim();
			// Null numeric columns become zero, e.g. a DBNull LINE_NO gives Line_No 0.
			mCOOItems.Line_No = Convert.ToInt32(dr["LINE_NO"] == System.DBNull.Value ? 0 : dr["LINE_NO"]);
			mCOOItems.Package_No = dr["PACKAGE_NO"].ToString().Trim();
			mCOOItems.Package_Type = dr["PACKAGE_TYPE"].ToString().Trim();
			mCOOItems.Description = dr["DESCRIPTION"].ToString().Trim();
			mCOOItems.Gross_Weight = Convert.ToDecimal(dr["GROSS_WEIGHT"] == System.DBNull.Value ? 0 : dr["GROSS_WEIGHT"]);
			mCOOItems.Gross_Unit = dr["GROSS_UNIT"].ToString().Trim();
			mCOOItems.Measurement = Convert.ToDecimal(dr["MEASUREMENT"] == System.DBNull.Value ? 0 : dr["MEASUREMENT"]);
			mCOOItems.Measurement_Unit = dr["MEASUREMENT_UNIT"].ToString().Trim();
			mCOOItems.User_ID = dr["USER_ID"].ToString().Trim();
			// Null dates fall back to the current time rather than DateTime.MinValue.
			mCOOItems.Created_Date = Convert.ToDateTime(dr["CREATED_DATE"] == System.DBNull.Value ? System.DateTime.Now : dr["CREATED_DATE"]);
			mCOOItems.Updated_Date = Convert.ToDateTime(dr["UPDATED_DATE"] == System.DBNull.Value ? System.DateTime.Now : dr["UPDATED_DATE"]);
			return mCOOItems;
		}

		// **********************************************************************
		// * Access the COO Items Dataset to get a specific record
		// **********************************************************************
		public Entity_FieldName GetRecord_COOItems(Get_MainKey MainKey, DataSet DBDataset) 
		{
			String FilterStr = "";
			DataRow dr = null;

			DBTableName = "COO_ITEMS";
			Entity_FieldName return_Entity = new Entity_FieldName();
			// These defaults are returned unchanged when no row matches, so callers get an empty
			// entity with Line_No 0 instead of null.
			return_Entity = Init_FieldName();

			// Construct the Filter String for searching the dataset
			FilterStr = " BOOKING_NO = '" + MainKey.Key1.Trim() + "' AND LINE_NO = " + MainKey.Key2;

			// Get the item from the dataset
			DataRow [] foundRows = DBDataset.Tables[DBTableName].Select(FilterStr);

			// For Key1 " BK1 " and Key2 3 the filter is " BOOKING_NO = 'BK1' AND LINE_NO = 3";
			// only the first matching row is converted.
			if (foundRows.Length > 0)
			{
				dr = foundRows[0];
				return_Entity = UpdateFieldName_COOItems(dr);
			}

			return return_Entity;
		}
		#endregion

		#region "Public Function for RecordIsExist"
		// ***********************************************************
		// * Check if a Record exist By TableName
		// ***********************************************************
		public bool CheckRecordExist(string DBTableName, Entity_FieldName MainKey) 
		{
			// The table name comes from the parameter, which hides the field of the same name.
			Boolean mCheckRecordExist = false;
			String sqlSelect;

			// Single quotes in the booking number are doubled so they stay inside the SQL literal,
			// e.g. O'NEIL becomes 'O''NEIL'.
			sqlSelect = "Select Count(BOOKING_NO) FROM " + DBTableName
				+ " WHERE BOOKING_NO = '" + MainKey.Booking_No.Trim().Replace("'", "''") + "' AND LINE_NO = " + MainKey.Line_No;
			// The result is exactly the boolean returned by DBAccess.FetchRecord for this count
			// query.
			if (DBAccess.FetchRecord(sqlSelect)) 
			{
				mCheckRecordExist = true;
			} 
			else 
			{
				mCheckRecordExist = false;
			}

			return mCheckRecordExist;
		}

		#endregion


		#region "Public procedure for Save a Record"

		// ***********************************************************
		// * Save a Dataset With Only a COO Item Record
		// ***********************************************************
		public Boolean SaveCOOItemsRecord(ref DataSet pDBDataset, DBMethods pDBAccess, Entity_FieldName COOItems_Info)
		{
			// pDBDataset and pDBAccess replace the instance fields, so UpdateDBAdapter later
			// writes this caller's dataset through this caller's connection.
			Boolean SaveCOOItemsRecord = false;
			DataRow row = null;

			// Assign DBDataset
			DBDataset = pDBDataset;
			DBAccess = pDBAccess;
			DBTableName = "COO_ITEMS";

			// Check if the Record is exist
			Boolean RecFound = CheckRecordExist(DBTableName, COOItems_Info);

			//Choose New one if not found
			EntryMode = RecFound == true ? "Edit" : "New";

			// Check is it New update or New Record
			try 
			{
				// Assign "NEW" to the row if not found else Get the row
				if (EntryMode.ToUpper() == "NEW") 
				{
					// Existence was decided against the database, but the row goes into the
					// in-memory table; Rows.Add marks it Added so the adapter issues an INSERT for
					// it.
					row = DBDataset.Tables[DBTableName].NewRow();
					SaveTableRow_COOItems(row, COOItems_Info);
					DBDataset.Tables[DBTableName].Rows.Add(row);
				} 
				else 
				{
					// Construct the Filter String for searching the dataset
					String FilterStr = "BOOKING_NO = '" + COOItems_Info.Booking_No.Trim() + "' AND LINE_NO = " + COOItems_Info.Line_No;
					// Get the item from the dataset
					DataRow [] foundRows = DBDataset.Tables[DBTableName].Select(FilterStr);

					// Edit mode searches the dataset with the trimmed key; a found row changed
					// here becomes Modified and is sent as an UPDATE.
					if (foundRows.Length > 0) 
					{
						// get the first row
						row = foundRows[0];
						SaveTableRow_COOItems(row, COOItems_Info);
					} 
					else 
					{
						// The key exists in the database but not in this dataset, so a new row is
						// added and sent as an INSERT; EntryMode is still "Edit", so CREATED_DATE
						// is not written on it.
						row = DBDataset.Tables[DBTableName].NewRow();
						SaveTableRow_COOItems(row, COOItems_Info);
						DBDataset.Tables[DBTableName].Rows.Add(row);
					}
				}

				// Update the Dataset And Update the TableRow if Update was called
				SaveCOOItemsRecord = UpdateDBAdapter(DBTableName);
			}
			catch (Exception e) 
			{
				// Any failure while copying the row or updating the database is shown in a message
				// box and turned into a false return instead of an exception.
				MessageBox.Show( e.Source + "\n" + e.Message, "Save - COO Items");
				SaveCOOItemsRecord = false;
			}
			return SaveCOOItemsRecord;
		}

		#endregion

		#region "public procedure for Update a Record"

		// **************************************************
		// * Update the COO Items Dataset to the database
		// **************************************************
		public Boolean UpdateCOOItemsRecord(ref DataSet pDBDataset, DBMethods pDBAccess)
		{
			// Sends whatever pending changes the caller's dataset holds for COO_ITEMS, without
			// building or editing rows itself.
			Boolean UpdateCOOItemsRecord = false;

			DBTableName = "COO_ITEMS";
			DBAccess = pDBAccess;

			try 
			{
				// The SQL strings must be set before SetDBSQLCommand copies them into the
				// commands.
				SetDBSQLString();
				SetDBSQLCommand(DBTableName);

				// Only "MSSQL" and "ACCESS" are handled; for any other value no adapter runs, yet
				// the changes below are still accepted and true is returned.
				switch(DBPara.DBType)
				{
					case "MSSQL" :
						DBSQLAdapter.Update(pDBDataset, DBTableName);
						break;
					case "ACCESS" :
						AccessAdapter.Update(pDBDataset, DBTableName);
						break;
				}
		
				// Marks all rows Unchanged so a later Update does not send them again.
				pDBDataset.Tables[DBTableName].AcceptChanges();

				UpdateCOOItemsRecord = true;
			}
			catch (Exception e) 
			{
				MessageBox.Show( e.Source + "\n" + e.Message, "Update - COO Items");
			}
			return UpdateCOOItemsRecord;
		}

		#endregion



		#region "Private Sub for Save Record"

		// ***********************************************************
		// * Save a Row to Table From Entity
		// ***********************************************************
		private void SaveTableRow_COOItems(DataRow dr, Entity_FieldName mCOOItems) 
		{
			// Key columns are written too, so a found row keeps its key only because the filter
			// matched the same values.
			dr["BOOKING_NO"] = mCOOItems.Booking_No;
			dr["LINE_NO"] = mCOOItems.Line_No;
			dr["PACKAGE_NO"] = mCOOItems.Package_No;
			dr["PACKAGE_TYPE"] = mCOOItems.Package_Type;
			dr["DESCRIPTION"] = mCOOItems.Description;
			dr["GROSS_WEIGHT"] = mCOOItems.Gross_Weight;
			dr["GROSS_UNIT"] = mCOOItems.Gross_Unit;
			dr["MEASUREMENT"] = mCOOItems.Measurement;
			dr["MEASUREMENT_UNIT"] = mCOOItems.Measurement_Unit;
			dr["USER_ID"] = mCOOItems.User_ID;

			// Creation time is written only for new rows; edits keep the stored CREATED_DATE.
			if (EntryMode.ToUpper() == "NEW") 
			{
				dr["CREATED_DATE"] = mCOOItems.Created_Date;
			}
			dr["UPDATED_DATE"] = mCOOItems.Updated_Date;
		}

		#endregion

		#region "Private Sub for Update Record"

		// ***********************************************************
		// * Set the Insert, Update and Delete SQL strings
		// ***********************************************************

		private void SetDBSQLString()
		{
			String TableName = "COO_ITEMS";
			// Placeholder names match the parameters added in SetDBParameter, each of which reads
			// its value from the row through its source column name.
			SQLCmd_String.Insert_SQLString = "INSERT INTO " + TableName + 
				" (BOOKING_NO, LINE_NO, PACKAGE_NO, PACKAGE_TYPE, DESCRIPTION, GROSS_WEIGHT, GROSS_UNIT, MEASUREMENT, MEASUREMENT_UNIT, USER_ID, CREATED_DATE, UPDATED_DATE) " +
				" VALUES  (@BOOKING_NO, @LINE_NO, @PACKAGE_NO, @PACKAGE_TYPE, @DESCRIPTION, @GROSS_WEIGHT, @GROSS_UNIT, @MEASUREMENT, @MEASUREMENT_UNIT, @USER_ID, @CREATED_DATE, @UPDATED_DATE)";

			// The WHERE clause uses the @Original parameters, which map back to the BOOKING_NO and
			// LINE_NO columns of the row being written.
			SQLCmd_String.Update_SQLString = "UPDATE " + TableName + 
				" SET BOOKING_NO = @BOOKING_NO, LINE_NO = @LINE_NO, PACKAGE_NO = @PACKAGE_NO, PACKAGE_TYPE = @PACKAGE_TYPE, DESCRIPTION = @DESCRIPTION, GROSS_WEIGHT = @GROSS_WEIGHT, GROSS_UNIT = @GROSS_UNIT, MEASUREMENT = @MEASUREMENT, MEASUREMENT_UNIT = @MEASUREMENT_UNIT, USER_ID = @USER_ID, CREATED_DATE = @CREATED_DATE, UPDATED_DATE = @UPDATED_DATE " +
				" WHERE (BOOKING_NO = @OriginalBOOKING_NO AND LINE_NO = @OriginalLINE_NO)"; 

			SQLCmd_String.Delete_SQLString = "DELETE FROM " + TableName + 
				" WHERE (BOOKING_NO = @OriginalBOOKING_NO AND LINE_NO = @OriginalLINE_NO)";
		}

		/// <summary>
		/// Same flow as UpdateCOOItemsRecord but writes the instance DBDataset that
		/// SaveCOOItemsRecord assigned.
		/// </summary>
		private Boolean UpdateDBAdapter(String DBTableName) 
		{
			Boolean UpdateDBAdapter = false;

			try 
			{
				// Rebuilt on every call, so the adapter always gets commands bound to the current
				// DBAccess connection.
				SetDBSQLString();
				SetDBSQLCommand(DBTableName);

				switch(DBPara.DBType)
				{
					case "MSSQL" :
						DBSQLAdapter.Update(DBDataset, DBTableName);
						break;
					case "ACCESS" :
						AccessAdapter.Update(DBDataset, DBTableName);
						break;
				}
		
				DBDataset.Tables[DBTableName].AcceptChanges();

				UpdateDBAdapter = true;
			}
			catch (Exception e) 
			{
				MessageBox.Show( e.Source + "\n" + e.Message, "Update - COO Header");
			}
			return UpdateDBAdapter;
		}

		#endregion

		#region "Function for Connection Parameters"

		// **********************************************************************
		// * Set the Adapter Commands
		// **********************************************************************
		private void SetDBSQLCommand(String DBTableName) 
		{
			
			// New command objects replace the adapter's previous ones each time; their text comes
			// from the values just stored by SetDBSQLString.
			switch(DBPara.DBType)
			{
				case "MSSQL" :
					var queryInsert = new SqlCommand();
					queryInsert.CommandText = SQLCmd_String.Insert_SQLString;
					// Passed by ref only to fill parameters and connection on the same object.
					SetDBParameter(ref queryInsert);
					DBSQLAdapter.InsertCommand = queryInsert;

					var queryUpdate = new SqlCommand();
					queryUpdate.CommandText = SQLCmd_String.Update_SQLString;
					SetDBParameter(ref queryUpdate);
					DBSQLAdapter.UpdateCommand = queryUpdate;

					var queryDelete = new SqlCommand();
					queryDelete.CommandText = SQLCmd_String.Delete_SQLString;
					SetDBParameter(ref queryDelete);
					DBSQLAdapter.DeleteCommand = queryDelete;
					break;
				case "ACCESS" :
					var queryAccessInsert = new OleDbCommand();
					queryAccessInsert.CommandText = SQLCmd_String.Insert_SQLString;
					SetDBParameter(ref queryAccessInsert);
					AccessAdapter.InsertCommand = queryAccessInsert;

					var queryAccessUpdate = new OleDbCommand();
					queryAccessUpdate.CommandText = SQLCmd_String.Update_SQLString;
					SetDBParameter(ref queryAccessUpdate);
					AccessAdapter.UpdateCommand = queryAccessUpdate;

					var queryAccessDelete = new OleDbCommand();
					queryAccessDelete.CommandText = SQLCmd_String.Delete_SQLString;
					SetDBParameter(ref queryAccessDelete);
					AccessAdapter.DeleteCommand = queryAccessDelete;
					break;
			}
		}


		// **********************************************************************
		// * Set Connection Parameter
		// **********************************************************************

		private void SetDBParameter(ref SqlCommand cmd) 
		{
			// Clearing first keeps repeated setup on one command from stacking duplicate
			// parameters.
			cmd.Parameters.Clear();
			// The connection comes from whichever DBAccess was assigned last.
			cmd.Connection = DBAccess.MSSQLConnection;
			cmd.CommandType = CommandType.Text;
			cmd.Parameters.Add(new SqlParameter("@BOOKING_NO", SqlDbType.NVarChar, 20, "BOOKING_NO"));
			cmd.Parameters.Add(new SqlParameter("@LINE_NO", SqlDbType.Int,14, "LINE_NO"));
			cmd.Parameters.Add(new SqlParameter("@PACKAGE_NO", SqlDbType.NVarChar,35, "PACKAGE_NO"));
			cmd.Parameters.Add(new SqlParameter("@PACKAGE_TYPE", SqlDbType.NVarChar,2, "PACKAGE_TYPE"));
			cmd.Parameters.Add(new SqlParameter("@DESCRIPTION", SqlDbType.Text,255, "DESCRIPTION"));
			cmd.Parameters.Add(new SqlParameter("@GROSS_WEIGHT", SqlDbType.Decimal,14, "GROSS_WEIGHT"));
			cmd.Parameters.Add(new SqlParameter("@GROSS_UNIT", SqlDbType.NVarChar,3, "GROSS_UNIT"));
			cmd.Parameters.Add(new SqlParameter("@MEASUREMENT", SqlDbType.Decimal,14, "MEASUREMENT"));
			cmd.Parameters.Add(new SqlParameter("@MEASUREMENT_UNIT", SqlDbType.NVarChar,3, "MEASUREMENT_UNIT"));
			cmd.Parameters.Add(new SqlParameter("@USER_ID", SqlDbType.NVarChar,10, "USER_ID"));
			cmd.Parameters.Add(new SqlParameter("@CREATED_DATE", SqlDbType.DateTime,20, "CREATED_DATE"));
			cmd.Parameters.Add(new SqlParameter("@UPDATED_DATE", SqlDbType.DateTime,20, "UPDATED_DATE"));
			// These two read the same source columns as @BOOKING_NO and @LINE_NO and feed the
			// WHERE clause of UPDATE and DELETE.
			cmd.Parameters.Add(new SqlParameter("@OriginalBOOKING_NO", SqlDbType.NVarChar,20, "BOOKING_NO"));
			cmd.Parameters.Add(new SqlParameter("@OriginalLINE_NO", SqlDbType.Int,14, "LINE_NO"));
		}


		/// <summary>
		/// OleDb binds parameters by position, not name, so the Add order here follows the order
		/// placeholders appear in the UPDATE text: twelve SET values, then the two key values.
		/// </summary>
		private void SetDBParameter(ref OleDbCommand cmd) 
		{
			cmd.Parameters.Clear();
			// Uses the Access connection of the current DBAccess.
			cmd.Connection = DBAccess.AccessConnection;
			cmd.CommandType = CommandType.Text;
			cmd.Parameters.Add(new OleDbParameter("@BOOKING_NO", OleDbType.Char, 20, "BOOKING_NO"));
			cmd.Parameters.Add(new OleDbParameter("@LINE_NO", OleDbType.Integer,14, "LINE_NO"));
			cmd.Parameters.Add(new OleDbParameter("@PACKAGE_NO", OleDbType.Char ,35, "PACKAGE_NO"));
			cmd.Parameters.Add(new OleDbParameter("@PACKAGE_TYPE", OleDbType.Char,2, "PACKAGE_TYPE"));
			cmd.Parameters.Add(new OleDbParameter("@DESCRIPTION", OleDbType.LongVarChar, 255, "DESCRIPTION"));
			cmd.Parameters.Add(new OleDbParameter("@GROSS_WEIGHT", OleDbType.Decimal, 14, "GROSS_WEIGHT"));
			cmd.Parameters.Add(new OleDbParameter("@GROSS_UNIT", OleDbType.Char, 3, "GROSS_UNIT"));
			cmd.Parameters.Add(new OleDbParameter("@MEASUREMENT", OleDbType.Decimal, 14, "MEASUREMENT"));
			cmd.Parameters.Add(new OleDbParameter("@MEASUREMENT_UNIT", OleDbType.Char, 3, "MEASUREMENT_UNIT"));
			cmd.Parameters.Add(new OleDbParameter("@USER_ID", OleDbType.Char,10, "USER_ID"));
			cmd.Parameters.Add(new OleDbParameter("@CREATED_DATE", OleDbType.Date, 20, "CREATED_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@UPDATED_DATE", OleDbType.Date,20, "UPDATED_DATE"));
			cmd.Parameters.Add(new OleDbParameter("@OriginalBOOKING_NO",OleDbType.Char,20, "BOOKING_NO"));
			cmd.Parameters.Add(new OleDbParameter("@OriginalLINE_NO", OleDbType.Integer,14, "LINE_NO"));
		}

		#endregion
	}
	#endregion


}
