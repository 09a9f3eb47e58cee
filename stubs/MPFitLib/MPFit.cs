// Working replacement for MPFitLib, the outside Levenberg-Marquardt least-squares library that
// DlgRCSA.BeamFit calls (MPFit.Solve, mp_result, CustomUserVariable). Only the called members.
// The fit is a textbook Levenberg-Marquardt with a forward-difference Jacobian; each damped
// normal-equation step is solved by MathNet.Numerics.
using System;
using System.Collections.Generic;
using MathNet.Numerics.LinearAlgebra;

namespace MPFitLib
{
    /// <summary>
    /// The user function: fills dy (m deviates) for the parameters p; vars is handed through from
    /// Solve. dvec (derivatives) is always null here, the Jacobian being taken numerically.
    /// Returns a negative value to stop the fit.
    /// </summary>
    public delegate int mp_func(double[] p, double[] dy, IList<double>[] dvec, object vars);

    /// <summary>Per-parameter constraints; the callers pass none (null).</summary>
    public class mp_par
    {
    }

    /// <summary>Solver settings; the callers pass none (null), so the defaults apply.</summary>
    public class mp_config
    {
    }

    public class mp_result
    {
        public int status;          // > 0 converged, < 0 error

        public mp_result(int npar)
        {
        }
    }

    /// <summary>Measured receptance handed to the forward model: real R and imaginary I at
    /// frequencies F, and the natural frequencies FN of the fitted modes.</summary>
    public class CustomUserVariable
    {
        public double[] R;
        public double[] I;
        public double[] F;
        public double[] FN;
    }

    public static class MPFit
    {
        /// <summary>
        /// Minimises the sum of squares of the m deviates of funct over the npar parameters in
        /// xall, which are replaced by the best fit. Returns the status (1 converged on chi-square,
        /// 2 on the step size, 5 iteration limit, negative when funct stopped the fit or m &lt; npar).
        /// </summary>
        public static int Solve(mp_func funct, int m, int npar, double[] xall, mp_par[] pars, mp_config config, object prv, ref mp_result result)
        {
            const int MaxIter = 200;
            const double Tol = 1e-10;
            if (result == null)
                result = new mp_result(npar);
            if (m < npar || npar <= 0)
                return result.status = -1;

            double[] r = new double[m];
            double[] r2 = new double[m];
            double[] p2 = new double[npar];
            if (funct(xall, r, null, prv) < 0)
                return result.status = -2;
            double chi = SumSq(r);
            double lambda = 1e-3;
            Matrix<double> J = Matrix<double>.Build.Dense(m, npar);
            int status = 5;
            int iter;

            for (iter = 1; iter <= MaxIter; iter++)
            {
                // Forward-difference Jacobian of the deviates
                for (int j = 0; j < npar; j++)
                {
                    Array.Copy(xall, p2, npar);
                    double h = 1e-7 * Math.Max(Math.Abs(xall[j]), 1e-9);
                    p2[j] += h;
                    if (funct(p2, r2, null, prv) < 0)
                        return result.status = -2;
                    for (int i = 0; i < m; i++)
                        J[i, j] = (r2[i] - r[i]) / h;
                }
                Matrix<double> JtJ = J.TransposeThisAndMultiply(J);
                Vector<double> g = J.TransposeThisAndMultiply(Vector<double>.Build.Dense(r));

                // Raise the damping until a step lowers chi-square
                bool accepted = false;
                double step = 0, drop = 0;
                while (!accepted && lambda < 1e16)
                {
                    Matrix<double> A = JtJ.Clone();
                    for (int j = 0; j < npar; j++)
                        A[j, j] += lambda * Math.Max(JtJ[j, j], 1e-300);
                    Vector<double> delta = A.Solve(-g);
                    for (int j = 0; j < npar; j++)
                        p2[j] = xall[j] + delta[j];
                    double chi2 = (funct(p2, r2, null, prv) < 0) ? double.NaN : SumSq(r2);
                    if (chi2 < chi)
                    {
                        step = delta.L2Norm() / (Math.Sqrt(SumSq(xall)) + 1e-300);
                        drop = (chi - chi2) / chi;
                        Array.Copy(p2, xall, npar);
                        Array.Copy(r2, r, m);
                        chi = chi2;
                        lambda = Math.Max(lambda * 0.1, 1e-12);
                        accepted = true;
                    }
                    else
                        lambda *= 10;
                }
                if (!accepted || step < Tol)
                {
                    status = 2;
                    break;
                }
                if (drop < Tol)
                {
                    status = 1;
                    break;
                }
            }
            return result.status = status;
        }

        private static double SumSq(double[] v)
        {
            double s = 0;
            for (int i = 0; i < v.Length; i++)
                s += v[i] * v[i];
            return s;
        }
    }
}
