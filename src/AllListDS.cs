using System.Data;

namespace Common
{
    /// <summary>
    /// 全請求先リスト:[hon_allList]DataSet
    /// </summary>
    public class AllListDS : DataSet
    {
        /// <summary>
        /// コンストラクタ(引数なし)
        /// </summary>
        public AllListDS()
            : base()
        {
            // DataBaseのスキーマを取得
            Schema schema = new Schema();

            //全請求先情報を追加
            Tables.Add(schema.allList());
        }
    }
}
