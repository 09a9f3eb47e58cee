using System;

namespace IxmeLia
{
	public static class ParseXML
	{
		public static double GetDouble(string Text)
		{
			try
			{
				// Commas become dots, so "1,5" reads as 1.5 under a "." culture; any failure gives
				// 0.
				return(Convert.ToDouble(Text.Replace(',','.')));
			}
			catch
			{
				return(0.0);
			}
		}
	}
}
