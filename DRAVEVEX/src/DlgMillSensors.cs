using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The Sensors page: the stimulus and response sensors of each measured channel, picked from
    /// SensorDB or calibrated by hand, the trigger, and the bandwidth (DravevexP.Bandwidth). It
    /// edits Channel[0], whose settings DRAVEVEX copies to every channel after OK. A data collector
    /// picks sensors from the database only.
    /// </summary>
    public partial class DlgMillSensors : UserControl
    {
        public int DataCollector = 0;
        public DravevexParams DravevexP = new DravevexParams();
        public DravevexChannel[] Channel = new DravevexChannel[6];
        public SensorDatabase SensorDB;

        private int Sel;
        private List<int> S = new List<int>();
        private List<SensorParams> Sensors = new List<SensorParams>();

        public DlgMillSensors()
        {
            for (int i = 0; i < 6; i++)
            {
                Channel[i] = new DravevexChannel();
            }
            InitializeComponent();
        }

        private void DlgMillSensors_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            // S maps combo index to channel number for the measured channels, in ascending order.
            S.Clear();
            cbChannel.Items.Clear();
            for (int i = 0; i < 6; i++)
            {
                if (Channel[i].Enable > 0)
                {
                    S.Add(i);
                    cbChannel.Items.Add(DravevexLabel.PlotTitle(DravevexP.MachineType, i, 0));
                }
            }
            // The database sensors: the XML database fills DB, the older binary one Sensor.
            Sensors.Clear();
            if (SensorDB != null && SensorDB.DB != null)
            {
                Sensors.AddRange(SensorDB.DB);
            }
            else if (SensorDB != null && SensorDB.Sensor != null)
            {
                foreach (SensorStruct s in SensorDB.Sensor)
                {
                    SensorParams p = new SensorParams();
                    p.Name = s.Name;
                    p.CalFactor = s.CalFactor;
                    p.UnitNum = s.CalUnitNum;
                    p.UnitDen = s.CalUnitDen;
                    p.ICP = s.ICP ? 1 : 0;
                    p.HighPass = s.HighPass ? 1 : 0;
                    Sensors.Add(p);
                }
            }
            tbStimCal.ReadOnly = tbRespCal.ReadOnly = (DataCollector == 1);
            // The bands of the device that DRAVEVEX has set up, in Hz as its printout names them
            // (with no device set up, the DT9837B's of the designer).
            DlgDravevexSetup Setup = ParentForm as DlgDravevexSetup;
            for (int i = 0; Setup != null && i < 9; i++)
                if (Setup.DravevexParent.DECFACTOR[i] > 0)
                    cbBandwidth.Items[i] = string.Format("{0:F0} Hz", 40000d / Setup.DravevexParent.DECFACTOR[i]);
            Sel = 0;
            Set();
        }

        public void Set()
        {
            cbChannel.SelectedIndex = S.IndexOf(Sel);
            ShowSensor(cbStimSensor, tbStimCal, lbStimUnits, Channel[Sel].StimSensor);
            ShowSensor(cbRespSensor, tbRespCal, lbRespUnits, Channel[Sel].RespSensor);
            tbTrigger.Text = string.Format("{0:F1}", Channel[Sel].Trigger);
            ckDoubleHit.Checked = (Channel[Sel].StimDouble == 1);
            cbIntegration.SelectedIndex = Math.Max(0, Math.Min(2, Channel[Sel].Integration));
            cbBandwidth.SelectedIndex = Math.Max(0, Math.Min(8, DravevexP.Bandwidth));
        }

        /// <summary>
        /// The list holds the database sensors; a sensor that is not among them is listed first
        /// under its own name.
        /// </summary>
        private void ShowSensor(ComboBox cb, TextBox tb, Label lb, SensorParams Sensor)
        {
            cb.Items.Clear();
            int Found = -1;
            for (int i = 0; i < Sensors.Count; i++)
            {
                cb.Items.Add(Sensors[i].Name);
                if (Found < 0 && Sensors[i].Compare(Sensor) == 3)
                {
                    Found = i;
                }
            }
            if (Found < 0)
            {
                cb.Items.Insert(0, Sensor.Name);
                Found = 0;
            }
            cb.SelectedIndex = Found;
            tb.Text = Sensor.GetUserCalibration().ToString("G5");
            lb.Text = SensorInfo.Units[Sensor.UnitNum] + "/" + SensorInfo.Units[Sensor.UnitDen];
        }

        public void Get()
        {
            GetCalibration(tbStimCal, Channel[Sel].StimSensor);
            GetCalibration(tbRespCal, Channel[Sel].RespSensor);
            UserInput.TextBox(ref Channel[Sel].Trigger, tbTrigger, 10000.0, 0.0);
            Channel[Sel].StimDouble = ckDoubleHit.Checked ? 1 : 0;
            Channel[Sel].Integration = cbIntegration.SelectedIndex;
            DravevexP.Bandwidth = cbBandwidth.SelectedIndex;
        }

        private void GetCalibration(TextBox tb, SensorParams Sensor)
        {
            // Text left as Set wrote it keeps the stored factor exactly, so it is not read back.
            double Cal = Sensor.GetUserCalibration();
            if (tb.Text != Cal.ToString("G5") && UserInput.TextBox(ref Cal, tb, 1.0e12, 1.0e-12) == 0)
            {
                Sensor.SetUserCalibration(Cal);
            }
        }

        private void cbChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Get must run before Sel changes, or the edits go to the newly chosen channel.
            Get();
            Sel = S[cbChannel.SelectedIndex];
            Set();
        }

        private void cbSensor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            SensorParams Sensor = (cb == cbStimSensor) ? Channel[Sel].StimSensor : Channel[Sel].RespSensor;
            // With the channel's own sensor listed first, the database entries start at 1.
            int i = cb.SelectedIndex - (cb.Items.Count - Sensors.Count);
            Get();
            if (i >= 0)
            {
                Sensor.Copy(Sensors[i]);
            }
            Set();
        }

        private void tb_Leave(object sender, EventArgs e) { Get(); Set(); }
    }
}
