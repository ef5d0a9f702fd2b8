using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓCommentMast の概要の説明です
	/// データセット定義(XSD) 実行時のメソッドやプロパティを含む、型の強い DataSet クラスです
	/// </summary>
    public class CommentMastDS : DataSet
    {
        public CommentMastDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            // This set holds only commentMast, so Tables[0] is always that table.
            Tables.Add(schema.commentMast());
        }
    }
}
