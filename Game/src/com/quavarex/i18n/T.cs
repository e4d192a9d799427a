using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Purchasing.MiniJSON;

namespace com.quavarex.i18n
{
	/// <summary>
	/// Translated texts. A language is the data file Resources/Lang/&lt;code&gt;.json holding one
	/// table per kind of text (UI, Achievements, ItemEffects, ItemNames, Items, Mobs, NPC_Speak),
	/// each mapping the English text or id the code asks for to the text shown. A text the current
	/// language lacks comes from English, and failing that is the key itself.
	/// </summary>
	public static class T
	{
		public const string English = "en";

		static readonly Dictionary<string, string> languageNames = new Dictionary<string, string>
		{
			{ "English", "en" },
			{ "Deutsch", "de" },
			{ "German", "de" },
		};

		static readonly Dictionary<string, Dictionary<string, object>> loaded = new Dictionary<string, Dictionary<string, object>>();

		/// <summary>
		/// The language code, such as "en" or "de".
		/// </summary>
		public static string currentLanguage { get; set; } = English;

		/// <summary>
		/// The system's language when a file for it is shipped, otherwise English.
		/// </summary>
		public static string GetSystemLanguage()
		{
			string code = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			return Texts(code) != null ? code : English;
		}

		/// <summary>
		/// A language's name ("English", "Deutsch") gives its code; a code is kept as it is.
		/// </summary>
		public static string LanguageNameToCode(string name)
		{
			string code;
			return languageNames.TryGetValue(name, out code) ? code : name;
		}

		public static string UI(string text, params object[] args)
		{
			return Format(Find("UI", text), args);
		}

		public static string UI(this string text)
		{
			return Find("UI", text);
		}

		public static string Achievements(string text, params object[] args)
		{
			return Format(Find("Achievements", text), args);
		}

		public static string ItemEffects(string id, params object[] args)
		{
			return Format(Find("ItemEffects", id), args);
		}

		public static string ItemNames(string name)
		{
			return Find("ItemNames", name);
		}

		public static string Items(string name)
		{
			return Find("Items", name);
		}

		public static string Mobs(string name)
		{
			return Find("Mobs", name);
		}

		public static string NPC_Speak(string text)
		{
			return Find("NPC_Speak", text);
		}

		/// <summary>
		/// Without arguments the text is returned unformatted, so its "{0}" can be filled later.
		/// </summary>
		static string Format(string text, object[] args)
		{
			return args == null || args.Length == 0 ? text : string.Format(text, args);
		}

		static string Find(string kind, string key)
		{
			string text;
			if (Lookup(currentLanguage, kind, key, out text) || Lookup(English, kind, key, out text))
			{
				return text;
			}
			return key;
		}

		static bool Lookup(string code, string kind, string key, out string text)
		{
			text = null;
			Dictionary<string, object> texts = Texts(code);
			object table;
			object found;
			if (key == null || texts == null || !texts.TryGetValue(kind, out table) || !((Dictionary<string, object>)table).TryGetValue(key, out found))
			{
				return false;
			}
			text = (string)found;
			return true;
		}

		/// <summary>
		/// Read once per language; null when no file is shipped for it.
		/// </summary>
		static Dictionary<string, object> Texts(string code)
		{
			Dictionary<string, object> texts;
			if (!loaded.TryGetValue(code, out texts))
			{
				var asset = Resources.Load("Lang/" + code) as TextAsset;
				texts = asset != null ? Json.Deserialize(asset.text) as Dictionary<string, object> : null;
				loaded[code] = texts;
			}
			return texts;
		}
	}
}
