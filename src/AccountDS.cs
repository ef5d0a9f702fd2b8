/*
 * Creates a Schema and fills this DataSet's Tables collection from seven of its methods, all
 * inside the parameterless constructor.
 */
using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓAccount の概要の説明です。
	/// </summary>
    public class AccountDS : DataSet
    {
        public AccountDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // The order of the Add calls fixes each table's index in Tables, so acmast is at index
            // zero.
            Tables.Add(schema.acmast());
            Tables.Add(schema.acNoSec());
            Tables.Add(schema.acLinkHasSub());
            Tables.Add(schema.acHdExtra());
            Tables.Add(schema.acOp());
            Tables.Add(schema.p20AcHdExtra());
            Tables.Add(schema.logmast());
        }
    }
}
