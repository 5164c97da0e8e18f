/*
 * Holds the table-name strings used by this module: COO tables, job-related tables and the
 * standard lookup tables, plus one switch. The StdTableName values name the DataSet tables that
 * LoadRecord fills. StdTableName also holds the RETURNVALUE column name that those queries add.
 */
namespace SolvoRio.IXNEDEX_COO
{
    public class COO_TableName
    {       
        public const string COO_Header = "COO_HEADER";        
        public const string COO_Items = "COO_ITEMS";
        public const string COO_Items_New = "COO_ITEMS_NEW";

        
        #region COO_ITEMS, COO_ITEMS_NEW TABLE OPTION
        /// <summary>
        /// A writable static shared across the whole process, starting as true. The region groups
        /// it with COO_Items and COO_Items_New.
        /// </summary>
        public static bool SelftItem = true;
        #endregion
        
    }

    public class CETableName
    {
        public const string JobFile = "JOBFILE";
        public const string JCombine = "JCOMBINE";
        public const string JobTrader = "JOBTRD";
        public const string JContaine = "JCONTAINE";
        public const string C1DTLS = "C1DTLS";
        public const string C2DTLS = "C2DTLS";
        public const string C3DTLS = "C3DTLS";
        public const string C8DTLS = "C8DTLS";
        public const string C9DTLS = "C9DTLS";
        public const string SeaFile = "SEAFILE";
    }

    public class StdTableName
    {
        public const string Trader = "TRADER";
        public const string Vessel = "VESSEL";
        public const string Port = "PORT";
        public const string Country = "COUNTRY";
        public const string UOMUnit = "WTUNIT";
        public const string PackageType = "PACKAGE";

        /// <summary>
        /// Must match the "AS RETURNVALUE" alias in the LoadRecord queries, because AssignLookup
        /// binds display and value members by this name.
        /// </summary>
        public const string ReturnValue = "RETURNVALUE";
    }
}
