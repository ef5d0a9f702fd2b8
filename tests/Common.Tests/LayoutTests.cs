/*
 * Tests that each typed DataSet holds its expected tables in order, each keyed and linked to its
 * master, and that FillLink ties a freshly created account entry together. Parallel runs are
 * turned off for the whole assembly because several test classes change static Settings values
 * that a test running alongside would see.
 */
using System;
using System.Data;
using Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Tests
{
    public class LayoutTests
    {
        [Fact]
        public void EveryDataSetHoldsItsTablesInOrderEachKeyed()
        {
            // Each entry pairs a DataSet with its table names in order; the first table is the
            // master.
            var expected = new (DataSet ds, string tables)[]
            {
                (new AcPermissionDS(), "Acpermission Logmast"),
                (new AcUnicodeDS(), "Acunicode"),
                (new AccountDS(), "Acmast AcNoSec AcLinkHasSub AcHdExtra AcOp P20AcHdExtra Logmast"),
                (new AccountGroupDS(), "Acmast Logmast"),
                (new AclistDS(), "AcList"),
                (new AllListDS(), "AllList"),
                (new AllmastDS(), "AllMast Logmast"),
                (new BillSetDS(), "AllMast BillTypeSet Logmast BillRight BillRepXLayout"),
                (new BillSetGroupDS(), "AllMast BillMeta Logmast TradeConfig TermMast"),
                (new CalcTmpDS(), "CalcTmpM CalcTmpD"),
                (new CommentMastDS(), "CommentMast"),
                (new CompanyDS(), "Company"),
                (new ConfigCategoryDS(), "ConfigCategory"),
                (new ConfigMastDS(), "ConfigMast ConfigSub UserConfig"),
                (new HolidayMDS(), "HoliDayMast HoliDayDet Logmast"),
                (new InstallerNoteDS(), "InstallerNote"),
                (new StockTrDS(), "Stocktrmast Stocktrdet Logmast"),
                (new SubAccountDS(), "Acmast AcmastK AcExtra AcOp AcNote PledgeSalary Nominee Logmast"),
                (new SupportLogDS(), "Supportlog Logmast"),
                (new TaxActDS(), "TaxAct Logmast"),
            };
            foreach (var (ds, tables) in expected)
            {
                string[] names = tables.Split(' ');
                Assert.Equal(names.Length, ds.Tables.Count);
                for (int i = 0; i < names.Length; i++)
                {
                    DataTable table = ds.Tables[i];
                    Assert.Equal(names[i], table.TableName);
                    // The key column name is compared without regard to case, so a key spelt ID or
                    // Id also passes.
                    Assert.Equal(names[i] + "ID", table.PrimaryKey[0].ColumnName, true);
                    // Every table after the first must carry the master's key column, except
                    // Logmast, which points at the master through FactTableId instead.
                    if (i > 0 && table.TableName != "Logmast")
                    {
                        string masterKey = ds.Tables[0].PrimaryKey[0].ColumnName;
                        Assert.True(table.Columns.Contains(masterKey), table.TableName + " lacks " + masterKey);
                    }
                }
            }
        }

        [Fact]
        public void AccountEntryIsLinkedOnSave()
        {
            AccountDS ds = new AccountDS();
            // SetPrimaryId runs before CreateBlank here, as in each test that checks generated
            // keys.
            Utility.SetPrimaryId(ds);
            Utility.CreateBlank(ds.Tables["Acmast"]);
            Utility.CreateBlank(ds.Tables["AcOp"]);
            Utility.CreateBlank(ds.Tables["Logmast"]);

            // FillLink takes the master table name, its key column and the save time.
            Utility.FillLink(ds, "Acmast", "AcmastID", new DateTime(2026, 4, 1));

            DataRow account = ds.Tables["Acmast"].Rows[0], opening = ds.Tables["AcOp"].Rows[0], log = ds.Tables["Logmast"].Rows[0];
            string key = (string)account["AcmastID"];
            // Under the default phid #H, the key begins Acm~H-, in the form GenerateId builds.
            Assert.StartsWith("Acm~H-", key);
            Assert.Equal(key, opening["AcmastID"]);
            // The log row points at the master through FactTableId and names the table in upper
            // case.
            Assert.Equal(key, log["FactTableId"]);
            Assert.Equal("ACMAST", log["FactTblName"]);
            Assert.Equal(1, opening["SlNo"]);
            Assert.Equal("#H", opening["PhId"]);
            // When no user is passed, the user name comes from Settings.userInfo.
            Assert.Equal(Settings.userInfo.userName, account["UN"]);
            Assert.Equal(new DateTime(2026, 4, 1), account["EDT"]);
        }
    }
}
