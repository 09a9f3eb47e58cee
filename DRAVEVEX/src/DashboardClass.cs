/*
 * Holds one dashboard's cutting ranges, three sets of cutting parameters, expert tuning values and
 * curve arrays in memory, and copies them to and from rows of a MySQL table named dashboards,
 * keyed by DashboardNumber. Most read and write methods open their own connection through OpenSQL,
 * run one or more SELECT or UPDATE statements, copy columns into or out of fields and the Machine,
 * Holder, Tool and Material objects, then close the connection. Curves are stored as text: the
 * resonance curve as comma-separated numbers, the lobe and BLim arrays as Base64 of packed 32-bit
 * floats. CalculateSLE, CalculateBLim and CalculateLimits fill the curve and range fields, so a
 * typical flow is to calculate, call WriteToSQL, and later call ReadFromSQL to restore. A failure
 * to open a connection is shown in a message box and ends the method early or returns -1.
 */
using System;
using System.Text;
using System.Windows.Forms;

using MySql.Data.MySqlClient;


namespace IxmeLia
{
  /// <summary>
  /// Plain state holder: every field is public and is read and written directly by callers as well
  /// as by the SQL and calculation methods below.
  /// </summary>
  public class DashboardClass
  {
    /// <summary>
    /// DashboardNumber is the row key spliced into every WHERE clause and into CreateDashboard's
    /// INSERT; ConfigNumber is only initialised here.
    /// </summary>
    public int DashboardNumber, ConfigNumber;
    /// <summary>
    /// Saved and loaded with the range columns; CalculateBLim sets it from its SpeedRes argument
    /// but does not use it in the arithmetic.
    /// </summary>
    public double SpeedResolution;
    /// <summary>
    /// ResonanceCurve stays null until CalculateSLE or ReadFromSQL sets it; RawLobeData is filled
    /// by CalculateBLim but is never written to the table.
    /// </summary>
    public double[] LobeData, RawLobeData, ResonanceCurve, BLimCurve;
    public int SpindleMin, SpindleMax;
    public double ChiploadMin, ChiploadMax;
    public double DepthMin, DepthMax;
    public double WidthMin, WidthMax;
    /// <summary>
    /// BLimPoints is the half-width, in array indices, of CalculateBLim's averaging window
    /// (truncated to int there); BLimWeighting is the base raised to the index distance to weight
    /// each sample.
    /// </summary>
    public double BLimPoints, BLimWeighting;
    /// <summary>
    /// Saved and loaded by the expert methods; CalculateBLim takes its uncertainties as arguments
    /// and does not read these fields.
    /// </summary>
    public double UncertainSS, UncertainDOC;

    public int[] SpindleSpeed; //0=User,1=Finishing,2=Roughing.
    /// <summary>
    /// Same three-slot indexing as SpindleSpeed; slot 0 maps to the User columns, slot 1 to Fine
    /// and slot 2 to Rough in the table.
    /// </summary>
    public double[] DepthOfCut;
    public double[] WidthOfCut;
    public double[] Chipload;

    /// <summary>
    /// Created once by the constructor; the Read methods assign into their fields rather than
    /// replacing the objects, so callers may keep references to them.
    /// </summary>
    public MachineParams Machine;
    public HolderParams Holder;
    public ToolParams Tool;
    public MaterialParams Material;


    /// <summary>
    /// Sets defaults for a dashboard that has not been read from the table; ReadExpertFromSQL
    /// zeroes the expert defaults before reading, so a missing row leaves zeros there, not these
    /// values.
    /// </summary>
    public DashboardClass()
    {
      DashboardNumber = 25;
      ConfigNumber = 0;
      SpindleMin = 0;
      SpindleMax = 0;
      ChiploadMin = 0;
      ChiploadMax = 0;
      DepthMin = 0;
      DepthMax = 0;
      WidthMin = 0;
      WidthMax = 0;
      SpindleSpeed = new int[3];
      DepthOfCut = new double[3];
      WidthOfCut = new double[3];
      Chipload = new double[3];
      // 500 entries, matching the length CalculateSLE allocates for ResonanceCurve; CalculateBLim
      // and ReadFromSQL replace these arrays with other lengths.
      LobeData = new double[500];
      RawLobeData = new double[500];
      BLimCurve = new double[500];
      SpeedResolution = 1.0;
      // With these defaults a sample 2000 indices from the centre weighs 0.9995^2000, about 0.37
      // of the centre sample's weight.
      BLimPoints = 2000.0;
      BLimWeighting = 0.9995;
      UncertainSS = 0.02;
      UncertainDOC = 0.2;
     
      Machine = new MachineParams();
      Holder = new HolderParams();
      Tool = new ToolParams();
      Material = new MaterialParams();

    }

    /// <summary>
    /// Returns ResonanceCurve[Num], or 0 when the curve is null or Num is at or past its end; a
    /// negative Num is not checked and throws.
    /// </summary>
    public double GetResonanceMin(int Num)
    {
      if (ResonanceCurve == null)
        return 0;
      else if (ResonanceCurve.Length <= Num)
        return 0;
      else
        return ResonanceCurve[Num];
    }

    /// <summary>
    /// Same lookup as GetResonanceMin: 0 for a null curve or an index at or past the end, otherwise
    /// ResonanceCurve[Num].
    /// </summary>
    public double GetResonanceMax(int Num)
    {
      if (ResonanceCurve == null)
        return 0;
      else if (ResonanceCurve.Length <= Num)
        return 0;
      else
        return ResonanceCurve[Num];
    }

    /// <summary>
    /// Writes ranges, the three parameter sets, the resonance, lobe and BLim curves through one
    /// connection and one command object, then calls WriteExpertToSQL on a second connection. Only
    /// UPDATEs are run, so the row must already exist (CreateDashboard); machine, tool, holder and
    /// material need their own write calls. If the first connection fails to open, nothing is
    /// written, the expert values included.
    /// </summary>
    public void WriteToSQL()
    {
      int i;
      MySqlConnection cnMySQL = new MySqlConnection("SERVER=db.example;DATABASE=dashmngr;UID=root;PASSWORD=<password>;");
      MySqlCommand cmdMySQL = cnMySQL.CreateCommand();

      try
      {
        cnMySQL.Open();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "SQL Error");
        return;
      }


      // Range columns; the same names are read back, in this order, by ReadRangesFromSQL.
      cmdMySQL.CommandText = "UPDATE dashboards SET RangeSpindleMin=@SSMin, RangeSpindleMax=@SSMax, RangeChiploadMin=@CLMin, " +
            "RangeChiploadMax=@CLMax, RangeDepthMin=@DMin, RangeDepthMax=@DMax, RangeWidthMin=@WMin, RangeWidthMax=@WMax, SpeedResolution=@SRes " +
            "where DashboardNumber=" + DashboardNumber.ToString();

      cmdMySQL.Parameters.AddWithValue("@SSMin", SpindleMin);
      cmdMySQL.Parameters.AddWithValue("@SSMax", SpindleMax);
      cmdMySQL.Parameters.AddWithValue("@CLMin", ChiploadMin);
      cmdMySQL.Parameters.AddWithValue("@CLMax", ChiploadMax);
      cmdMySQL.Parameters.AddWithValue("@DMin", DepthMin);
      cmdMySQL.Parameters.AddWithValue("@DMax", DepthMax);
      cmdMySQL.Parameters.AddWithValue("@WMin", WidthMin);
      cmdMySQL.Parameters.AddWithValue("@WMax", WidthMax);
      cmdMySQL.Parameters.AddWithValue("@SRes", SpeedResolution);
      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      // Slots 0 and 1 of the parameter arrays; slot 2 is written by the next statement, matching
      // the two SELECTs in ReadFromSQL.
      cmdMySQL.CommandText = "UPDATE dashboards SET UserSpeed=@US, UserDepth=@UD, UserWidth=@UW, UserChipload=@UC, " +
        "FineSpeed=@FS, FineDepth=@FD, FineWidth=@FW, FineChipload=@FC where DashboardNumber=" + DashboardNumber.ToString();

      cmdMySQL.Parameters.AddWithValue("@US", SpindleSpeed[0]);
      cmdMySQL.Parameters.AddWithValue("@UD", DepthOfCut[0]);
      cmdMySQL.Parameters.AddWithValue("@UW", WidthOfCut[0]);
      cmdMySQL.Parameters.AddWithValue("@UC", Chipload[0]);

      cmdMySQL.Parameters.AddWithValue("@FS", SpindleSpeed[1]);
      cmdMySQL.Parameters.AddWithValue("@FD", DepthOfCut[1]);
      cmdMySQL.Parameters.AddWithValue("@FW", WidthOfCut[1]);
      cmdMySQL.Parameters.AddWithValue("@FC", Chipload[1]);
      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      cmdMySQL.CommandText = "UPDATE dashboards SET RoughSpeed=@RS, RoughDepth=@RD, RoughWidth=@RW, RoughChipload=@RC where DashboardNumber=" + DashboardNumber.ToString();
      cmdMySQL.Parameters.AddWithValue("@RS", SpindleSpeed[2]);
      cmdMySQL.Parameters.AddWithValue("@RD", DepthOfCut[2]);
      cmdMySQL.Parameters.AddWithValue("@RW", WidthOfCut[2]);
      cmdMySQL.Parameters.AddWithValue("@RC", Chipload[2]);
      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();
     
      System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
      // A null curve is stored as "0", which ReadFromSQL parses back into a one-element curve
      // holding 0 rather than null.
      string VarStr = "0";
      if (ResonanceCurve != null)
      {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (i = 0; i < ResonanceCurve.Length; i++)
        {
          // Eight decimal places, e.g. 1.5 is written as 1.50000000, with commas only between
          // entries so the string splits cleanly on read.
          sb.Append(ResonanceCurve[i].ToString("F8"));
          if (i != ResonanceCurve.Length - 1)
            sb.Append(",");
        }
        VarStr = sb.ToString();
      }
      cmdMySQL.CommandText = "UPDATE dashboards SET ResonanceBands=@Val where DashboardNumber=" + DashboardNumber.ToString();
      cmdMySQL.Parameters.AddWithValue("@Val", VarStr);
      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      string Field;
      // A null or empty LobeData encodes to an empty string, which ReadFromSQL turns back into a
      // null array.
      Field = EncodeBase64(LobeData);
      cmdMySQL.CommandText = "UPDATE dashboards SET LobeData=@SD where DashboardNumber=" + DashboardNumber.ToString();
      cmdMySQL.Parameters.AddWithValue("@SD", Field);
      cmdMySQL.ExecuteNonQuery();

      Field = EncodeBase64(BLimCurve);
      cmdMySQL.CommandText = "UPDATE dashboards SET BLimData=@BD where DashboardNumber=" + DashboardNumber.ToString();
      cmdMySQL.Parameters.AddWithValue("@BD", Field);
      cmdMySQL.ExecuteNonQuery();




      // The connection is closed before WriteExpertToSQL, which opens its own.
      cnMySQL.Close();

      WriteExpertToSQL();
    }

    /// <summary>
    /// Narrows each double to float and packs its four bytes, in BitConverter's machine byte order,
    /// end to end before Base64 encoding; e.g. 500 values give 2000 bytes and 2668 characters.
    /// Precision beyond float is lost; ReadFromSQL reverses this with BitConverter.ToSingle. Null
    /// or empty input yields an empty string.
    /// </summary>
    public string EncodeBase64(double[] Data)
    {
      int i;
      if (Data == null) return "";
      if (Data.Length < 1) return "";

      byte[] b = new byte[Data.Length * 4];
      byte[] temp = new byte[4];

      for (i = 0; i < Data.Length; i++)
      {
        temp = BitConverter.GetBytes((float)Data[i]);

        b[i * 4] = temp[0];
        b[i * 4 + 1] = temp[1];
        b[i * 4 + 2] = temp[2];
        b[i * 4 + 3] = temp[3];
      }


      return Convert.ToBase64String(b);
    }

    /// <summary>
    /// Zeroes the four expert fields first, so a missing connection, missing row or unreadable
    /// column leaves 0 rather than the previous or default value. Returns -1 when the connection
    /// fails or no row matches, otherwise 0.
    /// </summary>
    public int ReadExpertFromSQL()
    {
      UncertainDOC = 0;
      UncertainSS = 0;
      BLimPoints = 0;
      BLimWeighting = 0;


      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "SELECT UncertainDOC, UncertainSS, BLimPoints, BLimWeighting " +
          "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();

      // HasRows is tested after Read; with no matching row the reader is closed and -1 returned
      // before any GetValue call.
      rdrMySQL.Read();

      if (rdrMySQL.HasRows == false)
      {
        rdrMySQL.Close();
        cnMySQL.Close();
        return -1;
      }

      // Each column has its own try so one failed cast does not stop the others; the unboxing cast
      // only succeeds when the column arrives as a double, so DBNull or another numeric type
      // leaves the zero set above.
      try { UncertainDOC = (double)rdrMySQL.GetValue(0); }
      catch { }
      try { UncertainSS = (double)rdrMySQL.GetValue(1); }
      catch { }
      try { BLimPoints = (double)rdrMySQL.GetValue(2); }
      catch { }
      try { BLimWeighting = (double)rdrMySQL.GetValue(3); }
      catch { }


      rdrMySQL.Close();
      cnMySQL.Close();

      return 0;
    }

    /// <summary>
    /// Unlike ReadExpertFromSQL, fields are not reset first: a column that is null or of another
    /// type keeps the field's previous value. Returns -1 when the connection fails or no row
    /// matches, otherwise 0.
    /// </summary>
    public int ReadRangesFromSQL()
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "SELECT RangeSpindleMin,RangeSpindleMax,RangeChiploadMin,RangeChiploadMax,RangeDepthMin,RangeDepthMax,RangeWidthMin,RangeWidthMax,SpeedResolution " +
          "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();

      rdrMySQL.Read();

      if (rdrMySQL.HasRows == false)
      {
        rdrMySQL.Close();
        cnMySQL.Close();
        return -1;
      }

      // The unboxing cast to int needs the column to arrive as a 32-bit integer; any other type
      // throws and is ignored.
      try { SpindleMin = (int)rdrMySQL.GetValue(0); }
      catch { }
      try { SpindleMax = (int)rdrMySQL.GetValue(1); }
      catch { }
      try { ChiploadMin = (double)rdrMySQL.GetValue(2); }
      catch { }
      try { ChiploadMax = (double)rdrMySQL.GetValue(3); }
      catch { }
      try { DepthMin = (double)rdrMySQL.GetValue(4); }
      catch { }
      try { DepthMax = (double)rdrMySQL.GetValue(5); }
      catch { }
      try { WidthMin = (double)rdrMySQL.GetValue(6); }
      catch { }
      try { WidthMax = (double)rdrMySQL.GetValue(7); }
      catch { }
      try { SpeedResolution = (double)rdrMySQL.GetValue(8); }
      catch { }


      rdrMySQL.Close();
      cnMySQL.Close();
      return 0;
    }

    /// <summary>
    /// Opens its own connection, then lets ReadRangesFromSQL and ReadExpertFromSQL fetch their
    /// columns on separate connections before running its own SELECTs, each of which must close its
    /// reader before the next ExecuteReader on the same connection. Their -1 results are ignored
    /// here.
    /// </summary>
    public void ReadFromSQL()
    {
      int i;

      MySqlConnection cnMySQL = new MySqlConnection("SERVER=db.example;DATABASE=dashmngr;UID=root;PASSWORD=<password>;");
      MySqlCommand cmdMySQL = cnMySQL.CreateCommand();
      int TimeOut = cnMySQL.ConnectionTimeout;


      try
      {
        cnMySQL.Open();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "SQL Error");
        return;
      }

      ReadRangesFromSQL();
      ReadExpertFromSQL();


      cmdMySQL.CommandText = "SELECT UserSpeed,UserDepth,UserWidth,UserChipload,FineSpeed,FineDepth,FineWidth,FineChipload " +
          "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();

      
      rdrMySQL.Read();

      // One try covers slots 0 and 1, so a failure partway keeps the values already copied and
      // shows the error; a missing row fails on the first GetValue.
      try
      {
        // The column must arrive as a double; it is then truncated toward zero, e.g. 12000.9
        // becomes 12000.
        SpindleSpeed[0] = (int)(double)rdrMySQL.GetValue(0);
        DepthOfCut[0] = (double)rdrMySQL.GetValue(1);
        WidthOfCut[0] = (double)rdrMySQL.GetValue(2);
        Chipload[0] = (double)rdrMySQL.GetValue(3);

        SpindleSpeed[1] = (int)(double)rdrMySQL.GetValue(4);
        DepthOfCut[1] = (double)rdrMySQL.GetValue(5);
        WidthOfCut[1] = (double)rdrMySQL.GetValue(6);
        Chipload[1] = (double)rdrMySQL.GetValue(7);
      }
      catch (Exception ex) { MessageBox.Show(ex.Message); }

      rdrMySQL.Close();

      cmdMySQL.CommandText = "SELECT RoughSpeed,RoughDepth,RoughWidth,RoughChipload " +
        "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      rdrMySQL = cmdMySQL.ExecuteReader();


      rdrMySQL.Read();

      // The rough slot fails silently, unlike the block above, and keeps its previous values.
      try
      {
        SpindleSpeed[2] = (int)(double)rdrMySQL.GetValue(0);
        DepthOfCut[2] = (double)rdrMySQL.GetValue(1);
        WidthOfCut[2] = (double)rdrMySQL.GetValue(2);
        Chipload[2] = (double)rdrMySQL.GetValue(3);
      }
      catch { }

      rdrMySQL.Close();

      cmdMySQL.CommandText = "SELECT ResonanceBands FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      ResonanceCurve = null;
      try
      {
        string[] s = ((string)rdrMySQL.GetValue(0)).Split(',');

        if (s != null)
        {
          if (s.Length > 0)
          {
            ResonanceCurve = new double[s.Length];
            for (i = 0; i < s.Length; i++)
              ResonanceCurve[i] = Convert.ToDouble(s[i]);
          }
        }
      }
      catch
      {
      }
      rdrMySQL.Close();

      cmdMySQL.CommandText = "SELECT LobeData FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      long len;
      // GetBytes with a null buffer returns the field's length; since Base64 text is single-byte,
      // that length is used as the character count. A null column or failed call gives -1, leaving
      // LobeData null.
      try { len = rdrMySQL.GetBytes(0, 0, null, 0, 0); }
      catch { len = -1; }

      LobeData = null;
      if (len > 0)
      {
        char[] cc = new char[len];
        rdrMySQL.GetChars(0, 0, cc, 0, (int)len);
        byte[] cd = Convert.FromBase64CharArray(cc, 0, cc.Length);

        len = cd.Length;
        // Integer division drops any trailing bytes that do not fill a whole float; each float is
        // widened back to double.
        LobeData = new double[len / 4];

        for (i = 0; i < len / 4; i++)
        {
          float f = BitConverter.ToSingle(cd, i * 4);
          LobeData[i] = f;
        }
      }
      rdrMySQL.Close();

      cmdMySQL.CommandText = "SELECT BLimData FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      try { len = rdrMySQL.GetBytes(0, 0, null, 0, 0); }
      catch { len = -1; }

      // Same decoding as LobeData: null or empty column leaves BLimCurve null, otherwise one value
      // per four decoded bytes.
      BLimCurve = null;
      if (len > 0)
      {
        char[] cc = new char[len];
        rdrMySQL.GetChars(0, 0, cc, 0, (int)len);
        byte[] cd = Convert.FromBase64CharArray(cc, 0, cc.Length);

        len = cd.Length;
        BLimCurve = new double[len / 4];

        for (i = 0; i < len / 4; i++)
        {
          float f = BitConverter.ToSingle(cd, i * 4);
          BLimCurve[i] = f;
        }
      }
      rdrMySQL.Close();

      cnMySQL.Close();
    }

    /// <summary>
    /// Both out values are assigned before Open is attempted, so they are set even when -1 is
    /// returned; on 0 the caller owns the open connection and must close it.
    /// </summary>
    public int OpenSQL(out MySqlConnection cnMySQL, out MySqlCommand cmdMySQL)
    {
      string s = "SERVER=db.example;DATABASE=dashmngr;UID=root;PASSWORD=<password>;";
      cnMySQL = new MySqlConnection(s);
      cmdMySQL = cnMySQL.CreateCommand();

      try
      {
        cnMySQL.Open();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "SQL Error");
        return -1;
      }
      return 0;

    }

    /// <summary>
    /// Each GetSqlValue overload unboxes the column to the exact out type and substitutes a default
    /// on any failure: "" for strings, 0 for numbers. A null column or a different stored type
    /// (e.g. a decimal read through the double overload) gives the default.
    /// </summary>
    public void GetSqlValue(MySqlDataReader reader, int i, out string Result)
    {
      try
      {
        Result = (string)reader.GetValue(i);
      }
      catch
      {
        Result = "";
      }
    }

    /// <summary>
    /// Name lookup variant; an unknown column name throws inside the try and also yields "".
    /// </summary>
    public void GetSqlValue(MySqlDataReader reader, string Field, out string Result)
    {
      try
      {
        Result = (string)reader[Field];
      }
      catch
      {
        Result = "";
      }
    }

    /// <summary>
    /// The int overloads need the column to arrive as a 32-bit integer; a 64-bit or unsigned column
    /// gives 0.
    /// </summary>
    public void GetSqlValue(MySqlDataReader reader, int i, out int Result)
    {
      try
      {
        Result = (int)reader.GetValue(i);
      }
      catch
      {
        Result = 0;
      }
    }

    public void GetSqlValue(MySqlDataReader reader, string Field, out int Result)
    {
      try
      {
        Result = (int)reader[Field];
      }
      catch
      {
        Result = 0;
      }
    }

    /// <summary>
    /// The double overloads accept only a boxed double; a float or decimal column gives 0.
    /// </summary>
    public void GetSqlValue(MySqlDataReader reader, int i, out double Result)
    {
      try
      {
        Result = (double)reader.GetValue(i);
      }
      catch
      {
        Result = 0;
      }
    }

    public void GetSqlValue(MySqlDataReader reader, string Field, out double Result)
    {
      try
      {
        Result = (double)reader[Field];
      }
      catch
      {
        Result = 0;
      }
    }

    /// <summary>
    /// One UPDATE of the machine columns from Machine; returns -1 only when the connection fails,
    /// and query errors are not caught.
    /// </summary>
    public int WriteMachineToSQL()
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "UPDATE dashboards SET MachManufacturer=@Man, MachModel=@Mod, MachVintage=@Vin, MachSerialNo=@Ser, " +
        "MachMinSpeed=@Min, MachMaxSpeed=@Max, MachMaxPower=@XPow, MachMaxTorque=@XTor, MachMaxFeedrate=@Feed, MachMaxMoment=@Mom, " +
        "MachInterface=@Int, MachFrontBearing=@Front, MachRate=@Rate, MachTorqueSpeeds=@TS, MachTorqueValues=@TV where DashboardNumber=" + DashboardNumber.ToString();

      cmdMySQL.Parameters.AddWithValue("@Man", Machine.Manufacturer);
      cmdMySQL.Parameters.AddWithValue("@Mod", Machine.Model);
      cmdMySQL.Parameters.AddWithValue("@Vin", Machine.Vintage);
      cmdMySQL.Parameters.AddWithValue("@Ser", Machine.SerialNumber);
      cmdMySQL.Parameters.AddWithValue("@Min", Machine.MinSpeed);
      cmdMySQL.Parameters.AddWithValue("@Max", Machine.MaxSpeed);
      cmdMySQL.Parameters.AddWithValue("@XPow", Machine.Power);
      cmdMySQL.Parameters.AddWithValue("@XTor", Machine.TorqueMax);
      cmdMySQL.Parameters.AddWithValue("@Feed", Machine.MaxLinFeed);
      cmdMySQL.Parameters.AddWithValue("@Mom", Machine.MaxMoment);
      cmdMySQL.Parameters.AddWithValue("@Int", Machine.Interface);
      cmdMySQL.Parameters.AddWithValue("@Front", Machine.FrontBearing);
      cmdMySQL.Parameters.AddWithValue("@Rate", Machine.Rate);
      
      // Both lists stay empty unless both arrays exist; speeds use default formatting and torques
      // four decimals, e.g. {1000, 2000} and {5, 7.5} give "1000,2000" and "5.0000,7.5000".
      string TorqueStr="";
      string SpeedStr="";
      if (Machine.TorqueSpeed != null && Machine.TorqueValue != null)
      {
        for (int i = 0; i < Machine.TorqueSpeed.Length; i++)
        {
          if (i != 0)
            SpeedStr += ",";
          SpeedStr += Machine.TorqueSpeed[i].ToString();
        }
        for (int i = 0; i < Machine.TorqueValue.Length; i++)
        {
          if (i != 0)
            TorqueStr += ",";
          TorqueStr += Machine.TorqueValue[i].ToString("F4");
        }
      }
      cmdMySQL.Parameters.AddWithValue("@TV", TorqueStr);
      cmdMySQL.Parameters.AddWithValue("@TS", SpeedStr);
      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();
      cnMySQL.Close();
      return 0;
    }

    /// <summary>
    /// Reads by column name through the GetSqlValue overloads, so an unreadable column leaves "" or
    /// 0 in the Machine field rather than failing.
    /// </summary>
    public void ReadMachineFromSQL()
    {
      int i;
      string TorqueS, SpeedS;

      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return;

      cmdMySQL.CommandText = "SELECT MachManufacturer, MachModel, MachVintage, MachSerialNo, " +
        "MachMinSpeed, MachMaxSpeed, MachMaxPower, MachMaxTorque, MachMaxFeedrate, MachMaxMoment, MachInterface, MachFrontBearing, MachRate, " +
        "MachTorqueSpeeds, MachTorqueValues FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      GetSqlValue(rdrMySQL, "MachModel", out Machine.Name);
      GetSqlValue(rdrMySQL, "MachVintage", out Machine.Vintage);
      GetSqlValue(rdrMySQL, "MachSerialNo", out Machine.SerialNumber);
      GetSqlValue(rdrMySQL, "MachMinSpeed", out Machine.MinSpeed);
      GetSqlValue(rdrMySQL, "MachMaxSpeed", out Machine.MaxSpeed);
      GetSqlValue(rdrMySQL, "MachMaxPower", out Machine.Power);
      GetSqlValue(rdrMySQL, "MachMaxTorque", out Machine.TorqueMax);
      GetSqlValue(rdrMySQL, "MachMaxFeedrate", out Machine.MaxLinFeed);
      GetSqlValue(rdrMySQL, "MachMaxMoment", out Machine.MaxMoment);
      GetSqlValue(rdrMySQL, "MachInterface", out Machine.Interface);
      GetSqlValue(rdrMySQL, "MachFrontBearing", out Machine.FrontBearing);
      GetSqlValue(rdrMySQL, "MachRate", out Machine.Rate);
      GetSqlValue(rdrMySQL, "MachTorqueSpeeds", out SpeedS);
      GetSqlValue(rdrMySQL, "MachTorqueValues", out TorqueS);

      // An empty column gives a single empty item, which the first-item length checks below
      // reject.
      string[] Speeds = SpeedS.Split(',');
      string[] Torques = TorqueS.Split(',');

      // Both lists must have the same count and a non-empty first item; otherwise, or if any item
      // fails to parse, both torque arrays end up null. E.g. "1000,2000" with "5.0000,7.5000"
      // yields speeds {1000, 2000} and torques {5.0, 7.5}.
      if (Speeds != null && Torques != null && Speeds.Length > 0 && Torques.Length > 0 &&
          Speeds.Length == Torques.Length && Speeds[0].Length > 0 && Torques[0].Length > 0)
      {
        try
        {
          Machine.TorqueValue = new double[Speeds.Length];
          Machine.TorqueSpeed = new int[Torques.Length];
          for (i = 0; i < Speeds.Length; i++)
          {
            Machine.TorqueValue[i] = Convert.ToDouble(Torques[i]);
            Machine.TorqueSpeed[i] = Convert.ToInt32(Speeds[i]);
          }
        }
        catch
        {
          Machine.TorqueValue = null;
          Machine.TorqueSpeed = null;
        }
      }
      else
      {
        Machine.TorqueValue = null;
        Machine.TorqueSpeed = null;
      }

      rdrMySQL.Close();
      cnMySQL.Close();

    }

    /// <summary>
    /// One UPDATE of the tool columns from Tool; returns -1 only when the connection fails.
    /// </summary>
    public int WriteToolToSQL()
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "UPDATE dashboards SET ToolName=@Name, ToolManufacturer=@Man, ToolSerialNo=@Ser, ToolInsertNumber=@Ins, ToolInsertGrade=@Grd, " +
        "ToolNumber=@Num, ToolType=@Type, ToolFlutes=@Flute, ToolDiameter=@Dia, ToolCutLength=@Len, ToolStickout=@Stick, ToolNoseRadius=@Rad where DashboardNumber=" + DashboardNumber.ToString();

      cmdMySQL.Parameters.AddWithValue("@Name", Tool.Name);
      cmdMySQL.Parameters.AddWithValue("@Man", Tool.Manufacturer);
      cmdMySQL.Parameters.AddWithValue("@Ser", Tool.CutterNo);
      // The ToolInsertNumber column always receives the fixed text "Obsolete", whatever the Tool
      // object holds.
      cmdMySQL.Parameters.AddWithValue("@Ins", "Obsolete");
      cmdMySQL.Parameters.AddWithValue("@Grd", Tool.InsertGrade);
      cmdMySQL.Parameters.AddWithValue("@Num", Tool.Barcode);
      cmdMySQL.Parameters.AddWithValue("@Type", Tool.ToolType);
      cmdMySQL.Parameters.AddWithValue("@Flute", Tool.Flutes);
      cmdMySQL.Parameters.AddWithValue("@Dia", Tool.CutDiameter);
      cmdMySQL.Parameters.AddWithValue("@Len", Tool.CutLength);
      cmdMySQL.Parameters.AddWithValue("@Stick", Tool.Stickout);
      cmdMySQL.Parameters.AddWithValue("@Rad", Tool.NoseRadius);

      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      cnMySQL.Close();
      return 0;
    }

    /// <summary>
    /// Reads by ordinal, so the numbers must follow the SELECT list; ordinals 1, 3 and 7 are
    /// selected but not copied into Tool. Failed reads give "" or 0 through GetSqlValue.
    /// </summary>
    public void ReadToolFromSQL()
    {
      int i;
      double d;

      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return;

      cmdMySQL.CommandText = "SELECT ToolName, ToolManufacturer, ToolSerialNo, ToolInsertNumber, ToolInsertGrade, " +
        "ToolNumber, ToolType, ToolMaterial, ToolFlutes, ToolDiameter, ToolCutLength, ToolStickout, ToolNoseRadius " +
        "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      GetSqlValue(rdrMySQL, 0, out Tool.Name);
      GetSqlValue(rdrMySQL, 2, out Tool.CutterNo);
      GetSqlValue(rdrMySQL, 4, out Tool.InsertGrade);
      GetSqlValue(rdrMySQL, 5, out Tool.Barcode);
      GetSqlValue(rdrMySQL, 6, out Tool.ToolType);
      // The flute count passes through a local so it can be applied with Tool.SetFlutes rather
      // than assigned to a field.
      GetSqlValue(rdrMySQL, 8, out i);
      Tool.SetFlutes(i);
      GetSqlValue(rdrMySQL, 9, out Tool.CutDiameter);
      GetSqlValue(rdrMySQL, 10, out Tool.CutLength);
      GetSqlValue(rdrMySQL, 11, out Tool.Stickout);
      GetSqlValue(rdrMySQL, 12, out d);
      Tool.NoseRadius=d;

      rdrMySQL.Close();
      cnMySQL.Close();
    }

    /// <summary>
    /// The manufacturer column comes from the HolderMake argument rather than from Holder; returns
    /// -1 only when the connection fails.
    /// </summary>
    public int WriteHolderToSQL(string HolderMake)
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "UPDATE dashboards SET HolderManufacturer=@Man, HolderName=@Name, HolderType=@Type, HolderInterface=@Int, " +
        "HolderSerialNo=@Ser, HolderMaxSpeed=@Max where DashboardNumber=" + DashboardNumber.ToString();
      cmdMySQL.Parameters.AddWithValue("@Man", HolderMake);
      cmdMySQL.Parameters.AddWithValue("@Name", Holder.Name);
      cmdMySQL.Parameters.AddWithValue("@Type", Holder.ToolStyle);
      cmdMySQL.Parameters.AddWithValue("@Int", Holder.CCMS);
      cmdMySQL.Parameters.AddWithValue("@Ser", Holder.HolderNumber);
      cmdMySQL.Parameters.AddWithValue("@Max", Holder.MaxRPM);

      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      cnMySQL.Close();
      return 0;
    }

    /// <summary>
    /// Opens its own connection instead of going through OpenSQL. Ordinal 0, the manufacturer, is
    /// selected but not copied back; each field is cast in its own try, so an unreadable column
    /// keeps the Holder's previous value, and MaxRPM needs a 32-bit integer column.
    /// </summary>
    public void ReadHolderFromSQL()
    {
      MySqlConnection cnMySQL = new MySqlConnection("SERVER=db.example;DATABASE=dashmngr;UID=root;PASSWORD=<password>;");
      MySqlCommand cmdMySQL = cnMySQL.CreateCommand();

      int TimeOut = cnMySQL.ConnectionTimeout;

      try
      {
        cnMySQL.Open();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, "SQL Error");
        return;
      }

      cmdMySQL.CommandText = "SELECT HolderManufacturer, HolderName, HolderType, HolderInterface, HolderSerialNo, HolderMaxSpeed " +
          "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      try { Holder.Name = (string)rdrMySQL.GetValue(1); }
      catch { }
      try { Holder.ToolStyle = (string)rdrMySQL.GetValue(2); }
      catch { }
      try { Holder.CCMS = (string)rdrMySQL.GetValue(3); }
      catch { }
      try { Holder.HolderNumber = (string)rdrMySQL.GetValue(4); }
      catch { }
      try { Holder.MaxRPM = (int)rdrMySQL.GetValue(5); }
      catch { }

      rdrMySQL.Close();
      cnMySQL.Close();

    }

    /// <summary>
    /// The ToolMaterial column is written from Material.ToolName; returns -1 only when the
    /// connection fails.
    /// </summary>
    public int WriteMaterialToSQL()
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "UPDATE dashboards SET MaterialName=@Name, MaterialStiffness=@Stiff, MaterialPDWavelength=@Wave, " +
        "MaterialSurfaceVelocity=@Surf, ToolMaterial=@Tool where DashboardNumber=" + DashboardNumber.ToString();

      cmdMySQL.Parameters.AddWithValue("@Name", Material.Name);
      cmdMySQL.Parameters.AddWithValue("@Stiff", Material.Ks);
      cmdMySQL.Parameters.AddWithValue("@Wave", Material.PDlambda);
      cmdMySQL.Parameters.AddWithValue("@Surf", Material.SurfaceSpeed);
      cmdMySQL.Parameters.AddWithValue("@Tool", Material.ToolName);

      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      cnMySQL.Close();
      return 0;
    }

    /// <summary>
    /// Writes the four expert fields; also run at the end of WriteToSQL, and read back by
    /// ReadExpertFromSQL.
    /// </summary>
    public int WriteExpertToSQL()
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return -1;

      cmdMySQL.CommandText = "UPDATE dashboards SET UncertainDOC=@DOC, UncertainSS=@SS, BLimPoints=@Points, BLimWeighting=@Wgt "+
       "where DashboardNumber=" + DashboardNumber.ToString();

      cmdMySQL.Parameters.AddWithValue("@DOC", UncertainDOC);
      cmdMySQL.Parameters.AddWithValue("@SS", UncertainSS);
      cmdMySQL.Parameters.AddWithValue("@Points", BLimPoints);
      cmdMySQL.Parameters.AddWithValue("@Wgt", BLimWeighting);

      cmdMySQL.ExecuteNonQuery();
      cmdMySQL.Dispose();

      cnMySQL.Close();
      return 0;

    }

    /// <summary>
    /// Inserts a row holding only DashboardNumber, so every other column takes the table's default
    /// until the write methods UPDATE it. Returns 0 with "Success", or -1 with either "Unable to
    /// Connect" or the exception message when the INSERT fails.
    /// </summary>
    public int CreateDashboard(out string Result)
    {
      int i=0;
      Result = "Success";

      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
      {
        Result = "Unable to Connect";
        return -1;
      }

      cmdMySQL.CommandText = "INSERT INTO dashboards (DashboardNumber) VALUES (" + DashboardNumber.ToString() + ")";
      try
      {
        cmdMySQL.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        Result = ex.Message;
        i = -1;
      }

      cmdMySQL.Dispose();
      cnMySQL.Close();

      return i;
    }

    /// <summary>
    /// Copies ordinals 0 to 3 into Material through GetSqlValue; ToolMaterial is selected but not
    /// read here.
    /// </summary>
    public void ReadMaterialFromSQL()
    {
      MySqlConnection cnMySQL;
      MySqlCommand cmdMySQL;

      if (OpenSQL(out cnMySQL, out cmdMySQL) != 0)
        return;

      cmdMySQL.CommandText = "SELECT MaterialName, MaterialStiffness, MaterialPDWavelength, MaterialSurfaceVelocity, ToolMaterial " +
        "FROM dashboards WHERE DashboardNumber=" + DashboardNumber.ToString();

      MySqlDataReader rdrMySQL;
      rdrMySQL = cmdMySQL.ExecuteReader();
      rdrMySQL.Read();

      GetSqlValue(rdrMySQL, 0, out Material.Name);
      GetSqlValue(rdrMySQL, 1, out Material.Ks);
      GetSqlValue(rdrMySQL, 2, out Material.PDlambda);
      GetSqlValue(rdrMySQL, 3, out Material.SurfaceSpeed);

      rdrMySQL.Close();
      cnMySQL.Close();
    }

    /// <summary>
    /// Replaces ResonanceCurve with a fresh 500-entry zero array and hands it by ref to
    /// DravevexCalculations.ResonanceError with material, tool and machine values and an angle
    /// range of 0 to 90. If Real or Imag is null the curve stays 500 zeros; the method always
    /// returns 0.
    /// </summary>
    public int CalculateSLE(double FreqRes, double[] Real, double[] Imag)
    {

      ResonanceCurve = null;

      double MinAngle = 0;
      double MaxAngle = 90;
      ResonanceCurve = new double[500];

      if (Real != null && Imag != null)
        DravevexCalculations.ResonanceError(FreqRes, Real, Imag, Material.Ks, 73.3, Tool.Flutes, Tool.HelixAngle, Tool.CutDiameter, MinAngle, MaxAngle, 0.01, 0.0001, 0, Machine.MaxSpeed, ref ResonanceCurve);
      return 0;
    }

    /// <summary>
    /// Copies Lobes into LobeData and RawLobeData, passes LobeData and the uncertainties to
    /// AddUncertainty2, then fills BLimCurve with a weighted moving average of LobeData capped at
    /// Tool.CutLength. Returns -1 for null Lobes, otherwise 0; an empty array throws at the first
    /// LobeData[0] read below.
    /// </summary>
    public int CalculateBLim(double[] Lobes,double SpeedRes, double UncertainSpeed, double UncertainDepth)
    {
      if (Lobes == null)
        return -1;

      LobeData = new double[Lobes.Length];
      RawLobeData = new double[Lobes.Length];
      BLimCurve = new double[Lobes.Length];

      int i;
      for (i = 0; i < LobeData.Length; i++)
      {
        LobeData[i] = Lobes[i];
        RawLobeData[i] = Lobes[i];
      }

      SpeedResolution = SpeedRes;
      DravevexCalculations.AddUncertainty2(LobeData, UncertainSpeed, UncertainDepth, 1000000);

      // Skips the leading run of entries above 1000000, stopping at the last index; e.g. {2e6,
      // 3e6, 0.5, 0.7} gives StartPoint 2, and all-large data gives Length - 1. BLimCurve entries
      // before StartPoint stay 0.
      for (i = 0; LobeData[i] > 1000000 && i < LobeData.Length - 1; i++) { }
      int StartPoint = i;
      
      int j;
      double Sum, SumWgt, Wgt;
      for (; i < LobeData.Length; i++)
      {
        Sum = 0;
        SumWgt = 0;
        // Samples every fifth index from i - BLimPoints to i + BLimPoints, keeping only indices at
        // or after StartPoint, at most 10000 and inside the array. With defaults, i = 0 and 500
        // entries, the samples are j = 0, 5, ..., 495, weighted 0.9995^j.
        for (j = i - (int)BLimPoints; j <= i + (int)BLimPoints; j += 5)
        {
          if (j >= StartPoint && j <= 10000 && j < LobeData.Length)
          {
            Wgt = Math.Pow(BLimWeighting, Math.Abs(j - i));
            // Each sample is limited to Tool.CutLength before weighting, so no average can exceed
            // it.
            Sum += Wgt * Math.Min(LobeData[j], Tool.CutLength);
            SumWgt += Wgt;
          }
        }

        // SumWgt is 0 only when no index survived the bounds test. With BLimPoints 0, as after
        // ReadExpertFromSQL finds no row, only j = i is sampled and BLimCurve[i] equals
        // Math.Min(LobeData[i], Tool.CutLength); BLimWeighting 0 gives the same result because
        // Math.Pow(0, 0) is 1.
        if (SumWgt > 0)
          BLimCurve[i] = Sum / SumWgt;
      }

      return 0;
    }

    /// <summary>
    /// Derives the ranges from the current machine and tool: spindle 0 to Machine.MaxSpeed, depth 0
    /// to Tool.CutLength, width 0 to Tool.CutDiameter, chipload 0 to a fixed 0.00025. Any ranges
    /// loaded by ReadRangesFromSQL are overwritten.
    /// </summary>
    public void CalculateLimits()
    {
      SpindleMin = 0;
      SpindleMax = Machine.MaxSpeed;
      DepthMin = 0;
      DepthMax = Tool.CutLength;
      WidthMin = 0;
      WidthMax = Tool.CutDiameter;
      ChiploadMin = 0;
      ChiploadMax = 0.00025;

    }


  }

}
