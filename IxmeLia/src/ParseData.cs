/*
 * Sets and reads a named public field of any object by reflection, converting to and from text for
 * string, double, double-array element and int fields. A trailing digit on the name selects an
 * element of an array field, so only indexes 0 to 9 can be reached. Fields of other types are left
 * unchanged by FromString and give an empty string from ToString.
 */
using System;

namespace IxmeLia
{
	public static class ParseData
	{
		//*****************************************************************************
		public static void FromString(object MyObj, string VarName, string Data, string DataFormat)
		{
			int index = -1;
			double dtemp;
			int i;

			//Check for empty string
			if(VarName.Length < 1)
			{
				return;
			}

			//Look for index
			if(VarName[VarName.Length-1]>='0' && VarName[VarName.Length-1]<='9')
			{
				// E.g. "Gain3" becomes field Gain with index 3; index stays -1 when the name does
				// not end in a digit.
				index = Convert.ToInt32(VarName.Substring(VarName.Length-1,1));
				VarName = VarName.Substring(0,VarName.Length-1);
			}

			string T = MyObj.GetType().GetField(VarName).FieldType.Name;

			if(T == "String")
			{
				if(Data.Length < 1)
				{
					MyObj.GetType().GetField(VarName).SetValue(MyObj,"");
				}
				else
				{
					MyObj.GetType().GetField(VarName).SetValue(MyObj,Data);
				}
			}
			//Check for blank strings
			if(Data.Length < 1)
			{
				// Empty text leaves numeric fields unchanged; only string fields were cleared
				// above.
				return;
			}

			if(T == "Double")
			{
				try
				{
					// Parsing uses the current thread culture, and text that does not parse stores
					// 0.
					dtemp = Convert.ToDouble(Data);
				}
				catch
				{
					dtemp = 0.0;
				}
				MyObj.GetType().GetField(VarName).SetValue(MyObj,dtemp);
			}
			if(T == "Double[]")
			{
				try
				{
					dtemp = Convert.ToDouble(Data);
				}
				catch
				{
					dtemp = 0.0;
				}
				{
					((Array)MyObj.GetType().GetField(VarName).GetValue(MyObj)).SetValue(dtemp,index);
				}
			}
			if(T == "Int32")
			{
				try
				{
					// Ints are parsed as doubles and truncated, so "3.7" stores 3. With DataFormat
					// "I", unparsable text starting with Y or y, such as "Yes", stores 1.
					i = (int)Convert.ToDouble(Data);
				}
				catch
				{
					i = 0;
					if(DataFormat == "I")
					{
						if(Data.StartsWith("Y") || Data.StartsWith("y"))
						{
							i = 1;
						}
					}
				}
				MyObj.GetType().GetField(VarName).SetValue(MyObj,i);
			}
		}
		//*********************************************************************************************
		public static string ToString(object MyObj, string VarName, string DataName, string DataFormat)
		{
			int index = -1;

			//Check for empty string
			if(VarName.Length < 1)
			{
				return("");
			}
			if(DataName.Length < 1)
			{
				return("");
			}

			//Look for index
			if(VarName[VarName.Length-1]>='0' && VarName[VarName.Length-1]<='9')
			{
				index = Convert.ToInt32(VarName.Substring(VarName.Length-1,1));
				VarName = VarName.Substring(0,VarName.Length-1);
			}

			string ToString = "";
			string T = MyObj.GetType().GetField(VarName).FieldType.Name;

			if(T == "String")
			{
				ToString = (string)MyObj.GetType().GetField(VarName).GetValue(MyObj);
			}
			if(T == "Double")
			{
				// DataFormat is applied as a numeric format string for doubles only; ints use
				// plain ToString.
				ToString = ((double)MyObj.GetType().GetField(VarName).GetValue(MyObj)).ToString(DataFormat);
			}
			if(T == "Double[]")
			{
				ToString = ((double)((Array)MyObj.GetType().GetField(VarName).GetValue(MyObj)).GetValue(index)).ToString(DataFormat);
			}
			if(T == "Int32")
			{
				ToString = ((int)MyObj.GetType().GetField(VarName).GetValue(MyObj)).ToString();
			}
			return(ToString);
		}
	}
}
