using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Translates Text components from the English they held at Start. It reapplies on every
/// language-change event while enabled.
/// </summary>
public class LocalizedText : MonoBehaviour
{
	[Header("This will pull all text component in children and convert them")]
	public Text[] allTextComponents;
	public List<string> allEnglishStrings;

	public Text[] skipTextComponents;

	public float delay;

	LocalizationManager lm;

	public bool specificText = false;

	[Header("If its english Subtitle, it will hide")]
	public bool isSubtitle;

	bool storedEnglishAlready = false;

	public SpriteRenderer spriteToDisable;

	void OnEnable()
	{
		EventManager.HandleLanguageChange += HandleLanguageChange;
	}

	void OnDisable()
	{
		// Unsubscribing keeps disabled or destroyed objects from receiving language events.
		EventManager.HandleLanguageChange -= HandleLanguageChange;
	}

	void HandleLanguageChange()
	{
		ConvertText();
	}

	// Use this for initialization
	void Start()
	{
		if (!specificText)
		{
			allTextComponents = GetComponentsInChildren<Text>();   // gets all UI text components for the items.
		}

		// Must run before any conversion. Otherwise translated text would be stored as the English
		// source. allEnglishStrings stays index-aligned with allTextComponents.
		StoreOriginalEnglish();

		lm = LocalizationManager.Instance;
		// Invoked by method name, so renaming ConvertText breaks this call silently.
		Invoke("ConvertText", delay);
	}

	void HideSubtitle()
	{
		if (isSubtitle && LocalizationManager.SelectedLanguage == LangType.English)
		{
			foreach (var textItem in allTextComponents)
			{
				textItem.text = string.Empty;
			}
		}
	}

	// Stores the original English text of the text components on the UI
	void StoreOriginalEnglish()
	{
		if (storedEnglishAlready)
		{
			return;   // already did the operation once.
		}

		foreach (Text t in allTextComponents)
		{
			allEnglishStrings.Add(t.text);
		}

		storedEnglishAlready = true;
	}

	// Converts the text of the text components on the UI
	public void ConvertText()
	{
		bool isEnglish = false;
		if (LocalizationManager.SelectedLanguage == LangType.English)
		{
			isEnglish = true;
		}

		// The sprite is disabled for non-English only. Switching back to English does not
		// re-enable it.
		if (spriteToDisable != null & !isEnglish)
		{
			spriteToDisable.enabled = false;
		}

		int i = 0;
		foreach (Text t in allTextComponents)
		{
			// skip this text component if we found a match in the skip array.
			if (SkipThisText(t))
			{
				// Counted even when skipped, to keep i aligned with allEnglishStrings.
				i++;
				continue;
			}

			var font = lm.GetFont();
			if (font != null)
			{
				t.font = font;
			}
			t.text = lm.GetTranslate_Items(allEnglishStrings[i], allTextComponents[i].gameObject);
			i++;
		}

		// Runs after translation, so English subtitles end up blank.
		HideSubtitle();
	}

	bool SkipThisText(Text nextText)
	{
		foreach (Text t in skipTextComponents)
		{
			if (t == nextText)
				return true;
		}
		return false;
	}
}
