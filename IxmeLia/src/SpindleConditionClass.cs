using System;
using System.Linq;
using System.Xml;

namespace IxmeLia
{
    /// <summary>
    /// Bearing settings and the defect-frequency factors derived from them, plus peak lookup in a
    /// magnitude spectrum and XML persistence of the settings.
    /// </summary>
    public class SpindleConditionClass
    {
        public double SpindleSpeed;			//rotational speed of the spindle in RPM
        public string BearingName;	//identifier for bearing
        public double PitchDiameter;			//distance between ball centers (mm)
        public double BallDiameter;			//diameter of ball (mm)
        public int BallCount;			//number of balls
        public double ContactAngle;			//angle in degrees of attack from loading dimension to rolling plane
        public int FFTCount;				//number of ffts for peak averaging
        public int PeakMethod;				//method for determining fault frequency magnitude
        public double FFTOverlap;			//percentage of fft's to overlap for peak averaging

        /// <summary>
        /// Inner-race factor, as a multiple of shaft frequency: (n/2)(1 + d/D cos a). With the
        /// defaults d/D = 0.05 and cos 30° = 0.866, this is 12 * 1.0433 = 12.52.
        /// </summary>
        public double BPFI_Factor
        {
            // ContactAngle is stored in degrees, so it is converted to radians before Math.Cos.
            get { return ( System.Convert.ToDouble(BallCount) / 2 ) * ( 1 + BallDiameter / PitchDiameter * Math.Cos(ContactAngle * Math.PI / 180) ); }
        }
        /// <summary>
        /// Outer-race factor, (n/2)(1 - d/D cos a). With the defaults this is 12 * 0.9567 = 11.48,
        /// so at 10000 RPM (166.67 Hz) the peak sits near 1913 Hz.
        /// </summary>
        public double BPFO_Factor
        {
            get { return ( System.Convert.ToDouble(BallCount) / 2 ) * ( 1 - BallDiameter / PitchDiameter * Math.Cos(ContactAngle * Math.PI / 180) ); }
        }
        /// <summary>
        /// Cage factor, 0.5(1 - d/D cos a). With the defaults it is about 0.478, below one because
        /// the cage turns slower than the shaft.
        /// </summary>
        public double FTF_Factor
        {
            get { return 0.5 * (1 - BallDiameter / PitchDiameter * Math.Cos(ContactAngle * Math.PI / 180 ) ); }
        }
        /// <summary>
        /// Ball-spin factor, (D/2d)(1 - (d/D)² cos² a). With the defaults this is 10 * (1 - 0.0025
        /// * 0.75) = 9.98.
        /// </summary>
        public double BSF_Factor
        {
            get { return (PitchDiameter / (2 * BallDiameter))*(1 - Math.Pow(BallDiameter/PitchDiameter,2) * Math.Pow(Math.Cos(ContactAngle * Math.PI / 180),2)); }
        }

        /// <summary>
        /// The defaults give a usable bearing geometry, so the factors are finite before any file
        /// is read.
        /// </summary>
        public SpindleConditionClass()
        {
            SpindleSpeed = 10000;	
            BearingName = "Unknown";		
            PitchDiameter = 100.0;		
            BallDiameter = 5.0;		
            BallCount = 24;			
            ContactAngle = 30.0;			
            FFTCount = 5;				
            PeakMethod = 1;			
            FFTOverlap = 0.25;		

		}

        /// <summary>
        /// Value copy of every field. The string is shared, but strings are immutable.
        /// </summary>
        public void Copy(SpindleConditionClass c)
        {
            SpindleSpeed = c.SpindleSpeed;
            BearingName = c.BearingName;
            PitchDiameter = c.PitchDiameter;
            BallDiameter = c.BallDiameter;
            BallCount = c.BallCount;
            ContactAngle = c.ContactAngle;
            FFTCount = c.FFTCount;
            PeakMethod = c.PeakMethod;
            FFTOverlap = c.FFTOverlap;
        }

        /// <summary>
        /// Data is a magnitude spectrum and FreqRes is its bin width in Hz. Returns -1 and all-zero
        /// outputs for null or empty data, otherwise 0. The cage value goes to FTFMag and the
        /// ball-spin value to SpinMag.
        /// </summary>
        public int GetPeaks(double[] Data, double FreqRes, out double OuterMag, out double InnerMag, out double FTFMag, out double SpinMag)
        {
            InnerMag = 0;
            OuterMag = 0;
            FTFMag = 0;
            SpinMag = 0;
            if (Data == null)
            {
                return (-1);
            }
            if (Data.Length < 1)
            {
                return (-1);
            }

            OuterMag = GetSinglePeak(Data, FreqRes, BPFO_Factor);
            InnerMag = GetSinglePeak(Data, FreqRes, BPFI_Factor);
            FTFMag = GetSinglePeak(Data, FreqRes, FTF_Factor);
            SpinMag = GetSinglePeak(Data, FreqRes, BSF_Factor);
            return (0);
        }

        /// <summary>
        /// Returns the largest value within ±5 bins of the fault frequency. Example: factor 11.48
        /// at 10000 RPM with FreqRes 1 Hz gives centre bin 1913, so bins 1908..1918 are searched.
        /// </summary>
        private double GetSinglePeak(double[] Data, double FreqRes, double Factor)
        {
            const int bins = 5;
            int i;
            int startindex, stopindex;
            double mag = 0;

            // The (int) cast truncates, so the centre bin is rounded down rather than to nearest.
            startindex = (int)(Factor * (SpindleSpeed / 60.0) / FreqRes) - bins;
            stopindex = (int)(Factor * (SpindleSpeed / 60.0) / FreqRes) + bins;
            // Both ends are clamped into the array. A window lying wholly past the end collapses
            // to the last bin and then fails the start < stop test.
            if (startindex < 0) startindex = 0;
            if (startindex > (Data.Length - 1)) startindex = Data.Length - 1;
            if (stopindex < 0) stopindex = 0;
            if (stopindex > (Data.Length - 1)) stopindex = Data.Length - 1;
            // A collapsed window returns 0, not the value of the single bin.
            if (startindex < stopindex)
            {
                for (i = startindex; i <= stopindex; i++)
                {
                    // mag starts at 0, so a window with no positive value yields 0.
                    if (Data[i] > mag)
                    {
                        mag = Data[i];
                    }
                }
            }

            return (mag);
        }

        //Xml Writer
        public void FileWrite(XmlTextWriter w)
        {
            // Element names must match the cases in FileRead, or the values will not be read back.
            w.WriteStartElement("", "SpindleCondition", "");
            // FileRead parses this with Convert.ToDouble, so fractional speeds read back.
            w.WriteElementString("SpindleSpeed", SpindleSpeed.ToString());        //rotational speed of the spindle in RPM
            w.WriteElementString("BearingName", BearingName);        //identifier for bearing
            // F6 keeps six decimals. The text uses the current culture's decimal separator.
            w.WriteElementString("PitchDiameter", PitchDiameter.ToString("F6"));        //distance between ball centers (mm)
            w.WriteElementString("BallDiameter", BallDiameter.ToString("F6"));        //diameter of ball (mm)
            w.WriteElementString("BallCount", BallCount.ToString());        //number of balls
            w.WriteElementString("ContactAngle", ContactAngle.ToString("F6"));        //angle in degrees of attack from loading dimension to rolling plane
            w.WriteElementString("FFTCount", FFTCount.ToString());        //number of ffts for peak averaging
            w.WriteElementString("PeakMethod", PeakMethod.ToString());        //method for determining fault frequency magnitude
            // F2 keeps two decimals, so an overlap such as 0.125 is stored as 0.13.
            w.WriteElementString("FFTOverlap", FFTOverlap.ToString("F2"));        //percentage of fft's to overlap for peak averaging
            w.WriteEndElement();

        }
        //Xml Reader
        public int FileRead(XmlNode Node)
        {
            XmlNode ChildNode;

            // Returns -1 without touching any field when handed the wrong element.
            if (Node.Name != "SpindleCondition")
            {
                return -1;
            }

            ChildNode = Node.FirstChild;
            try
            {
                // Missing elements leave their current values, and unknown elements are skipped,
                // so element order does not matter.
                while (ChildNode != null)
                {
                    switch (ChildNode.Name)
                    {
                        case "SpindleSpeed":
                            // A non-numeric value throws here and the read returns -1, but the
                            // fields already assigned keep their new values.
                            SpindleSpeed = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "BearingName":
                            BearingName = ChildNode.InnerText;
                            break;
                        case "PitchDiameter":
                            // Convert uses the current culture, so the file's decimal separator
                            // must match it. FileCompareOpen switches the separator to '.' before
                            // reading.
                            PitchDiameter = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "BallDiameter":
                            BallDiameter = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "BallCount":
                            BallCount = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "ContactAngle":
                            ContactAngle = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        case "FFTCount":
                            FFTCount  = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "PeakMethod":
                            PeakMethod = Convert.ToInt32(ChildNode.InnerXml);
                            break;
                        case "FFTOverlap":
                            FFTOverlap = Convert.ToDouble(ChildNode.InnerXml);
                            break;
                        default:
                            break;
                   } //end switch
                   ChildNode = ChildNode.NextSibling;
                } //end while
            }
            catch
            {
                return -1;
            }
            return 0;

        }

    }
}
