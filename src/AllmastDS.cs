using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓAllmast の概要の説明です。
	///		データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class AllmastDS : DataSet
    {
        public AllmastDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // allMast is at index 0 and logmast at 1. Names must stay unique within the set.
            Tables.Add(schema.allMast());
            Tables.Add(schema.logmast());
        }
    }
}
