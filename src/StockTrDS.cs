/*
 * Builds a DataSet holding the tables returned by Schema's stocktrmast, stocktrdet and logmast, in
 * that order.
 */
using System.Data;

namespace Common
{
    public class StockTrDS : DataSet
    {
        public StockTrDS()
        {
            Schema schema = new Schema();

            // DataSet.Tables.Add throws if a table name repeats or the table already belongs to
            // another DataSet.
            this.Tables.Add(schema.stocktrmast());
            this.Tables.Add(schema.stocktrdet());
            this.Tables.Add(schema.logmast());
        }


    }
}
