/*
 * Keeps a program's user settings in the current user's registry hive under one base key, split
 * into three subkeys: Path with five folder paths, Window with window geometry, grid and splitter
 * widths and a table flag, and Wizard\Application with two start-up flags stored as the strings
 * True or False. The constructor loads the paths, writing back a default beside the running exe
 * for each one that is missing or empty, and then loads the wizard flags. Window values are loaded
 * only when ReadWindowSettings is called, and saved by WriteWindowSettings, which also rewrites
 * the wizard flags. Property setters write at once: a path setter rewrites all five path values, a
 * flag setter both wizard flags, and ShowUserDefTable only its own value.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace VelteVio.Library
{
	public class FenmevelRegistry
	{
		/// <summary>
		/// ReadWindowSettings uses this as a floor for column and splitter widths: a stored value
		/// of 10 or less reads back as 10, so 7 becomes 10 and 11 stays 11.
		/// </summary>
		public const int MIN_COL_SIZE = 10;
		/// <summary>
		/// Only the folder of the path built from this name is used, so the file name part never
		/// reaches the registry.
		/// </summary>
		public const String APNAME = "CRIMS.exe";
		private const String AP = "CRIMS";
		private const string APTYPE = "Elite";
		private const String UserPath = "Software\\Great Budget";
		/// <summary>
		/// This is the same key as the Path subkey that SetProgramRegistryValues writes; registry
		/// key names are not case-sensitive, so the \path and \Path spellings used elsewhere open
		/// this key too.
		/// </summary>
		private const String tbUserPath = @"Software\Great Budget\CRIMS\Elite\Path";
		/// <summary>
		/// The leading backslash is needed because this is appended directly after APTYPE when the
		/// key is built.
		/// </summary>
		private const String pathWizardSettings = @"\Wizard";
		//Window Parameters
		public int windowHeight;
		public int windowLeft;
		public int windowWidth;
		public int windowTop;
		public bool windowMax;
		public int windowGridWidthCol1;
		public int windowGridWidthCol2;
		public int windowGridWidthCol3;
		public int windowGridWidthCol4;
		public int windowGridWidthCol5;
		public int windowGridWidthCol6;
		public int windowSlidersSplitLeft;
		public int windowSlidersSplitRight;
		public int windowSlidersSplitMain;
		public int colFringeNameWidth;
		public int colFringeCostWidth;
		public int mainDefsViewNameWidth;
		public int mainDefsViewValueWidth;			
		/// <summary>
		/// Set to Manual after a successful ReadWindowSettings, so the saved left and top are used,
		/// and to CenterScreen when the defaults are applied.
		/// </summary>
		public System.Windows.Forms.FormStartPosition startPosition;
		//Global Parameters
		private bool _ShowWizOnStart;
		private bool fShowTutorialMessage;
		private bool _ShowUserDefTable;
		/// <summary>
		/// The five path fields stay null until LoadProgramRegistryValues fills them in the
		/// constructor.
		/// </summary>
		private string FPathToTemplate;
		private string FPathToHelpFile;
		private string FPathToMyBudgets;
		private string FPathToReport;
		private string FPathToExe;

		protected bool GetShowWizOnStart()
		{
			return _ShowWizOnStart;
		}
		protected void SetShowWizOnStart(bool doShowWizOnStart)
		{
			_ShowWizOnStart = doShowWizOnStart;
			// WriteWizardRegistry writes both flags, so changing this one also saves the current
			// value of the tutorial flag.
			WriteWizardRegistry();

		}
		public bool ShowWizOnStart
		{
			get{return GetShowWizOnStart();}
			set{SetShowWizOnStart(value);}
		}

		protected bool GetShowTutorialMessage()
		{
			return fShowTutorialMessage;
		}
		protected void SetShowTutorialMessage(bool doShow)
		{
			fShowTutorialMessage = doShow;
			WriteWizardRegistry();
		}

		public bool ShowTutorialMessage
		{
			get{return GetShowTutorialMessage();}
			set{SetShowTutorialMessage(value);}
		}
		
		protected bool GetShowUserDefTable()
		{
			return _ShowUserDefTable;
		}
		protected void SetShowUserDefTable(bool aDoShowUserDefTable)
		{
			_ShowUserDefTable = aDoShowUserDefTable;
			// CreateSubKey opens the Window key for writing, creating it if needed; only this one
			// value is written, and the other window values stay as they are.
			RegistryKey baseRegistryKey = Registry.CurrentUser.CreateSubKey(UserPath+@"\"+AP+@"\"+APTYPE+@"\Window");
			baseRegistryKey.SetValue("ShowUserDefTable",_ShowUserDefTable);
			baseRegistryKey.Close();
		} 
		public bool ShowUserDefTable
		{
			get{return GetShowUserDefTable();}
			set{SetShowUserDefTable(value);}
		}
		protected String getPathToTemplate()
		{
			return FPathToTemplate;
		}
		protected void setPathToTemplate(String aStr)
		{
			FPathToTemplate = aStr;
			// FPathToExe is passed as the exe path, so the Exe value is rewritten unchanged along
			// with the other four paths.
			SetProgramRegistryValues(FPathToExe);
		}
		
		protected String getPathToHelpFile()
		{
			return FPathToHelpFile;
		}
		protected void setPathToHelpFile(String aStr)
		{
			FPathToHelpFile = aStr;
			SetProgramRegistryValues(FPathToExe);
		}
		
		protected String getPathToReport()
		{
			return FPathToReport;
		}
		protected void setPathToReport(String aStr)
		{
			FPathToReport = aStr;
			SetProgramRegistryValues(FPathToExe);
		}		
		
		protected String getPathToMyBudgets()
		{
			return FPathToMyBudgets;
		}
		protected void setPathToMyBudgets(String aStr)
		{
			FPathToMyBudgets = aStr;
			SetProgramRegistryValues(FPathToExe);
		}		
		protected String getPathToExe()
		{
			return FPathToExe;
		}
		protected void setPathToExe(String aStr)
		{
			FPathToExe = aStr;
			// The field is assigned before the write, so the new exe path is the one stored.
			SetProgramRegistryValues(FPathToExe);
		}
		
		public string pathToTemplate
		{
			get {return getPathToTemplate();}
			set {setPathToTemplate(value);}
		}
		public string pathToHelpFile
		{
			get {return getPathToHelpFile();}
			set {setPathToHelpFile(value);}
		}
		public string pathToMyBudgets
		{
			get {return getPathToMyBudgets();}
			set {setPathToMyBudgets(value);}
		}
		public string pathToReport
		{
			get {return getPathToReport();}
			set {setPathToReport(value);}
		}
		public string pathToExe
		{
			get {return getPathToExe();}
			set {setPathToExe(value);}
		}
		public FenmevelRegistry()
		{
			// Paths load before the wizard flags; window settings are not loaded here and need a
			// separate ReadWindowSettings call.
			LoadProgramRegistryValues();
			ReadWizardSettings();
		}
		private void LoadProgramRegistryValues()
		{
			// The exe's folder, whatever folder the program is started in.
			String pathToEXE = Path.GetDirectoryName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, APNAME));
			// OpenSubKey without the writable flag gives a read-only handle, or null when the key
			// does not exist, as on a first run.
			RegistryKey baseRegistryKey = Registry.CurrentUser.OpenSubKey(UserPath+@"\"+AP+@"\"+APTYPE+@"\path");
			if (baseRegistryKey == null)
			{
				// On first run all the path fields are still null, so this mainly stores the exe
				// folder; the fallbacks below fill in the rest of tbUserPath, the Path key.
				SetProgramRegistryValues(pathToEXE);
				// If the write above failed, its exception is swallowed and this is still null, so
				// the block below is skipped and all five path fields stay null.
				baseRegistryKey = Registry.CurrentUser.OpenSubKey(tbUserPath);
			}
			if (baseRegistryKey != null)
			{
				String aStr = string.Empty;
				String aStr2 = string.Empty;
				try
				{
					// The cast throws when the value is stored as something other than a string;
					// the empty catch then leaves this field and every later one unloaded.
					aStr = (String)baseRegistryKey.GetValue("Template");
					// A missing or empty value falls back to a folder beside the exe, and that
					// fallback is written into tbUserPath, where the next start reads it. For
					// example, an exe in C:\App gives C:\App\Models.
					if ((aStr != null) && (aStr != ""))
						FPathToTemplate = aStr;
					else
					{
						// Defaults are written through a separate writable handle, because
						// baseRegistryKey was opened read-only.
						RegistryKey reg = Registry.CurrentUser.CreateSubKey(tbUserPath);
						aStr2 = pathToEXE+@"\Models";
						reg.SetValue("Template",aStr2);
						reg.Close();
						FPathToTemplate = aStr2;								
					}
					aStr = (String)baseRegistryKey.GetValue("HelpFile");
					if ((aStr != null) && (aStr != ""))
						FPathToHelpFile = aStr;
					else
					{
						RegistryKey reg = Registry.CurrentUser.CreateSubKey(tbUserPath);
						// The help file default is the exe folder itself, with no subfolder added.
						aStr2 = pathToEXE;
						reg.SetValue("HelpFile",aStr2);
						reg.Close();
						FPathToHelpFile = aStr2;								
					}
					aStr = (String)baseRegistryKey.GetValue("Report");
					if ((aStr != null) && (aStr != ""))
						FPathToReport = aStr;
					else
					{
						RegistryKey reg = Registry.CurrentUser.CreateSubKey(tbUserPath);
						aStr2 = pathToEXE+@"\Report";
						reg.SetValue("Report",aStr2);
						reg.Close();
						FPathToReport = aStr2;								
					}
					aStr = (String)baseRegistryKey.GetValue("MyBudgets");
					if ((aStr != null) && (aStr != ""))
						FPathToMyBudgets = aStr;
					else
					{
						RegistryKey reg = Registry.CurrentUser.CreateSubKey(tbUserPath);
						aStr2 = pathToEXE+@"\My Budgets";
						reg.SetValue("MyBudgets",aStr2);
						reg.Close();
						FPathToMyBudgets = aStr2;								
					}
					aStr = (String)baseRegistryKey.GetValue("Exe");
					if ((aStr != null) && (aStr != ""))
						FPathToExe = aStr;
					else
					{
						RegistryKey reg = Registry.CurrentUser.CreateSubKey(tbUserPath);
						aStr2 = pathToEXE;
						reg.SetValue("Exe",aStr2);
						reg.Close();
						FPathToExe = aStr2;								
					}
				}
				catch
				{
				}
				finally
				{
					// The read handle is closed whether the reads finished or stopped early.
					baseRegistryKey.Close();
				}
			}
		}
		/// <summary>
		/// Loads every window value from the Window key, clamping sizes to their minimums; a
		/// missing key, or any missing or mistyped value among the sizes, replaces them all with
		/// the defaults, which are then written back.
		/// </summary>
		public void ReadWindowSettings()
		{
			String key = UserPath+@"\"+AP+@"\"+APTYPE+@"\Window";
			RegistryKey baseRegistryKey = Registry.CurrentUser.OpenSubKey(key);
			if (baseRegistryKey != null)
			{
				try
				{
					// The unboxing cast throws when the value is missing (null) or not stored as
					// an integer, which sends control to the catch below. A height of 40 or less
					// becomes 40; for example 30 reads as 40 and 41 stays 41.
					Int32 windowValue = (int)baseRegistryKey.GetValue("windowHeight");
					if (windowValue > 40)
						windowHeight = windowValue;
					else
						windowHeight = 40;
					windowValue = (int)baseRegistryKey.GetValue("windowWidth");
					if (windowValue > 40)
						windowWidth = windowValue;
					else
						windowWidth = 40;
					windowValue = (int)baseRegistryKey.GetValue("windowLeft");
					// Left and top accept 0 and above; a negative stored value leaves the field at
					// its previous value instead of clamping it.
					if (windowValue > -1)
						windowLeft = windowValue;
					
					windowValue = (int)baseRegistryKey.GetValue("windowTop");
					if (windowValue > -1)
						windowTop = windowValue;
					windowValue = (int)baseRegistryKey.GetValue("windowGridWidthCol1");
					if (windowValue > MIN_COL_SIZE)
						windowGridWidthCol1 = windowValue;
					else
						windowGridWidthCol1 = MIN_COL_SIZE;
					windowValue = (int)baseRegistryKey.GetValue("windowGridWidthCol2");
					if (windowValue > MIN_COL_SIZE)
						windowGridWidthCol2 = windowValue;
					else
						windowGridWidthCol2 = MIN_COL_SIZE;
					windowValue = (int)baseRegistryKey.GetValue("windowGridWidthCol3");
					if (windowValue > MIN_COL_SIZE)
						windowGridWidthCol3 = windowValue;
					else
						windowGridWidthCol3 = MIN_COL_SIZE;
					windowValue = (int)baseRegistryKey.GetValue("windowGridWidthCol4");
					if (windowValue > MIN_COL_SIZE)
						windowGridWidthCol4 = windowValue;
					else
						windowGridWidthCol4 = MIN_COL_SIZE;
					windowValue = (int)baseRegistryKey.GetValue("windowGridWidthCol5");
					if (windowValue > MIN_COL_SIZE)
						windowGridWidthCol5 = windowValue;
					else
						windowGridWidthCol5 = MIN_COL_SIZE;
					windowValue = (int)baseRegistryKey.GetValue("windowGridWidthCol6");
					if (windowValue > MIN_COL_SIZE)
						windowGridWidthCol6 = windowValue;
					else
						windowGridWidthCol6 = MIN_COL_SIZE;
					windowValue = (int)baseRegistryKey.GetValue("windowSlidersSplitLeft");
					if (windowValue > MIN_COL_SIZE)
						windowSlidersSplitLeft = windowValue;
					else
						windowSlidersSplitLeft = MIN_COL_SIZE;						
					windowValue = (int)baseRegistryKey.GetValue("windowSlidersSplitRight");
					if (windowValue > MIN_COL_SIZE)
						windowSlidersSplitRight = windowValue;
					else
						windowSlidersSplitRight = MIN_COL_SIZE;						
					windowValue = (int)baseRegistryKey.GetValue("windowSlidersSplitMain");
					if (windowValue > MIN_COL_SIZE)
						windowSlidersSplitMain = windowValue;
					else
						windowSlidersSplitMain = MIN_COL_SIZE;		
					windowValue = (int)baseRegistryKey.GetValue("colFringeNameWidth");
					if (windowValue > MIN_COL_SIZE)
						colFringeNameWidth = windowValue;
					else
						colFringeNameWidth = MIN_COL_SIZE;				
					windowValue = (int)baseRegistryKey.GetValue("colFringeCostWidth");
					if (windowValue > MIN_COL_SIZE)
						colFringeCostWidth = windowValue;
					else
						colFringeCostWidth = MIN_COL_SIZE;			
					windowValue = (int)baseRegistryKey.GetValue("mainDefsViewNameWidth");
					if (windowValue > MIN_COL_SIZE)
						mainDefsViewNameWidth = windowValue;
					else
						mainDefsViewNameWidth = MIN_COL_SIZE;			
					windowValue = (int)baseRegistryKey.GetValue("mainDefsViewValueWidth");
					if (windowValue > MIN_COL_SIZE)
						mainDefsViewValueWidth = windowValue;
					else
						mainDefsViewValueWidth = MIN_COL_SIZE;							
				}
				catch
				{
					// The handle is closed before the defaults are applied, because
					// SetDefaultWindowSettings writes the same key again through
					// WriteWindowSettings.
					baseRegistryKey.Close();
					SetDefaultWindowSettings(); //something went wrong. Use the defaults.
					return;
				}
				try
				{
					// WriteWindowSettings stores the bool as its string form, so the text is
					// compared here. Any text other than exactly False counts as maximized, and a
					// missing value throws on ToString, leaving windowMax as it was.
					String stringValue = (baseRegistryKey.GetValue("windowMax")).ToString();
					if (stringValue == "False")
						windowMax = false;
					else
						windowMax = true;
				}
				catch
				{
				}
				baseRegistryKey.Close();
				try
				{
					// This reopens the same key, replacing the handle closed above.
					baseRegistryKey = Registry.CurrentUser.OpenSubKey(key);
					// Assigning through the property writes the flag straight back to the Window
					// key; a missing value throws and leaves the flag as it was.
					String stringValue = (baseRegistryKey.GetValue("ShowUserDefTable")).ToString();
					if (stringValue == "True")
						ShowUserDefTable = true;
					else
						ShowUserDefTable = false;
				}
				catch
				{
				}
				if (baseRegistryKey != null)
					baseRegistryKey.Close();

				// Manual makes the form use the loaded windowLeft and windowTop instead of placing
				// itself.
				startPosition = System.Windows.Forms.FormStartPosition.Manual;
				return;
			}
			// With no Window key at all, the defaults are applied, and writing them creates the
			// key for the next start.
			SetDefaultWindowSettings();
		}
		private void SetDefaultWindowSettings()
		{
			// The left and top position are not reset here, so they keep whatever values they
			// already had. The column widths get the main window's defaults: written as 0 they
			// would read back as MIN_COL_SIZE.
			windowGridWidthCol1 = 150;
			windowGridWidthCol2 = windowGridWidthCol3 = windowGridWidthCol4 = windowGridWidthCol5 = windowGridWidthCol6 = 80;
			colFringeNameWidth = 80;
			colFringeCostWidth = mainDefsViewNameWidth = mainDefsViewValueWidth = 60;
			windowHeight = 488;
			windowWidth = 730;			
			windowMax = false;			
			startPosition = System.Windows.Forms.FormStartPosition.CenterScreen;		
			windowSlidersSplitLeft = 256;
			windowSlidersSplitRight = 144;
			windowSlidersSplitMain = 144;
			// Setting the property writes ShowUserDefTable at once, and WriteWindowSettings then
			// writes it again together with every other window value and the wizard flags.
			ShowUserDefTable = true;
			WriteWindowSettings();
		}
		private void ReadWizardSettings()
		{
			String key = UserPath+@"\"+AP+@"\"+APTYPE+pathWizardSettings+@"\Application";
			RegistryKey baseRegistryKey = Registry.CurrentUser.OpenSubKey(key);
			if (baseRegistryKey != null)
			{
				try
				{
					// A missing value casts to null and reads as false, unlike a missing key,
					// which gives true below. A value stored as another type throws and leaves the
					// field unchanged.
					String stringValue = (string)baseRegistryKey.GetValue("ShowWizOnStart");
					if (stringValue == "True")
						_ShowWizOnStart = true;
					else
						_ShowWizOnStart = false;
				}
				catch
				{
				}
				try
				{
					String stringValue = (string)baseRegistryKey.GetValue("ShowTutorialMessage");
					if (stringValue == "True")
						fShowTutorialMessage = true;
					else
						fShowTutorialMessage = false;
				}
				catch
				{
				}
				baseRegistryKey.Close();

			}
			else
			{
				// On a first run both flags default to true; they are not written here, only by
				// the next WriteWizardRegistry.
				_ShowWizOnStart = true;
				fShowTutorialMessage = true;
			}
		}
		private void SetProgramRegistryValues(String exePath)
		{
			try
			{
				RegistryKey reg = Registry.CurrentUser.CreateSubKey(UserPath+@"\"+AP+@"\"+APTYPE+@"\Path");
				// SetValue does not accept null, so a path not yet loaded is stored as an empty
				// string, which LoadProgramRegistryValues treats as missing and replaces with its
				// default on the next start.
				reg.SetValue("Template",FPathToTemplate ?? "");
				reg.SetValue("HelpFile",FPathToHelpFile ?? "");
				reg.SetValue("MyBudgets",FPathToMyBudgets ?? "");
				reg.SetValue("Report",FPathToReport ?? "");
				// On a first run this is the exe folder computed by LoadProgramRegistryValues; the
				// setters pass the stored FPathToExe instead.
				reg.SetValue("Exe",exePath);
				reg.Close();
			}
			catch
			{
			}
		}


		public void WriteWindowSettings()
		{
			String key = UserPath+@"\"+AP+@"\"+APTYPE+@"\Window";
			// CreateSubKey returns a writable handle and creates the Window key when it is
			// missing.
			RegistryKey reg = Registry.CurrentUser.CreateSubKey(key);
			reg.SetValue("windowHeight",windowHeight);
			reg.SetValue("windowWidth",windowWidth);
			reg.SetValue("windowLeft",windowLeft);
			reg.SetValue("windowTop",windowTop);
			// The bool is stored as its string form, which ReadWindowSettings compares with False.
			reg.SetValue("windowMax",windowMax);
			reg.SetValue("windowGridWidthCol1",windowGridWidthCol1);
			reg.SetValue("windowGridWidthCol2",windowGridWidthCol2);
			reg.SetValue("windowGridWidthCol3",windowGridWidthCol3);
			reg.SetValue("windowGridWidthCol4",windowGridWidthCol4);
			reg.SetValue("windowGridWidthCol5",windowGridWidthCol5);
			reg.SetValue("windowGridWidthCol6",windowGridWidthCol6);			
			reg.SetValue("windowSlidersSplitLeft",windowSlidersSplitLeft);			
			reg.SetValue("windowSlidersSplitRight",windowSlidersSplitRight);			
			reg.SetValue("windowSlidersSplitMain",windowSlidersSplitMain);		
			reg.SetValue("colFringeNameWidth",colFringeNameWidth);				
			reg.SetValue("colFringeCostWidth",colFringeCostWidth);			
			reg.SetValue("mainDefsViewNameWidth",mainDefsViewNameWidth);			
			reg.SetValue("mainDefsViewValueWidth",mainDefsViewValueWidth);
			reg.SetValue("ShowUserDefTable",ShowUserDefTable);
			reg.Close();

			// Saving the window also saves the wizard flags, so both subkeys stay in step after a
			// save.
			WriteWizardRegistry();
		}
		public void WriteWizardRegistry()
		{
			// This is the key that ReadWizardSettings reads.
			RegistryKey reg = Registry.CurrentUser.CreateSubKey(UserPath+@"\"+AP+@"\"+APTYPE+pathWizardSettings+@"\Application");
			if (_ShowWizOnStart)
				reg.SetValue("ShowWizOnStart","True");
			else
				reg.SetValue("ShowWizOnStart","False");
			if (fShowTutorialMessage)
				reg.SetValue("ShowTutorialMessage","True");
			else
				reg.SetValue("ShowTutorialMessage","False");
			reg.Close();
		}
	}
}
