/*
 * Tests LocalizationManager with a one-row JSON table that maps Souls into four languages. Choose
 * installs that table and clicks a language on the main menu. The tests cover lookup fallbacks,
 * applying a choice to LocalizedText components, persistence across Restart, and how the system
 * culture and the LocalLanguage field decide the language.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LocalizationTests : GameTest
{
	const string Table = "{\"itemsLang\":[{\"English\":\"Souls\",\"Spanish\":\"Almas\",\"German\":\"Seelen\",\"Russian\":\"Души\",\"French\":\"Âmes\"}]}";

	static LocalizationManager Lm { get { return LocalizationManager.Instance; } }

	/// <summary>A language button on the main menu (the table given first).</summary>
	static void Choose(string language)
	{
		// Set before each click, so the chosen language is read from this one-row table.
		Lm.textSourceFile = new TextAsset(Table);
		Run("click LanguageSelector LanguageClicked " + language, "frames 3");
	}

	[Fact]
	public void LookupIsExactThenCaseInsensitiveThenTrimmedElseTheKeyItself()
	{
		Choose("German");
		Assert.Equal("Seelen", Lm.GetTranslate_Items("Souls"));
		Assert.Equal("Seelen", Lm.GetTranslate_Items("sOULS"));
		Assert.Equal("Seelen", Lm.GetTranslate_Items("  souls "));
		// A key missing from the table comes back unchanged.
		Assert.Equal("Not in the table", Lm.GetTranslate_Items("Not in the table"));
		Assert.Equal("GermanFont", Lm.GetFont().name);
	}

	[Fact]
	public void AChosenLanguageTranslatesTheTextsNowAndAfterARestart()
	{
		Text label = new GameObject("Label").AddComponent<Text>();
		label.text = "Souls";
		GameObject panel = new GameObject("Panel");
		label.transform.SetParent(panel.transform);
		LocalizedText localized = panel.AddComponent<LocalizedText>();
		// These fields are set from code because the component is added at run time, not loaded
		// from a scene.
		localized.allEnglishStrings = new List<string>();
		localized.skipTextComponents = new Text[0];
		Choose("German");
		Assert.Equal("Seelen", label.text);
		Assert.True(GameObject.Find("germanHighlighted"));
		Choose("French");
		// German to French works only if the label's English text is remembered: Seelen itself is
		// no key in the table. The font also switches to that language's own.
		Assert.Equal("Âmes", label.text);
		Assert.Equal("FrenchFont", label.font.name);

		Restart();
		Assert.Equal(LangType.French, LocalizationManager.SelectedLanguage);
		Assert.True(GameObject.Find("frenchHighlighted"));
	}

	[Fact]
	public void WithNoChoiceTheSystemLanguageElseEnglishDecidesAndTheInspectorBeatsAChoice()
	{
		CultureInfo was = CultureInfo.CurrentUICulture;
		try
		{
			// With no saved choice the UI culture decides. German culture selects German but
			// highlights no button, and Japanese falls back to English.
			CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
			Restart();
			Assert.Equal(LangType.German, LocalizationManager.SelectedLanguage);
			Assert.False(GameObject.Find("germanHighlighted"));
			CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
			Restart();
			Assert.Equal(LangType.English, LocalizationManager.SelectedLanguage);
		}
		finally { CultureInfo.CurrentUICulture = was; }
		// LocalLanguage outranks a later menu choice: clicking French leaves Spanish selected.
		Lm.LocalLanguage = "Spanish";
		Choose("French");
		Assert.Equal(LangType.Spanish, LocalizationManager.SelectedLanguage);
	}
}
