namespace IxmeLia
{
	/// <summary>
	/// Unit names, base units and factors to base units share one index, 0 to 27.
	/// </summary>
	public class SensorInfo
	{
		public static string[] Units = new string[28]{"mV", "V", "N", "lb", "oz", "mm", "cm", "m", "in", "ft", 
													  "mm/s", "cm/s", "m/s", "in/s", "ft/s", "mm/s²", "cm/s²", "m/s²", "in/s²", "ft/s²",
													  "G", "Pa", "kPa", "psi", "°C", "°F", "kW", "hp"};
		public static string[] BaseUnits = new string[28]{"Invalid Calibration", "Invalid Calibration", "Newtons", "Newtons", "Newtons",
														  "m", "m", "m", "m", "m",
														  "m/s", "m/s", "m/s", "m/s", "m/s",
														  "m/s²", "m/s²", "m/s²", "m/s²", "m/s²", "m/s²",
														  "Pa", "Pa", "Pa", "°C", "°C", "W", "W"};
		/// <summary>
		/// Each entry is the factor from that unit to its base unit; for example inch is 0.0254 m
		/// and G is 9.81 m/s². Temperatures convert their steps only (1 °F step = 5/9 °C).
		/// </summary>
		public static double[] Conversion = new double[28]{0.001, 1, 1, 4.448222, 0.2780139,
														   0.001, 0.01, 1, 0.0254, 0.3048,
														   0.001, 0.01, 1, 0.0254, 0.3048,
														   0.001, 0.01, 1, 0.0254, 0.3048, 9.81,
														   1, 1000, 6894.757, 1, 5.0/9.0, 1000, 745.6999};
																		  
		public SensorInfo()
		{
            // Empty Constructor
		}

		// Calculate actual Volt-to-Units Calibration Factor from User
		public static double GetUnitsPerVolt(SensorStruct Sensor)
		{
			double UnitsPerVolt = Sensor.CalFactor;

			// Indexes 0 and 1 are voltage units, so an index of 2 or more means the factor is
			// physical units per volt.
			if (Sensor.CalUnitNum >= 2)
			{
				if (Sensor.CalUnitDen == 0)
				{
					UnitsPerVolt *= 1E3;
				}
				else if (Sensor.CalUnitNum == 1)
				{
					UnitsPerVolt *= 1E3;
				}
			}

			return UnitsPerVolt;
		}

		// Calculate User's Calibration Factor
		public static double GetUserCalibration(SensorStruct Sensor)
		{
			double UserCalibration = 1.0;

			if (Sensor.CalUnitNum >= 2)
			{
				// Example: 100 mV/G stored with numerator mV (0) and denominator G (20) goes
				// through the else branch: (1/100)·(9.81/0.001) = 98.1 m/s² per volt.
				UserCalibration = ((double)Sensor.CalFactor * (Conversion[Sensor.CalUnitDen] / Conversion[Sensor.CalUnitNum]));
			}
			else
			{
				UserCalibration = ((1 / (double)Sensor.CalFactor) * (Conversion[Sensor.CalUnitDen] / Conversion[Sensor.CalUnitNum]));
			}
			return (UserCalibration);
		}

		// Calculate Sensor Calibration Factor to store
		public static double SetUserCalibration(SensorStruct Sensor)
		{
			double UserCalibration = 1.0;

			if (Sensor.CalUnitNum >= 2)
			{
				// This is the inverse of the per-volt branch in GetUserCalibration, turning a
				// value in base units back into the user's units.
				UserCalibration = ((double)Sensor.CalFactor / ((double)Conversion[Sensor.CalUnitDen] / Conversion[Sensor.CalUnitNum]));
			}
			else
			{
				UserCalibration = ((1.0 / Sensor.CalFactor) * ((double)Conversion[Sensor.CalUnitDen] / Conversion[Sensor.CalUnitNum]));
			}
            return (UserCalibration);
		}

		public static string GetBaseUnits(SensorStruct Sensor)
		{
			string BaseUnits = "Invalid Calibration";

			// The base unit follows whichever side of the ratio is not a voltage.
			if (Sensor.CalUnitNum >= 2)
			{
				BaseUnits = SensorInfo.BaseUnits[Sensor.CalUnitNum];
			}
			else
			{
				BaseUnits = SensorInfo.BaseUnits[Sensor.CalUnitDen];
			}
			return (BaseUnits);
		}
	}
}
