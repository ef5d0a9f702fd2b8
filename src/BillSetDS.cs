/*
 * Creates a Schema and fills this DataSet's Tables collection from five of its methods when the
 * object is constructed.
 */
using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓBillSet の概要の説明です。
	///		データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class BillSetDS : DataSet
    {
        public BillSetDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // Tables are indexed in the order they are added, so allMast sits at index zero.
            Tables.Add(schema.allMast());
            Tables.Add(schema.billTypeSet());
            Tables.Add(schema.logmast());
            Tables.Add(schema.billRight());
            Tables.Add(schema.billRepXLayout());
        }
    }
}
