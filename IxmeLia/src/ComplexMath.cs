/*
 * Complex arithmetic on separate real and imaginary doubles: scalar multiply and divide, and add,
 * subtract, multiply and invert for 2x2 complex matrices. Each matrix is passed as eight doubles
 * in row-major order (elements 11, 12, 21, 22), with the real part before the imaginary part.
 * Results come back through out parameters in the same order. The methods keep no state and can be
 * called in any order.
 */
namespace IxmeLia
{
	public class ComplexMath
	{
		//***************************************************************************
		static public void Multiply(double R1, double I1, double R2, double I2, out double PR, out double PI)
		{
			// Expands (R1+iI1)(R2+iI2); e.g. (1+2i)(3+4i) gives PR = 3-8 = -5 and PI = 6+4 = 10.
			PR = R1*R2 - I1*I2;
			PI = I1*R2 + R1*I2;
		}
		//***************************************************************************
		static public void Divide(double R1, double I1, double R2, double I2, out double QR, out double QI)
		{
			double q;

			// q is the squared magnitude of the divisor, and the numerator is the dividend times
			// the divisor's conjugate. A zero divisor makes q zero, so the results are Infinity or
			// NaN rather than an exception. Example: (-5+10i)/(3+4i) gives q = 25, QR =
			// (-15+40)/25 = 1 and QI = (30+20)/25 = 2.
			q = R2*R2 + I2*I2;
			QR = (R1*R2 + I1*I2)/q;
			QI = (I1*R2 - R1*I2)/q;
		}
		//***************************************************************************
		#region MatrixAdd22( )
		public static void MatrixAdd22( 
			double AR11, double AI11, double AR12, double AI12, 
			double AR21, double AI21, double AR22, double AI22, 
			double BR11, double BI11, double BR12, double BI12, 
			double BR21, double BI21, double BR22, double BI22, 
			out double CR11, out double CI11, out double CR12, out double CI12,
			out double CR21, out double CI21, out double CR22, out double CI22)
		{
			// Element-wise sum, with each real and imaginary part added on its own.
			CR11 = AR11+BR11;
			CI11 = AI11+BI11;
			CR12 = AR12+BR12;
			CI12 = AI12+BI12;
			CR21 = AR21+BR21;
			CI21 = AI21+BI21;
			CR22 = AR22+BR22;
			CI22 = AI22+BI22;
		}	// public static void MatrixAdd22( 
		#endregion	// MatrixAdd22( )
		//***************************************************************************
		#region MatrixSubtract22( )
		public static void MatrixSubtract22( 
			double AR11, double AI11, double AR12, double AI12, 
			double AR21, double AI21, double AR22, double AI22, 
			double BR11, double BI11, double BR12, double BI12, 
			double BR21, double BI21, double BR22, double BI22, 
			out double CR11, out double CI11, out double CR12, out double CI12,
			out double CR21, out double CI21, out double CR22, out double CI22)
		{
			CR11 = AR11-BR11;
			CI11 = AI11-BI11;
			CR12 = AR12-BR12;
			CI12 = AI12-BI12;
			CR21 = AR21-BR21;
			CI21 = AI21-BI21;
			CR22 = AR22-BR22;
			CI22 = AI22-BI22;
		}	// public static void MatrixSubtract22( 
		#endregion	// MatrixSubtract22( )
		//***************************************************************************
		#region MatrixMultiply22( )
		static public void MatrixMultiply22(
			double AR11, double AI11, double AR12, double AI12,
			double AR21, double AI21, double AR22, double AI22,
			double BR11, double BI11, double BR12, double BI12,
			double BR21, double BI21, double BR22, double BI22,
			out double CR11, out double CI11, out double CR12, out double CI12,
			out double CR21, out double CI21, out double CR22, out double CI22)
		{
			double TempR11, TempI11, TempR12, TempI12, TempR21, TempI21, TempR22, TempI22;

			// Each entry is row i of A times column j of B, Cij = Ai1*B1j + Ai2*B2j, with every
			// complex product expanded as in Multiply.
			TempR11 = AR11*BR11-AI11*BI11+AR12*BR21-AI12*BI21;
			TempI11 = AR11*BI11+AI11*BR11+AR12*BI21+AI12*BR21;
			TempR12 = AR11*BR12-AI11*BI12+AR12*BR22-AI12*BI22;
			TempI12 = AR11*BI12+AI11*BR12+AR12*BI22+AI12*BR22;
			TempR21 = AR21*BR11-AI21*BI11+AR22*BR21-AI22*BI21;
			TempI21 = AR21*BI11+AI21*BR11+AR22*BI21+AI22*BR21;
			TempR22 = AR21*BR12-AI21*BI12+AR22*BR22-AI22*BI22;
			TempI22 = AR21*BI12+AI21*BR12+AR22*BI22+AI22*BR22;
			// Outputs are assigned only after all eight parts have been computed from the inputs.
			CR11 = TempR11;
			CI11 = TempI11;
			CR12 = TempR12;
			CI12 = TempI12;
			CR21 = TempR21;
			CI21 = TempI21;
			CR22 = TempR22;
			CI22 = TempI22;
		}	// static public void MatrixMultiply22(
		#endregion	// MatrixMultiply22( )
		//***************************************************************************
		static public void MatrixInvert22(
			double AR11, double AI11, double AR12, double AI12,
			double AR21, double AI21, double AR22, double AI22,
			out double CR11, out double CI11, out double CR12, out double CI12,
			out double CR21, out double CI21, out double CR22, out double CI22)
		{
			double TempR11, TempI11, TempR12, TempI12, TempR21, TempI21, TempR22, TempI22;
			double tr,ti,tt;

			// Determinant D = A11*A22 - A21*A12, split into real and imaginary parts. It is
			// recomputed identically before each of the four entries.
			TempR11 = AR11*AR22-AI11*AI22-AR21*AR12+AI21*AI12;
			TempI11 = AI11*AR22+AR11*AI22-AR21*AI12-AI21*AR12;
			tt = TempR11*TempR11 + TempI11*TempI11;
			tr = TempR11;
			ti = TempI11;
			// C11 = A22/D, using the same conjugate division as Divide. A singular matrix gives tt
			// = 0 and non-finite entries.
			TempR11 =  (AR22*tr + AI22*ti)/tt;
			TempI11 =  (AI22*tr - AR22*ti)/tt;

			TempR12 = AR11*AR22-AI11*AI22-AR21*AR12+AI21*AI12;
			TempI12 = AI11*AR22+AR11*AI22-AR21*AI12-AI21*AR12;
			tt = TempR12*TempR12 + TempI12*TempI12;
			// Negating D turns the division into C12 = -A12/D.
			tr = -TempR12;
			ti = -TempI12;
			TempR12 =  (AR12*tr + AI12*ti)/tt;
			TempI12 =  (AI12*tr - AR12*ti)/tt;

			TempR21 = AR11*AR22-AI11*AI22-AR21*AR12+AI21*AI12;
			TempI21 = AI11*AR22+AR11*AI22-AR21*AI12-AI21*AR12;
			tt = TempR21*TempR21 + TempI21*TempI21;
			// C21 = -A21/D, by the same negation.
			tr = -TempR21;
			ti = -TempI21;
			TempR21 =  (AR21*tr + AI21*ti)/tt;
			TempI21 =  (AI21*tr - AR21*ti)/tt;

			TempR22 = AR11*AR22-AI11*AI22-AR21*AR12+AI21*AI12;
			TempI22 = AI11*AR22+AR11*AI22-AR21*AI12-AI21*AR12;
			tt = TempR22*TempR22 + TempI22*TempI22;
			tr = TempR22;
			ti = TempI22;
			// C22 = A11/D. Example: the real matrix diag(2,4) gives D = 8, C11 = 0.5, C22 = 0.25
			// and zero off-diagonals.
			TempR22 =  (AR11*tr + AI11*ti)/tt;
			TempI22 =  (AI11*tr - AR11*ti)/tt;
			CR11 = TempR11;
			CI11 = TempI11;
			CR12 = TempR12;
			CI12 = TempI12;
			CR21 = TempR21;
			CI21 = TempI21;
			CR22 = TempR22;
			CI22 = TempI22;


		}

	}
}
