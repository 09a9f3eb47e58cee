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
