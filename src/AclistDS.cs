using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓAclist の概要の説明です
	/// データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class AclistDS : DataSet
    {
        public AclistDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // This set holds only acList, so Tables[0] is always that table.
            Tables.Add(schema.acList());
        }
    }
}
