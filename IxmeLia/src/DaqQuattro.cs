/*
 * Drives a four-input acquisition module through native calls, filling the inherited Data array
 * with samples and raising the base class's offset, update and completion events. Start configures
 * the hardware from the channel enables and sensor flags, sizes Data as one row per enabled
 * channel by Samples columns, and enables a 100 ms timer. Each tick polls the driver, and when a
 * block is ready DacCallback copies it into Data as a ring buffer indexed by BlockNumber while
 * watching channel 0 for the trigger. Acquisition ends in DacCallback or StopNow, which both stop
 * the driver, disable the timer and set Sampling to 2. GetChannelData and GetPartialData unroll
 * the ring into time order, and FileWrite, FileRead and EnforceLimits persist and bound the
 * settings.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IxmeLia
{
public class DaqQuattro : DaqBase
{
  public int ZeroData;
  public int LatestFrame;
  public int MissedFrame;
  /// <summary>
  /// Selectable sample rates in ascending order; SetFrequency depends on this order to round a
  /// request up to the next entry.
  /// </summary>
  public double[] Freqs;

  /// <summary>
  /// Polls the driver every 100 ms while Sampling is 1; Start enables it, and DacCallback and
  /// StopNow disable it.
  /// </summary>
  private Timer DacTimer;

  public DaqQuattro()
  {
    Device="0";
    Samples = 65536;
    Frequency = 102400.0;
    Looping = 0;
    Sampling = 0;
    ModuleType = 0x7;
    TrigUsed = 0;
    TrigSlope = 0;
    TrigRange = 1;
    TrigSource = 0;
    TrigLevel = 0.100;
    TrigPreSamples = 0;
    BlockSize = 16384;
    LatestFrame = 0;
    MissedFrame = 0;
    Freqs = new double[] {1.0,1.28,2.0,2.56,4.0,5.0,5.12,6.4,8.0,10.0,10.24,12.8,16.0,
                             20.0,20.48,25.0,25.6,40,40.96,50,51.2,64,80,81.92,
                             100,102.4,128,160,200,204.8,256,320,400,512,640,800,
                             1024,1280,1600,2048,2560,3200,5120,6400,10240,12800,25600,
                             51200,102400};
    DacTimer = new Timer();
    DacTimer.Enabled = false;
    DacTimer.Interval = 100;
    DacTimer.Tick += new System.EventHandler(DacTimer_Tick);
  }
  
  ~DaqQuattro()
  {
  }
  
  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_connect(int mode, string CfgPath, int skipSecCheck);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern void sc2_disconnect();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern UInt64 sc2_GetSerialNumber();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_resetParams();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_setSampFreq(double fs, double fcent);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_setRunMode(int runMode);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_setBlocksize(int blocksize);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_createInpGrp(int numInps, int[] InpSeq);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_setInpCoupling(int chanID, int coupling);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_setInpRange(int chanID, double RangeVolts);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_init();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_start();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_stop();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_end();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern int sc2_polling();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern void sc2_readAdcScanData(float[] ScanBuf);

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern double sc2_readXxTime();

  [DllImport("C:\\DP-DAQ\\Bin\\DP210.dll")]
  public static extern string sc2_getErrorMsg();

  public override int GetSmallestRange()
  {
    return 0;
  }

  public override int GetLargestRange()
  {
    return 0;
  }

  /// <summary>
  /// Reports through the return value whether a larger range exists; NewRange is always 0.
  /// </summary>
  public override int GetLargerRange(int CurrentRange, out int NewRange)
  {
    if(CurrentRange>0)
    {
      NewRange = 0;
      return 0;
    }

    NewRange = 0;
    return 1;
  }

  /// <summary>
  /// The two clamps leave every stored range at 0, whatever value is passed in.
  /// </summary>
  public override int SetRange(int Ch, int NewRange)
  {
    ChanRange[Ch] = NewRange;

    if(ChanRange[Ch] < 0)
      ChanRange[Ch] = 0;

    if(ChanRange[Ch] >= 0)
      ChanRange[Ch] = 0;

    return ChanRange[Ch];
  }

  /// <summary>
  /// Returns the smallest table entry not below NewFreq, so 3000 gives 3200. Anything up to 1.0
  /// gives 1.0, and anything above 51200 gives 102400.
  /// </summary>
  public override double SetFrequency(double NewFreq)
  {
    Frequency=Freqs[0];
    for(int c=1; c<Freqs.Length; c++)
      if(NewFreq>Freqs[c-1])
        Frequency = Freqs[c];    
    return Frequency;
  }

  /// <summary>
  /// Mode 1 is used for device "0" and mode 13 for any other device string; a nonzero driver result
  /// leaves IsConnected false and returns -1.
  /// </summary>
  public override int Connect2(string DeviceNumber, out string ConnectMessage)
  {
  int mode=13;
  if(DeviceNumber=="0")
    mode=1;

  IsConnected = false;
  if(sc2_connect(mode, "C:\\DP-DAQ\\Bin\\",0)==0)
    ConnectMessage = "Connected to Quattro Successfully";
  else
  {
    ConnectMessage = "Unable to Connect to Quattro!";
    return(-1);
  }

  IsConnected = true;
  return 0;
  }
 
  public override int Disconnect()
  {
  if(IsConnected)
  {
  sc2_disconnect();
  IsConnected = false;
  }
  return 0;
  }

  /// <summary>
  /// The 64-bit serial is cast to int, so only its low 32 bits survive; an exception from the
  /// native call yields -1.
  /// </summary>
  public override int GetSerialNumber()
  {
  try
  {
  return((int)sc2_GetSerialNumber() );
  }
  catch
  {}
  return(-1);
  }
  
  public override int GetModuleType(out string T)
  {
  try
  {
  T = string.Format("QUATTRO, Serial Number: {0:D}", GetSerialNumber() );
  return 0;
  }
  catch
  {}
 
  T = "Error!";
  return(-1);
  }

  public override void Calibrate()
  {
  }

  public override UInt32 ReadModuleType()
  {
    return 0;
  }

  public override int ConfigureSimModule(bool DisplayDialog, bool DisplayErrorMessage)
  {
    return 0;
  }

  public override int ConfigureSimModule(int ConfigType)
  {
    return 0;
  }

  public override int Setup()
  {
    BlockNumber = 0;

    return 0;
  }

  public override int Start()
  {
    // Sampling is 1 only while a run is active; both stop paths set it to 2, so a finished run can
    // be restarted.
    if(Sampling == 1)
    {
      MessageBox.Show("Data Aquisition is already in progress.",  
                      "Unable to Start Data Aquisition",  
                       MessageBoxButtons.OK);
      return -1;
    }

    Sampling = 0;

    int Err = -1;
    int k,j;

    j=0;
    for(k=0; k<4; k++)
      if(ChanEnable[k])
        j++;

    // One row per enabled channel, in channel order, and Samples columns; DacCallback writes into
    // this array and the read methods check its shape against the current enables.
    Data = new double[j, (int) Samples];

    // Ends any session left open before resetting, with pauses between the steps.
    sc2_stop();
    sc2_end();
    System.Threading.Thread.Sleep(100);

    sc2_resetParams();
    System.Threading.Thread.Sleep(100);

    // Snaps Frequency to a supported rate, and the chosen rate picks the block size: 102400 gives
    // 16384, 12800 gives 8192, 6400 gives 4096, 3200 gives 2048 and 2048 gives 1024.
    double FS = SetFrequency(Frequency);
    sc2_setSampFreq(FS, 0.0);

    BlockSize = 16384;
    if(FS < 20e3)
      BlockSize = 8192;
    if(FS < 10e3)
      BlockSize = 4096;
    if(FS < 5e3)
      BlockSize = 2048;
    if(FS < 2.5e3)
      BlockSize = 1024;

    sc2_setBlocksize((int) BlockSize);

    int[] InpSeq = new int[j];
    j=0;
    for(k=0; k<4; k++)
      if(ChanEnable[k])
      {
        // The driver numbers inputs from 1, so enabled channel index k is sent as k+1.
        InpSeq[j]=k+1;
        j++;
      }

    sc2_createInpGrp(j, InpSeq);

    for(k=0; k<4; k++)
      if(ChanEnable[k])
      {
        int Chan = k+1;

        sc2_setInpRange(Chan, 10.0);

        // The coupling code follows the sensor flags: ICP first, then HighPass, otherwise the
        // remaining code; every input is set to the 10.0 range.
        if(ChanSensor[k].ICP == 1)
        {
          sc2_setInpCoupling(Chan, 104);
        }
        else
        {
          if(ChanSensor[k].HighPass == 1)
            sc2_setInpCoupling(Chan, 100);
          else
            sc2_setInpCoupling(Chan, 101);
        }
      }

    // Clearing these fields makes the first blocks count as pre-trigger until DacCallback finds a
    // trigger or, with no trigger in use, accepts the first block.
    TriggerFound = 0;
    TriggerOffset = 0;

    sc2_setRunMode(1);

    Err = sc2_init();
    if(Err != 0)
      return -1;

    BlockNumber = 0;

    LatestFrame = 0;
    MissedFrame = 0;
    Err = sc2_start();
    if(Err != 0)
      return -1;

    DacTimer.Enabled = true;
    Sampling = 1;

    return 0;
  }

  private void DacTimer_Tick(System.Object sender, System.EventArgs e)
  {
    if(Sampling == 1)
    {
    int Status;

    try
    {
      Status = sc2_polling();
    }
    catch
    {
      return;
    }

    // Status 0 means a block is ready and 1 means a data error; any other status, or an exception
    // from polling, leaves the run going until the next tick.
    if(Status == 0)
      DacCallback();
    if(Status == 1)
    {
      StopNow();
      MessageBox.Show("Quattro Data Error!");
    }
    }
  }

  private void Dev_MeasEnded()
  {
  }

  public int AcquireData()
  {
  return 0;
  }

  private void DacCallback()
  {
    int i;
    int Finished=0;
    int Wait=0;
    int j;

    double V,TotalV;
    int Chans = 0;
    for(i=0; i<4; i++)
      if(ChanEnable[i])
        Chans++;

    // Maps each stream slot to its channel index; the copy below uses numstreams, and the slot
    // order matches the row order of Data.
    int[] Streams = new int[4]{-1,-1,-1,-1};
    int numstreams=0;
    for(i=0; i<4; i++)
      if(ChanEnable[i])
      {
        Streams[numstreams] = i;
        numstreams++;
      }

    // The scan buffer holds BlockSize values for each stream, laid out one stream after another,
    // so stream k starts at BlockSize*k.
    float[] ScanBuf = new float[BlockSize*numstreams];

    if(Wait==0)
    {
      sc2_readAdcScanData(ScanBuf);

      j = (int) BlockSize;
      // In a single, non-looping run after the trigger, the last block is cut short so that no
      // more than Samples points after TriggerOffset are stored.
      if(Looping==0 && TriggerFound==1)
      {
        if((BlockSize*BlockNumber+j) > (Samples+TriggerOffset))
        {
          j=(int)((long)Samples+(long)TriggerOffset-(long)BlockSize*(long)BlockNumber);
        }
      } 

      for(i=0; i<j; i++)
      {
        // Writes wrap modulo Samples, so Data acts as a ring. With BlockSize 16384, Samples 65536
        // and BlockNumber 5, sample i lands at (i+81920)%65536, which is i+16384.
        Data[0,(i+BlockSize*BlockNumber)%Samples] = (double) ScanBuf[i];
      }
      if(numstreams>1)
      {
        for(i=0; i<j; i++)
        {
          Data[1,(i+BlockSize*BlockNumber)%Samples] = (double) ScanBuf[i+BlockSize];
        }
      }
      if(numstreams>2)
      {
        for(i=0; i<j; i++)
        {
          Data[2,(i+BlockSize*BlockNumber)%Samples] = (double) ScanBuf[i+BlockSize*2];
        }
      }
      if(numstreams>3)
      {
        for(i=0; i<j; i++)
        {
          Data[3,(i+BlockSize*BlockNumber)%Samples] = (double) ScanBuf[i+BlockSize*3];
        }
      }

      if(TrigUsed==0)
      {
        TriggerFound = 1;
        TriggerOffset = 0;
      }
      if(TrigUsed==1)
      {
        // The first three blocks are skipped before the search starts. A trigger is the first
        // channel 0 sample above TrigLevel plus the measured DC offset, or at 90% of the range
        // maximum.
        if(TriggerFound==0 && BlockNumber>2)
        {
          for(i=0; i<j; i++)
          {
            V = Data[0,(i+BlockSize*BlockNumber)%Samples];
            if(V > (TrigLevel+DCOffset[0]) ||
               V >= 0.9*RangeMax[ChanRange[0]])
            {
              TriggerFound = 1;
              // TriggerOffset is an absolute sample count since Start, moved back by
              // TrigPreSamples, so it can be negative early in a run.
              TriggerOffset = (int)i+BlockSize*BlockNumber-TrigPreSamples;
              // Setting i to j ends the search at the first sample that qualifies.
              i=j;
            }
          }
        }

        if(TriggerFound==0)
        {
        // Until a trigger is found, each block's mean on channels 0 and 1 is stored as their DC
        // offset, so the trigger test tracks the signal baseline.
        TotalV = 0.0;
        for(i=0; i<j; i++)
          TotalV += Data[0,(i+BlockSize*BlockNumber)%Samples];
        DCOffset[0] = TotalV/BlockSize;
        if(Chans>=2)
        {
          TotalV = 0.0;
          for(i=0; i<j; i++)
            TotalV += Data[1,(i+BlockSize*BlockNumber)%Samples];
          DCOffset[1] = TotalV/BlockSize;
        }

        if(this.DacOffsetEvent!=null)
          this.DacOffsetEvent(null,null);
        }
      }

      // BlockNumber counts every block read since Start, including those read before the trigger;
      // positions elsewhere are BlockSize*BlockNumber minus TriggerOffset.
      BlockNumber++;

      if(TriggerFound==1)
      {
        if(this.DacUpdatedEvent!=null)
          this.DacUpdatedEvent(this,null);

        // A single run ends once at least Samples points lie after the trigger; in looping mode
        // acquisition goes on until StopNow.
        if(Looping==0 && (BlockNumber*BlockSize-TriggerOffset) >= Samples)
          Finished = 1;
      }
    }

    if(Finished==1)
    {
      sc2_stop();
      sc2_end();
      DacTimer.Enabled = false;
      Sampling = 2;

      if(this.DacCompleteEvent!=null)
        this.DacCompleteEvent(this,null);
    }
  }

  public override void StopNow()
  {
  sc2_stop();
  sc2_end();
  DacTimer.Enabled = false;

  Sampling = 2;
  if(this.DacCompleteEvent!=null)
    this.DacCompleteEvent(this,null);
  }

  /// <summary>
  /// Retrieved is the number of samples acquired since the trigger, or 0 before a trigger is found.
  /// </summary>
  public override int GetPosition(out uint Retrieved)
  {
    if(TriggerFound==0)
      Retrieved=0;
    else
      Retrieved = (uint)((long)BlockSize*(long)BlockNumber-(long)TriggerOffset);

    return 0;
  }

  public override int GetPosition(out uint Retrieved, out int FrameNumber)
  {
    if(TriggerFound==0)
      Retrieved=0;
    else
      Retrieved = (uint)((long)BlockSize*(long)BlockNumber-(long)TriggerOffset);

    // The frame number is negated to show that MissedFrame is set.
    if(MissedFrame == 0)
      FrameNumber=LatestFrame;
    else
      FrameNumber=-LatestFrame;

    return 0;
  }

  public override void GetChannelData(int Channel, out double[] Result)
  {
    int j,i1,i2;
    int Error=0;

    // Unlike DacCallback, this maps a channel index to its row in Data, with -1 for disabled
    // channels.
    int[] Streams = new int[4]{-1,-1,-1,-1};
    int numstreams=0;
    for(j=0; j<4; j++)
      if(ChanEnable[j])
      {
        Streams[j] = numstreams;
        numstreams++;
      }

    int ad = Data.GetLength(0);
    int ax = Data.GetLength(1);
    // A nonzero error code leaves Result null; the codes cover a change in enables or Samples
    // since Start and a request for a disabled channel.
    if(ad != numstreams)
      Error = -1;
    if(ax != Samples)
      Error = -2;

    if(Streams[Channel]<0)
      Error=-3;

    if(Error==0)
    {
      Result = new double[Samples];

      // Once a looping run holds more than Samples points past the trigger, the window is the
      // latest Samples points. With BlockSize 16384, BlockNumber 10, Samples 65536 and
      // TriggerOffset 0, it spans 98304 to 163840, so it is read from ring index 32768 onward,
      // oldest first.
      if(Looping==1 && (BlockSize*BlockNumber-TriggerOffset) > Samples)
      {
        j = (int) (BlockSize*BlockNumber-Samples);
        i1 = (int) BlockSize*BlockNumber;
      }
      else
      {
        j = TriggerOffset;
        i1 = (int) (TriggerOffset+Samples);
      }

      // A negative TriggerOffset from pre-samples is clamped to 0, which shortens the copy by the
      // same amount.
      if(j<0)
        j=0;
      for(i2=0; i2<(i1-j); i2++)
      {
        Result[i2]=Data[Streams[Channel],(i2+j)%Samples];
      }

      return;
    }

    Result = null;
  }

  public override void GetPartialData(int Channel, int FirstPoint, int Length, out double[] Result)
  {
    int j,i1,i2;
    int Error=0;

    int[] Streams = new int[4]{-1,-1,-1,-1};
    int numstreams=0;
    for(j=0; j<4; j++)
      if(ChanEnable[j])
      {
        Streams[j] = numstreams;
        numstreams++;
      }

    int ad = Data.GetLength(0);
    int ax = Data.GetLength(1);
    if(ad != numstreams)
      Error = -1;
    if(ax != Samples)
      Error = -2;

    if(Streams[Channel]<0)
      Error=-3;
    // Only downsampling is supported, so Length may not exceed Samples.
    if(Length>Samples)
      Error = -4;

    if(Error==0)
    {
      Result = new double[Length];

      if(Looping==1 && (BlockSize*BlockNumber-TriggerOffset) > Samples)
      {
        j = (int) (BlockSize*BlockNumber-Samples);
        i1 = (int) BlockSize*BlockNumber;
      }
      else
      {
        j = TriggerOffset;
        i1 = (int) (TriggerOffset+Samples);
      }

      if(j<0)
        j=0;

      // The ring is decimated by stepping through the source at 1/ratio. With Length 1024 and
      // Samples 65536, every 64th point goes to Result indices 0 through 1023.
      double ratio = ((double) Length/Samples);

      for(i2=0; i2<(i1-j); i2+= (int)(1.0/ratio))
      {
        Result[(int)(i2*ratio)]=Data[Streams[Channel],(i2+j)%Samples];
      }

      return;
    }

    Result = null;
  }

  public void FileWrite(XmlTextWriter w)
  {
    int c;

    // Writes one DACPreferences element holding the trigger settings, then one element for each of
    // Channel1 through Channel4; FileRead expects the same names.
    w.WriteStartElement("","DACPreferences","");
    {
      w.WriteElementString("DACDevice", Device);
      w.WriteElementString("DACTrigUsed", TrigUsed.ToString());
      w.WriteElementString("DACTrigRange", TrigRange.ToString("D"));
      w.WriteElementString("DACTrigSource", TrigSource.ToString("D"));

      for(c=1; c<=4; c++)
      {
        w.WriteStartElement("", "Channel"+c.ToString(), "");
        {
          w.WriteElementString("ChanEnabled", ChanEnable[(c-1)].ToString());
          w.WriteElementString("ChanRange", ChanRange[(c-1)].ToString());
          w.WriteElementString("ChanAgnd", ChanAgnd[(c-1)].ToString());

          ChanSensor[(c-1)].FileWrite(w);
        }
        w.WriteEndElement();
      }

    }
    w.WriteEndElement();
  }

  public int FileRead(XmlNode Node)
  {
    // Returns -1 for any other element. Unknown child names are skipped, and a conversion error
    // also returns -1 after the values read so far have been kept.
    if(Node.Name!="DACPreferences")
      return -1;

    XmlNode Node1 = Node.FirstChild;

    try
    {
      while(Node1 != null)
      {
        switch(Node1.Name)
        {
        case "DACDevice": 
          Device = Node1.InnerText;
          break;

        case "DACTrigUsed": 
          // Accepts both the boolean text written by FileWrite and a plain integer.
          if(Node1.InnerXml=="False")
            TrigUsed=0;
          else if(Node1.InnerXml=="True")
            TrigUsed=1;
          else
            TrigUsed = Convert.ToInt32(Node1.InnerXml);
          break;
        case "DACTrigRange": 
          TrigRange = Convert.ToInt32(Node1.InnerXml);
          break;
        case "DACTrigSource": 
          TrigSource = Convert.ToInt32(Node1.InnerXml);
          break;

        case "Channel1":
          XmlNode Node2 = Node1.FirstChild;
          while(Node2 != null)
          {
            switch(Node2.Name)
            {
            case "ChanEnabled": 
              if(Node2.InnerXml=="True")
                ChanEnable[0] = true;
              else
                ChanEnable[0] = false;
              break;
            case "ChanRange": 
              ChanRange[0] = Convert.ToInt32(Node2.InnerXml);
              break;
            case "ChanAgnd": 
              if(Node2.InnerXml=="True")
                ChanAgnd[0] = true;
              else
                ChanAgnd[0] = false;
              break;
            case "SensorParameters":
              ChanSensor[0].FileRead(Node2);
              break;
            }

            Node2 = Node2.NextSibling;
          }
          break;

        case "Channel2":
          Node2 = Node1.FirstChild;
          while(Node2 != null)
          {
            switch(Node2.Name)
            {
            case "ChanEnabled": 
              if(Node2.InnerXml=="True")
                ChanEnable[1] = true;
              else
                ChanEnable[1] = false;
              break;
            case "ChanRange": 
              ChanRange[1] = Convert.ToInt32(Node2.InnerXml);
              break;
            case "ChanAgnd": 
              if(Node2.InnerXml=="True")
                ChanAgnd[1] = true;
              else
                ChanAgnd[1] = false;
              break;
            case "SensorParameters":
              ChanSensor[1].FileRead(Node2);
              break;
            }

            Node2 = Node2.NextSibling;
          }
          break;

        case "Channel3":
          Node2 = Node1.FirstChild;
          while(Node2 != null)
          {
            switch(Node2.Name)
            {
            case "ChanEnabled": 
              if(Node2.InnerXml=="True")
                ChanEnable[2] = true;
              else
                ChanEnable[2] = false;
              break;
            case "ChanRange": 
              ChanRange[2] = Convert.ToInt32(Node2.InnerXml);
              break;
            case "ChanAgnd": 
              if(Node2.InnerXml=="True")
                ChanAgnd[2] = true;
              else
                ChanAgnd[2] = false;
              break;
            case "SensorParameters":
              ChanSensor[2].FileRead(Node2);
              break;
            }

            Node2 = Node2.NextSibling;
          }
          break;

        case "Channel4":
          Node2 = Node1.FirstChild;
          while(Node2 != null)
          {
            switch(Node2.Name)
            {
            case "ChanEnabled": 
              if(Node2.InnerXml=="True")
                ChanEnable[3] = true;
              else
                ChanEnable[3] = false;
              break;
            case "ChanRange": 
              ChanRange[3] = Convert.ToInt32(Node2.InnerXml);
              break;
            case "ChanAgnd": 
              if(Node2.InnerXml=="True")
                ChanAgnd[3] = true;
              else
                ChanAgnd[3] = false;
              break;
            case "SensorParameters":
              ChanSensor[3].FileRead(Node2);
              break;
            }

            Node2 = Node2.NextSibling;
          }
          break;
        }

        Node1 = Node1.NextSibling;
      }

    }
    catch
    {
      return -1;
    }

    return 0;
  }
  
  public void EnforceLimits()
  {
    // Frequency is bounded to 1 to 200000 and Samples to 256 to 1323000 before the trigger
    // settings are bounded to their index ranges.
    Frequency = Math.Min(Math.Max(Frequency, 1e0), 2e5);
    Samples = (uint) Math.Min(Math.Max((double)Samples, 256.0), 1.323e6);

    TrigRange = Math.Min(Math.Max(TrigRange, 0), 7);
    TrigSource = Math.Min(Math.Max(TrigSource, 0), 3);

    for(int c=0; c<4; c++)
    {
      if(ChanEnable[c] == false)
      {
        ChanSensor[c].ICP = 0;       // no ICP if disabled
        ChanSensor[c].HighPass = 0;  // no high pass if disabled
        ChanAgnd[c] = false;         // no AGND if disabled
      }

      if(ChanSensor[c].ICP == 1)
        ChanSensor[c].HighPass = 1;  // if ICP is used then so must be HP
    }
 }  
      
}

}
