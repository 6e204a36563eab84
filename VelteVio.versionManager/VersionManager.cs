using System.Timers;
using System.Windows.Forms;

using VelteVio.Classes;

namespace VelteVio.versionManager
{
	/// <summary>
	/// Allows user to manage versions
	/// </summary>
 	public class VersionManager {
		#region constructor
		public VersionManager(){}
		#endregion //constructor

		#region startVersionManager dialog
		/// <summary>
		/// Start the version manager dialog
		/// </summary>
		public FenmevelBudget StartversionManagerDialog(string versionPath)
		{
			// Each call builds a new form bound to the given path, so no dialog state carries over
			// between calls.
			FormversionManager form = new FormversionManager(versionPath);
			form.StartPosition = FormStartPosition.CenterScreen;
			// Returns whatever budget the dialog yields; the choice is made by the user inside the
			// form.
			return form.StartDialog();
		}
		#endregion //startVersionManager dialog

		#region NewSnapshot
		public void NewSnapshot(FenmevelBudget budget, string dirPath)
		{
			FormversionManager form = new FormversionManager(dirPath);
			form.StartPosition = FormStartPosition.CenterScreen;
			// The budget's own name is passed as the default snapshot name.
			form.ShowSaveTab(budget, budget.Name);
		}
		#endregion //NewSnapshot
	} //end class VersionManager
} //end namespace VelteVio.versionManager
