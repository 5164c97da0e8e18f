/*
 * Starts the program in the mode named by the first command-line argument, upper-cased, with NEW
 * when there is none. NEW opens the header entry form without opening any connection here. Every
 * other mode first opens the SystemDB and TableDB connections and quits with a message if either
 * fails, then builds an entry or print form from the remaining arguments. The chosen form runs
 * only if lTrue, passed by ref to the header entry constructor, is still true.
 */
using System;
using System.Windows.Forms;
using SolvoRio.Global;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;

namespace SolvoRio.IXNEDEX_COO
{
    static class Program
    {
        // No argument: COO Entry (New); EDIT <booking> / VIEW <booking>; PRINT <job> <branch>; OBL <job> <branch>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Variable.UserID = Environment.UserName;

            Boolean lTrue = true;
            Form frmStart = null;
            String sMode = args.Length > 0 ? args[0].ToUpper() : "NEW";
            if (sMode == "NEW")
                frmStart = new COOHeaderEntry("NEW", ref lTrue);
            else
            {
                DBMethods DBConnect = new DBMethods();
                DBMethods TableDBConnect = new DBMethods();
                // Because || stops at the first failure, TableDB is not opened when SystemDB
                // fails.
                if (!DBConnect.OpenDBConnection("SystemDB") || !TableDBConnect.OpenDBConnection("TableDB"))
                {
                    MessageBox.Show("Fail to open System connection!", "Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                switch (sMode)
                {
                    case "EDIT":
                    case "VIEW":
                        Get_MainKey MainKey = new Get_MainKey();
                        // EDIT and VIEW need a booking argument; with only one argument, args[1]
                        // throws an IndexOutOfRangeException.
                        MainKey.Key1 = args[1];
                        frmStart = new COOHeaderEntry(sMode, DBConnect, TableDBConnect, MainKey, ref lTrue);
                        break;
                    case "PRINT":
                        frmStart = new COO_Print_Entry(DBConnect, TableDBConnect, args[1], args[2], Variable.UserID);
                        break;
                    case "OBL":
                        frmStart = new COO_Print_Entry_New(DBConnect, TableDBConnect, args[1], args[2], Variable.UserID);
                        break;
                    default:
                        Console.Error.WriteLine("Usage: SolvoRio.IXNEDEX_COO.exe [EDIT|VIEW <booking> | PRINT|OBL <job> <branch>]");
                        return;
                }
            }
            if (lTrue)
                Application.Run(frmStart);
        }
    }
}
