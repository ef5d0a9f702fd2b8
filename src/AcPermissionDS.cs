using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓAcPermission の概要の説明です。
	///		データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class AcPermissionDS : DataSet
    {
        public AcPermissionDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // acpermission sits at index 0 and logmast at index 1; keep this order for positional
            // access.
            Tables.Add(schema.acpermission());
            Tables.Add(schema.logmast());
        }
    }
}
