/*
 * Builds a DataSet from eight tables returned by Schema: account master, extra, operator, note,
 * salary pledge and nominee tables, ending with logmast, added in the order listed.
 */
using System.Data;

namespace Common
{
    public class SubAccountDS : DataSet
    {
        public SubAccountDS()
        {
            Schema schema = new Schema();

            // DataSet.Tables.Add throws if a table name repeats or a table already belongs to
            // another DataSet.
            this.Tables.Add(schema.acmast());
            this.Tables.Add(schema.acmastK());
            this.Tables.Add(schema.acExtra());
            this.Tables.Add(schema.acOp());
            this.Tables.Add(schema.acNote());
            this.Tables.Add(schema.pledgeSalary());
            this.Tables.Add(schema.nominee());
            this.Tables.Add(schema.logmast());
        }


    }
}
