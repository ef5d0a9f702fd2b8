using System.Data;
namespace Common
{
    /// <summary>
    /// Summary description for InstallerNoteDS.
    /// </summary>
	public class InstallerNoteDS : DataSet
	{
		/// <summary>
		/// Holds only the installer note table, at index 0.
		/// </summary>
		public InstallerNoteDS()
		{
            Schema schema = new Schema();
            this.Tables.Add(schema.installerNote());
		}
	}
}
