/*
 * Checks the numeric helpers against cases worked by hand. Complex multiply and divide take
 * separate real and imaginary parts. A complex 2x2 inverse is multiplied back into the identity. A
 * 2x2 symmetric system is solved by Cholesky decomposition and back-substitution. The eigenvalues
 * of a symmetric 3x3 come from tridiagonal reduction followed by QL.
 */
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class MathTests
    {
        [Fact]
        public void ComplexMultiplyAndDivideAreInverse()
        {
            double pr, pi, qr, qi;
            // (1+2i)(3-i) = 3 - i + 6i - 2i² = 5+5i, and dividing by 3-i must give 1+2i back.
            ComplexMath.Multiply(1, 2, 3, -1, out pr, out pi);
            Assert.Equal(5, pr, 12);
            Assert.Equal(5, pi, 12);
            ComplexMath.Divide(pr, pi, 3, -1, out qr, out qi);
            Assert.Equal(1, qr, 12);
            Assert.Equal(2, qi, 12);
        }

        [Fact]
        public void ComplexTwoByTwoInverseTimesMatrixIsIdentity()
        {
            // Each matrix entry is a real, imaginary pair in the order c11, c12, c21, c22, so this
            // is [2+i, -i; 1+0.5i, 3].
            double[] a = { 2, 1, 0, -1, 1, 0.5, 3, 0 };
            double c11r, c11i, c12r, c12i, c21r, c21i, c22r, c22i;
            ComplexMath.MatrixInvert22(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7],
                out c11r, out c11i, out c12r, out c12i, out c21r, out c21i, out c22r, out c22i);
            double p11r, p11i, p12r, p12i, p21r, p21i, p22r, p22i;
            ComplexMath.MatrixMultiply22(a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7],
                c11r, c11i, c12r, c12i, c21r, c21i, c22r, c22i,
                out p11r, out p11i, out p12r, out p12i, out p21r, out p21i, out p22r, out p22i);
            Assert.Equal(1, p11r, 10); Assert.Equal(0, p11i, 10);
            Assert.Equal(0, p12r, 10); Assert.Equal(0, p12i, 10);
            Assert.Equal(0, p21r, 10); Assert.Equal(0, p21i, 10);
            Assert.Equal(1, p22r, 10); Assert.Equal(0, p22i, 10);
        }

        [Fact]
        public void CholeskySolvesSymmetricSystem()
        {
            var m = new double[,] { { 4, 2 }, { 2, 3 } };
            // Zero signals a successful decomposition, done in place in m, which CholeskyBack then
            // reads.
            Assert.Equal(0, MatrixMath.CholeskyDecomp(m, 2));
            var x = new double[2];
            // 4x+2y=8 and 2x+3y=7 give y = 1.5 and x = 2 - y/2 = 1.25.
            MatrixMath.CholeskyBack(m, 2, new double[] { 8, 7 }, x);
            Assert.Equal(1.25, x[0], 10);
            Assert.Equal(1.5, x[1], 10);
        }

        [Fact]
        public void EigenvaluesOfSymmetricMatrix()
        {
            var m = new double[,] { { 2, 1, 0 }, { 1, 2, 0 }, { 0, 0, 5 } };
            var d = new double[3];
            var e = new double[3];
            // TriDiagonal must run first to fill d and e for QL. The [2,1;1,2] block has
            // eigenvalues 1 and 3, and the isolated entry gives 5.
            MatrixMath.TriDiagonal(m, d, e, 3);
            MatrixMath.QLAlgorithm(m, d, e, 3);
            // Sorting keeps the check independent of the order in which QL leaves the eigenvalues.
            System.Array.Sort(d);
            Assert.Equal(1, d[0], 8);
            Assert.Equal(3, d[1], 8);
            Assert.Equal(5, d[2], 8);
        }
    }
}
