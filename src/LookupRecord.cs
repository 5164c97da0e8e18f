/*
 * Fills DevExpress editors with pick lists: a fixed list of certificate form types for an image
 * combo box, and database-backed lookups for traders, vessels, ports, countries, weight units and
 * package types. For each lookup, a LoadRecord method builds a query and runs it through the given
 * DBMethods into a DataSet table named from StdTableName. The AssignLookup method of the same name
 * then sets up popup columns on a LookUpEdit and binds a DataTable to it. Each query adds a
 * RETURNVALUE column that joins code and description with " - ". AssignLookup uses that column as
 * the display member, and for some lookups as the value too.
 */
using System.Windows.Forms;
using System.Data;
using SolvoRio.Library.DBComponents;
using DevExpress.XtraEditors;

namespace SolvoRio.IXNEDEX_COO
{
    public class LookupRecord
    {
        /// <summary>
        /// Clearing first keeps repeated calls from stacking duplicate entries. Each item shows the
        /// first string and stores the FORM_ code as the editor value, so picking "FORM A" gives
        /// the value "FORM_A".
        /// </summary>
        public static void Assign_DocumentType(DevExpress.XtraEditors.ImageComboBoxEdit mInputText)
        {
            mInputText.Properties.Items.Clear();
            mInputText.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Federation of Malaysian Manufacturers", "FORM_FMM"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM A", "FORM_A"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM AANZ", "FORM_AANZ"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM AK", "FORM_AK"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM D", "FORM_D"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM E", "FORM_E"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM MJEPA", "FORM_MJEPA"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("MICCI", "FORM_MICCI"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Penang Chinese Chamber of Commerce", "FORM_PCCC"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Penang Malay Chamber of Commerce Malaysia", "FORM_PMCCM"), 
                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FORM MPCEPA", "FORM_MPCEPA") });
        }

        public class LoadRecord
        {
            /// <summary>
            /// Shared by every method below, and each one overwrites it before handing it to
            /// GetTableRecords.
            /// </summary>
            private static string sqlString = "";
            
            /// <summary>
            /// Loads only traders whose CATEGORY is '2', ordered by trader code, and returns
            /// whatever GetTableRecords reports. A row with TRADER "T001" and NAME "ABC" gets
            /// RETURNVALUE "T001 - ABC".
            /// </summary>
            public static bool LocalTraderByCode(ref System.Data.DataSet TableDataset, DBMethods TableDBConnect)
            {
                sqlString = "SELECT *, TRADER + ' - ' + NAME AS RETURNVALUE " +
                            "FROM TRADER " +
                            "WHERE CATEGORY = '2' " +
                            "ORDER BY TRADER";

                return TableDBConnect.GetTableRecords(StdTableName.Trader, sqlString, ref TableDataset);
            }
            

            public static bool VesselID(ref System.Data.DataSet TableDataset, DBMethods TableDBConnect)
            {
                sqlString = "SELECT *, VSL_ID + ' - ' + DESC1 AS RETURNVALUE " +
                            "FROM VESSEL " +
                            "ORDER BY VSL_ID";

                return TableDBConnect.GetTableRecords(StdTableName.Vessel, sqlString, ref TableDataset);
            }

            public static bool ISOPort(ref System.Data.DataSet TableDataset, DBMethods TableDBConnect)
            {
                // Both parts are trimmed, so a padded CODE "MYPEN  " with DESC1 "PENANG" yields
                // "MYPEN - PENANG" rather than keeping the padding before the dash.
                sqlString = "SELECT *, LTRIM(RTRIM(CODE)) + ' - ' + LTRIM(RTRIM(DESC1)) AS RETURNVALUE " +
                            "FROM PORT " +
                            "ORDER BY CODE";

                return TableDBConnect.GetTableRecords(StdTableName.Port, sqlString, ref TableDataset);
            }

            public static bool Country(ref System.Data.DataSet TableDataset, DBMethods TableDBConnect)
            {
                sqlString = "SELECT *, LTRIM(RTRIM(CODE)) + ' - ' + LTRIM(RTRIM(DESC1)) AS RETURNVALUE " +
                            "FROM COUNTRY " +
                            "ORDER BY CODE";

                return TableDBConnect.GetTableRecords(StdTableName.Country, sqlString, ref TableDataset);
            }

            public static bool UOMUnit(ref System.Data.DataSet TableDataset, DBMethods TableDBConnect)
            {
                // Unlike ISOPort and Country, this query and PackageType do not trim, so any
                // padding in CODE or DESC1 stays in RETURNVALUE.
                sqlString = "SELECT *, CODE + ' - ' + DESC1 AS RETURNVALUE " +
                            "FROM WTUNIT " +
                            "ORDER BY CODE";

                return TableDBConnect.GetTableRecords(StdTableName.UOMUnit, sqlString, ref TableDataset);
            }

            public static bool PackageType(ref System.Data.DataSet TableDataset, DBMethods TableDBConnect)
            {
                sqlString = "SELECT *, CODE + ' - ' + DESC1 AS RETURNVALUE " +
                            "FROM PACKAGE " +
                            "ORDER BY CODE";

                return TableDBConnect.GetTableRecords(StdTableName.PackageType, sqlString, ref TableDataset);
            }


        }
        
        public class AssignLookup
        {
            /// <summary>
            /// Adds one popup column bound to field cField, with caption cName and width cWidth.
            /// Columns appear in the order they are added, so callers add the code column before
            /// the description.
            /// </summary>
            static void SetColumn(string cName, string cField, int cWidth, ref LookUpEdit txtInput)
            {
                DevExpress.XtraEditors.Controls.LookUpColumnInfo col = 
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(cField, cName, cWidth);
                txtInput.Properties.Columns.Add(col);
            }
            
            public static void LocalTraderByCode(DevExpress.XtraEditors.LookUpEdit mInputText, DataTable dtTable)
            {
                // Columns are cleared so the same editor can be rebound without doubling its popup
                // columns.
                mInputText.Properties.Columns.Clear();
                mInputText.Properties.PopupWidth = 300;
                mInputText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                SetColumn("Trader", "TRADER", 30, ref mInputText);
                SetColumn("Name", "NAME", 100, ref mInputText);

                mInputText.Properties.DataSource = dtTable;
                // Display and value are both the combined "code - name" text, so the editor's
                // value is that string and not the bare trader code.
                mInputText.Properties.DisplayMember = StdTableName.ReturnValue;
                mInputText.Properties.ValueMember = StdTableName.ReturnValue;
            }

            public static void VesselID(DevExpress.XtraEditors.LookUpEdit mInputText, DataTable dtTable)
            {
                mInputText.Properties.Columns.Clear();
                mInputText.Properties.PopupWidth = 300;
                mInputText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                SetColumn("Code", "VSL_ID", 30, ref mInputText);
                SetColumn("Description", "DESC1", 100, ref mInputText);

                mInputText.Properties.DataSource = dtTable;
                // As with traders, the vessel editor's value is the full "VSL_ID - DESC1" text.
                mInputText.Properties.DisplayMember = StdTableName.ReturnValue;
                mInputText.Properties.ValueMember = StdTableName.ReturnValue;
            }

            public static void ISOPort(DevExpress.XtraEditors.LookUpEdit mInputText, DataTable dtTable)
            {
                mInputText.Properties.Columns.Clear();
                mInputText.Properties.PopupWidth = 300;
                mInputText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                SetColumn("Code", "CODE", 30, ref mInputText);
                SetColumn("Description", "DESC1", 100, ref mInputText);

                mInputText.Properties.DataSource = dtTable;
                mInputText.Properties.DisplayMember = StdTableName.ReturnValue;
                // The editor shows the trimmed combined text but stores the CODE column as it
                // comes from the table, untrimmed.
                mInputText.Properties.ValueMember = "CODE";
            }

            public static void Country(DevExpress.XtraEditors.LookUpEdit mInputText, DataTable dtTable)
            {
                mInputText.Properties.Columns.Clear();
                mInputText.Properties.PopupWidth = 300;
                mInputText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                SetColumn("Code", "CODE", 30, ref mInputText);
                SetColumn("Description", "DESC1", 100, ref mInputText);

                mInputText.Properties.DataSource = dtTable;
                mInputText.Properties.DisplayMember = StdTableName.ReturnValue;
                // Same split as ISOPort: combined text is shown and CODE alone is the value.
                mInputText.Properties.ValueMember = "CODE";
            }

            public static void UOMUnit(DevExpress.XtraEditors.LookUpEdit mInputText, DataTable dtTable)
            {
                mInputText.Properties.Columns.Clear();
                mInputText.Properties.PopupWidth = 300;
                mInputText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                SetColumn("Code", "CODE", 30, ref mInputText);
                SetColumn("Description", "DESC1", 100, ref mInputText);

                mInputText.Properties.DataSource = dtTable;
                // Both display and value are CODE, so the RETURNVALUE column the UOMUnit query
                // builds is not used by this editor.
                mInputText.Properties.DisplayMember = "CODE";
                mInputText.Properties.ValueMember = "CODE";
            }

            public static void PackageType(DevExpress.XtraEditors.LookUpEdit mInputText, DataTable dtTable)
            {
                mInputText.Properties.Columns.Clear();
                mInputText.Properties.PopupWidth = 300;
                mInputText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

                SetColumn("Code", "CODE", 30, ref mInputText);
                SetColumn("Description", "DESC1", 100, ref mInputText);

                mInputText.Properties.DataSource = dtTable;
                // Like traders and vessels, both members use the combined RETURNVALUE text.
                mInputText.Properties.DisplayMember = StdTableName.ReturnValue;
                mInputText.Properties.ValueMember = StdTableName.ReturnValue;
            }


        }

    }
}
