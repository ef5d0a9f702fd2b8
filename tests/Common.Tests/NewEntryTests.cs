/*
 * Tests for starting new entries: the key format from GenerateId, the keyed blank rows from
 * CreateBlank, setBlankRow on a hand-made row, and the RowChanging handler that keys added rows.
 * Tests that change static Settings put the old value back in a finally block, so later tests see
 * the defaults.
 */
using System;
using System.Data;
using Common;
using Xunit;

namespace Common.Tests
{
    public class NewEntryTests
    {
        [Fact]
        public void GenerateIdJoinsTableLettersPhidAndGuid()
        {
            // ActivePHID is static and shared, so it is saved here and restored in finally.
            string phid = Settings.companyInfo.ActivePHID;
            try
            {
                // Under the default phid #H, the key is the table's first three letters, then ~H-
                // and a 32-digit lower-case hex GUID.
                Assert.Matches("^ItM~H-[0-9a-f]{32}$", Utility.GenerateId("ItMast"));
                Settings.companyInfo.ActivePHID = "#BR01";
                // Under another phid, the table letters are left out and the phid follows the
                // tilde without its #.
                Assert.Matches("^~BR01-[0-9a-f]{32}$", Utility.GenerateId("ItMast"));
            }
            finally
            {
                Settings.companyInfo.ActivePHID = phid;
            }
        }

        [Fact]
        public void CreateBlankAddsAKeyedRowToEveryTable()
        {
            string location = Settings.locationInfo.locationID;
            try
            {
                // Blank rows take Locid from Settings.locationInfo, so a known value is set first.
                Settings.locationInfo.locationID = "BR1";
                AccountDS ds = new AccountDS();
                Utility.SetPrimaryId(ds);
                // This overload adds one blank row to each table of the DataSet.
                Utility.CreateBlank(ds);

                foreach (DataTable table in ds.Tables)
                {
                    Assert.Equal(1, table.Rows.Count);
                    DataRow row = table.Rows[0];
                    Assert.StartsWith(table.TableName.Substring(0, 3) + "~H-", (string)row[table.TableName + "ID"]);
                    Assert.Equal("BR1", row["Locid"]);
                    Assert.Equal("#H", row["PhId"]);
                    // EDT is left nullable so that a blank row can be added without an entry time.
                    Assert.True(table.Columns["EDT"].AllowDBNull);
                }
            }
            finally
            {
                Settings.locationInfo.locationID = location;
            }
        }

        [Fact]
        public void SetBlankRowLetsARowWithoutEntryValuesBeAdded()
        {
            // The acOp schema is used on its own, with no SetPrimaryId, so the key default is set
            // by hand.
            DataTable table = new Schema().acOp();
            table.Columns["AcOpID"].DefaultValue = "K1";
            DataRow row = table.NewRow();

            // setBlankRow fills TNO and PhId and leaves EDT null, and the row can still be added.
            Utility.setBlankRow(row, "OP-7");
            table.Rows.Add(row);

            Assert.Equal("OP-7", row["TNO"]);
            Assert.Equal("#H", row["PhId"]);
            Assert.True(row.IsNull("EDT"));
        }

        [Fact]
        public void RowChangingGivesEachAddedRowAFreshKey()
        {
            DataSet ds = new DataSet();
            DataTable items = new Schema().itMast();
            ds.Tables.Add(items);
            // The handler is hooked before SetPrimaryId. Each added row then gets a key even
            // though none is set on it.
            items.RowChanging += Utility.Utility_RowChanging;
            Utility.SetPrimaryId(ds);

            for (int i = 0; i < 2; i++)
            {
                DataRow row = items.NewRow();
                row["BasicUnitId"] = "U";
                row["EDT"] = DateTime.Today;
                row["mid"] = "M";
                row["Locid"] = "HO";
                row["PhId"] = "#H";
                items.Rows.Add(row);
            }

            Assert.Matches("^ItM~H-[0-9a-f]{32}$", (string)items.Rows[0]["ItMastID"]);
            Assert.Matches("^ItM~H-[0-9a-f]{32}$", (string)items.Rows[1]["ItMastID"]);
            // Two rows added one after the other get different keys, so a key is made for each row
            // rather than once per table.
            Assert.NotEqual(items.Rows[0]["ItMastID"], items.Rows[1]["ItMastID"]);
        }
    }
}
