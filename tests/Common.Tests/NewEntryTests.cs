using System;
using System.Data;
using System.Text.RegularExpressions;
using Common;
using Xunit;

namespace Common.Tests
{
    public class NewEntryTests
    {
        [Fact]
        public void RowChangingGivesEachAddedRowAFreshKey()
        {
            DataSet ds = new DataSet();
            DataTable items = new Schema().itMast();
            ds.Tables.Add(items);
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
            Assert.NotEqual(items.Rows[0]["ItMastID"], items.Rows[1]["ItMastID"]);
        }
    }
}
