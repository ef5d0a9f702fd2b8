using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓAcUnicode の概要の説明です
	/// データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class AcUnicodeDS : DataSet
    {
        public AcUnicodeDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // This set holds only acunicode, so it is always at index zero.
            Tables.Add(schema.acunicode());
        }
    }
}
