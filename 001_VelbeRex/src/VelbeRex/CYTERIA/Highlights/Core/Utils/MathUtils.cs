/*
 * Static float and vector helpers: a floating remainder, a bounce offset built from a fitted
 * parabola and turned to follow a segment, a Catmull-Rom point, and a travel time under constant
 * acceleration.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA.Highlights.Core.Utils
{
    public class MathUtils
    {
        public MathUtils()
        {
        }

        /// <summary>
        /// Returns the remainder of x/y with the sign of x by dropping the whole part of the
        /// quotient. Modf(7.5, 2) gives 3.75 - 3 = 0.75, times 2 = 1.5, and Modf(-7.5, 2) gives
        /// -1.5.
        /// </summary>
        public static float Modf(float x, float y)
        {
            var quotient = x / y;

            var wholePart = (int)quotient;

            var result = quotient - wholePart;

            result = result * y;

            return result;
        }

        public static Vector3 GetBounce(float st, float n, float s, float pct, float r, Vector3 p1, Vector3 p2)
        {
            var acc = s * 2 / n;
            var each = acc / n;

            var midPos = Vector3.zero;

            var k = Mathf.Ceil((acc - Mathf.Sqrt(acc * acc - 2 * st * each)) / each);
            var e = acc * (k - 1) - each * Mathf.Pow(k - 1, 2) / 2;
            var f = s * pct * (1 - (k - 1) / n);
            var g = acc * k - each * k * k / 2;
            var h = (acc * (2 * k - 1) - each * (k * k + Mathf.Pow(k - 1, 2)) / 2) / 2;

            var i = (f - -f * (h - g) / (e - h)) / (Mathf.Pow(h, 2) - Mathf.Pow(g, 2) - (Mathf.Pow(e, 2) - Mathf.Pow(h, 2)) * (h - g) / (e - h));
            var l = (-f - i * (Mathf.Pow(e, 2) - Mathf.Pow(h, 2))) / (e - h);
            var o = -Mathf.Pow(e, 2) * i - l * e;
            var p = i * Mathf.Pow(st, 2) + l * st + o;

            // A NaN height, for example from a negative square-root argument, is flattened to
            // zero.
            if (double.IsNaN(p))
                p = 0;

            midPos.y = p;

            var offset = p2 - p1;
            var flatOffset = new Vector3(offset.x, 0, offset.z);
            // The height starts along +y and is tilted by the angle between the segment and its
            // horizontal projection. The tilt is about a horizontal axis at right angles to that
            // projection, and the side of that axis depends on whether p2 is above p1.
            var angle = Vector3.Angle(offset - Vector3.zero, flatOffset - Vector3.zero);
            var axis = Quaternion.AngleAxis(offset.y > 0 ? -90 : 90, Vector3.up) * flatOffset;
            midPos = Quaternion.AngleAxis(angle, axis) * midPos;

            // A positive r then spins the offset by r degrees around the segment itself.
            if (r > 0)
            {
                midPos = Quaternion.AngleAxis(r, offset) * midPos;
            }

            return midPos;
        }

        /// <summary>
        /// 异样数值插值（只适合运算目标点在直线附近）
        /// </summary>
        /// <param name="p0">p0/p1/p2/p3为要计算的点（也就是用来拟合生成曲线的点）</param>
        /// <param name="t">t为比例，取值只在0(p1)-1(p2)之间有效</param>
        public static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            // At t = 0 this gives p1 and at t = 1 it gives p2. In between, p0 and p3 only shape
            // the tangents.
            return .5f * ((2 * p1) + (-p0 + p2) * t + (2 * p0 - 5 * p1 + 4 * p2 - p3) * t * t + (-p0 + 3 * p1 - 3 * p2 + p3) * t * t * t);
        }

        /// <summary>
        /// acc is a percentage: speed ramps from v(1-acc/100) to v(1+acc/100) over distance s, so
        /// the constant acceleration is a = (bV²-aV²)/(2s). The result is the time to cover ds.
        /// With v=10, acc=20, s=10 and ds=10: aV=8, bV=12, a=4, time (-8+√144)/4 = 1. When acc is
        /// zero, a is zero and the NaN result becomes 0.
        /// </summary>
        public static float GetTimeByVelocityAndDistance(float v, float acc, float ds, float s)
        {
            var aV = v * (1 - acc / 100);
            var bV = v * (1 + acc / 100);
            var a = (bV * bV - aV * aV) / (2 * s);
            var result = (float)((-aV + System.Math.Sqrt(System.Math.Abs(aV * aV + 2 * a * ds))) / a);

            if (double.IsNaN(result) || double.IsInfinity(result))
                result = 0;

            return result;
        }
    }
}
