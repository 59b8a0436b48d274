/*
 * Supplies localized UI strings from file-based .resources files in the Resources folder beside
 * the executable, through one lazily created shared instance. The first read of INSTANCE picks a
 * file from WordControl.mCulture, loads its resource set and copies its string entries into a
 * table. ChangeLanguage later swaps the manager and set in place, and _K reads keys from whichever
 * set is current.
 */
using System;
using System.Text;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BelveTo
{
public class TC
{
	private TC()
	{
	}
	/// <summary>
	/// Static and shared by every caller; set at first creation and by ChangeLanguage, so it names
	/// the language of the set _K reads.
	/// </summary>
	private static string _currentLanguage;
	public static string CurrentLanguage
	{
		get { return TC._currentLanguage; }
	}
	
	public const string KR = "KR";
	public const string JP = "JP";
	public const string CH = "CH";
	public const string US = "US";
	public const string RUS = "RUS";

	public const string strKR_ResourceName = "WordCtrl.kr";
	public const string strJP_ResourceName = "WordCtrl.jp";
	public const string strCH_ResourceName = "WordCtrl.ch";
	public const string strUS_ResourceName = "WordCtrl.us";
	public const string strRUS_ResourceName = "WordCtrl.rus";



	private ResourceManager _resManager;
	private Hashtable _strTable;
	private Hashtable _strTableEn;
	
	private Hashtable _notExistEngTable;
	private Hashtable _notExistLocTable;
	
	CultureInfo _currentCultureInfo;
	ResourceSet _currentResourceSet;
	private static Font _font = new Font("맑은 고딕", 9);
	public static Font Font
	{
		get { return TC._font;}
		
	}
	
	static TC _instance;
	public static TC INSTANCE
	{
		get 
		{ 
			if (_instance == null)
			{
				// _instance is assigned before the resources load, so if a load below throws,
				// later reads return this partly built instance without retrying, and _K then
				// falls back to keys.
				_instance = new TC();
				_instance._notExistEngTable = new Hashtable();
				_instance._notExistLocTable = new Hashtable();
				
				
				System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath);
				
				_instance._strTable = new Hashtable();
				_instance._strTableEn = new Hashtable();
				
				string path = Path.Combine(di.FullName, "Resources");
				string lang = WordControl.mCulture;
						
						
				// KR, JP, CH and RUS pick their own file; US, null and any other code fall to the
				// US file, so "DE" loads WordCtrl.us.
				switch(lang)
				{
					case KR:
						_instance._resManager = ResourceManager.CreateFileBasedResourceManager(strKR_ResourceName, path,null);
						break;
					case JP:
						_instance._resManager = ResourceManager.CreateFileBasedResourceManager(strJP_ResourceName, path,null);
						break;
					case CH:
						_instance._resManager = ResourceManager.CreateFileBasedResourceManager(strCH_ResourceName, path,null);
						break;
					case RUS:
						_instance._resManager = ResourceManager.CreateFileBasedResourceManager(strRUS_ResourceName, path,null);
						break;
					default:
						_instance._resManager = ResourceManager.CreateFileBasedResourceManager(strUS_ResourceName, path,null);
						break;
				}
				
				_currentLanguage = lang;
				// An empty name gives the invariant culture, so the base file such as
				// WordCtrl.kr.resources is read rather than a culture-specific one.
				_instance._currentCultureInfo = new CultureInfo("");
				
				// createIfNotExists true loads the file now; tryParents false means no fallback to
				// another culture's set.
				_instance._currentResourceSet = _instance._resManager.GetResourceSet(_instance._currentCultureInfo, true, false);
				
				System.Collections.IDictionaryEnumerator rse = _instance._currentResourceSet.GetEnumerator();
				rse.Reset();
				
				while (rse.MoveNext())
				{
					// Only string values are copied; images or other objects in the set are
					// skipped.
					if (rse.Value.GetType() == typeof(string))
						_instance._strTable.Add(rse.Key,rse.Value);
				}
			
				
			}
			return _instance; 
		}
	}
	/// <summary>
	/// Reuses the culture stored at first creation, which is always set because the private
	/// constructor makes this method reachable only through INSTANCE.
	/// </summary>
	public void ChangeLanguage(string culture)
	{
		System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath);
		string path = Path.Combine(di.FullName, "Resources");
		_currentLanguage = culture;
		switch(culture)
				{
					case KR:
						
						_resManager = ResourceManager.CreateFileBasedResourceManager(strKR_ResourceName, path,null);
						break;
					case JP:
						
						_resManager = ResourceManager.CreateFileBasedResourceManager(strJP_ResourceName, path,null);
						break;
					case CH:
						
						_resManager = ResourceManager.CreateFileBasedResourceManager(strCH_ResourceName, path,null);
						break;
					case RUS:
						
						_resManager = ResourceManager.CreateFileBasedResourceManager(strRUS_ResourceName, path,null);
						break;
					default:
						
						_resManager = ResourceManager.CreateFileBasedResourceManager(strUS_ResourceName, path,null);
						break;
				}
		_currentResourceSet = _resManager.GetResourceSet(_instance._currentCultureInfo, true, false);
	}
	
	public static string _K(string key)
	{
		
		string val= string.Empty;
		try{
			
			 // Reading INSTANCE triggers the first load if needed; a missing key gives null, and a
			 // non-string value or a load failure throws, so _K("Save") with no entry returns
			 // "Save".
			 val = Validate(INSTANCE._currentResourceSet.GetString(key));

			if(val==null)
			{
				val = key;
			} 
			
		}
		catch    
		{
		  val = key;
		}
		return val;
	}

	public void Close()
	{

	}
	/// <summary>
	/// Null passes through so _K can spot a missing key; otherwise each literal backslash-n pair
	/// becomes a newline.
	/// </summary>
	public static string Validate(string strVal)
	{

		if (strVal == null) {
			return strVal;
		} else {
			return strVal.Replace("\\n", "\n");	
		}
	}
	/// <summary>
	/// This overload always throws.
	/// </summary>
	public static string _K()
	{
		throw new Exception("The method or operation is not implemented.");
	}
}
}
