using System;
using System.Xml;

namespace IxmeLia
{
	/// <summary>
	/// One measurement channel of a tap test: the stimulus (hammer) and response sensors, their
	/// ranges and checks, the trigger, and the time windows. Saved as "Channel1" to "Channel6"
	/// in the .dravevex file. Times are in s.
	/// </summary>
	public class DravevexChannel
	{
		public int Enable;					// 1: the channel is measured
		public int Integration;				// response: 0 displacement (receptance), 1 velocity (mobility, integrated once), 2 acceleration (accelerance, twice)
		public double Trigger;				// mV
		public double PreTrigTime;			// s
		public double SignalAcq;			// acquisition time, s
		public double UnderVolt;			// under-range level, counts
		public int StimDouble;				// 1: a double hit is rejected

		public SensorParams StimSensor;
		public int StimRange;				// DAQ range level
		public int StimAgnd;
		public int StimUnder;				// 1: an under-range hit is rejected
		public int StimOver;				// 1: an over-range hit is rejected
		public int StimWindow;				// 0: none, 1: impact window
		public double StimStart;
		public double StimDur;
		public double StimDir;				// +1 or -1

		public SensorParams RespSensor;
		public int RespRange;
		public int RespAgnd;
		public int RespUnder;
		public int RespOver;
		public int RespWindow;				// 0: none, 1: exponential window
		public double RespStart;
		public double RespDur;
		public double RespDir;

		/// <summary>
		/// Constructor. Set everything to default; the channel starts disabled.
		/// </summary>
		public DravevexChannel()
		{
			Enable = 0;
			Integration = 0;
			Trigger = 50.0;
			PreTrigTime = 0.005;
			SignalAcq = 0.5;
			UnderVolt = 100.0;
			StimDouble = 1;

			StimSensor = new SensorParams();
			StimRange = 0;
			StimAgnd = 0;
			StimUnder = 1;
			StimOver = 1;
			StimWindow = 0;
			StimStart = 0.0;
			StimDur = 0.01;						// covers the pre-trigger time and the impact
			StimDir = 1.0;

			RespSensor = new SensorParams();
			RespRange = 0;
			RespAgnd = 0;
			RespUnder = 1;
			RespOver = 1;
			RespWindow = 0;
			RespStart = 0.0;
			RespDur = 0.5;
			RespDir = 1.0;
		}

		/// <summary>
		/// Duplicates one channel onto another, sensors included.
		/// </summary>
		public void Copy(DravevexChannel c)
		{
			Enable = c.Enable;
			Integration = c.Integration;
			Trigger = c.Trigger;
			PreTrigTime = c.PreTrigTime;
			SignalAcq = c.SignalAcq;
			UnderVolt = c.UnderVolt;
			StimDouble = c.StimDouble;

			StimSensor.Copy(c.StimSensor);
			StimRange = c.StimRange;
			StimAgnd = c.StimAgnd;
			StimUnder = c.StimUnder;
			StimOver = c.StimOver;
			StimWindow = c.StimWindow;
			StimStart = c.StimStart;
			StimDur = c.StimDur;
			StimDir = c.StimDir;

			RespSensor.Copy(c.RespSensor);
			RespRange = c.RespRange;
			RespAgnd = c.RespAgnd;
			RespUnder = c.RespUnder;
			RespOver = c.RespOver;
			RespWindow = c.RespWindow;
			RespStart = c.RespStart;
			RespDur = c.RespDur;
			RespDir = c.RespDir;
		}

		/// <summary>
		/// Saves the channel as "Channel" + (Index + 1).
		/// </summary>
		public void FileWrite(XmlTextWriter w, int Index)
		{
			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			w.WriteStartElement("", "Channel" + (Index + 1).ToString(), "");
			w.WriteElementString("Enable", Enable.ToString());
			w.WriteElementString("Integration", Integration.ToString());
			w.WriteElementString("Trigger_mV", Trigger.ToString("R"));
			w.WriteElementString("PreTrigTime_s", PreTrigTime.ToString("R"));
			w.WriteElementString("SignalAcq_s", SignalAcq.ToString("R"));
			w.WriteElementString("UnderVolt", UnderVolt.ToString("R"));
			w.WriteElementString("StimDouble", StimDouble.ToString());

			w.WriteStartElement("StimSensor");
			StimSensor.FileWrite(w);
			w.WriteEndElement();
			w.WriteElementString("StimRange", StimRange.ToString());
			w.WriteElementString("StimAgnd", StimAgnd.ToString());
			w.WriteElementString("StimUnder", StimUnder.ToString());
			w.WriteElementString("StimOver", StimOver.ToString());
			w.WriteElementString("StimWindow", StimWindow.ToString());
			w.WriteElementString("StimStart_s", StimStart.ToString("R"));
			w.WriteElementString("StimDur_s", StimDur.ToString("R"));
			w.WriteElementString("StimDir", StimDir.ToString("R"));

			w.WriteStartElement("RespSensor");
			RespSensor.FileWrite(w);
			w.WriteEndElement();
			w.WriteElementString("RespRange", RespRange.ToString());
			w.WriteElementString("RespAgnd", RespAgnd.ToString());
			w.WriteElementString("RespUnder", RespUnder.ToString());
			w.WriteElementString("RespOver", RespOver.ToString());
			w.WriteElementString("RespWindow", RespWindow.ToString());
			w.WriteElementString("RespStart_s", RespStart.ToString("R"));
			w.WriteElementString("RespDur_s", RespDur.ToString("R"));
			w.WriteElementString("RespDir", RespDir.ToString("R"));
			w.WriteEndElement();

			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
		}

		/// <summary>
		/// Restores the channel from its "Channel" + (Index + 1) node. Unknown tags are skipped.
		/// </summary>
		/// <returns>0: read; -1: wrong node or a value that does not parse.</returns>
		public int FileRead(XmlNode Node, int Index)
		{
			if (Node.Name != "Channel" + (Index + 1).ToString()) return(-1);

			System.Globalization.CultureInfo oldCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			System.Globalization.CultureInfo tempCulture = (System.Globalization.CultureInfo) System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
			tempCulture.NumberFormat.NumberDecimalSeparator = ".";
			System.Threading.Thread.CurrentThread.CurrentCulture = tempCulture;

			int ret = 0;
			for (XmlNode node = Node.FirstChild; node != null; node = node.NextSibling)
			{
				try
				{
					string v = node.InnerText;
					switch (node.Name)
					{
						case "Enable": Enable = Convert.ToInt32(v); break;
						case "Integration": Integration = Convert.ToInt32(v); break;
						case "Trigger_mV": Trigger = ParseXML.GetDouble(v); break;
						case "PreTrigTime_s": PreTrigTime = ParseXML.GetDouble(v); break;
						case "SignalAcq_s": SignalAcq = ParseXML.GetDouble(v); break;
						case "UnderVolt": UnderVolt = ParseXML.GetDouble(v); break;
						case "StimDouble": StimDouble = Convert.ToInt32(v); break;
						case "StimSensor": if (node.FirstChild != null) StimSensor.FileRead(node.FirstChild); break;
						case "StimRange": StimRange = Convert.ToInt32(v); break;
						case "StimAgnd": StimAgnd = Convert.ToInt32(v); break;
						case "StimUnder": StimUnder = Convert.ToInt32(v); break;
						case "StimOver": StimOver = Convert.ToInt32(v); break;
						case "StimWindow": StimWindow = Convert.ToInt32(v); break;
						case "StimStart_s": StimStart = ParseXML.GetDouble(v); break;
						case "StimDur_s": StimDur = ParseXML.GetDouble(v); break;
						case "StimDir": StimDir = ParseXML.GetDouble(v); break;
						case "RespSensor": if (node.FirstChild != null) RespSensor.FileRead(node.FirstChild); break;
						case "RespRange": RespRange = Convert.ToInt32(v); break;
						case "RespAgnd": RespAgnd = Convert.ToInt32(v); break;
						case "RespUnder": RespUnder = Convert.ToInt32(v); break;
						case "RespOver": RespOver = Convert.ToInt32(v); break;
						case "RespWindow": RespWindow = Convert.ToInt32(v); break;
						case "RespStart_s": RespStart = ParseXML.GetDouble(v); break;
						case "RespDur_s": RespDur = ParseXML.GetDouble(v); break;
						case "RespDir": RespDir = ParseXML.GetDouble(v); break;
					}
				}
				catch
				{
					ret = -1;
				}
			}
			System.Threading.Thread.CurrentThread.CurrentCulture = oldCulture;
			return(ret);
		}
	}
}
