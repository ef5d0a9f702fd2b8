using System.Data;

namespace Common
{
	/// <summary>
	///		会社マスタを扱うDataSetです。
	/// </summary>
    public class CompanyDS : DataSet
    {
        /// <summary>
        /// コンストラクタ(引数なし)
        /// </summary>
        public CompanyDS()
            : base()
		{
            //DataBaseのスキーマを取得.
            Schema schema = new Schema();

            //会社情報を追加.
            Tables.Add(schema.company());

        }
    }
}
