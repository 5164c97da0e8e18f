/*
 * Opens the COO Entry screen (COOHeaderEntry) in its NEW, EDIT, VIEW and CNEW modes and the Item
 * Entry dialog (COOItemsEntry) as the start opens them, on the Ui helper's thread. Controls are
 * found by name and set as a user would. The header and item rows are then read back from SystemDB
 * with TestServer.Query. Ui.Answer runs a click and returns the captions of the dialogs it
 * answered; Ui.Messages holds their texts. The tests rest on seeded data: booking BK0001 with line
 * nos 1 and 2, and the traders T001 and T002. Each test closes the form it opened.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using SolvoRio.Global;
using SolvoRio.Library.DBComponents;
using SolvoRio.Library_Resources;
using Xunit;

namespace SolvoRio.IXNEDEX_COO.Tests
{
    // COO Entry and Item Entry, opened as the start opens them, against the SQL Server stand-in
    public class EntryTests
    {
        /// <summary>
        /// Used only to read the saved rows back; the forms are given their own DBMethods or open
        /// their own.
        /// </summary>
        readonly DBMethods db = TestServer.Open("SystemDB");

        public EntryTests()
        {
            // The saves stamp this user: the header's and the item's USER_ID are expected to be
            // "TESTER".
            Variable.UserID = "TESTER";
        }

        DataRow Header(string booking)
        {
            // Returns null when the booking was not saved, and SingleOrDefault throws if more than
            // one header has that booking no.
            return TestServer.Query(db, "SELECT * FROM COO_HEADER WHERE BOOKING_NO = '" + booking + "'").Rows.Cast<DataRow>().SingleOrDefault();
        }

        DataTable Items(string booking)
        {
            return TestServer.Query(db, "SELECT * FROM COO_ITEMS WHERE BOOKING_NO = '" + booking + "' ORDER BY LINE_NO");
        }

        /// <summary>
        /// Show, not ShowDialog, so Ui.Run returns while the form stays open for the steps that
        /// follow. The NEW constructor reports through lTrue, and a form that leaves it false fails
        /// the test here.
        /// </summary>
        static COOHeaderEntry OpenNew()
        {
            return Ui.Run(() =>
            {
                Boolean lTrue = false;
                COOHeaderEntry form = new COOHeaderEntry("NEW", ref lTrue);
                Assert.True(lTrue);
                form.Show();
                return form;
            });
        }

        /// <summary>
        /// EDIT and VIEW take DBMethods for SystemDB and TableDB and the booking as MainKey.Key1;
        /// lTrue is not checked for these modes.
        /// </summary>
        static COOHeaderEntry OpenSaved(string mode, string booking)
        {
            return Ui.Run(() =>
            {
                Boolean lTrue = false;
                Get_MainKey MainKey = new Get_MainKey();
                MainKey.Key1 = booking;
                COOHeaderEntry form = new COOHeaderEntry(mode, TestServer.Open("SystemDB"), TestServer.Open("TableDB"), MainKey, ref lTrue);
                form.Show();
                return form;
            });
        }

        /// <summary>
        /// Reads a control's Text on the UI thread, for the asserts made outside Ui.Run.
        /// </summary>
        static string Text(Form form, string name)
        {
            return Ui.OnUi(() => Ui.Get<Control>(form, name).Text);
        }

        static void Close(Form form)
        {
            Ui.Run(() => form.Close());
        }

        // A new COO with a picked importer and a typed notify party code is saved; the items tab opens
        [Fact]
        public void NewCooIsSaved()
        {
            COOHeaderEntry form = OpenNew();
            Ui.Run(() =>
            {
                Assert.Equal("COO Entry (New)", form.Text);
                // The items tab stays disabled until the header is saved; after the save at 843 it
                // is expected to be enabled.
                Assert.False(Ui.Get<Control>(form, "xtraTabControl1").Enabled);
                Ui.Get<TextEdit>(form, "txtBookingNo").Text = "T-NEW";
                // Lookups are given the "CODE - NAME" text. Only the code is saved (IMPORTER
                // "T002"), while the name and address fill the detail fields.
                Ui.Get<LookUpEdit>(form, "txtLookImporter").EditValue = "T002 - NIPPON PARTS TRADING KK";
                TextEdit notify = Ui.Get<TextEdit>(form, "txtNParty");
                notify.Text = "T001";
                // The notify party is typed, so the lookup only runs when the box is left; that
                // fills the party name and address from T001.
                Ui.Leave(notify);
                // The combo's index starts at 0 and the saved mode at 1: index 3 is saved as
                // TRANSPORT_MODE "4".
                Ui.Get<ComboBoxEdit>(form, "txtTransportMode").SelectedIndex = 3;
                Ui.Get<LookUpEdit>(form, "txtVesselID").EditValue = "MSKPEN - MAERSK PENANG";
                Ui.Get<TextEdit>(form, "txtFlightNo").Text = "MH88";
                Ui.Get<LookUpEdit>(form, "txtLoadingPort").EditValue = "MYPEN";
                Ui.Get<LookUpEdit>(form, "txtDischargePort").EditValue = "JPTYO";
                Ui.Get<LookUpEdit>(form, "txtFinalDest").EditValue = "JP";
                Ui.Get<TextEdit>(form, "txtInvoiceNoDate").Text = "INV-9 01/06/2024";
                Ui.Get<TextEdit>(form, "txtShippingMark").Text = "NPT C/NO 1-9";
            });
            Assert.Equal("NIPPON PARTS TRADING KK", Text(form, "txtImName"));
            Assert.Equal("12 JALAN PERUSAHAAN", Text(form, "txtPartyAddress1"));

            // A good save shows exactly one dialog, captioned "Save Record".
            Assert.Equal(new[] { "Save Record" }, Ui.Answer(() => Ui.Click(form, "btnSaveAll")));

            DataRow row = Header("T-NEW");
            // A new header is saved with STATUS "N" and today's CREATED_DATE.
            Assert.Equal("N", row["STATUS"]);
            Assert.Equal("TESTER", row["USER_ID"]);
            Assert.Equal("T002", row["IMPORTER"]);
            Assert.Equal("3-1 MARUNOUCHI", row["IM_ADDRESS1"]);
            Assert.Equal("T001", row["N_PARTY"]);
            Assert.Equal("PENANG PRECISION SDN BHD", row["PARTY_NAME"]);
            Assert.Equal("4", row["TRANSPORT_MODE"]);
            Assert.Equal("MSKPEN", row["VESSEL_ID"]);
            Assert.Equal("MH88", row["FLIGHT_NO"]);
            Assert.Equal("MYPEN JPTYO JP", row["LOAD_PORT"] + " " + row["DISC_PORT"] + " " + row["FINAL_DEST"]);
            Assert.Equal("INV-9 01/06/2024 / NPT C/NO 1-9", row["INVOICE_NO_DATE"] + " / " + row["SHIPPING_MARK"]);
            Assert.Equal(DateTime.Today, ((DateTime)row["CREATED_DATE"]).Date);
            Assert.True(Ui.OnUi(() => Ui.Get<Control>(form, "xtraTabControl1").Enabled));
            Close(form);
        }

        // The booking no is mandatory, and one that exists is refused; neither saves anything
        [Fact]
        public void NewCooRefusesBlankAndExistingBookingNo()
        {
            // The header count before and after proves that neither refused save inserts a row.
            int before = Convert.ToInt32(TestServer.Query(db, "SELECT COUNT(*) FROM COO_HEADER").Rows[0][0]);
            COOHeaderEntry form = OpenNew();
            // A blank booking no is refused without any dialog.
            Assert.Empty(Ui.Answer(() => Ui.Click(form, "btnSaveAll")));

            Ui.Run(() => Ui.Get<TextEdit>(form, "txtBookingNo").Text = "BK0001");
            // An existing booking no gets a "Checking Booking No" dialog, and the seeded BK0001
            // row is left as it was.
            Assert.Equal(new[] { "Checking Booking No" }, Ui.Answer(() => Ui.Click(form, "btnSaveAll")));
            Assert.Equal("Booking No : BK0001 already exist!", Ui.Messages.Single());

            Assert.Equal(before, Convert.ToInt32(TestServer.Query(db, "SELECT COUNT(*) FROM COO_HEADER").Rows[0][0]));
            Assert.Equal("NIPPON PARTS TRADING KK", Header("BK0001")["IM_NAME"]);
            Assert.False(Ui.OnUi(() => Ui.Get<Control>(form, "xtraTabControl1").Enabled));
            Close(form);
        }

        // A known trader code fills name and address on leaving, '?' unlocks them for typing, an unknown code clears them
        [Fact]
        public void TraderCodeFillsUnlocksOrClearsDetails()
        {
            COOHeaderEntry form = OpenNew();
            Ui.Run(() =>
            {
                TextEdit importer = Ui.Get<TextEdit>(form, "txtImporter");
                importer.Text = "T001";
                // Leaving a known code fills the name and address and locks groupImDetails against
                // typing.
                Ui.Leave(importer);
                Assert.Equal("PENANG PRECISION SDN BHD", Ui.Get<TextEdit>(form, "txtImName").Text);
                Assert.Equal("11900 PENANG", Ui.Get<TextEdit>(form, "txtImAddress3").Text);
                Assert.False(Ui.Get<Control>(form, "groupImDetails").Enabled);

                // "?" unlocks the details as soon as it is typed, before any Leave, and leaving
                // keeps what was typed by hand.
                importer.Text = "?";
                Assert.True(Ui.Get<Control>(form, "groupImDetails").Enabled);
                Ui.Get<TextEdit>(form, "txtImName").Text = "WALK-IN BUYER";
                Ui.Leave(importer);
                Assert.Equal("WALK-IN BUYER", Ui.Get<TextEdit>(form, "txtImName").Text);

                // An unknown code clears every detail field and locks them again.
                importer.Text = "NOSUCH";
                Ui.Leave(importer);
                Assert.Equal("", Ui.Get<TextEdit>(form, "txtImName").Text);
                Assert.Equal("", Ui.Get<TextEdit>(form, "txtImAddress1").Text);
                Assert.False(Ui.Get<Control>(form, "groupImDetails").Enabled);
            });
            Close(form);
        }

        // EDIT loads the saved header and its items, and Save updates the row
        [Fact]
        public void EditCooLoadsAndUpdates()
        {
            // EDIT loads BK0001: the booking no is locked, and the grid holds its 2 items.
            COOHeaderEntry form = OpenSaved("EDIT", "BK0001");
            Assert.Equal("COO Entry (Edit)", Ui.OnUi(() => form.Text));
            Assert.Equal("T002", Text(form, "txtImporter"));
            Assert.Equal("CHIYODA-KU", Text(form, "txtImAddress2"));
            Assert.Equal("PENANG PRECISION SDN BHD", Text(form, "txtPartyName"));
            Assert.Equal("PENTYO240501", Text(form, "txtAWB_NO"));
            // The mode combo's text starts with the mode number; BK0001 has mode "1".
            Assert.StartsWith("1", Text(form, "txtTransportMode"));
            Assert.False(Ui.OnUi(() => Ui.Get<Control>(form, "txtBookingNo").Enabled));
            Assert.Equal(2, Ui.OnUi(() => Grid(form).Rows.Count));

            // Saving after a change updates the existing row: the new liner booking no is stored,
            // STATUS stays "N" and the fields left alone keep their values.
            Ui.Run(() => Ui.Get<TextEdit>(form, "txtLinerBookNo").Text = "LB0002");
            Assert.Equal(new[] { "Save Record" }, Ui.Answer(() => Ui.Click(form, "btnSaveAll")));
            DataRow row = Header("BK0001");
            Assert.Equal("LB0002", row["LINER_BOOK_NO"]);
            Assert.Equal("N", row["STATUS"]);
            Assert.Equal("NIPPON PARTS TRADING KK", row["IM_NAME"]);
            Close(form);
        }

        // VIEW shows the saved COO read-only
        [Fact]
        public void ViewCooIsReadOnly()
        {
            // In VIEW the header and item-button groups are disabled and Save is hidden. The form
            // is closed inside Ui.Run here rather than through Close.
            COOHeaderEntry form = OpenSaved("VIEW", "BK0001");
            Ui.Run(() =>
            {
                Assert.Equal("COO Entry (View)", form.Text);
                Assert.Equal("NIPPON PARTS TRADING KK", Ui.Get<TextEdit>(form, "txtImName").Text);
                Assert.Equal("MYPEN - PENANG", Ui.Get<LookUpEdit>(form, "txtLoadingPort").Text);
                Assert.False(Ui.Get<Control>(form, "groupHeader").Enabled);
                Assert.False(Ui.Get<Control>(form, "groupItemButton").Enabled);
                Assert.False(Ui.Get<Control>(form, "btnSaveAll").Visible);
                form.Close();
            });
        }

        // A COO from a CargoCare job row is prefilled by its transport mode
        [Theory]
        [InlineData("1", "HBL-1", "MSKPEN", "", "MYPEN")]
        [InlineData("4", "MAWB-4", "", "MH88", "KUL")]
        public void CooFromCargoCareRowIsPrefilled(string mode, string awb, string vessel, string flight, string loadPort)
        {
            // A CargoCare job row made as all-string columns. It holds both sea values (HOUSE_BL,
            // VESSEL_ID, S_LOAD_PORT) and air values (MST_AWB, FLIGHT_NO, A_LOAD_PORT), so
            // TRPT_MODE alone decides which set the form takes.
            DataTable job = new DataTable();
            foreach (string column in ("OPEN_DATE REF_NO L_TRADER N_PARTY TRPT_MODE HOUSE_BL VESSEL_ID ETD_DATE S_DISC_PORT S_LOAD_PORT S_FINAL_PORT SHPMARKS " +
                "MST_AWB FLIGHT_NO FLG_DATE A_DISC_PORT A_LOAD_PORT A_DEST_PORT REMARKS L_NAME L_ADD1 L_ADD2 L_ADD3 N_NAME N_ADD1 N_ADD2 N_ADD3").Split(' '))
                job.Columns.Add(column);
            // Traced: mode "1" gives AWB HBL-1, vessel MSKPEN, no flight and loading port MYPEN;
            // mode "4" gives MAWB-4, flight MH88, no vessel and KUL.
            job.Rows.Add(DateTime.Today.ToString("s"), "J0009", "T002", "T001", mode, "HBL-1", "MSKPEN", "2024-06-01", "JPTYO", "MYPEN", "JP", "SEA MARKS",
                "MAWB-4", "MH88", "2024-06-02", "NRT", "KUL", "JP", "AIR MARKS", "NIPPON PARTS TRADING KK", "3-1 MARUNOUCHI", "", "", "PENANG PRECISION SDN BHD", "", "", "");
            COOHeaderEntry form = Ui.Run(() =>
            {
                Boolean lTrue = false;
                // CNEW copies REF_NO into txtRefNo and the trader details into the header, but
                // leaves the booking no blank for the user.
                COOHeaderEntry entry = new COOHeaderEntry("CNEW", job.Rows[0], ref lTrue);
                entry.Show();
                return entry;
            });
            Assert.Equal(awb, Text(form, "txtAWB_NO"));
            Assert.Equal(flight, Text(form, "txtFlightNo"));
            Assert.StartsWith(vessel, Text(form, "txtVesselID"));
            Assert.StartsWith(loadPort, Text(form, "txtLoadingPort"));
            Assert.StartsWith(mode, Text(form, "txtTransportMode"));
            Assert.Equal("J0009", Text(form, "txtRefNo"));
            Assert.Equal("3-1 MARUNOUCHI", Text(form, "txtImAddress1"));
            Assert.Equal("", Text(form, "txtBookingNo"));
            Close(form);
        }

        static void ItemsTab(Form form)
        {
            // In the stub tab control, setting SelectedTabPage to a page it does not hold is
            // ignored.
            Ui.Run(() => Ui.Get<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Ui.Get<DevExpress.XtraTab.XtraTabPage>(form, "xtraTabPage2"));
        }

        static DataTable Grid(Form form)
        {
            // The stub grid returns the object last given to DataSource, so the screen's DataTable
            // can be read and changed directly.
            return (DataTable)Ui.Get<GridControl>(form, "gridControl1").DataSource;
        }

        /// <summary>
        /// Sets SELECT true on the rows whose LINE_NO is listed and false on all others; Tick(form)
        /// with no lines clears every row. The screen's Edit and Delete buttons act on these ticked
        /// rows.
        /// </summary>
        static void Tick(Form form, params int[] lines)
        {
            foreach (DataRow row in Grid(form).Rows)
                row["SELECT"] = lines.Contains(Convert.ToInt32(row["LINE_NO"]));
        }

        // An item is added through Item Entry, a ticked one edited, ticked ones deleted
        [Fact]
        public void ItemsAreAddedEditedAndDeleted()
        {
            // The header is saved first, because the items tab only opens once the header exists;
            // the dialog captions are not checked here.
            COOHeaderEntry form = OpenNew();
            Ui.Run(() => Ui.Get<TextEdit>(form, "txtBookingNo").Text = "T-ITEMS");
            Ui.Answer(() => Ui.Click(form, "btnSaveAll"));
            ItemsTab(form);

            // The callback gets each dialog. Only Item Entry is filled in; any other dialog, such
            // as the save confirmation, is answered OK.
            string[] seen = Ui.Answer(() => Ui.Click(form, "btnItemNew"), dialog =>
            {
                if (!(dialog is COOItemsEntry)) { Ui.Press(dialog, "OK"); return; }
                // The first line of a booking is proposed as "0001".
                Assert.Equal("0001", Ui.Get<TextEdit>(dialog, "TxtLineNo").Text);
                Ui.Get<TextEdit>(dialog, "txtPackageNo").Text = "1-10";
                Ui.Get<LookUpEdit>(dialog, "TxtPackType").EditValue = "PL - PALLETS";
                Ui.Get<TextEdit>(dialog, "txtDescription").Text = "STEEL SHAFTS";
                Ui.Get<TextEdit>(dialog, "txtGrossWeight").Text = "120.5";
                Ui.Get<LookUpEdit>(dialog, "txtGrossUnit").EditValue = "KGS";
                Ui.Get<TextEdit>(dialog, "txtMeasurement").Text = "2.25";
                Ui.Get<LookUpEdit>(dialog, "txtMeasurementUnit").EditValue = "CBM";
                Ui.Click(dialog, "btnSave");
            }).ToArray();
            Assert.Equal(new[] { "Item Entry (New)", "Save Record" }, seen);
            DataRow item = Items("T-ITEMS").Rows.Cast<DataRow>().Single();
            // Only the code of "PL - PALLETS" is saved, and the decimals come back with four
            // places: 120.5 reads "120.5000" and 2.25 reads "2.2500".
            Assert.Equal("PL 120.5000 KGS 2.2500 CBM TESTER", item["PACKAGE_TYPE"] + " " + item["GROSS_WEIGHT"] + " " + item["GROSS_UNIT"] + " " +
                item["MEASUREMENT"] + " " + item["MEASUREMENT_UNIT"] + " " + item["USER_ID"]);
            Assert.Equal(1, Ui.OnUi(() => Grid(form).Rows.Count));

            // Ui.OnUi needs a result, so these lambdas return 0.
            Ui.OnUi(() => { Tick(form, 1); return 0; });
            seen = Ui.Answer(() => Ui.Click(form, "btnItemEdit"), dialog =>
            {
                if (!(dialog is COOItemsEntry)) { Ui.Press(dialog, "OK"); return; }
                Assert.Equal("STEEL SHAFTS", Ui.Get<TextEdit>(dialog, "txtDescription").Text);
                Ui.Get<TextEdit>(dialog, "txtDescription").Text = "STEEL SHAFTS, HARDENED";
                Ui.Click(dialog, "btnSave");
            }).ToArray();
            Assert.Equal(new[] { "Item Entry (Edit)", "Save Record" }, seen);
            Assert.Equal("STEEL SHAFTS, HARDENED", Items("T-ITEMS").Rows[0]["DESCRIPTION"]);

            Ui.OnUi(() => { Tick(form, 1); return 0; });
            // Deleting asks for confirmation, answered "Yes", and then reports the count; both
            // dialogs are captioned "Delete".
            Assert.Equal(new[] { "Delete", "Delete" }, Ui.Answer(() => Ui.Click(form, "btnItemDelete"), "Yes"));
            Assert.Equal("1 item(s) deleted!", Ui.Messages.Last());
            Assert.Equal(0, Items("T-ITEMS").Rows.Count);
            Close(form);
        }

        // Item rules: a line no that exists and a blank one are refused, Edit wants exactly one ticked row, Delete at least one
        [Fact]
        public void ItemRulesRefuseWrongSelections()
        {
            COOHeaderEntry form = OpenSaved("EDIT", "BK0001");
            ItemsTab(form);
            Ui.Answer(() => Ui.Click(form, "btnItemNew"), dialog =>
            {
                if (!(dialog is COOItemsEntry)) { Ui.Press(dialog, "OK"); return; }
                Ui.Get<TextEdit>(dialog, "TxtLineNo").Text = "2";
                Ui.Get<TextEdit>(dialog, "txtGrossWeight").Text = "1";
                Ui.Get<TextEdit>(dialog, "txtMeasurement").Text = "1";
                Ui.Click(dialog, "btnSave");
                // A refused save leaves Item Entry open, so its Close is queued to run after this
                // callback returns.
                dialog.BeginInvoke((MethodInvoker)dialog.Close);
            });
            Assert.Equal("Line No : 2 already exist!", Ui.Messages.Single());
            Assert.Equal("MACHINED ALUMINIUM HOUSINGS", Items("BK0001").Rows[1]["DESCRIPTION"]);

            // a blank line no is reported and nothing is saved
            Assert.Equal(new[] { "Item Entry (New)", "Update - COO Item Info" }, Ui.Answer(() => Ui.Click(form, "btnItemNew"), dialog =>
            {
                if (!(dialog is COOItemsEntry)) { Ui.Press(dialog, "OK"); return; }
                Ui.Get<TextEdit>(dialog, "TxtLineNo").Text = "";
                Ui.Click(dialog, "btnSave");
                dialog.BeginInvoke((MethodInvoker)dialog.Close);
            }));

            // With two rows ticked, Edit is refused with a single message.
            Ui.OnUi(() => { Tick(form, 1, 2); return 0; });
            Ui.Answer(() => Ui.Click(form, "btnItemEdit"));
            Assert.Equal(new[] { "Only ONE record is allow to edit!" }, Ui.Messages);

            // With no row ticked, Delete is refused even after "Yes", and both items of BK0001
            // remain.
            Ui.OnUi(() => { Tick(form); return 0; });
            Ui.Answer(() => Ui.Click(form, "btnItemDelete"), "Yes");
            Assert.Equal("Atleast ONE record is selected to delete!", Ui.Messages.Last());
            Assert.Equal(2, Items("BK0001").Rows.Count);
            Close(form);
        }
    }
}
