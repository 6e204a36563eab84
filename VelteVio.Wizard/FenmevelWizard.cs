/*
 * Static front end that drives one shared wizard form and copies settings between it and a
 * registry object. StartWizardDialog loads the template list once, copies registry settings onto
 * the form, runs the wizard and writes both checkbox states back to the registry. The form is
 * created only by the instance constructor, so an instance must be constructed before any static
 * method touches the form. SetModelPath uses the registry stored by StartWizardDialog, so that
 * call must come first.
 */
using VelteVio.Classes;
using VelteVio.Library;

namespace VelteVio.Wizard
{
	/// <summary>
	/// Summary description for FenmevelWizard.
	/// </summary>
	public class FenmevelWizard
	{
		/// <summary>
		/// Shared by all static methods and assigned only in the constructor; each new instance
		/// replaces it.
		/// </summary>
		private static frmWizard myWizard;
		private static string m_ModelPath;
		public static FenmevelTemplateDescriptionList TemplateList;
		static FenmevelRegistry _Registry;

		#region Constructors
		public FenmevelWizard()
		{
			myWizard = new frmWizard();
		}
		#endregion

		#region Public Methods

		public static FenmevelBudget StartWizardDialog(FenmevelRegistry aRegistry)
		{
			_Registry = aRegistry;
			// The list is loaded only while null, so later calls reuse the first result.
			if(TemplateList==null)
				RunOnce(aRegistry);

			m_ModelPath=aRegistry.pathToTemplate;
			myWizard.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			myWizard.cbShowStart.Checked=aRegistry.ShowWizOnStart;
			myWizard.ShowInTaskbar = false;

			FenmevelBudget bdgt = myWizard.StartWizard(aRegistry.pathToHelpFile, aRegistry.ShowTutorialMessage);
			// Read back after StartWizard returns, so changes made in the wizard are kept in the
			// registry.
			aRegistry.ShowWizOnStart=myWizard.cbShowStart.Checked;
			aRegistry.ShowTutorialMessage=myWizard.cbShowTutorialMessage.Checked;
			return bdgt;
		}

		public static void CloseWizardWaitMessage()
		{
			if(myWizard.FrmWait!=null)
				myWizard.FrmWait.Close();
		}

		private static void RunOnce(FenmevelRegistry aRegistry)
		{
			if(aRegistry!=null)
				TemplateList = FenmevelWizardFileIO.LoadModels(aRegistry.pathToTemplate,"Models.xml");
			else
			{
				// Without a registry a one-entry default list is used instead of reading
				// Models.xml.
				TemplateList = new FenmevelTemplateDescriptionList();
				TemplateList.Add(new FenmevelTemplateDescription("My Great Budget","A new Budget"));
			}			
		}

		public static FenmevelBudgetDefList EditBudgetDefList(FenmevelBudgetDefList aList)
		{
			myWizard.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			myWizard.ShowInTaskbar = false;
			return myWizard.ShowEditUserDefPage(aList);
		}
		public static FenmevelUserFringeList EditUserFringeList(FenmevelUserFringeList aList)
		{
			myWizard.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			myWizard.ShowInTaskbar = false;
			return myWizard.ShowEditUserFringePage(aList);
		}
		public static string GetModelPath()
		{
			return m_ModelPath;
		}
		/// <summary>
		/// Keeps three copies of the path in step: this field, the registry and
		/// FenmevelWizardFileIO.ModelPath.
		/// </summary>
		public static void SetModelPath(string value)
		{
			m_ModelPath = value;
			_Registry.pathToTemplate=m_ModelPath;
			FenmevelWizardFileIO.ModelPath=m_ModelPath;
		}
		#endregion

	}
}
