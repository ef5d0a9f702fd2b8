/*
 * Builds a DataSet holding Schema's supportlog table followed by its logmast table.
 */
using System.Data;

namespace Common
{
    public class SupportLogDS : DataSet
    {
        public SupportLogDS()
        {
            Schema schema = new Schema();

            this.Tables.Add(schema.supportlog());
           this.Tables.Add(schema.logmast());

        }


    }
}
