/*
 * Imports vibration measurements from a UFF-58 text file and test settings from an HTML table,
 * writing them into the shared Data, channel (Ch), P, Material, Machine, Tool and Cut state.
 * ImportUFF58 reads one dataset per pass of its loop: it checks the header lines and records 1 to
 * 11 by fixed column positions, then reads record 12 as a frequency response, a coherence or a
 * time series, and logs each step into a text report shown at the end. A single invalid flag gates
 * every step, so the first error stops all further reading. Time series are kept until the file
 * ends; the first is used as the impact and each later one as a response, and
 * CalculateFrfFromTimeData turns each pair into a frequency response and coherence. The HTML
 * import walks table cells in a fixed order through TPR_MoveToRow, TPR_SkipColumn and
 * TPR_ReadColumn, each returning the search position that the next call starts from.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using System.Text;
using System.Drawing.Printing;
using SharpGL;

namespace IxmeLia
{
  public partial class DRAVEVEX : System.Windows.Forms.Form
  {

    // Functions
    private void ImportUFF58()
    {
      int i, j;
      StreamReader uff;
      string rdline, fileName;
      StringBuilder buffer = new StringBuilder(4096);
      // Failure flag for the whole import. Every stage runs only while it is 0, and once set it is
      // never cleared, so no more lines are read after the first error.
      byte invalid = 0;
      // Counts frequency responses or time series read successfully, across all datasets. For
      // frequency responses it numbers the dialog prompt; for time series it indexes impactTime
      // and picks the channel to set up.
      int nFRF = 0;
      // Channel slot 0 to 5 chosen in the storage dialog. It keeps its value across datasets, so a
      // coherence dataset is stored in the slot of the most recent frequency response, or slot 0
      // if there was none.
      int nImp = 0;
      int nBlock1, nBlock2;
      // One array per time-series dataset. Entry 0 is used as the impact signal and each later
      // entry as a response paired with it after the loop.
      double[][] impactTime = new double[7][];
      // These keep the values of the last dataset read, so the summary and post-processing after
      // the loop follow the last dataset's function type.
      int funcType = -1, ordType = -1;
      // Number of points and abscissa step from record 7; they size the data arrays, set the
      // frequency resolution and give the sample rate (1 / tInc) for time data.
      int arrLen = -1;
      double tInc = -1;
      // Raw 20-character units labels from records 9 and 10, trailing blanks included, compared
      // later with padded literals and trimmed text.
      string YunitNum = "";
      string YunitDen = "";


      // Get File Name

      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.Title = "Import UFF-58 File";
      openFileDialog1.Filter = "UFF Files (*.unv;*.uff;*.uf)|*.unv;*.uff;*.uf|All files (*.*)|*.*";
      openFileDialog1.InitialDirectory = CurrentDirectory;
      openFileDialog1.FilterIndex = 0;
      openFileDialog1.RestoreDirectory = true;

      // Cancelling returns before anything is read or changed.
      if (openFileDialog1.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      fileName = openFileDialog1.FileName;
      openFileDialog1.Dispose();


      // Read the UFF-58 Data File

      buffer.Append("READING UFF-58 DATA FILE\r\n\r\n");
      buffer.Append("File: " + fileName + "\r\n");

      // A failed open leaves uff null and sets invalid, so no read is tried and the reader is only
      // closed if it was opened.
      try
      {
        uff = new StreamReader(fileName);
        buffer.Append("File opened successfully.\r\n");
      }
      catch
      {
        uff = null;
        buffer.Append("Unable to open file!\r\n");
        invalid = 1;
      }

      // Seeded with "-1" so the first pass runs. Each pass reads one dataset; the line read after
      // record 12 is the dataset's closing "-1", which keeps the loop going for another dataset.
      rdline = "    -1";
      while (rdline.Trim() == "-1")
      {
        // Placeholder so that a failed read makes the comparison fail instead of reusing the
        // previous line.
        rdline = "Error";
        if (invalid == 0)
        {
          try
          {
            // ReadLine returns null at end of file (an empty file), which counts as a wrong first
            // line.
            rdline = uff.ReadLine() ?? "";
          }
          catch
          {
          }
          if (rdline.Trim() == "-1")
          {
            buffer.Append("\r\nOK: First line equals '-1'\r\n");
          }
          else
          {
            buffer.Append("\r\nERROR: First line does not equal '-1'\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }
          // The second line names the dataset number, and only 58 is accepted.
          if (rdline.Trim() == "58")
          {
            buffer.Append("OK: Second line equals '58'\r\n");
          }
          else
          {
            buffer.Append("ERROR: Second line does not equal '58'\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORDS 1-5\r\n");
        }

        // Records 1 to 5 are free-text ID lines; a wrong length only adds a warning and does not
        // set invalid.
        for (i = 1; i <= 5; i++)
        {
          if (invalid == 0)
          {
            rdline = "Error";
            try
            {
              rdline = uff.ReadLine();
            }
            catch
            {
            }
            if (rdline.Length == 80)
            {
              buffer.Append("ID Line " + i.ToString() + ": " + rdline + "\r\n");
            }
            else
            {
              buffer.Append("WARNING: ID Line " + i.ToString() + " was not 80 characters long.\r\n");
            }
          }
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORD 6\r\n");
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }

          // A short record 6 is padded to 80 characters so that the fixed-column cuts below stay
          // within the string.
          if (rdline.Length != 80)
          {
            buffer.Append("WARNING: Record 6 was not 80 characters long.\r\n");
            rdline = rdline.PadRight(80);
          }
        }

        if (invalid == 0)
        {
          try
          {
            // Record 6 is read by fixed columns; the function type is in columns 0 to 4. A failed
            // conversion leaves -1, which falls into the unsupported branch.
            funcType = Convert.ToInt32(rdline.Substring(0, 5));
          }
          catch
          {
          }
          if (funcType == 1)
          {
            buffer.Append("Function Type = 1 (Time Response) \r\n");
          }
          else if (funcType == 4)
          {
            buffer.Append("Function Type = 4 (Frequency Response Function) \r\n");
          }
          else if (funcType == 6)
          {
            buffer.Append("Function Type = 6 (Coherence) \r\n");
          }
          else
          {
            buffer.Append("Function Type = " + funcType.ToString() + " (Not Supported!)\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int funcIDType = -1;
          try
          {
            // The ID, version and load case numbers are only logged; a failed conversion logs -1.
            funcIDType = Convert.ToInt32(rdline.Substring(5, 10));
          }
          catch
          {
          }
          buffer.Append("Function Identification Number Type = " +  funcIDType.ToString() + "\r\n");
          int verNum = -1;
          try
          {
            verNum = Convert.ToInt32(rdline.Substring(15, 5));
          }
          catch
          {
          }
          buffer.Append("Version Number = " + verNum.ToString() + "\r\n");
          int lcidNum = -1;
          try
          {
            lcidNum = Convert.ToInt32(rdline.Substring(20, 10));
          }
          catch
          {
          }
          buffer.Append("Load Case Identification Number = " + lcidNum.ToString() + "\r\n");
          // Record 6 was padded to 80 characters when shorter, so these fixed fields can be cut.
          buffer.Append("Response Entity Name = " + rdline.Substring(31, 10) + "\r\n");
          int respNode = -1;
          try
          {
            respNode = Convert.ToInt32(rdline.Substring(41, 10));
          }
          catch
          {
          }
          buffer.Append("Response Node = " + respNode.ToString() + "\r\n");
          int respDir = -1;
          try
          {
            respDir = Convert.ToInt32(rdline.Substring(51, 4));
          }
          catch
          {
          }
          buffer.Append("Response Direction = " + respDir.ToString() + "\r\n");
          buffer.Append("Reference Entity Name = " + rdline.Substring(56, 10) + "\r\n");
          int refNode = -1;
          try
          {
            refNode = Convert.ToInt32(rdline.Substring(66, 10));
          }
          catch
          {
          }
          buffer.Append("Reference Node = " + refNode.ToString() + "\r\n");
          int refDir = -1;
          try
          {
            refDir = Convert.ToInt32(rdline.Substring(76, 4));
          }
          catch
          {
          }
          buffer.Append("Reference Direction = " + refDir.ToString() + "\r\n");
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORD 7\r\n");
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }
          // Records 7 to 11 are compared after trailing blanks are cut, so padding to 80
          // characters is accepted; records 8 to 11 end in a 20-character label, which is padded
          // back to its width.
          rdline = rdline.TrimEnd();
          // After trimming, record 7 must hold three 10-character integers and three 13-character
          // reals, 3 × 10 + 3 × 13 = 69 characters.
          if (rdline.Length != 69)
          {
            buffer.Append("ERROR: Record 7 length was invalid.\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          try
          {
            // Only ordinate types 2, 4, 5 and 6 pass; whether record 12 is read later depends on
            // the pair of function and ordinate type.
            ordType = Convert.ToInt32(rdline.Substring(0, 10));
          }
          catch
          {
          }
          if (ordType == 2)
          {
            buffer.Append("Ordinate Type = 2 (Real, Single-Precision)\r\n");
          }
          else if (ordType == 4)
          {
            buffer.Append("Ordinate Type = 4 (Real, Double-Precision)\r\n");
          }
          else if (ordType == 5)
          {
            buffer.Append("Ordinate Type = 5 (Complex, Single-Precision)\r\n");
          }
          else if (ordType == 6)
          {
            buffer.Append("Ordinate Type = 6 (Complex, Double-Precision)\r\n");
          }
          else
          {
            buffer.Append("Ordinate Type = Invalid!\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int abscSpacing = - 1;
          try
          {
            // If the length fails to convert, the spacing is never parsed and stays -1, so the
            // record is rejected. Only even spacing (1) with 1 to 1,000,000 points is accepted.
            arrLen = Convert.ToInt32(rdline.Substring(10, 10));
            abscSpacing = Convert.ToInt32(rdline.Substring(20, 10));
          }
          catch
          {
          }
          if (abscSpacing == 1)
          {
            buffer.Append("Number of Data Points = " + arrLen.ToString() + "\r\n");
            if (arrLen <= 0 || arrLen > 1000000)
            {
              buffer.Append("ERROR: Invalid Data Length!\r\n");
              invalid = 1;
            }
            else
            {
              buffer.Append("Abscissa Spacing = 1 (Even)\r\n");
            }
          }
          else
          {
            buffer.Append("ERROR: Invalid Abscissa Spacing = " + abscSpacing.ToString() + "\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          double tMin = -1;
          double zAxis = -1;
          try
          {
            // Three 13-character reals at columns 30, 43 and 56, parsed with the invariant culture
            // so a '.' decimal point works in any locale. The increment must be positive because
            // it becomes a divisor and a sample rate later.
            tMin = Convert.ToDouble(rdline.Substring(30, 13), System.Globalization.CultureInfo.InvariantCulture);
            tInc = Convert.ToDouble(rdline.Substring(43, 13), System.Globalization.CultureInfo.InvariantCulture);
            zAxis = Convert.ToDouble(rdline.Substring(56, 13), System.Globalization.CultureInfo.InvariantCulture);
          }
          catch
          {
          }
          buffer.Append("Abscissa Minimum = " + tMin.ToString("E3") + "\r\n");
          if (tInc > 0)
          {
            buffer.Append("Abscissa Increment = " + tInc.ToString("E3") + "\r\n");
            buffer.Append("Z-Axis Value = " + zAxis.ToString("E3") + "\r\n");
          }
          else
          {
            buffer.Append("ERROR: Invalid Abscissa Increment = " + tInc.ToString("E3") + "\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORD 8\r\n");
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }
          // Records 8 to 11 have a 10-character type, three 5-character exponents, then two
          // 20-character labels at columns 26 and 47, 67 characters in all; after padding, the
          // check fails only for a longer line.
          rdline = rdline.TrimEnd().PadRight(67);
          if (rdline.Length != 67)
          {
            buffer.Append("ERROR: Record 8 length was invalid.\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int abscDType = -1;
          try
          {
            abscDType = Convert.ToInt32(rdline.Substring(0, 10));
          }
          catch
          {
          }
          // Only abscissa type 17 or 18 is accepted.
          if (abscDType == 17)
          {
            buffer.Append("Abscissa Data Type = 17 (Time) \r\n");
          }
          else if (abscDType == 18)
          {
            buffer.Append("Abscissa Data Type = 18 (Frequency) \r\n");
          }
          else
          {
            buffer.Append("Abscissa Data Type = " + abscDType.ToString() + " (Not Supported!)\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int tExp = -1;
          int fExp = -1;
          int kExp = -1;
          try
          {
            tExp = Convert.ToInt32(rdline.Substring(10, 5));
            fExp = Convert.ToInt32(rdline.Substring(15, 5));
            kExp = Convert.ToInt32(rdline.Substring(20, 5));
          }
          catch
          {
          }
          buffer.Append("Abscissa Length Units Exponent = " + tExp.ToString() + "\r\n");
          buffer.Append("Abscissa Force Units Exponent = " + fExp.ToString() + "\r\n");
          buffer.Append("Abscissa Temperature Units Exponent = " + kExp.ToString() + "\r\n");
          // Labels sit at columns 26 and 47, each 20 characters wide, after the padding above.
          buffer.Append("Abscissa Axis Label = " + rdline.Substring(26, 20) + "\r\n");
          buffer.Append("Abscissa Units Label = " + rdline.Substring(47, 20) + "\r\n");
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORD 9\r\n");
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }
          rdline = rdline.TrimEnd().PadRight(67);
          if (rdline.Length != 67)
          {
            buffer.Append("ERROR: Record 9 length was invalid.\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int oDType = -1;
          try
          {
            oDType = Convert.ToInt32(rdline.Substring(0, 10));
          }
          catch
          {
          }
          buffer.Append("Ordinate Numerator Data Type = " + oDType.ToString() + "\r\n");
          int tExp = -1;
          int fExp = -1;
          int kExp = -1;
          try
          {
            tExp = Convert.ToInt32(rdline.Substring(10, 5));
            fExp = Convert.ToInt32(rdline.Substring(15, 5));
            kExp = Convert.ToInt32(rdline.Substring(20, 5));
          }
          catch
          {
          }
          buffer.Append("Ordinate Numerator Length Units Exponent = " + tExp.ToString() + "\r\n");
          buffer.Append("Ordinate Numerator Units Exponent = " + fExp.ToString() + "\r\n");
          buffer.Append("Ordinate Numerator Units Exponent = " + kExp.ToString() + "\r\n");
          buffer.Append("Ordinate Numerator Axis Label = " + rdline.Substring(26, 20) + "\r\n");
          // Kept with its padding for the comparisons in the data branches.
          YunitNum = rdline.Substring(47, 20);
          buffer.Append("Ordinate Numerator Units Label = " + YunitNum + "\r\n");
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORD 10\r\n");
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }
          rdline = rdline.TrimEnd().PadRight(67);
          if (rdline.Length != 67)
          {
            buffer.Append("ERROR: Record 10 length was invalid.\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int oDType = -1;
          try
          {
            oDType = Convert.ToInt32(rdline.Substring(0, 10));
          }
          catch
          {
          }
          buffer.Append("Ordinate Denominator Data Type = " + oDType.ToString() + "\r\n");
          int tExp = -1;
          int fExp = -1;
          int kExp = -1;
          try
          {
            tExp = Convert.ToInt32(rdline.Substring(10, 5));
            fExp = Convert.ToInt32(rdline.Substring(15, 5));
            kExp = Convert.ToInt32(rdline.Substring(20, 5));
          }
          catch
          {
          }
          buffer.Append("Ordinate Denominator Length Units Exponent = " + tExp.ToString() + "\r\n");
          buffer.Append("Ordinate Denominator Units Exponent = " + fExp.ToString() + "\r\n");
          buffer.Append("Ordinate Denominator Units Exponent = " + kExp.ToString() + "\r\n");
          buffer.Append("Ordinate Denominator Axis Label = " + rdline.Substring(26, 20) + "\r\n");
          YunitDen = rdline.Substring(47, 20);
          buffer.Append("Ordinate Denominator Units Label = " + YunitDen + "\r\n");
        }

        if (invalid == 0)
        {
          buffer.Append("\r\nRECORD 11\r\n");
          rdline = "Error";
          try
          {
            rdline = uff.ReadLine();
          }
          catch
          {
          }
          rdline = rdline.TrimEnd().PadRight(67);
          if (rdline.Length != 67)
          {
            buffer.Append("ERROR: Record 11 length was invalid.\r\n");
            invalid = 1;
          }
        }

        if (invalid == 0)
        {
          int zDType = -1;
          try
          {
            zDType = Convert.ToInt32(rdline.Substring(0, 10));
          }
          catch
          {
          }
          buffer.Append("Z-Axis Data Type = " + zDType.ToString() + "\r\n");
          int tExp = -1;
          int fExp = -1;
          int kExp = -1;
          try
          {
            tExp = Convert.ToInt32(rdline.Substring(10, 5));
            fExp = Convert.ToInt32(rdline.Substring(15, 5));
            kExp = Convert.ToInt32(rdline.Substring(20, 5));
          }
          catch
          {
          }
          buffer.Append("Z-Axis Length Units Exponent = " + tExp.ToString() + "\r\n");
          buffer.Append("Z-Axis Units Exponent = " + fExp.ToString() + "\r\n");
          buffer.Append("Z-Axis Units Exponent = " + kExp.ToString() + "\r\n");
          buffer.Append("Z-Axis Label = " + rdline.Substring(26, 20) + "\r\n");
          buffer.Append("Z-Axis Units Label = " + rdline.Substring(47, 20) + "\r\n");
        }

        // Frequency responses are read only as complex single-precision values; other ordinate
        // types for function type 4 read no data block.
        if (invalid == 0 && funcType == 4 && ordType == 5)
        {
          int n0;

          // Real and imaginary parts are interleaved, so arrLen complex points take 2 × arrLen
          // floats.
          float[] frfData = new float[arrLen * 2];

          // The stored resolution is the span spread over a fixed 13109-point grid; for example
          // 6400 points × 0.5 = 3200, and 3200 / 13109 ≈ 0.2441. When it differs, all six
          // channels' responses and coherence are cleared before the new resolution is stored.
          if (Data.FreqRes != ( (double)arrLen * tInc / 13109 ))
          {
            for (i = 0; i < 6; i++)
            {
              for (j = 0; j < 13109; j++)
              {
                Data.ComplexG[i, j * 2] = 0;
                Data.ComplexG[i, j * 2 + 1] = 0;
                Data.Coherence[i, j] = 0;
              }
            }
            Data.FreqRes = (double)arrLen * tInc / 13109;
          }

          buffer.Append("\r\nRECORD 12\r\n");


          // Each line holds three complex values of 2 × 13 characters, 78 characters. The line
          // count rounds up: 10 points give 4 lines, the last holding one value of 26 characters.
          nBlock1 = arrLen / 3;
          if ((arrLen % 3) != 0)
          {
            nBlock1++;
          }

          i = 0;
          while (i < nBlock1)
          {
            rdline = "Error!";
            try
            {
              rdline = uff.ReadLine();
            }
            catch
            {
            }
            nBlock2 = 3;
            if (i == nBlock1 - 1 && (arrLen % 3) != 0)
            {
              nBlock2 = arrLen % 3;
            }
            // Lines are not trimmed here, so each must have exactly 26 characters per value on it.
            if (rdline.Length != 26 * nBlock2)
            {
              buffer.Append("ERROR: Data line length was invalid.\r\n");
              invalid = 1;
            }
            for (j = 0; j < nBlock2; j++)
            {
              if (invalid == 0)
              {
                try
                {
                  // Each full line fills six floats, hence the base index i × 6, with real at j ×
                  // 2 and imaginary at j × 2 + 1.
                  frfData[i * 6 + j * 2] = Convert.ToSingle(rdline.Substring(26 * j, 13), System.Globalization.CultureInfo.InvariantCulture);
                  frfData[i * 6 + j * 2 + 1] = Convert.ToSingle(rdline.Substring(26 * j + 13, 13), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                  buffer.Append("ERROR: Data was not in the proper format.\r\n");
                  invalid = 1;
                }
              }
            }
            // Jumping i to nBlock1 before the increment ends the loop at the first bad line.
            if (invalid != 0)
            {
              i = nBlock1;
            }
            i++;
          }

          // The dialog shows the units labels and asks which of six slots to use; rb1 to rb6 map
          // to slots 0 to 5, and if none is checked nImp keeps its previous value.
          DlgSelectFrf DlgSite = new DlgSelectFrf();
          DlgSite.label1.Text = string.Format("Where would you like to store FRF number {0:D}?", nFRF + 1);

          DlgSite.lbResp.Text = YunitNum;
          DlgSite.lbStim.Text = YunitDen;

          // Index 0 is preselected only when the label matches the padded literal exactly;
          // otherwise index 1.
          if (YunitNum == "G's                 ")
          {
            DlgSite.cbResp.SelectedIndex = 0;
          }
          else
          {
            DlgSite.cbResp.SelectedIndex = 1;
          }
          if (YunitDen == "N                   ")
          {
            DlgSite.cbStim.SelectedIndex = 0;
          }
          else
          {
            DlgSite.cbStim.SelectedIndex = 1;
          }

          DlgSite.ShowDialog();

          if (DlgSite.rb1.Checked)
          {
            nImp = 0;
          }
          if (DlgSite.rb2.Checked)
          {
            nImp = 1;
          }
          if (DlgSite.rb3.Checked)
          {
            nImp = 2;
          }
          if (DlgSite.rb4.Checked)
          {
            nImp = 3;
          }
          if (DlgSite.rb5.Checked)
          {
            nImp = 4;
          }
          if (DlgSite.rb6.Checked)
          {
            nImp = 5;
          }

          // The chosen slot's stimulus and response sensors get unit codes from the two combo
          // boxes, index 0 picking one code and any other index the other, with calibration set to
          // 1.
          Ch[nImp].Integration = 0;
          if (DlgSite.cbStim.SelectedIndex == 0)
          {
            Ch[nImp].StimSensor.UnitNum = 2;
          }
          else
          {
            Ch[nImp].StimSensor.UnitNum = 3;
          }
          Ch[nImp].StimSensor.UnitDen = 1;
          Ch[nImp].StimSensor.SetUserCalibration(1);

          if (DlgSite.cbResp.SelectedIndex == 0)
          {
            Ch[nImp].RespSensor.UnitNum = 17;
          }
          else
          {
            Ch[nImp].RespSensor.UnitNum = 20;
          }
          Ch[nImp].RespSensor.UnitDen = 1;
          Ch[nImp].RespSensor.SetUserCalibration(1);          

          DlgSite.Dispose();

          // Resamples onto the 13109-point grid by the lower nearest index, n0 = floor(i × arrLen
          // / 13109), which stays below arrLen; with 6400 points, i = 13108 gives n0 = 6399. This
          // copy runs whether or not the data read succeeded; unread points are zero.
          for (i = 0; i < 13109; i++)
          {
            n0 = (int)(i * (arrLen / 13109.0));
            Data.ComplexG[nImp, i * 2] = frfData[n0 * 2];
            Data.ComplexG[nImp, i * 2 + 1] = frfData[n0 * 2 + 1];
          }

          // Reads the dataset's closing "-1", which the loop condition then tests.
          rdline = uff.ReadLine();
          if (invalid == 0)
          {
            buffer.Append("Frequency Response Function Data Read Successfully\r\n");
            nFRF++;
          }
        }

        // Coherence is read only as real single-precision values, six 13-character values per
        // line, and goes into the slot of the last stored frequency response without a dialog or a
        // resolution check.
        if (invalid == 0 && funcType == 6 && ordType == 2)
        {
          int n0;
          float[] frfMagn = new float[arrLen];

          buffer.Append("\r\nRECORD 12\r\n");

          nBlock1 = arrLen / 6;
          if ((arrLen % 6) != 0)
          {
            nBlock1++;
          }

          i = 0;
          while (i < nBlock1)
          {
            rdline = "Error!";
            try
            {
              rdline = uff.ReadLine();
            }
            catch
            {
            }
            nBlock2 = 6;
            if (i == nBlock1 - 1 && (arrLen % 6) != 0)
            {
              nBlock2 = arrLen % 6;
            }
            if (rdline.Length != 13 * nBlock2)
            {
              buffer.Append("ERROR: Data line length was invalid.\r\n");
              invalid = 1;
            }
            for (j = 0; j < nBlock2; j++)
            {
              if (invalid == 0)
              {
                try
                {
                  frfMagn[i * 6 + j] = Convert.ToSingle(rdline.Substring(13 * j, 13), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                  buffer.Append("ERROR: Data was not in the proper format.\r\n");
                  invalid = 1;
                }
              }
            }
            if (invalid != 0)
            {
              i = nBlock1;
            }
            i++;
          }

          // Same lower nearest-index resampling onto 13109 points as for frequency responses.
          for (i = 0; i < 13109; i++)
          {
            n0 = (int)(i * (arrLen / 13109.0));
            Data.Coherence[nImp, i] = frfMagn[n0];
          }

          rdline = uff.ReadLine();
          if (invalid == 0)
          {
            buffer.Append("Coherence Data Read Successfully\r\n");
          }
        }

        // Time series are read only as real single-precision values.
        if (invalid == 0 && funcType == 1 && ordType == 2)
        {
          // nFRF counts time series here; impactTime holds seven (the impact and six responses), so
          // an eighth time record indexes past the array.
          impactTime[nFRF] = new double[arrLen];

          buffer.Append("\r\nRECORD 12\r\n");

          nBlock1 = arrLen / 6;
          if ((arrLen % 6) != 0)
          {
            nBlock1++;
          }

          i = 0;
          while (i < nBlock1)
          {
            rdline = "Error!";
            try
            {
              rdline = uff.ReadLine();
            }
            catch
            {
            }
            // Trailing blanks are cut, and a line is accepted with either the expected number of
            // values or a full six (78 characters); on a short last line only nBlock2 values are
            // parsed.
            rdline = rdline.TrimEnd();
            nBlock2 = 6;
            if (i == nBlock1 - 1 && (arrLen % 6) != 0)
            {
              nBlock2 = arrLen % 6;
            }
            if (rdline.Length != 13 * nBlock2 && rdline.Length != 6 * 13)
            {
              buffer.Append("ERROR: Data line length was invalid.\r\n");
              invalid = 1;
            }
            for (j = 0; j < nBlock2; j++)
            {
              if (invalid == 0)
              {
                try
                {
                  // Parsed as single precision, then widened to double when stored.
                  impactTime[nFRF][i * 6 + j] = Convert.ToSingle(rdline.Substring(13 * j, 13), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                  buffer.Append("ERROR: Data was not in the proper format.\r\n");
                  invalid = 1;
                }
              }
            }
            if (invalid != 0)
            {
              i = nBlock1;
            }
            i++;
          }

          rdline = uff.ReadLine();
          if (invalid == 0)
          {
            buffer.Append("Time Domain Data Read Successfully\r\n");
            // The first time series is the impact: all six channels get a fresh stimulus sensor
            // and are disabled, the stimulus unit depends on whether the trimmed label is "N", and
            // only channel 0 is enabled and made active.
            if (nFRF == 0)
            {
              for (i = 0; i < 6; i++)
              {
                Ch[i].Enable = 0;
                Ch[i].StimSensor = new SensorParams();
                Ch[i].StimSensor.UnitDen = 1;
                Ch[i].StimSensor.UnitNum = 1;
                if (YunitNum.Trim() == "N")
                {
                  Ch[i].StimSensor.UnitNum = 2;
                }
                Ch[i].StimSensor.SetUserCalibration(1);
              }
              Ch[0].Enable = 1;
              P.ActiveChannel = 0;
            }
            // Time series k (k ≥ 1) sets up channel k − 1 as a response: enabled, integration 2,
            // and a fresh response sensor whose unit code depends on a "G" or "g" label.
            if (nFRF > 0)
            {
              Ch[nFRF - 1].Enable = 1;
              Ch[nFRF - 1].Integration = 2;
              Ch[nFRF - 1].RespSensor = new SensorParams();
              Ch[nFRF - 1].RespSensor.UnitDen = 1;
              Ch[nFRF - 1].RespSensor.UnitNum = 1;
              if (YunitNum.Trim() == "G" || YunitNum.Trim() == "g")
              {
                Ch[nFRF - 1].RespSensor.UnitNum = 20;
              }
              Ch[nFRF - 1].RespSensor.SetUserCalibration(1);
            }
            nFRF++;
          }
        }

        // End UFF-58 Read

        if (uff != null && uff.EndOfStream)
        {
          // The end of the file ends the loop even when the last line read was "-1".
          rdline = "Done";
        }

      }

      // The summary follows the last dataset's function type; nFRF counts all successful reads of
      // either kind.
      if (funcType == 1)
      {
        buffer.Append("\r\nIMPORTED TIME DOMAIN DATA SERIES: " + nFRF.ToString() + "\r\n");
      }
      if (funcType == 4)
      {
        buffer.Append("\r\nIMPORTED FREQUENCY RESPONSE FUNCTIONS: " + nFRF.ToString() + "\r\n");
      }

      // Post-process
      if ( funcType == 1 && nFRF >= 2)
      {
        for (i = 0; i < 6; i++)
        {
          for (j = 0; j < 13109; j++)
          {
            Data.ComplexG[i, j * 2] = 0;
            Data.ComplexG[i, j * 2 + 1] = 0;
            Data.Coherence[i, j] = 0;
          }
        }

        for (int n1 = 0; n1 < nFRF - 1; n1++ )
        {
          i = CalculateFrfFromTimeData(n1, 1 / tInc, impactTime[0], impactTime[n1 + 1]);
          buffer.Append("\r\nTOTAL NUMBER OF IMPACTS: " + i.ToString() + "\r\n");
        }
      }

      // Reports success only if no step set the flag.
      if (invalid == 0)
      {
        buffer.Append("IMPORT WAS SUCCESSFUL");
      }
      else
      {
        buffer.Append("IMPORT FAILED");
      }

      // Finalize
      if (uff != null)
      {
        uff.Close();
        uff.Dispose();
      }

      // The log is shown modally, then the plot is refreshed whether the import succeeded or not.
      DlgTextBox TextOutput = new DlgTextBox();
      TextOutput.Text = "Import UFF-58 File Results";
      TextOutput.textBox1.Text = buffer.ToString();
      TextOutput.ShowDialog();
      TextOutput.Dispose();

      ShowNewMaxPlot(CurrentPlot);
    }


    /// <summary>
    /// Computes a frequency response and coherence for channel Num from an impact series and a
    /// response series. It finds up to ten impacts, takes a 32768-sample window at each and passes
    /// their spectra to msp, then divides the cross spectrum by the impact power spectrum. It
    /// returns the number of impacts found, or 0 without touching Data.
    /// </summary>
    public int CalculateFrfFromTimeData(int Num, double SampFreq, double[] Impact, double[] Result)
    {
      // Series shorter than 1000 samples or of unequal length are rejected before any shared state
      // changes.
      if (Impact.Length < 1000 || Result.Length < 1000 || Impact.Length != Result.Length)
      {
        return 0;
      }

      // FFT_SIZE and SAMPFREQ are class fields set here for later use; resolution is SampFreq /
      // 32768, e.g. 10000 / 32768 ≈ 0.305.
      FFT_SIZE = 32768;
      SAMPFREQ = SampFreq;

      int i;
      double impactMax;
      int[] impIndex = new int[10];
      int nImpacts;

      double[] impTime, resTime;
      double[] impDomain = new double[FRF_SIZE];
      double[] resDomain = new double[FRF_SIZE];

      double[,] crossSpec = new Double[2, FRF_SIZE];

      // Find index of each impact.
      impactMax = Impact[0];
      // The peak search starts from the first sample, so the largest value is found even when
      // every sample is negative.
      for (i = 0; i < Impact.Length; i++)
      {
        if (impactMax < Impact[i])
        {
          impactMax = Impact[i];
        }
      }

      // A sample above 25% of the peak marks an impact; skipping 500 samples (plus the loop
      // increment) keeps one hit from being counted twice. After the tenth impact the loop ends,
      // since impIndex holds ten entries.
      nImpacts = 0;
      for (i = 0; i < Impact.Length; i++)
      {
        if (Impact[i] > impactMax * 0.25)
        {
          impIndex[nImpacts] = i;
          i += 500;
          nImpacts++;
          if (nImpacts > 9)
          {
            i = Impact.Length;
          }
        }
      }


      // Calculate FRF for each impact
      Hit = 0;
      while (Hit < nImpacts)
      {
        // Each window starts 5 ms before the detected hit, 0.005 × SampFreq samples (50 at 10000),
        // clamped at 0.
        impIndex[Hit] = Math.Max(impIndex[Hit] - (int) (0.005 * SampFreq), 0);

        // Fresh zeroed buffers for each hit; positions past the end of the series stay zero,
        // padding the window to 32768 samples.
        impTime = new double[FFT_SIZE];
        resTime = new double[FFT_SIZE];

        for (i = 0; i < FFT_SIZE; i++)
        {
          if (i + impIndex[Hit] > 0 && i + impIndex[Hit] < Impact.Length)
          {
            impTime[i] = Impact[i + impIndex[Hit]];
            resTime[i] = Result[i + impIndex[Hit]];
          }
        }

        msp.FFT(impTime, 0, 2);
        msp.FFT(resTime, 0, 2);
        msp.PowerSpec(impTime, impDomain, FRF_SIZE);
        msp.PowerSpec(resTime, resDomain, FRF_SIZE);
        // Each hit's spectra go to msp with the same output arrays, impDomain, resDomain and
        // crossSpec, which the code below reads once after the loop.
        msp.CrossSpec(resTime, impTime, crossSpec, FRF_SIZE);

        Hit++;
      }


      // Set stored data
      float Max_Data = 0;
      // Replaces the 13109-grid resolution set by the frequency response import.
      Data.FreqRes = SampFreq / FFT_SIZE;

      for (i = 0; i < FRF_SIZE; i++)
      {
        // Real and imaginary parts of the response are the cross spectrum divided by the impact
        // power spectrum; coherence is |cross|² over the product of both power spectra.
        Data.ComplexG[Num, i * 2] = (float) (crossSpec[0, i] / Math.Max(impDomain[i], Max_Data));
        Data.ComplexG[Num, i * 2 + 1] = (float) (crossSpec[1, i] / Math.Max(impDomain[i], Max_Data));
        Data.Coherence[Num, i] = (float) ( (crossSpec[0, i] * crossSpec[0, i] + crossSpec[1, i] * crossSpec[1, i]) 
          / Math.Max(impDomain[i] * resDomain[i], Max_Data));
      }

      // The caller only logs this count.
      return nImpacts;
    }


    /// <summary>
    /// Fills P, Material, Machine, Tool and Cut from an HTML table report after the protection and
    /// license checks.
    /// </summary>
    private void menuImportTPR2_Click(object sender, EventArgs e)
    {
      string srcText, fileName;

      // Check Copy Protection
      if (CheckCopyProtection() != 0)
      {
        return;
      }
      if (Data.LicenseTier > 0)
      {
        System.Windows.Forms.MessageBox.Show("This data file is not configured to allow import functions.", "Import Error");
        return;
      }

      // Get File Name

      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.Title = "Load HTML TPR File";
      openFileDialog1.Filter = "HTML Files (*.htm)|*.htm|All files (*.*)|*.*";
      openFileDialog1.InitialDirectory = CurrentDirectory;
      openFileDialog1.FilterIndex = 0;
      openFileDialog1.RestoreDirectory = true;

      if (openFileDialog1.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      fileName = openFileDialog1.FileName;
      openFileDialog1.Dispose();


      // Pull Data from HTML File
      StreamReader file1 = new StreamReader(fileName);

      // The whole file is read into memory and searched as one string.
      srcText = file1.ReadToEnd();

      file1.Close();
      file1.Dispose();


      // Analyze HTML
      int n1 = srcText.IndexOf("<title");
      string ReadLine = "";
      // The title is read only when a "<title" tag exists.
      if (n1 >= 0)
      {
        n1 = srcText.IndexOf('>', n1);
        n1 = n1 + 1;
        int n2 = srcText.IndexOf('<', n1);

        ReadLine = srcText.Substring(n1, n2 - n1);
      }


      // Get Data from HTML Import

      n1 = TPR_MoveToRow(2, srcText);


      //TPR: Row 3
      n1 = TPR_SkipColumn(n1, srcText);
      n1 = TPR_SkipColumn(n1, srcText);
      // Row 3: two cells skipped, the third discarded, the fourth stored as the e-mail.
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out P.EMail);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);

      //TPR: Row 4
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      // The sixth cell becomes the material name and the fifth, still held in ReadLine, is
      // appended after a space unless its read failed.
      n1 = TPR_ReadColumn(n1, srcText, out Material.Name);
      if (ReadLine != "Error")
      {
        Material.Name = Material.Name + " " + ReadLine;
      }

      //TPR: Row 5
      n1 = TPR_ReadColumn(n1, srcText, out P.CurrentCondition);
      n1 = TPR_ReadColumn(n1, srcText, out P.Description);

      //TPR: Row 6
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out Machine.Manufacturer);

      //TPR: Row 7
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      try
      {
        // Parsed with the current culture's number format and scaled by 0.001, so "12.7" becomes
        // 0.0127; unparsable text gives 0.
        Tool.CutDiameter = Convert.ToDouble(ReadLine) * 0.001;
      }
      catch
      {
        Tool.CutDiameter = 0;
      }


      //TPR: Row 8
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      try
      {
        // Must be an integer string; "1500.5" fails and gives 0. The value is copied into P as the
        // current speed.
        Cut.SpindleSpeed = Convert.ToInt32(ReadLine);
      }
      catch
      {
        Cut.SpindleSpeed = 0;
      }
      P.CurrentSpeed = Cut.SpindleSpeed;

      //TPR: Row 9
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      try
      {
        // Same 0.001 scaling and fallback to 0 as the diameter, then copied into P.
        Cut.DepthOfCut = Convert.ToDouble(ReadLine) * 0.001;
      }
      catch
      {
        Cut.DepthOfCut = 0;
      }
      P.CurrentDOC = Cut.DepthOfCut;

      //TPR: Row 10
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      try
      {
        // Same scaling and fallback, then copied into P as the current width.
        Cut.WidthOfCut = Convert.ToDouble(ReadLine) * 0.001;
      }
      catch
      {
        Cut.WidthOfCut = 0;
      }
      P.CurrentWidth = Cut.WidthOfCut;

      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
      n1 = TPR_ReadColumn(n1, srcText, out ReadLine);
    }


    /// <summary>
    /// Returns the position just past the '&lt;' of the Row-th "&lt;tr" after "&lt;table", so each
    /// search starts after the previous row tag. A missing "&lt;table" gives -1, and searching from
    /// -1 throws, which is caught and returned as -1.
    /// </summary>
    private int TPR_MoveToRow(int Row, string html)
    {
      int Index, i;
      try
      {
        Index = html.IndexOf("<table");
        for (i = 0; i < Row; i++)
        {
          Index = html.IndexOf("<tr", Index);
          Index++;
        }

      }
      catch
      {
        Index = -1;
      }

      return Index;
    }

    private int TPR_SkipColumn(int Index, string html)
    {
      try
      {
        // Returns the position of the cell's "</td>". A missing tag or a -1 start throws and
        // yields -1, so one failure makes every later call fail too.
        Index = html.IndexOf("<td", Index);
        Index = html.IndexOf("</td>", Index);
      }
      catch
      {
        Index = -1;
      }

      return Index;
    }

    private int TPR_ReadColumn(int Index, string html, out string Data)
    {
      int n;
      try
      {
        // Takes the text between the cell's '>' and its "</td>" and returns the position of
        // "</td>" for the next call. Only "&nbsp;" is decoded; nested tags stay in the text. On
        // failure Data is "Error" and -1 is returned, and -1 makes every later call fail.
        Index = html.IndexOf("<td", Index);
        Index = html.IndexOf('>', Index);
        Index++;
        n = html.IndexOf("</td>", Index);
        Data = html.Substring(Index, n - Index);
        Index = n;
        Data = Data.Replace("&nbsp;", " ");
      }
      catch
      {
        Index = -1;
        Data = "Error";
      }

      return Index;
    }


  }
}
