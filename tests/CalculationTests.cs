using System;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class CalculationTests
    {
        [Fact]
        public void FftOfSampledSinePeaksAtItsFrequency()
        {
            // 1024 samples at 1024 Hz: 1 Hz bins, a 100 Hz sine of amplitude 3.
            double[] x = new double[1024];
            for (int i = 0; i < x.Length; i++) x[i] = 3 * Math.Sin(2 * Math.PI * 100 * i / 1024.0);
            double[] c = (double[])x.Clone();
            msp.FFT(x, 0, 0);
            int peak = 0;
            for (int k = 1; k < 512; k++) if (x[k] > x[peak]) peak = k;
            Assert.Equal(100, peak);
            Assert.Equal(9, x[100], 6);

            msp.FFT(c, 2, 2);
            double mag = Math.Sqrt(c[200] * c[200] + c[201] * c[201]);
            Assert.Equal(3, mag, 1);
        }
    }
}
