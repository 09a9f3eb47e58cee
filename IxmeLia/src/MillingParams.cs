using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Globalization;

namespace IxmeLia
{
	/// <summary>
	/// One cut setup; lengths are in metres throughout.
	/// </summary>
	public class MillingParams
	{
		public int SpindleSpeed;                // Spindle Speed [rev/min]
		public int CutType;                     // Pocket = 0, Right Side = 1, Left Side = 2
		public double CutDirection;             // Cut Direction:  CW (positive) or CCW (negative), [deg]
		public double DepthOfCut;               // Size of tool pass out of page, axial cutting depth, [m]
		public double WidthOfCut;               // Width of the tool pass within the page (radial), [m]
		public double ChipLoad;                 // Uniform feed (once rotational speed stabalized)
		public int TunedSpeed;                  // Spindle speed chosen against chatter [rev/min]
		public int MaxSpeed;                    // Spindle speed limits of the machine [rev/min]
		public int MinSpeed;

		public MillingParams()
		{
            this.SpindleSpeed = 10000;
            this.CutType = 0;
            this.CutDirection = 0.0;
            this.DepthOfCut = 0.001;
            this.WidthOfCut = 0.025;
            this.ChipLoad = 0.0001;
            this.TunedSpeed = 10000;
            this.MaxSpeed = 30000;
            this.MinSpeed = 1000;
		}

		public void Copy(MillingParams mp)
		{
			this.SpindleSpeed = mp.SpindleSpeed;
			this.CutType = mp.CutType;
			this.CutDirection = mp.CutDirection;
			this.DepthOfCut = mp.DepthOfCut;
			this.WidthOfCut = mp.WidthOfCut;
			this.ChipLoad = mp.ChipLoad;
			this.TunedSpeed = mp.TunedSpeed;
			this.MaxSpeed = mp.MaxSpeed;
			this.MinSpeed = mp.MinSpeed;
		}

		/// <summary>
		/// The culture is switched so the decimals are written with '.', and the thread culture is
		/// restored afterwards.
		/// </summary>
		public void FileWrite(XmlTextWriter w)
		{
			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			w.WriteStartElement("", "CuttingParameters", "");
			w.WriteElementString("SpindleSpeed_rpm", this.SpindleSpeed.ToString());
			w.WriteElementString("CutType", this.CutType.ToString());
			// F6 on metre values keeps micrometre resolution, for example a 0.0001 m chip load is
			// written as 0.000100.
			w.WriteElementString("CutDirection_deg", this.CutDirection.ToString("F3"));
			w.WriteElementString("DepthOfCut_m", this.DepthOfCut.ToString("F6"));
			w.WriteElementString("WidthOfCut_m", this.WidthOfCut.ToString("F6"));
			w.WriteElementString("ChipLoad_m", this.ChipLoad.ToString("F6"));
			w.WriteElementString("TunedSpeed_rpm", this.TunedSpeed.ToString());
			w.WriteElementString("MaxSpeed_rpm", this.MaxSpeed.ToString());
			w.WriteElementString("MinSpeed_rpm", this.MinSpeed.ToString());
			w.WriteEndElement();

			Thread.CurrentThread.CurrentCulture = OldCulture;
		}

		/// <summary>
		/// Record layout is the six cut fields, then tool diameter and flutes, then material Ks,
		/// PDlambda and name; FileRead must read in the same order.
		/// </summary>
		public void FileWrite(BinaryWriter bw, ToolParams Tool, MaterialParams Mat)
		{
			bw.Write(SpindleSpeed);
			bw.Write(CutType);
			bw.Write(CutDirection);
			bw.Write(DepthOfCut);
			bw.Write(WidthOfCut);
			bw.Write(ChipLoad);

			bw.Write(Tool.CutDiameter);
			bw.Write(Tool.Flutes);

			bw.Write(Mat.Ks);
			bw.Write(Mat.PDlambda);
			bw.Write(Mat.Name);
		}

		/// <summary>
		/// Reads the CuttingParameters element at position Index. Returns 0 on success, 1 if any
		/// child failed to parse, and -1 if there is no such element. Fields that are missing or
		/// cannot be parsed keep their current values, but for the tuned speed and speed limits.
		/// </summary>
		public int FileRead(XmlDocument Doc, int Index)
		{
			int Status = 0;
			XmlNode Node;

			XmlNodeList NodeList = Doc.GetElementsByTagName("CuttingParameters");

			CultureInfo NewCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			CultureInfo OldCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NewCulture.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = NewCulture;

			if ((NodeList != null) && (NodeList.Count > Index))
			{
				for (Node = NodeList[Index].FirstChild; Node != null; Node = Node.NextSibling)
				{
					// A bad value is caught per child, so one unparseable field does not stop the
					// others from loading.
					try
					{
						switch (Node.Name)
						{
							case "SpindleSpeed_rpm":
								this.SpindleSpeed = Convert.ToInt32(Node.InnerXml);
								break;
							case "CutType":
								this.CutType = Convert.ToInt32(Node.InnerXml);
								break;
							case "CutDirection_deg":
								this.CutDirection = ParseXML.GetDouble(Node.InnerXml);
								break;
							case "DepthOfCut_m":
								this.DepthOfCut = ParseXML.GetDouble(Node.InnerXml);
								break;
							case "WidthOfCut_m":
								this.WidthOfCut = ParseXML.GetDouble(Node.InnerXml);
								break;
							case "ChipLoad_m":
								this.ChipLoad = ParseXML.GetDouble(Node.InnerXml);
								break;
							case "TunedSpeed_rpm":
								this.TunedSpeed = Convert.ToInt32(Node.InnerXml);
								break;
							case "MaxSpeed_rpm":
								this.MaxSpeed = Convert.ToInt32(Node.InnerXml);
								break;
							case "MinSpeed_rpm":
								this.MinSpeed = Convert.ToInt32(Node.InnerXml);
								break;
						}
					}
					catch
					{
						Status = 1;
					}
				}
				// A run without a tuned speed takes its spindle speed, one without speed limits its
				// machine's (the binary reader and the machine dialog do the same).
				if (NodeList[Index]["TunedSpeed_rpm"] == null) this.TunedSpeed = this.SpindleSpeed;
				XmlNodeList Machines = Doc.GetElementsByTagName("MachineParameters");
				if (NodeList[Index]["MaxSpeed_rpm"] == null && Machines.Count > Index)
				{
					MachineParams M = new MachineParams();
					M.FileRead(Machines[Index]);
					this.MinSpeed = M.MinSpeed;
					this.MaxSpeed = M.MaxSpeed;
				}
			}
			else
			{
				Status = -1;
			}

			Thread.CurrentThread.CurrentCulture = OldCulture;

			return (Status);
		}

		/// <summary>
		/// Tool values come back as separate out parameters, while material values come back in a
		/// new object.
		/// </summary>
		public void FileRead(BinaryReader br, out double Diam, out int Flutes, out MaterialParams Mat)
		{
            Mat = new MaterialParams();
			this.SpindleSpeed = br.ReadInt32();
			this.CutType = br.ReadInt32();
			this.CutDirection = br.ReadDouble();
			this.DepthOfCut = br.ReadDouble();
			this.WidthOfCut = br.ReadDouble();
			this.ChipLoad = br.ReadDouble();
			Diam = br.ReadDouble();
			Flutes = br.ReadInt32();
			Mat.Ks = br.ReadDouble();
			Mat.PDlambda = br.ReadDouble();
			Mat.Name = br.ReadString();
		}

		/// <summary>
		/// Clamps every field into range. Width of cut can be no more than the tool diameter, so
		/// the tool must be set up first.
		/// </summary>
		public void EnforceLimits(ToolParams Tool)
		{
			this.SpindleSpeed = Math.Min(Math.Max(this.SpindleSpeed, 1), 100000);
			this.CutType = Math.Min(Math.Max(this.CutType, 0), 2);
			// Clamped to ±360, a full turn either way.
			this.CutDirection = Math.Min(Math.Max(this.CutDirection, -360), 360);
			this.DepthOfCut = Math.Min(Math.Max(this.DepthOfCut, 0), 1);
			this.ChipLoad = Math.Min(Math.Max(this.ChipLoad, 0), 1);
			this.WidthOfCut = Math.Min(Math.Max(this.WidthOfCut, 0), Tool.CutDiameter);
		}
	}
}
