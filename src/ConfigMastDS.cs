/*
 * Creates a Schema in the constructor and adds three tables from its methods to this DataSet's
 * Tables collection.
 */
using System.Data;

namespace Common
{
    /// <summary>
    /// 環境設定マスタリスト:[hon_configMast]DataSet
    /// </summary>
    public class ConfigMastDS : DataSet
    {
        /// <summary>
        /// コンストラクタ(引数なし)
        /// </summary>
        public ConfigMastDS()
            : base()
        {
            // DataBaseのスキーマを取得
            Schema schema = new Schema();

            //環境設定マスタ情報を追加
            Tables.Add(schema.configMast());
            //環境設定値情報を追加
            Tables.Add(schema.configSub());

            // userConfig is added last, so it sits at index two.
            Tables.Add(schema.userConfig());
        }
    }
}
