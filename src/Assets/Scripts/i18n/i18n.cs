/// <summary>
/// Keeps the current language index and reads strings from StringData.data by language and id,
/// falling back to Chinese on first lookup. The setter ignores values above English but accepts
/// negatives, which GetString then resets to the default.
/// </summary>
public static class i18n
{
	public enum LanguageEnum
	{
		Chinese = 0,
		English = 1,

		Default = Chinese // 缺省值
	}

	static int currentLanguage = -1;
	public static int CurrentLanguage {
		get {
			return currentLanguage;
		}
		set {
			if (value <= (int)LanguageEnum.English)
				currentLanguage = value;
		}
	}

	public static void InitCurrentLanguage()
	{
		currentLanguage = (int)LanguageEnum.Default;
	}

	public static string GetString(int id) {
		if (currentLanguage < 0) {
			InitCurrentLanguage();
		}
		return StringData.data [currentLanguage, id];
	}
}
