using System;
using System.Data;
using Common;
using Xunit;

namespace Common.Tests
{
    public class DataSetHelperTests
    {
        static DataSet Table(string columns, params object[] values)
        {
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("T1");
            foreach (string column in columns.Split(' '))
            {
                table.Columns.Add(column);
            }
            if (values.Length > 0)
            {
                table.Rows.Add(values);
            }
            return ds;
        }

        [Fact]
        public void FillColumnFromDSInsertsNewRowsByColumnName()
        {
            DataSet ds = Table("Id Name Bal", "1", "one", "0");
            DataSet fromDs = Table("Name Id Amt", "two", "2", "50");

            Utility.FillColumnFromDS(ds, fromDs, new[] { "Id|Id" }, new[] { "Bal" }, new[] { "Amt" }, true);

            DataRow added = ds.Tables[0].Rows[1];
            Assert.Equal("2", added["Id"]);
            Assert.Equal("two", added["Name"]);
            Assert.Equal("50", added["Bal"]);
        }
    }
}
