using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓAccountGroup の概要の説明です。
	///		データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class AccountGroupDS : System.Data.DataSet
    {
        public AccountGroupDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // Tables[0] is acmast. Adding a second table with the same name throws
            // DuplicateNameException.
            Tables.Add(schema.acmast());
            Tables.Add(schema.logmast());
        }
    }
}
