/*
 * Creates a DataSet preloaded with two tables built by Schema.
 */
namespace Common
{
    public class TaxActDS : System.Data.DataSet
    {

        public TaxActDS()
        {
            Schema schema = new Schema();

            // Add order sets table indexes: taxAct at 0, logmast at 1.
            Tables.Add(schema.taxAct());
            Tables.Add(schema.logmast());
        }
    }
}
