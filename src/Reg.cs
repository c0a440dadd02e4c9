/*
 * Wraps a per-user registry key for a named section and exposes the application's settings as
 * string and double properties. Each property opens the Settings section, reads or writes one
 * value, then closes that key. The constructor creates the key if it is missing.
 */
using System;
using Microsoft.Win32;

namespace MediaTalk
{
	/// <summary>
	/// Per-user registry store under Software\JalmeLia.net\MediaTalk\&lt;section&gt;; the named
	/// properties all read and write the Settings section.
	/// </summary>
	class Reg
	{

		public const string COMPANY_NAME  = "JalmeLia.net";
		public const string SOFTWARE_NAME = "MediaTalk";

		public const string SETTINGS_SEC	= "Settings";
		public const string ROOT_FOLDER	= "Root Folder";
		public const string SEL_FOLDER	= "Selected Folder";
		public const string ACTIVE_FILE	= "Active File";
		public const string ACTIVE_POS	= "Active Pos";
		public const string START_OVER  = "Start Over";
		public const string GO_TO_NEXT  = "Go To Next";

		/// <summary>
		/// Opened or created in the constructor, and every instance method returns early when it is
		/// null.
		/// </summary>
		RegistryKey _reg;

		public Reg(string section)
		{
			_reg = Registry.CurrentUser.CreateSubKey(RegPath(section));
		}

		public Reg()
		{
			_reg = Registry.CurrentUser.CreateSubKey(RegPath(SETTINGS_SEC));
		}

		/// <summary>
		/// DeleteSubKey throws if the section key is missing or still has subkeys.
		/// </summary>
		public static void DeleteSection(string section)
		{
			Registry.CurrentUser.DeleteSubKey(RegPath(section));
		}


		/// <summary>
		/// Opens its own Settings key instead of this instance's key, so it works whatever section
		/// this object was built for. A missing or empty value gives an empty string.
		/// </summary>
		public string GetSettings(string sName)
		{
			string value = "";
			Reg r = new Reg(SETTINGS_SEC);
			r.GetValue(sName, ref value);
			r._reg?.Close();
			return value;

		}

		public void SetSettings(string sName, string sValue)
		{
			Reg r = new Reg(SETTINGS_SEC);
			r.SetValue(sName, sValue);
			r._reg?.Close();
		}


		public string StartOver
		{
			get {return GetSettings(START_OVER);}
			set {SetSettings(START_OVER, value);}
		}
		public string GoToNext
		{
			get {return GetSettings(GO_TO_NEXT);}
			set {SetSettings(GO_TO_NEXT, value);}
		}




		public string RootFolder
		{
			get {return GetSettings(ROOT_FOLDER);}
			set {SetSettings(ROOT_FOLDER, value);}
		}
		public string SelFolder
		{
			get {return GetSettings(SEL_FOLDER);}
			set {SetSettings(SEL_FOLDER, value);}
		}
		public string ActiveFile
		{
			get {return GetSettings(ACTIVE_FILE);}
			set {SetSettings(ACTIVE_FILE, value);}
		}
		
		public  double ActivePos 
		{ 
			get 
			{
				string value = "";
				Reg r = new Reg(SETTINGS_SEC);
				r.GetValue(ACTIVE_POS, ref value);
				r._reg?.Close();
			
				// Parsing uses the current culture, and a missing or unparsable value gives 0.0;
				// for example, a stored "12.5" returns 12.5.
				try{
					double db = Double.Parse(value);
					return db;
				}catch{}
				return 0.0;
			}

			set 
			{ 
				string s = value.ToString();
				Reg r = new Reg(SETTINGS_SEC);				
				r.SetValue(ACTIVE_POS, s);
				r._reg?.Close();
			
			}
		}


		public static string RegPath(string section)
		{
			// The path is relative to the current user hive; for example, section "Settings" gives
			// Software\<company>\MediaTalk\Settings.
			string sPath = @"Software\" + COMPANY_NAME + @"\" + SOFTWARE_NAME + @"\" + section;
			return sPath;
		}


		public void AddKey(string key)
		{
			if (_reg == null)
				return;
			_reg.CreateSubKey(key);
		}

		public void AddValue(string key, string value)
		{
			if (_reg == null)
				return;
			_reg.SetValue(key, value);
		}

		public void DeleteValue(string key)
		{
			if (_reg == null)
				return;
			_reg.DeleteValue(key);
		}

		private void DeleteValue(string name, bool throwOnMissingValue)
		{
			if (_reg == null)
				return;
			_reg.DeleteValue(name, throwOnMissingValue);
		}

		public void SetValue(string name, string value)
		{
			if (_reg == null)
				return;
			_reg.SetValue(name, value);
		}

		public bool GetValue(string name, ref string value) 
		{
			if (_reg == null)
				return false;
			object o = _reg.GetValue(name);
			if (o == null)
				return false;
			value = o.ToString();
			// Returns true only for a non-empty value, and leaves value unchanged when the name is
			// absent.
			return (value != null && value.Length > 0);
		}
				
	}
}
