// Working replacement for CSML, the outside complex-number and complex-matrix library that the
// RCSA code calls (SpaCalculations, DlgRcsaLocal). Only the called members: Complex with its
// arithmetic and Pow, and a 1-based complex Matrix with element access, addition and ColumnCount.
// The arithmetic hands on to System.Numerics.Complex and the matrix to MathNet.Numerics.
using MathNet.Numerics.LinearAlgebra;
using NComplex = System.Numerics.Complex;

namespace CSML
{
    public class Complex
    {
        public double Re;
        public double Im;

        public Complex() { }

        public Complex(double Re, double Im)
        {
            this.Re = Re;
            this.Im = Im;
        }

        internal Complex(NComplex z) : this(z.Real, z.Imaginary) { }

        internal NComplex N { get { return new NComplex(Re, Im); } }

        public static implicit operator Complex(double x) { return new Complex(x, 0); }

        public static Complex operator +(Complex a, Complex b) { return new Complex(a.N + b.N); }
        public static Complex operator -(Complex a, Complex b) { return new Complex(a.N - b.N); }
        public static Complex operator -(Complex a) { return new Complex(-a.Re, -a.Im); }
        public static Complex operator *(Complex a, Complex b) { return new Complex(a.N * b.N); }
        public static Complex operator /(Complex a, Complex b) { return new Complex(a.N / b.N); }

        /// <summary>Principal value of z to the power x.</summary>
        public static Complex Pow(Complex z, double x) { return new Complex(NComplex.Pow(z.N, x)); }
    }

    /// <summary>Complex matrix indexed from 1, as CSML does.</summary>
    public class Matrix
    {
        private Matrix<NComplex> M;

        public Matrix(int Rows, int Columns)
        {
            M = Matrix<NComplex>.Build.Dense(Rows, Columns);
        }

        private Matrix(Matrix<NComplex> M) { this.M = M; }

        public int ColumnCount { get { return M.ColumnCount; } }

        public Complex this[int Row, int Column]
        {
            get { return new Complex(M[Row - 1, Column - 1]); }
            set { M[Row - 1, Column - 1] = value.N; }
        }

        public static Matrix operator +(Matrix a, Matrix b) { return new Matrix(a.M + b.M); }
    }
}
