using System;
using System.Data;
using Common;

namespace Example
{
    /// <summary>
    /// Saves one account entry the way an entry screen does: a blank entry, an account row, one
    /// opening row and one log row, linked by FillLink.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Settings.locationInfo.locationID = "HO";

            AccountDS ds = new AccountDS();
            Utility.SetPrimaryId(ds);
            Utility.CreateBlank(ds.Tables["Acmast"]);
            Utility.CreateBlank(ds.Tables["AcOp"]);
            Utility.CreateBlank(ds.Tables["Logmast"]);

            ds.Tables["Acmast"].Rows[0]["TNO"] = "AC-1";
            ds.Tables["AcOp"].Rows[0]["TNO"] = "AC-1";
            ds.Tables["Logmast"].Rows[0]["TNO"] = "AC-1";

            Utility.FillLink(ds, "Acmast", "AcmastID", DateTime.Now);

            foreach (string table in new string[] { "Acmast", "AcOp", "Logmast" })
            {
                DataRow row = ds.Tables[table].Rows[0];
                Console.WriteLine("{0}: {1} Locid={2} PhId={3} SlNo={4} UN={5}", table, row[table + "ID"],
                    row["Locid"], row["PhId"], row["SlNo"], row["UN"]);
            }
            Console.WriteLine("AcOp links to AcmastID {0}", ds.Tables["AcOp"].Rows[0]["AcmastID"]);
            DataRow log = ds.Tables["Logmast"].Rows[0];
            Console.WriteLine("Logmast: FactTableId={0} FactTblName={1}", log["FactTableId"], log["FactTblName"]);
        }
    }
}
