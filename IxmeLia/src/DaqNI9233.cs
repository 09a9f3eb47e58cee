using System;

namespace IxmeLia
{
    /// <summary>
    /// The NI 9233 cDAQ module: four ICP inputs of +/-5 V like the NI 9234, driven the same way,
    /// but clocked from 12.8 MHz, so its rates are 50000 Hz divided by 1..25.
    /// </summary>
    public class DaqNI9233 : DaqNI9234
    {
        /// <summary>
        /// Connects as the NI 9234 does; the message names the NI9233.
        /// </summary>
        public override int Connect2(string DeviceNumber, out string ConnectMessage)
        {
            int Result = base.Connect2(DeviceNumber, out ConnectMessage);
            ConnectMessage = ConnectMessage.Replace("NI9234", "NI9233");
            return Result;
        }

        /// <summary>
        /// Takes the lowest rate at or above the request; 44100 gives 50000, 2000 gives 2000.
        /// </summary>
        public override double SetFrequency(double NewFreq)
        {
            int Divisor = (int)Math.Floor(50000.0 / Math.Max(NewFreq, 2000.0));
            Divisor = Math.Min(Math.Max(Divisor, 1), 25);
            Frequency = (int)(50000.0 / Divisor);
            return Frequency;
        }
    }
}
