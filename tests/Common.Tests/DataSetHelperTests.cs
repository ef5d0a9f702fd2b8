/*
 * Tests for the DataSet helpers in Utility, each building its own small tables through Table so
 * that no test shares rows or state with another. They cover merging rows from one DataSet into
 * another by key columns, copying rows into a same-named table, building a quoted value list,
 * searching a column, removing a column from every table and clearing row errors.
 */
using System;
using System.Data;
using Common;
using Xunit;

namespace Common.Tests
{
    public class DataSetHelperTests
    {
        /// <summary>
        /// A DataSet with one string table T1 of the given columns and rows.
        /// </summary>
        static DataSet Table(string columns, params string[] rows)
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("T1");
            // Column names are split on single spaces and each column gets the default string
            // type, so every value here compares as text and no value can itself hold a space.
            foreach (string column in columns.Split(' '))
            {
                table.Columns.Add(column);
            }
            foreach (string row in rows)
            {
                // Each row string is split the same way and added as an object array in column
                // order, so it must not have more parts than there are columns.
                table.Rows.Add(row.Split(' '));
            }
            return ds;
        }

        [Fact]
        public void FillColumnFromDSUpdatesMatchesAndInsertsNewRowsByColumnName()
        {
            DataSet ds = Table("Id Name Bal", "1 one 0");
            // The columns of fromDs are in a different order from those of ds, so the merge has to
            // match by name. Its second row has the key o'k, which ds lacks.
            DataSet fromDs = Table("Name Id Amt", "uno 1 10", "two o'k 50");

            // "Id|Id" pairs a key column of ds with one of fromDs. With the last argument false,
            // the unmatched o'k row is not inserted, so ds keeps one row.
            Utility.FillColumnFromDS(ds, fromDs, new[] { "Id|Id" }, new[] { "Bal" }, new[] { "Amt" }, false);
            Assert.Equal(1, ds.Tables[0].Rows.Count);

            // With true, the matched row takes Bal from Amt (0 becomes 10), and the o'k row is
            // appended with Id, Name and Bal taken from the source by name.
            Utility.FillColumnFromDS(ds, fromDs, new[] { "Id|Id" }, new[] { "Bal" }, new[] { "Amt" }, true);

            Assert.Equal(new object[] { "1", "one", "10" }, ds.Tables[0].Rows[0].ItemArray);
            Assert.Equal(new object[] { "o'k", "two", "50" }, ds.Tables[0].Rows[1].ItemArray);
        }

        [Fact]
        public void DumpDSToDSCopiesSharedColumnsIntoTheSameNamedTable()
        {
            DataSet source = Table("Id Name Extra", "1 one x");
            DataSet dest = Table("ID Name", "0 zero");
            // The lower-case table name and the key spelt ID against the source's Id show that
            // both table and column are matched without regard to case.
            dest.Tables[0].TableName = "t1";
            // Accepting changes leaves the existing row Unchanged, so the Added state checked
            // below can belong only to the copied row.
            dest.AcceptChanges();

            Utility.dumpDSToDS(source, dest);

            DataRow copied = dest.Tables[0].Rows[1];
            // Extra has no counterpart in dest and is dropped.
            Assert.Equal(new object[] { "1", "one" }, copied.ItemArray);
            Assert.Equal(DataRowState.Added, copied.RowState);
        }

        [Fact]
        public void InQueryStringQuotesFlaggedOrAllValues()
        {
            DataSet ds = Table("Id Pick", "a 1", "b 0", "o'c 1");

            // Only rows whose flag column reads 1 are listed. Each value is single-quoted and an
            // embedded quote is doubled.
            Assert.Equal("'a','o''c'", Utility.inQueryString(ds, "Id", "Pick"));
            // An empty flag column name lists every row.
            Assert.Equal("'a','b','o''c'", Utility.inQueryString(ds, "Id", string.Empty));
        }

        [Fact]
        public void SearchValueFindsOnlyANonEmptyValue()
        {
            // The second row holds an empty string, not null.
            DataTable table = Table("Id", "a", "").Tables[0];

            Assert.True(Utility.searchValue(table, "Id", "a"));
            Assert.False(Utility.searchValue(table, "Id", "z"));
            // Searching for an empty value gives false even though a row holds one.
            Assert.False(Utility.searchValue(table, "Id", string.Empty));
        }

        [Fact]
        public void DeleteColumnRemovesItWhereverItCanBeRemoved()
        {
            AccountDS ds = new AccountDS();

            // Acmast keeps AcmastID, which LayoutTests shows to be its key column, while AcOp
            // loses it.
            Utility.deleteColumn(ds, "AcmastID");

            Assert.True(ds.Tables["Acmast"].Columns.Contains("AcmastID"));
            Assert.False(ds.Tables["AcOp"].Columns.Contains("AcmastID"));
        }

        [Fact]
        public void ClearErrorClearsEveryRow()
        {
            DataSet ds = Table("Id", "a");
            ds.Tables[0].Rows[0].RowError = "bad";

            Utility.clearError(ds);

            // HasErrors is false only when no row in any table still has an error.
            Assert.False(ds.HasErrors);
        }
    }
}
