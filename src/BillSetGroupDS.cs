/*
 * Creates a Schema in the constructor and adds five tables from its methods to this DataSet's
 * Tables collection.
 */
using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓBillSetGroup の概要の説明です。
	///		データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class BillSetGroupDS : DataSet
    {
        public BillSetGroupDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // Add throws if two of these tables share a name and namespace.
            Tables.Add(schema.allMast());
            Tables.Add(schema.billMeta());
            Tables.Add(schema.logmast());
            Tables.Add(schema.tradeConfig());
            Tables.Add(schema.termMast());
        }
    }
}
