using System;
using System.Windows.Forms;
using FTDouble = GalriVia._cd2_;
using LineD = GalriVia._s16_;

namespace GalriVia
{
    /// <summary>
    /// the math helper class
    /// </summary>
    public class _cd9_
    {

        /// <summary>
        /// Initialisers run in declaration order. epsilonPending must stay declared before
        /// epsilonSquared and epsilonRoot, which call MachineEpsilon; otherwise the flag would
        /// still be false and epsilon would stay 0.
        /// </summary>
        private static double epsilon;
        static bool epsilonPending = true;
        private static double epsilonSquared = MachineEpsilon() * MachineEpsilon();
        private static double epsilonRoot = Sqrt(MachineEpsilon());

        static double MachineEpsilon()
        {
            // Find the machine precision.
            if (epsilonPending)
            {
                // Halves until 1 + epsilon rounds to 1, then doubles back once. For IEEE doubles
                // the result is 2^-52, about 2.22e-16.
                epsilon = 1.0;
                while ((1.0 + epsilon) > 1.0) epsilon *= 0.5;
                epsilon *= 2.0;

                epsilonPending = false;
            }
            return epsilon;
        }

        static double Sqrt(double x) { return (Math.Sqrt(x)); }

        static double AbsSum(double A, double B) { return Abs(A) + Abs(B); }

        static double Abs(double x) { return (Math.Abs(x)); }

        static double min(double x, double y) { return Math.Min(x, y); }
        static double max(double x, double y) { return Math.Max(x, y); }

        static double Pow(double a, double b) { return (Math.Pow(a, b)); }

        /// <summary>
        /// Horner evaluation over the coefficients zre[iu] to zre[n-1]. A real point takes the
        /// cheaper path with no imaginary arithmetic, and fim stays 0.
        /// </summary>
        static void EvaluatePolynomial(int n, int iu,
          double[] zre, double zren,
          double xre, double xim,
          ref double fre, ref double fim)
        //---------------------------------------------
        // Evaluates the polynomial with leading coefficient zren and the
        // coefficients zre[n-1] ... zre[iu] at the point (xre, xim).
        //---------------------------------------------
        {
            fre = zren;
            fim = 0.0;
            int i;
            if (xim == 0.0)
            {
                i = n;
                while (i > iu) fre = fre * xre + zre[--i];
                return;
            }

            i = n;
            double tmp;
            while (i > iu)
            {
                tmp = fre;
                fre = fre * xre - fim * xim + zre[--i];
                fim = tmp * xim + xre * fim;
            }
            return;
        }
        static void SolveQuadratic(double ar, double ai,
          double br, double bi,
          double cr, double ci,
          ref double tr, ref double ti)
        //-------------------------------------------------------
        // Solves (ar, ai)*z^2 + (br, bi)*z + (cr, ci) = 0 for the root
        // of smaller magnitude; result in tr + I*ti.
        //-------------------------------------------------------
        {
            double x, y, u, v, w;
            x = br * br - bi * bi;
            y = (br + br) * bi;
            u = ar * cr - ai * ci;
            v = ar * ci + ai * cr;
            x -= 4.0 * u;
            y -= 4.0 * v;
            w = Sqrt(x * x + y * y);

            u = w + x;
            if (u > 0.0) u = Sqrt(u * 0.5); else u = 0.0;
            v = w - x;
            if (v > 0.0) v = Sqrt(v * 0.5); else v = 0.0;
            if (y < 0.0) v = -v;
            //----- Calculate denominator; select the result with the smallest absolute value.
            double den;
            w = u * br + v * bi;
            // Picks the square-root sign that makes the denominator (u - br) largest in magnitude.
            // Computing the root as 2c / denominator then gives the smaller root without
            // cancellation.
            if (w > 0.0) { u = -u; v = -v; }
            x = u - br; y = v - bi;
            w = x * x + y * y;
            // A zero denominator yields the root 0 instead of dividing by zero.
            if (w == 0.0) { tr = 0.0; ti = 0.0; return; }
            den = 2.0 / w;
            tr = den * (cr * x + ci * y);
            ti = den * (ci * x - cr * y);
            return;
        }

        //----------------------------------------------------
        // Finds the zeros of a real polynomial of degree n given by the
        // coefficients a[0] ... a[n], where a[n] is the leading coefficient.
        // Returns 0 on success, 1 on invalid input, 2 if the number of
        // iterations exceeded ITERMAX.
        //----------------------------------------------------
        static int FindRoots(int n, double[] a,
          int scaleit, ref double[] zreal, ref double[] zimag,
          double START, int ITERMAX)
        {
            double earb = MachineEpsilon();
            double ett1 = epsilonSquared;
            double ett2 = epsilonRoot;
            double sj;
            int ie, jf, itr;
            double a0, d, ad;

            //------------------Some error checks before starting-------------
            if (zreal == null || zimag == null || a == null) return (1);
            // Copies a[0] to a[n-1] before validation. zreal and zimag must hold at least n
            // entries and a at least n + 1.
            for (ie = 0; ie < n; ie++)
            {
                zreal[ie] = a[ie];
                zimag[ie] = 0.0;
            }
            // A zero leading coefficient, or n <= 0, is rejected with 1.
            if (n <= 0 || Abs(a[n]) <= 0.0) return (1);
            //----------------------------------------------
            sj = 0.0;
            if (scaleit != 0)
            {
                // Scale the input coefficients.
                d = Abs(a[n]);
                for (ie = 0; ie < n; ie++)
                    if (zreal[ie] != 0.0)
                    {
                        zreal[ie] /= d;
                        // sj ends as the largest |a[i]/a[n]|^(1/(n-i)), a bound on root magnitude.
                        // Dividing coefficient ie by sj^(n-ie) brings roots to about unit size.
                        // Each stored root is multiplied back by sj.
                        ad = Pow(Abs(zreal[ie]), 1.0 / (n - ie));
                        sj = max(sj, ad);
                    }
                a0 = a[n] / d;
                if (sj != 1.0 && sj != 0.0)
                {
                    d = 1.0;
                    for (ie = (n - 1); ie >= 0; ie--)
                    {
                        d *= sj;
                        zreal[ie] /= d;
                    }
                }
            }
            else
            {
                sj = 1.0; a0 = a[n];
            }

            ie = 0;
            while (true)
            {
                // Eliminate processing of zero coef.
                while (Abs(zreal[ie]) < ett1)
                {
                    zreal[ie] = zimag[ie] = 0.0;
                    ie++;
                    if (ie >= (n - 1)) break;
                }
                // When one coefficient is left the polynomial is linear, and its root
                // -zreal[n-1]/a0 is rescaled by sj.
                if (ie >= (n - 1))
                {
                    zreal[n - 1] *= -sj / a0;
                    zimag[n - 1] = 0.0;
                    return (0);
                }

                double mag;
                if (scaleit != 0)
                {
                    mag = 0.0;
                    for (jf = (n - 1); jf >= ie; jf--) mag = max(mag, Abs(zreal[jf]));
                    mag /= 128.0;
                }
                else mag = START;

                itr = 0;
                // Muller iteration starting from the three points -mag, +mag and 0.
                double r1 = -mag, r2 = 0.0;
                double pr = mag, pi = 0.0;
                double xr = 0.0, xi = 0.0;
                double t1 = pr - r1, t2 = 0.0;
                double w2 = xr - pr, f2 = 0.0;
                double y = a0, yi = 0.0;
                double fpr = y, fpi = 0.0;
                for (jf = n; jf > ie; )
                {
                    y = y * r1 + zreal[--jf];
                    fpr = fpr * pr + zreal[jf];
                }
                double fxr = zreal[ie], fxi = 0.0;
                double dr = (fpr - y) / t1, di = 0.0;

                do
                {
                    if (AbsSum(y, yi) < ett1 || AbsSum(fpr, fpi) < ett1)
                    {
                        if (AbsSum(y, yi) < ett1) { xr = r1; xi = r2; fxr = y; fxi = yi; }
                        else { xr = pr; xi = pi; fxr = fpr; fxi = fpi; }
                        break;
                    }
                    double den = w2 * w2 + f2 * f2;
                    double g1 = fxr - fpr;
                    double g2 = fxi - fpi;
                    double h1 = (g1 * w2 + g2 * f2) / den;
                    double h2 = (g2 * w2 - g1 * f2) / den;
                    g1 = h1 - dr; g2 = h2 - di;
                    double u = t1 + w2;
                    double v = t2 + f2;
                    den = u * u + v * v;
                    double p = (g1 * u + g2 * v) / den;
                    double q = (g2 * u - g1 * v) / den;
                    double x2 = w2 * p - f2 * q + h1;
                    double y2 = w2 * q + f2 * p + h2;
                    t1 = w2; t2 = f2;
                    // If all quadratic coefficients vanish, a fixed step of 0.5 is taken instead.
                    if (p != 0.0 || q != 0.0 || x2 != 0.0 || y2 != 0.0)
                        SolveQuadratic(p, q, x2, y2, fxr, fxi, ref w2, ref f2);
                    else
                    {
                        w2 = 0.5; f2 = 0.0;
                    }
                    pr = xr; pi = xi;
                    xr += w2; xi += f2;
                    fpr = fxr; fpi = fxi;
                    dr = h1; di = h2;
                    EvaluatePolynomial(n, ie, zreal, a0, xr, xi, ref fxr, ref fxi);
                    // If the function is not improving, back up and halve the increments.
                    for (jf = 0; AbsSum(fxr, fxi) > n * AbsSum(fpr, fpi); jf++)
                    {
                        if (jf > 10) break;
                        w2 *= 0.5; f2 *= 0.5;
                        xr -= w2; xi -= f2;
                        EvaluatePolynomial(n, ie, zreal, a0, xr, xi, ref fxr, ref fxi);
                    }
                    ++itr;
                    // Returning 2 leaves zreal and zimag partly overwritten with scaled, deflated
                    // coefficients.
                    if (itr > ITERMAX) return (2);
                } while (AbsSum(fxr, fxi) > ett1 && AbsSum(w2, f2) > earb * AbsSum(xr, xi));

                // Keeps whichever of the last two points has the smaller residual.
                if (AbsSum(fpr, fpi) < AbsSum(fxr, fxi))
                {
                    xr = pr; xi = pi;
                }

                // A root is treated as complex when its imaginary part exceeds sqrt(epsilon) times
                // its real part. Both conjugates are then stored and deflated together.
                if (Abs(xi) > ett2 * Abs(xr))
                {
                    // 1 complex conjugate pair; deflate by the quadratic factor.
                    d = xr + xr;
                    double dv = -xr * xr - xi * xi;
                    zreal[n - 1] += d * a0;
                    zreal[n - 2] += d * zreal[n - 1] + dv * a0;
                    for (jf = n - 3; jf > ie + 1; jf--) zreal[jf] += d * zreal[jf + 1] + dv * zreal[jf + 2];
                    xr *= sj;
                    xi *= sj;
                    zreal[ie + 1] = xr;
                    zimag[ie + 1] = xi;
                    zreal[ie] = xr;
                    zimag[ie] = -xi;
                    ie += 2;
                }
                else
                {
                    // 1 real root; deflate by the linear factor.
                    zreal[n - 1] += a0 * xr;
                    for (jf = (n - 2); jf > ie; --jf) zreal[jf] += (zreal[jf + 1] * xr);
                    zreal[ie] = (xr * sj);
                    zimag[ie] = 0.0;
                    ie++;
                }
                // Repeat for the rest of the roots.
                if (ie >= n) return (0);
            }
        }
        /// <summary>
        /// Finds the roots of the polynomial with the coefficients a[0] ... a[n], a[n] being the leading one.
        /// The real parts are returned in zreal, the imaginary parts in zimag.
        /// Returns 0 on success, 1 on invalid input, 2 if the iteration limit was exceeded.
        /// </summary>
        public static int PolynomialRoots(
          int n, double[] a, ref double[] zreal, ref double[] zimag
          )
        { return FindRoots(n, a, 0, ref zreal, ref zimag, 0.125, 500); }
        /// <summary>
        /// Calculates the intersecting Point of two Lines. </summary>
        /// <param name="line1">First Line</param>
        /// <param name="line2">Second Line</param>
        /// <returns>Intersecting Point. (0,0) if no valid Point exists.</returns>
        /// <remarks>The Lines are considered to be infinite in Length.</remarks>
        public static PointD LineIntersection(LineD line1, LineD line2)
        {
            try
            {
                // Vertical lines are handled separately to avoid an infinite slope. Two vertical
                // lines return (0,0), which looks the same as a real intersection at the origin.
                if (FTDouble.IsEqual(line1.p2.X, line1.p1.X))
                {
                    if (FTDouble.IsEqual(line2.p2.X, line2.p1.X))
                        return default(PointD);
                    else
                    {
                        return new PointD(line1.p2.X, line1.p2.X * ((line2.p2.Y - line2.p1.Y) / (line2.p2.X - line2.p1.X)) + (line2.p1.Y - line2.p1.X * ((line2.p2.Y - line2.p1.Y) / (line2.p2.X - line2.p1.X))));
                    }
                }

                else if (FTDouble.IsEqual(line2.p2.X, line2.p1.X))
                {
                    return new PointD(line2.p2.X, line2.p2.X * ((line1.p2.Y - line1.p1.Y) / (line1.p2.X - line1.p1.X)) + (line1.p1.Y - line1.p1.X * ((line1.p2.Y - line1.p1.Y) / (line1.p2.X - line1.p1.X))));
                }
                else
                {
                    double slope1 = (line1.p2.Y - line1.p1.Y) / (line1.p2.X - line1.p1.X);
                    double slope2 = (line2.p2.Y - line2.p1.Y) / (line2.p2.X - line2.p1.X);

                    double b1 = line1.p1.Y - line1.p1.X * slope1;
                    double b2 = line2.p1.Y - line2.p1.X * slope2;

                    // Double division by zero yields Infinity or NaN rather than throwing, so
                    // equal slopes are handled before dividing.
                    if (FTDouble.IsEqual(slope1, slope2))
                        return default(PointD);
                    double x = (b2 - b1) / (slope1 - slope2);

                    return new PointD(x, x * slope1 + b1);
                }
            }
            catch
            {
                return default(PointD);
            }
        }



        /// <summary>
        /// gets the quadrant and returns the quadrant number, i.e 0 if the angle is along one of the axes; 1 if the angle is in the first
        /// quadrant; 2 if the angle is in the second quadrant etc.
        /// </summary>
        public static int GetQuadrant(double angle)
        {
            // Normalises into 0..360. Exactly 360 is kept and, like any axis angle, returns 0.
            // Example: -45 gives 315, which is quadrant 4, and 450 gives 90, which is 0.
            while (angle < 0)
                angle += 360;
            while (angle > 360)
                angle -= 360;

            if (angle > 0 && angle < 90)
                return 1;
            else if (angle > 90 && angle < 180)
                return 2;
            else if (angle > 180 && angle < 270)
                return 3;
            else if (angle > 270 && angle < 360)
                return 4;
            else
                return 0;
        }


        /// <summary>
        /// computes the angle swept from the start angle to the end angle, in the range 0 to 360 degrees.
        /// </summary>
        /// <param name="start">the start angle in degrees</param>
        /// <param name="end">the end angle in degrees</param>
        public static PointD _f1b59_(LineD line1, LineD line2) => LineIntersection(line1, line2);
        public static double _f1b5b_(double start, double end) => SweepAngle(start, end);
        public static double _f1b5c_(double angle, double rx, double ry) => EllipseAngleToCircleAngle(angle, rx, ry);

        public static double SweepAngle(double start, double end)
        {
            double ret;

            // Equal angles give a full 360, not 0. Example: start 350 and end 10 give 20.
            if (end > start)
                ret = end - start;
            else
                ret = 360 - start + end;

            //need to make sure that the return statement is not negative
            while (ret < 0)
                ret += 360;
            while (ret > 360)
                ret -= 360;

            return ret;

        }


        /// <summary>
        /// transforms an angle along a unit ellipse with a/b as radii into an angle along a circle with 'r' as radius.
        /// </summary>
        public static double EllipseAngleToCircleAngle(double angle, double rx, double ry)
        {
            try
            {
                // A zero rx returns the angle unchanged. Angles of 360 or more, and axis angles,
                // also pass through unchanged.
                if (!FTDouble.IsZero(rx))
                {
                    while (angle < 0)
                        angle += 360;

                    // Atan returns values in (-90, 90), so adding 180 or 360 puts the result back
                    // in the input's quadrant. Example: rx 2, ry 1 maps 45 to about 26.57 and 135
                    // to about 153.43.
                    if (angle > 0 && angle < 90)
                    {
                        double tan = Math.Tan((angle * Math.PI / 180));
                        tan *= (ry / rx);
                        angle = (Math.Atan(tan) * 180 / Math.PI);
                    }
                    else if ((angle > 90 && angle < 180) || (angle > 180 && angle < 270))
                    {
                        double tan = Math.Tan((angle * Math.PI / 180));
                        tan *= (ry / rx);
                        angle = (Math.Atan(tan) * 180 / Math.PI) + 180;
                    }
                    else if (angle > 270 && angle < 360)
                    {
                        double tan = Math.Tan((angle * Math.PI / 180));
                        tan *= (ry / rx);
                        angle = (Math.Atan(tan) * 180 / Math.PI) + 360;
                    }
                }
            }
            catch { }
            return angle;
        }
    }
}
