/*
 * Tests for the save-time helpers on an account entry. FillLink links child rows and the log to
 * the master and stamps users and times; FillDeleteFlag and FillCancelFlag spread a mark across
 * every row; fillEntryModeFlag and fillSingleWindowFlag set the state and user columns by mode.
 * Entry builds a fresh unsaved entry and SavedEntry a linked one with its changes accepted, so
 * each test works on its own DataSet.
 */
using System;
using System.Data;
using System.Net;
using Common;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// FillLink, the delete and cancel marks and the authorisation flags on an account entry.
    /// </summary>
    public class SaveTests
    {
        /// <summary>
        /// A fixed save time that includes a time of day, so the stamped value cannot be mistaken
        /// for one taken from the clock.
        /// </summary>
        static readonly DateTime Saved = new DateTime(2026, 4, 1, 10, 30, 0);

        /// <summary>
        /// An account entry with a blank row in Acmast, two in AcOp, one in AcNoSec and one in
        /// Logmast, the way an entry screen starts one.
        /// </summary>
        static AccountDS Entry()
        {
            AccountDS ds = new AccountDS();
            // AcOp is listed twice to make two opening rows, which lets the SlNo numbering be
            // checked.
            foreach (string table in new[] { "Acmast", "AcOp", "AcOp", "AcNoSec", "Logmast" })
            {
                Utility.SetPrimaryId(ds);
                Utility.CreateBlank(ds.Tables[table]);
            }
            // These master values are expected to be copied down to the child rows and the log.
            ds.Tables["Acmast"].Rows[0]["Locid"] = "BR1";
            ds.Tables["Acmast"].Rows[0]["mid"] = "M9";
            return ds;
        }

        [Fact]
        public void FillLinkStampsMasterChildrenAndLog()
        {
            // versionDt is static, so a known value is set and the old one restored in finally.
            string version = Settings.companyInfo.versionDt;
            Settings.companyInfo.versionDt = "V26";
            try
            {
                AccountDS ds = Entry();
                DataRow master = ds.Tables["Acmast"].Rows[0];
                // Authoriser values set before the save survive FillLink, which fills them only
                // when they are empty, as the excluded-tables test shows.
                master["AID"] = "A1";
                master["AP"] = "Approver";
                // A T of -1 on the master and on the second opening row is reset to 0 on save.
                master["T"] = -1;
                ds.Tables["AcOp"].Rows[1]["T"] = -1;

                // null excludes no tables. The last two arguments are the user id and name written
                // to UID and UN.
                Utility.FillLink(ds, "Acmast", "AcmastID", Saved, null, "U1", "User One");

                Assert.Equal("A1", master["AID"]);
                Assert.Equal("Approver", master["AP"]);
                Assert.Equal("U1", master["UID"]);
                Assert.Equal("User One", master["UN"]);
                Assert.Equal(1, master["SlNo"]);
                // T reads back as a short, so the expected value is cast to match.
                Assert.Equal((short)0, master["T"]);
                Assert.Equal(Saved, master["EDT"]);
                // Without the DP extended property, no checker id is written.
                Assert.True(master.IsNull("UCID"));

                string key = (string)master["AcmastID"];
                DataRowCollection opening = ds.Tables["AcOp"].Rows;
                for (int i = 0; i < opening.Count; i++)
                {
                    Assert.Equal(key, opening[i]["AcmastID"]);
                    Assert.Equal("BR1", opening[i]["Locid"]);
                    Assert.Equal("#H", opening[i]["PhId"]);
                    // SlNo numbers each table's rows from 1 in order, and each table starts again
                    // at 1, as AcNoSec shows.
                    Assert.Equal(i + 1, opening[i]["SlNo"]);
                    Assert.Equal((short)0, opening[i]["T"]);
                    Assert.Equal("U1", opening[i]["UID"]);
                }
                Assert.Equal(1, ds.Tables["AcNoSec"].Rows[0]["SlNo"]);

                DataRow log = ds.Tables["Logmast"].Rows[0];
                Assert.Equal(key, log["FactTableId"]);
                Assert.Equal("ACMAST", log["FactTblName"]);
                // The log records the host name, the configured version text, and the master's mid
                // and Locid.
                Assert.Equal(Dns.GetHostName(), log["SystemName"]);
                Assert.Equal("V26", log["AppVer"]);
                Assert.Equal("M9", log["mid"]);
                Assert.Equal("BR1", log["Locid"]);
                Assert.Equal(Saved, log["EDT"]);
            }
            finally
            {
                Settings.companyInfo.versionDt = version;
            }
        }

        [Fact]
        public void FillLinkStampsCheckerOnlyOnADataPortalEntryAuthorisedByAnother()
        {
            AccountDS ds = Entry();
            // With DP set and AID already held by someone other than the saving user, that user is
            // stamped as checker on the master and the log.
            ds.ExtendedProperties.Add("DP", true);
            DataRow master = ds.Tables["Acmast"].Rows[0];
            master["AID"] = "A1";
            master["T"] = -1;

            Utility.FillLink(ds, "Acmast", "AcmastID", Saved, null, "U1", "User One");

            Assert.Equal("U1", master["UCID"]);
            Assert.Equal("User One", master["UC"]);
            Assert.Equal("U1", ds.Tables["Logmast"].Rows[0]["UCID"]);
            // Child rows get no checker.
            Assert.True(ds.Tables["AcOp"].Rows[0].IsNull("UCID"));
        }

        [Fact]
        public void FillLinkLeavesExcludedTablesAndFillsAnUnsetAuthoriser()
        {
            AccountDS ds = Entry();

            // Excluded table names match without regard to case, so acop leaves AcOp untouched.
            Utility.FillLink(ds, "Acmast", "AcmastID", Saved, new[] { "acop" }, "U1", "User One");

            DataRow master = ds.Tables["Acmast"].Rows[0];
            // An empty authoriser is filled with the saving user.
            Assert.Equal("U1", master["AID"]);
            Assert.Equal("User One", master["AP"]);
            Assert.True(ds.Tables["AcOp"].Rows[0].IsNull("AcmastID"));
            // The excluded table keeps its blank SlNo of 0, while AcNoSec is still linked.
            Assert.Equal(0, ds.Tables["AcOp"].Rows[0]["SlNo"]);
            Assert.Equal(master["AcmastID"], ds.Tables["AcNoSec"].Rows[0]["AcmastID"]);
        }

        /// <summary>
        /// A saved entry as it comes back from the database: linked, with its changes accepted.
        /// </summary>
        static AccountDS SavedEntry()
        {
            AccountDS ds = Entry();
            Utility.FillLink(ds, "Acmast", "AcmastID", Saved, null, "U1", "User One");
            // AcceptChanges leaves every row Unchanged, so rows added later can be told apart from
            // saved ones.
            ds.AcceptChanges();
            return ds;
        }

        [Fact]
        public void FillDeleteFlagMarksSavedRowsAndDropsNewOnes()
        {
            AccountDS ds = SavedEntry();
            // The log row is pointed elsewhere, yet it is still marked below, so FillDeleteFlag
            // does not match the log on FactTableId.
            ds.Tables["Logmast"].Rows[0]["FactTableId"] = "another entry";
            // This unsaved AcNoSec row is dropped rather than marked, which leaves one row.
            Utility.CreateBlank(ds.Tables["AcNoSec"]);
            DateTime deleted = Saved.AddDays(1);

            Utility.FillDeleteFlag(ds, "Acmast", "AcmastID", deleted, "U2");

            Assert.Equal(1, ds.Tables["AcNoSec"].Rows.Count);
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    // An R of 2 marks a deleted row, with the delete time in EDT and the user in
                    // BID.
                    Assert.Equal((short)2, row["R"]);
                    Assert.Equal(deleted, row["EDT"]);
                    Assert.Equal("U2", row["BID"]);
                }
            }
        }

        [Fact]
        public void FillDeleteFlagRefusesEntriesMadeElsewhere()
        {
            AccountDS posted = SavedEntry();
            // Acmast has no FactTableId column, so one is added. Any value in it makes
            // FillDeleteFlag throw.
            posted.Tables["Acmast"].Columns.Add("FactTableId");
            posted.Tables["Acmast"].Rows[0]["FactTableId"] = "VOU-1";
            Exception refused = Assert.Throws<ApplicationException>(() => Utility.FillDeleteFlag(posted, "Acmast", "AcmastID", Saved, "U2"));
            Assert.StartsWith("Can't Delete", refused.Message);

            AccountDS mismatched = SavedEntry();
            // A child row whose FactTableId is not the master key raises a different message.
            mismatched.Tables["AcOp"].Columns.Add("FactTableId");
            mismatched.Tables["AcOp"].Rows[0]["FactTableId"] = "VOU-1";
            refused = Assert.Throws<ApplicationException>(() => Utility.FillDeleteFlag(mismatched, "Acmast", "AcmastID", Saved, "U2"));
            Assert.Contains("Missmatch", refused.Message);
        }

        [Fact]
        public void FillCancelFlagCopiesTheMastersStateToEveryRow()
        {
            AccountDS ds = SavedEntry();
            // FillCancelFlag copies the master's T, with the cancel time in EDT, to every row of
            // every table, the master included.
            ds.Tables["Acmast"].Rows[0]["T"] = 3;

            Utility.FillCancelFlag(ds, "Acmast", Saved.AddDays(2));

            foreach (DataTable table in ds.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    Assert.Equal((short)3, row["T"]);
                    Assert.Equal(Saved.AddDays(2), row["EDT"]);
                }
            }
        }

        [Fact]
        public void FillEntryModeFlagSetsStateBySecurityAndMovesUserToAuthoriser()
        {
            // Security 1, 4 and 5 give -1, 3 gives -2, and 2 keeps the row's existing 7.
            foreach (var (security, state) in new (int, short)[] { (1, -1), (4, -1), (5, -1), (3, -2), (2, 7) })
            {
                AccountDS ds = SavedEntry();
                ds.Tables["AcOp"].Rows[0]["T"] = 7;

                Utility.fillEntryModeFlag(ds, security, "U2", "User Two");

                DataRow row = ds.Tables["AcOp"].Rows[0];
                Assert.Equal(state, row["T"]);
                // In every mode the user moves into AID and AP, while UID is cleared to null and
                // UN becomes an empty string.
                Assert.Equal("U2", row["AID"]);
                Assert.Equal("User Two", row["AP"]);
                Assert.True(row.IsNull("UID"));
                Assert.Equal(string.Empty, row["UN"]);
            }
        }

        [Fact]
        public void FillSingleWindowFlagMakesOneUserEveryone()
        {
            AccountDS ds = SavedEntry();
            // T is reset to 0, and the one user is written as authoriser, maker and checker.
            ds.Tables["AcOp"].Rows[0]["T"] = -1;

            Utility.fillSingleWindowFlag(ds, "U3", "User Three");

            DataRow row = ds.Tables["AcOp"].Rows[0];
            Assert.Equal((short)0, row["T"]);
            foreach (string column in new[] { "AID", "UID", "UCID" })
            {
                Assert.Equal("U3", row[column]);
            }
            Assert.Equal("User Three", row["UC"]);
            Assert.Equal("User Three", row["UN"]);
        }
    }
}
