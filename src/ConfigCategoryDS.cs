using System.Data;

namespace Common
{
    /// <summary>
    /// 環境設定カテゴリーリスト:[hon_configCategory]DataSet
    /// </summary>
    public class ConfigCategoryDS : DataSet
    {
        /// <summary>
        /// コンストラクタ(引数なし)
        /// </summary>
        public ConfigCategoryDS()
            : base()
        {
            // DataBaseのスキーマを取得
            Schema schema = new Schema();

            //カテゴリーリストを追加
            Tables.Add(schema.configCategory());
        }
    }
}
