using System;
using System.Globalization;

namespace IxmeLia
{
	public static class ParseXML
	{
		public static double GetDouble(string Text)
		{
			try
			{
				// Commas become dots and parsing uses the invariant culture, so "1,5" and "1.5" both
				// read as 1.5 whatever the machine locale; any failure gives 0.
				return(Convert.ToDouble(Text.Replace(',','.'), CultureInfo.InvariantCulture));
			}
			catch
			{
				return(0.0);
			}
		}
	}
}
