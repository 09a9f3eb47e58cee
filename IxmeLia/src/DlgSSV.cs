/*
 * Computes sinusoidal spindle speed variation settings from a spindle speed, a chatter frequency
 * and a flute count, then checks the result against the machine's speed range, bandwidth and
 * torque. The caller fills Cut, Tool, Modes, Machine and optionally InitFreq before the form is
 * shown. The load handler copies those into the input boxes. The Calculate button parses the
 * inputs, computes the results, and writes them into the read-only boxes and coloured status
 * labels. ClearResults runs at load and at the start of every calculation, so values from a
 * previous run do not linger.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeLia
{
    public partial class DlgSSV : Form
    {
        public CutParams Cut;
        public ToolParams Tool;
        public ModalParams Modes;
        public MachineParams Machine;

        /// <summary>
        /// Chatter frequency in Hz placed in the input box on load; when Modes is set it is
        /// overwritten with the frequency of the least stiff mode.
        /// </summary>
        public double InitFreq;

        public DlgSSV()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing first means every early return below leaves blank fields rather than stale
            // results.
            ClearResults();

            double spindleSpeed;
            try
            {
                // Any conversion failure, including empty text, shows a message and aborts;
                // ToInt32 below likewise rejects a fractional flute count.
                spindleSpeed = Convert.ToDouble(tbSpindleSpeed.Text);
            }
            catch
            {
                MessageBox.Show("Invalid Spindle Speed");
                return;
            }
            double frequency;
            double amplitudeRatio;
            double optimalSpindleSpeed;
            double w_c;
            try
            {
                w_c = Convert.ToDouble(tbChatterFreq.Text);
            }
            catch
            {
                MessageBox.Show("Invalid Chatter Frequency");
                return;
            }
            int flutes;
            try
            {
                flutes = Convert.ToInt32(tbFlutes.Text);
            }
            catch
            {
                MessageBox.Show("Invalid Tool Flute count");
                return;
            }

            if (spindleSpeed <= 0)
            {
                MessageBox.Show("Invalid Spindle Speed");
                return;
            }
            if (w_c <= 0)
            {
                MessageBox.Show("Invalid Chatter Frequency");
                return;
            }
            if (flutes <= 0)
            {
                MessageBox.Show("Invalid Tool Flute Count");
                return;
            }

            // Hz to rad/s; each formula below divides the 2π back out, so results are in Hz and
            // rpm.
            w_c = w_c * 2.0 * Math.PI;

            // k is the chatter frequency divided by the tooth passing frequency (flutes × rpm /
            // 60), truncated. Example: 1100 Hz, 4 flutes, 6000 rpm gives 400 Hz tooth passing, a
            // ratio of 2.75, so k = 2.
            int k = (int)((60.0 * w_c) / (flutes * spindleSpeed * 2.0 * Math.PI));
            if (k == 0)
            {
                MessageBox.Show("Chatter Frequency Below Tooth Passing Frequency");
                return;
            }

            // Excess of the ratio over k, as a share of k: (2.75 − 2) / 2 = 0.375, shown as
            // 37.50%.
            amplitudeRatio = ((60.0 * w_c) / (flutes * spindleSpeed) - 2.0 * Math.PI * k) / (2.0 * Math.PI * k);

            // Speed whose tooth passing frequency equals chatter / k: 60 × 1100 / (4 × 2) = 8250
            // rpm, so the range shown is 5156.25 to 11343.75 rpm.
            optimalSpindleSpeed = (60.0 * w_c) / (2.0 * Math.PI * flutes * k);

            tbAmplitude.Text = (amplitudeRatio * 100.0).ToString("F2") + "%";
            lbRange.Text = (optimalSpindleSpeed * (1.0 - amplitudeRatio)).ToString("F2") +
                "rpm to " + (optimalSpindleSpeed * (1.0 + amplitudeRatio)).ToString("F2") + "rpm";
            tbOptimalSpeed.Text = optimalSpindleSpeed.ToString("F2");

            // With r the ratio above, this reduces to (2r / (2k + 1) − 1) / amplitudeRatio, which
            // is positive only when r exceeds k + 0.5. Example: (5.5 / 5 − 1) / 0.375 ≈ 0.2667.
            double x = (60.0 * w_c) / (amplitudeRatio * flutes * spindleSpeed * (Math.PI + 2.0 * Math.PI * k)) - (1.0 / amplitudeRatio);

            // The arcsine is used only strictly inside (0, 1); otherwise the machine checks are
            // skipped and their labels stay blank.
            if (x >= 1.0 || x <= 0.0)
            {
                frequency = -1;

                tbFrequency.Text = "--";
                lbPeriod.Text = "";

                lbFrequency.Text = "Unable to Calculate Chatter Frequency";
                lbFrequency.ForeColor = Color.Red;
                return;
            }
            else
                frequency = (flutes * spindleSpeed) / (2.0 * 2.0 * Math.PI * 30.0) * Math.Asin(x);

            // Frequency is (tooth passing Hz / 2π) × asin(x): 400 / 2π × 0.2699 ≈ 17.18 Hz, a
            // period of about 0.06 s.
            tbFrequency.Text = frequency.ToString("F2");
            lbPeriod.Text = "(" + (1.0 / frequency).ToString("F2") + " seconds)";
            lbFrequency.Text = "Chatter Frequency Calculated";
            lbFrequency.ForeColor = Color.Green;

            //check spindle range
            if (Machine.MaxSpeed <= Machine.MinSpeed)
            {
                lbSpeedRange.Text = "Spindle Speed Range Not Set";
                lbSpeedRange.ForeColor = Color.Black;
            }
            else
            {
                // Going outside the machine range returns early, so the bandwidth and torque
                // labels stay empty.
                if (optimalSpindleSpeed * (1.0 - amplitudeRatio) < Machine.MinSpeed ||
                    optimalSpindleSpeed * (1.0 + amplitudeRatio) > Machine.MaxSpeed)
                {
                    lbSpeedRange.Text = "Spindle Speed Range Exceeded";
                    lbSpeedRange.ForeColor = Color.Red;
                    return;
                }
                else
                {
                    lbSpeedRange.Text = "Spindle Speed Range Verified";
                    lbSpeedRange.ForeColor = Color.Green;
                }
            }
            //check spindle bandwidth
            if (Machine.Bandwidth == 0)
            {
                lbBandwidth.Text = "Spindle Speed Bandwidth Not Set";
                lbBandwidth.ForeColor = Color.Black;
            }
            else
            {
                // The bandwidth is compared directly with the oscillation frequency in Hz.
                if (Machine.Bandwidth < frequency)
                {
                    lbBandwidth.Text = "Spindle Speed Bandwidth Exceeded";
                    lbBandwidth.ForeColor = Color.Red;
                }
                else
                {
                    lbBandwidth.Text = "Spindle Speed Bandwidth Verified";
                    lbBandwidth.ForeColor = Color.Green;
                }
            }

            //check spindle torque to inertia
            if (Machine.TorqueMax == 0 ||
                Machine.Inertia == 0)
            {
                lbInertia.Text = "Spindle Speed Torque/Inertia Not Set";
                lbInertia.ForeColor = Color.Black;
            }
            else
            {
                // omega is the swing amplitude in rad/s and dOmegaDt the oscillation rate in
                // rad/s; inertia times both gives the required torque. Example: 8250 × 0.375 / 60
                // × 2π ≈ 324 and 17.18 × 2π ≈ 108.
                double omega = (optimalSpindleSpeed * amplitudeRatio) / 60.0 * 2.0 * Math.PI;
                double dOmegaDt = frequency * 2.0 * Math.PI;

                double req = Machine.Inertia * omega * dOmegaDt;
                if (Machine.TorqueMax < req)
                {
                    lbInertia.Text = "Spindle Torqu Exceeded";
                    lbInertia.ForeColor = Color.Red;
                }
                else
                {
                    lbInertia.Text = "Spindle Torque Verified";
                    lbInertia.ForeColor = Color.Green;
                }
            }
        }

        /// <summary>
        /// Only text is reset; label colours from a previous run stay until they are set again.
        /// </summary>
        public void ClearResults()
        {
            tbAmplitude.Text = "";

            lbRange.Text = "";

            tbOptimalSpeed.Text = "";

            tbFrequency.Text = "";

            lbPeriod.Text = "";

            lbFrequency.Text = "";
            lbSpeedRange.Text = "";
            lbBandwidth.Text = "";
            lbInertia.Text = "";
        }

        private void DlgSSV_Load(object sender, EventArgs e)
        {
            if (Modes != null)
            {
                // If every mode array is null or empty, fStiff stays 0 and InitFreq becomes 0.
                double fStiff = 0;
                double minStiff = 1.0e100;
                int i;
                if (Modes.XModes != null
                    && Modes.XModes.Length > 0)
                    for (i = 0; i < Modes.XModes.Length; i++)
                    {
                        // The strict comparison keeps the first of several modes with equal
                        // stiffness, scanning X, then Y, then Z.
                        if (Modes.XModes[i].Stiffness < minStiff)
                        {
                            minStiff = Modes.XModes[i].Stiffness;
                            fStiff = Modes.XModes[i].Frequency;
                        }
                    }
                if (Modes.YModes != null
                    && Modes.YModes.Length > 0)
                    for (i = 0; i < Modes.YModes.Length; i++)
                    {
                        if (Modes.YModes[i].Stiffness < minStiff)
                        {
                            minStiff = Modes.YModes[i].Stiffness;
                            fStiff = Modes.YModes[i].Frequency;
                        }
                    }
                if (Modes.ZModes != null
                    && Modes.ZModes.Length > 0)
                    for (i = 0; i < Modes.ZModes.Length; i++)
                    {
                        if (Modes.ZModes[i].Stiffness < minStiff)
                        {
                            minStiff = Modes.ZModes[i].Stiffness;
                            fStiff = Modes.ZModes[i].Frequency;
                        }
                    }

                InitFreq = fStiff;
            }

            // Cut and Tool are read without a check, unlike Modes.
            tbSpindleSpeed.Text = Cut.SpindleSpeed.ToString();

            tbFlutes.Text = Tool.Flutes.ToString();

            tbChatterFreq.Text = InitFreq.ToString("F2");

            // Also blanks the placeholder label texts set in the designer.
            ClearResults();
        }
    }
}
