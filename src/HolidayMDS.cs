/*
 * Builds a DataSet holding three tables taken from one Schema instance's holiDayMast, holiDayDet
 * and logmast methods.
 */
using System.Data;
namespace Common
{
    /// <summary>
    /// Summary description for HolidayMDS.
    /// </summary>
    public class HolidayMDS : DataSet
    {
        public HolidayMDS()
        {
            Schema schema = new Schema();
            // Add order sets table indexes 0 to 2.
            this.Tables.Add(schema.holiDayMast());
            this.Tables.Add(schema.holiDayDet());
            this.Tables.Add(schema.logmast());
        }
	}
}
