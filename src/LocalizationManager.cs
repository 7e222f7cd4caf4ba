using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;
using Ralleno.Framework20;
using System.Linq;
using Steamworks;

/// <summary>
/// Chooses the language, loads the English-keyed JSON table, then translates strings and picks
/// fonts.
/// </summary>
public class LocalizationManager: MonoBehaviour
{
	public TextAsset textSourceFile;
	LangType currLangType;
	private LangType selectedLanguage;

	private static LocalizationManager _instance;
	/// <summary>
	/// Found lazily in the scene. Returns null when the scene has none.
	/// </summary>
	public static LocalizationManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<LocalizationManager>();
			}
			return _instance;
		}
	}

	public static LangType SelectedLanguage
	{
		get
		{
			return Instance.selectedLanguage;
		}
	}

	[Header("Fonts")]
	public Font englishFont;
	public Font spanishFont;
	public Font russianFont;
	public Font germanFont;
	public Font frenchFont;
	public Font japaneseFont;
	public Font latvianFont;
	public Font chineseFont;
	public Font polishFont;

	[Header("Debug overlay window")]
	public bool ShowOnGui;
	[Header("Hard set this if you want to test: English, Russian, etc.")]
	public string LocalLanguage = string.Empty;

	void Awake()
	{
		StartCoroutine(Initialize());
	}

	System.Collections.IEnumerator Initialize()
	{
		// Two frames pass before a language is chosen. Until then SelectedLanguage holds the
		// field's default.
		yield return 0;
		yield return 0;

		// local language can pre-set the language directly in the inspector, else the one chosen on the main menu.
		switch (LocalLanguage != string.Empty ? LocalLanguage : PlayerPrefs.GetString("Language"))
		{
			default:
				// do nothing and allow it to continue on to figure out default language.
				break;
			case "English":
				selectedLanguage = LangType.English;
				goto finishedInit;
			case "Spanish":
				selectedLanguage = LangType.Spanish;
				goto finishedInit;
			case "German":
				selectedLanguage = LangType.German;
				goto finishedInit;
			case "Russian":
				selectedLanguage = LangType.Russian;
				goto finishedInit;
			case "French":
				selectedLanguage = LangType.French;
				goto finishedInit;
		}

		//Steam language calls

		bool isSteamDone = false;

		// Steam reports lowercase names. Unlisted ones fall through to the system language.
		switch (SteamApps.GetCurrentGameLanguage()) {
		default:
			isSteamDone = false;
			break;
		case "english":
			isSteamDone = true;
			selectedLanguage = LangType.English;
			break;
		case "spanish":
			isSteamDone = true;
			selectedLanguage = LangType.Spanish;
			break;
		case "german":
			isSteamDone = true;
			selectedLanguage = LangType.German;
			break;
		case "russian":
			isSteamDone = true;
			selectedLanguage = LangType.Russian;
			break;
		case "french":
			isSteamDone = true;
			selectedLanguage = LangType.French;
			break;
		}

		// Any system language not listed here becomes English.
		if (!isSteamDone) {
			Language currentLanguage = Platform.systemLanguage;// fetch system language 
			switch (currentLanguage.ToSystemLanguage()) //runs through all available generic languages
			{
			default:
				selectedLanguage = LangType.English;
				goto finishedInit;
			case SystemLanguage.English:
				selectedLanguage = LangType.English;
				goto finishedInit;
			case SystemLanguage.Spanish:
				selectedLanguage = LangType.Spanish;
				goto finishedInit;
			case SystemLanguage.German:
				selectedLanguage = LangType.German;
				goto finishedInit;
			case SystemLanguage.Russian:
				selectedLanguage = LangType.Russian;
				goto finishedInit;
			case SystemLanguage.French:
				selectedLanguage = LangType.French;
				goto finishedInit;
			}
		}

		// Every path lands here. The table must be loaded before listeners are told to
		// retranslate.
		finishedInit:
		ReadSourceFile();
		EventManager.CallLanguageChange();
	}

	/// <summary>
	/// A parse failure is only logged and leaves the previous table in place. The index is rebuilt
	/// from itemsLang, and a repeated English string maps to its last entry.
	/// </summary>
	void ReadSourceFile()
	{
		try
		{
			string allText = textSourceFile.text;

			allCopy = JsonUtility.FromJson<AllCopy>(allText);

			for (int i = 0; i < allCopy.itemsLang.Count; i++)
			{
				allCopy.itemsLangIndices[allCopy.itemsLang[i].English] = i;
			}

			Debug.Log("LocalizationManager successfully read " + allCopy.itemsLang.Count + " entries");
		}
		catch (Exception e)
		{
			Debug.LogError("ERROR: Failed to read LocalizationManager strings file!");
			Debug.LogError("ERROR message: " + e);
		}
	}

	/// <summary>
	/// Any existing file is deleted and rewritten. Directory and name are joined with a backslash.
	/// </summary>
	void WriteAllCopy(string _FileLocation, string _FileName)
	{
		string jsonData = JsonUtility.ToJson(allCopy);

		StreamWriter writer;
		FileInfo t = new FileInfo(_FileLocation + "\\" + _FileName);
		if (!t.Exists)
		{
			writer = t.CreateText();
		}
		else
		{
			t.Delete();
			writer = t.CreateText();
		}
		writer.Write(jsonData);
		writer.Close();
	}

	// Convert the input string from English to the currently selected language
	public string GetTranslate_Items(string inputString)
	{
		return GetTranslate_Items(inputString, null);
	}

	// Convert the input string from English to the currently selected language
	public string GetTranslate_Items(string inputString, GameObject sourceObject)
	{
		// Read once, so a concurrent language change can't mix languages within one call.
		LangType langType = selectedLanguage;
		string tempText = inputString;

		if (inputString == null || inputString == string.Empty)
		{
			return inputString;   // probably don't want to modify it or print errors if it's empty.
		}

		LangSet lang = null;

		try
		{
			// we want to lookup the specific english string in our memory index so we can grab the translations directly.
			int index = allCopy.itemsLangIndices[inputString];
			lang = allCopy.itemsLang[index];
		}
		catch (Exception)
		{
			// if we somehow fail to find it, try doing a linear search instead since it may be our index is out of sync.
			lang = allCopy.itemsLang.Where(x => x.English.Equals(inputString, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

			if (lang == null)
			{
				// still hasn't found it?  Try trimming the string, since there's extra whitespace.
				var trimmedString = inputString.Trim();
				lang = allCopy.itemsLang.Where(x => x.English.Equals(trimmedString, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
			}
		}

		if (lang == null)
		{
			// this problem will only show on debug/testing builds.  It will never show on the store version or it'll overwhelm the logs.
			if (Debug.isDebugBuild)
			{
				Debug.Log("MISSING STRING: \"" + inputString + "\"", sourceObject);
				return "MISSING:" + inputString;
			}

			return inputString;
		}
		
		switch (langType)
		{
			case LangType.English:
				tempText = lang.English;
				break;
			case LangType.Spanish:
				tempText = lang.Spanish;
				break;
			case LangType.Russian:
				tempText = lang.Russian;
				break;
			case LangType.German:
				tempText = lang.German;
				break;
			case LangType.French:
				tempText = lang.French;
				break;
		}

		return tempText;
	}

	string sampleText = string.Empty;
	string sampleInputText = string.Empty;

	AllCopy allCopy = new AllCopy();

	/// <summary>
	/// Null means the caller keeps its current font, and callers assign only non-null results.
	/// </summary>
	public Font GetFont()
	{
		switch (selectedLanguage)
		{
			case LangType.Spanish:
				return spanishFont;
			case LangType.Russian:
				return russianFont;
			case LangType.German:
				return germanFont;
			case LangType.French:
				return frenchFont;
			default:
				// english and other okay fonts
				return null;
		}
	}

	// Manual Language change for testing
	void OnGUI()
	{
		if (!ShowOnGui)
		{
			return;
		}

		sampleText = GUI.TextArea(new Rect(130, 10, 120, 30), sampleText, 200);
		if (GUI.Button(new Rect(130, 70, 120, 30), "Get Translation"))
		{
			Debug.Log("sampleText:" + sampleText);
			Debug.Log("Lanuage:" + PlayerPrefs.GetString("Language"));
			Debug.Log("Translation:" + GetTranslate_Items(sampleText));
		}

		if (GUI.Button(new Rect(130, 100, 120, 30), "set Russian"))
		{
			PlayerPrefs.SetString("Language", "Russian");
			StartCoroutine(Initialize());
		}
		if (GUI.Button(new Rect(130, 130, 120, 30), "set Japanese"))
		{
			PlayerPrefs.SetString("Language", "Japanese");
			StartCoroutine(Initialize());
		}
		if (GUI.Button(new Rect(130, 160, 120, 30), "set German"))
		{
			PlayerPrefs.SetString("Language", "German");
			StartCoroutine(Initialize());
		}
		if (GUI.Button(new Rect(130, 190, 120, 30), "set French"))
		{
			PlayerPrefs.SetString("Language", "French");
			StartCoroutine(Initialize());
		}
		if (GUI.Button(new Rect(130, 220, 120, 30), "set Spanish"))
		{
			PlayerPrefs.SetString("Language", "Spanish");
			StartCoroutine(Initialize());
		}
	}

}   // class

[Serializable]
public class AllCopy
{
	public List<LangSet> itemsLang = new List<LangSet>();
	/// <summary>
	/// Maps English text to its position in itemsLang. It is filled in ReadSourceFile.
	/// </summary>
	public Dictionary<string, int> itemsLangIndices = new Dictionary<string, int>();
}

[Serializable]
public class LangSet
{
	public string English;
	public string Spanish;
	public string German;
	public string Russian;
	public string French;
}
