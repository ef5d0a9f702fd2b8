/*
 * Creates a Schema and adds two tables from it to this DataSet on construction, calcTmpM first and
 * then calcTmpD.
 */
using System.Data;

namespace Common
{
	/// <summary>
	///		ＤｓCalcTmp の概要の説明です。
	/// </summary>
    public class CalcTmpDS : DataSet
    {
        public CalcTmpDS()
            : base()
		{
            // データベーススキーマを取得
            Schema schema = new Schema();

            Tables.Add(schema.calcTmpM());
            Tables.Add(schema.calcTmpD());
        }
    }
}
