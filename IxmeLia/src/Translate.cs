namespace IxmeLia
{
	public static class Translate
	{
		// The texts are written in English, language 0 of the preferences, and no table for
		// another language ships with the program, so every language gets the English text.
		public static string Text(string English, int Language)
		{
			return English;
		}
	}
}
