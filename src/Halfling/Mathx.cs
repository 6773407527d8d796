/*
 * Single-precision math helpers: Abs, Sqrt and CopySign forward to System.Math and MathF, while
 * Pow is worked out by hand on IEEE 754 bit patterns. Pow first settles special exponents and
 * bases (zero, one, NaN, infinities, 0.5, 2, 3 and 8). Otherwise it finds log2 of |value| as a
 * high/low float pair, multiplies that by the exponent split the same way, and rebuilds 2 raised
 * to the product. The integer part of the product goes straight into the result's exponent bits,
 * and __scalbnf takes over only when that field would leave the normal range. The sign s is
 * applied last, for negative bases with odd integer exponents.
 */
using System;
using System.Runtime.CompilerServices;

namespace ObjectText.Analyzer.Halfling
{
    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    internal sealed class Mathx
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float Sqrt(float value)
        {
            return MathF.Sqrt(value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static float CopySign(float magnitude, float sign)
        {
            return MathF.CopySign(magnitude, sign);
        }

        /// <summary>
        /// Multiplies x by 2^n by rewriting the exponent field. Out-of-range results come from
        /// multiplying a signed huge or tiny constant, so the float arithmetic itself produces
        /// infinity or zero with x's sign.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        private static float __scalbnf(float x, int n)
        {
            int k;
            int hx = BitConverter.SingleToInt32Bits(x);
            // k is the biased exponent field: 0 means zero or subnormal, and 255 means NaN or
            // infinity.
            k = (hx & 0x7f800000) >> 23;
            if (k == 0)
            {                 /* 0 or subnormal x */
                if ((hx & 0x7fffffff) == 0) return x; /* +-0 */
                // Multiplies a subnormal by 2^25 so that it becomes normal. Subtracting 25 from
                // the recomputed field keeps k describing the unscaled value.
                x *= 3.3554432E+07F;
                hx = BitConverter.SingleToInt32Bits(x);
                k = ((hx & 0x7f800000) >> 23) - 25;
                if (n < -50000) return 1e-30f * x;    /*underflow*/
            }

            // Adding x to itself leaves an infinity unchanged and keeps a NaN a NaN.
            if (k == 0xff) return x + x;  /* NaN or Inf */

            k = k + n;
            // A field above 254 cannot be stored, so two huge factors overflow to an infinity that
            // carries x's sign.
            if (k > 0xfe) return 1e+30f * CopySign(1e+30f, x);   /*overflow  */
            if (k > 0)                    /* normal result */
            {
                // Keeps the sign and mantissa bits and replaces only the exponent field with the
                // new k.
                x = BitConverter.Int32BitsToSingle((hx & unchecked((int)0x807fffff)) | (k << 23));
                return x;
            }

            // At -25 or below, not even a subnormal can hold the result.
            if (k <= -25)                  /*underflow  */
            {
                if (n <= 50000)
                {                   /*in case integer overflow in n+k */
                    return 1e-30f * CopySign(1e-30f, x);   /*underflow */
                }
                else
                {
                    return 1e+30f * CopySign(1e+30f, x);   /*overflow  */
                }
            }
            // Builds the value with its exponent raised by 25 so it is still normal. The multiply
            // by 2^-25 then lets the hardware round it into a subnormal.
            k += 25;                 /* subnormal result */
            {
                x = BitConverter.Int32BitsToSingle((hx & unchecked((int)0x807fffff)) | (k << 23));
                return x * 2.9802322E-08f;
            }
        }

        /// <summary>
        /// Returns value raised to exponent. The cheap special cases return early, and the general
        /// path at the end runs only for finite, non-trivial operands.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static float Pow(float value, float exponent)
        {
            int vi = BitConverter.SingleToInt32Bits(value);
            int ey = BitConverter.SingleToInt32Bits(exponent);

            // hx and hy are the bit patterns with the sign cleared. vi and ey keep the sign, so
            // signed comparisons on them also test the sign.
            int hx = vi & 0x7fffffff;
            int hy = ey & 0x7fffffff;
            // Any value to the power ±0 is 1, and +1 to any power is 1, even NaN. That is why this
            // test comes before the NaN check.
            if (hy == 0 || vi == 0x3f800000)
            {
                return 1.0F;
            }

            // Adding in double carries a NaN operand through to the result.
            if (hx > 0x7F800000 || hy > 0x7F800000) /* |x| or |y| is NaN */
                return (float)(value + (double)0 + (exponent + (double)0));

            // yisint is 0 for a non-integer exponent, 1 for an odd integer and 2 for an even
            // integer. It is only worked out when the base is negative, and it stays 0 otherwise.
            int yisint = 0;
            float z;
            float ax;
            float t, u, v, w, s, t1, t2;
            float y1, p_l, p_h;
            int i, j, k, n;

            if (vi < 0)
            {
                if (hy >= 0x4B800000) /* |y| >= 2^24 */
                    yisint = 2;
                else if (hy >= 0x3F800000) /* |y| >= 1 */
                {
                    int yExponent = (hy >> 23) - 127;
                    // Shifting out the fraction bits keeps the integer's low bit at bit 0; if
                    // shifting back restores hy, no fraction was lost. Example: y = 3.0 has
                    // yExponent 1, so 0x40400000 >> 22 = 0x101, which is odd, giving yisint = 1.
                    int intpart = (hy >> (23 - yExponent));
                    if ((intpart << (23 - yExponent)) == hy)
                        yisint = 2 - (intpart & 1);
                }
            }

            // With an infinite exponent, the result is +inf or 0 depending on whether |x| is above
            // or below 1 and on the exponent's sign. Returning exponent, or -exponent when it is
            // negative, yields +inf.
            if (hy == 0x7F800000) /* y is +-inf */
            {
                if (hx == 0x3F800000)   /* (-1)**+-inf is 1 */
                    return 1.0f;
                else if (hx > 0x3F800000)    /* (|x|>1)**+-inf = inf,0 */
                    return (ey >= 0) ? (exponent) : .0f;
                else            /* (|x|<1)**-,+inf = inf,0 */
                    return (ey < 0) ? -(exponent) : .0f;
            }

            if (hy == 0x3F800000)
            {  /* y is  +-1 */
                if (ey >= 0)
                {
                    return (value);
                }
                else
                {
                    return (1.0f / value);
                }
            }

            // The square root shortcut applies only to non-negative bases. A negative base with
            // exponent 0.5 falls through to the NaN path below.
            if (ey == 0x3f000000)
            {         /* y is  0.5 */
                if (vi >= 0)      /* set y = 0.5 */
                    return Sqrt(value);
            }
            else if (ey == 0x40000000)
            {  /* y is  2.0 */
                // Small integer exponents are done by direct multiplication; 8 is done by squaring
                // three times.
                return (value * value);
            }
            else if (ey == 0x40400000)
            {  /* y is  3.0 */
                return (value * value * value);
            }
            else if (ey == 0x41000000)
            {  /* y is  8.0 */
                float x4 = value * value * (value * value);
                return (x4 * x4);
            }

            ax = Abs(value);
            // For bases ±inf, ±0 and ±1, the result is |x| or its reciprocal; only the sign then
            // needs fixing for negative bases.
            if (hx == 0x7F800000 || hx == 0 || hx == 0x3F800000)
            { /* ax is +-inf, +-0, or +-1 */
                float y = (ax);
                if (ey < 0)
                    y = 1.0f / y;
                if (vi < 0)
                {
                    // A negative base with a non-integer exponent gives NaN through 0/0. An odd
                    // integer exponent flips the sign.
                    if (((hx - 0x3F800000) | yisint) == 0)
                    { /* (-1)**non-int is NaN */
                        y = (float)((y - y) / (y - y));
                    }
                    else if (yisint == 1)
                        y = -y;
                }
                return (y);
            }

            n = 0;
            // (vi >> 31) + 1 is zero only for a negative value, so this catches a negative base
            // with a non-integer exponent.
            if ((((vi >> 31) + 1) | yisint) == 0)
            {
                /* (x<0)**(non-int) is NaN */
                return (float)((value - value) / (value - value));
            }

            s = 1.0f;
            // s becomes -1 only for a negative base with an odd integer exponent.
            if ((((vi >> 31) + 1) | (yisint - 1)) == 0)
            {
                s = -1.0f;/* (-ve)**(odd int) */
            }

            /* |y| is HUGE */
            if (hy > 0x4d000000)
            { /* if |y| > 2**27 */
              /* over/underflow if x is not close to one */
                if (hx < 0x3F7FFFF8)
                {
                    // For |x| below 1, a negative huge exponent overflows and a positive one
                    // underflows. The test below mirrors this for |x| above 1.
                    return ey < 0 ? (float)(s * 1.0000000150474662E30 * 1.0000000150474662E30) : (float)(s * 1.0000000031710769E-30 * 1.0000000031710769E-30);
                }
                if (hx > 0x3F800007)
                {
                    return ey > 0 ? (float)(s * 1.0000000150474662E30 * 1.0000000150474662E30) : (float)(s * 1.0000000031710769E-30 * 1.0000000031710769E-30);
                }

                /* now |1-x| is tiny <= 2**-20, sufficient to compute
                   log(x) by x - x^2/2 + x^3/3 + ... */
                z = ax - 1;
                w = (float)((double)z * z * (0.5 - z * (0.3333333432674408 - z * 0.25)));
                u = 1.442688f * z;
                v = (float)(z * 7.052607543300837e-06 - w * 1.4426950216293335);
                // Clearing the low 12 mantissa bits leaves t short enough that y1 * t is exact
                // later; t2 keeps the part that was cut off.
                t = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(u + v) & unchecked((int)0xfffff000));
                t2 = v - (t - u);
            }
            else
            {
                /* Split |x| into 2**n * magnitude */
                n = 0;
                // A subnormal |x| is scaled by 2^24 so that its exponent field is meaningful, and
                // n is lowered by 24 to compensate.
                if (hx < 0x00800000)
                {
                    /* subnormal number */
                    ax *= 16777216.0F; n -= 24;
                    hx = BitConverter.SingleToInt32Bits(ax);
                }
                // n takes the unbiased exponent, and setting the exponent bits to 127 puts the
                // magnitude in [1, 2).
                n += ((hx >> 23) - 127);
                hx &= 0x007fffff;
                vi = hx | 0x3f800000;
                // j picks the reference point, 1 or 1.5, nearer the magnitude. Above the second
                // bound, the magnitude is halved toward 1 and n is raised by one to balance it.
                if (hx <= 0x1cc471)
                { /* magnitude < sqrt(3/2) */
                    j = 0;
                }
                else if (hx < 0x5db3d7)
                { /* magnitude < sqrt(3) */
                    j = 1;
                }
                else
                {
                    j = 0;
                    n += 1;
                    vi -= 0x00800000;
                }
                float magnitude = BitConverter.Int32BitsToSingle(vi);

                // v = (magnitude - c)/(magnitude + c), with c = 1 or 1.5. The log of magnitude/c
                // is a series in v, which stays small because the magnitude lies near c.
                float powNom = j == 0 ? 1.0f : 1.5f;
                float v_u = (magnitude - powNom);
                float v_d = (float)(1d / ((double)magnitude + powNom));
                v = v_u * v_d;
                // u is v with its low 12 mantissa bits cleared, and m1 below is the remainder v -
                // u computed with little rounding.
                u = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(v) & unchecked((int)0xfffff000));
                // vHigh and vLow split magnitude + powNom into a short high part and the rest, so
                // that u * vHigh can be formed without loss.
                float vHigh = BitConverter.Int32BitsToSingle(((vi >> 1) & unchecked((int)0xfffff000) | 0x20000000) + 0x00400000 + (j << 21));
                float vLow = magnitude - (vHigh - powNom);
                float m1 = v_d * (float)(v_u - (double)u * vHigh - (double)u * vLow);
                /* correction term ~ (1+x)-1-u*(x1+x2) */
                float vSquared = v * v;
                // poly2 is the higher-order part of the series in v squared, plus the correction
                // that m1 contributes.
                float poly2 = (float)((double)vSquared * vSquared * (0.6000000238418579 + vSquared * (0.4285714328289032 + vSquared * (0.3333333432674408 + vSquared * (0.2727281153202057 + vSquared * (0.23066075146198273 + vSquared * 0.20697501301765442)))))) + m1 * (u + v);
                float s_h = u * u;
                float sh2_d_u = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(3.0f + s_h + poly2) & unchecked((int)0xfffff000));
                float sh2_d = poly2 - (sh2_d_u - 3.0f - s_h);
                u = u * sh2_d_u;
                v = (float)((double)m1 * sh2_d_u + (double)sh2_d * v);
                float pHigh = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(u + v) & unchecked((int)0xfffff000));
                float vLow2 = v - (pHigh - u);
                // Converts the log to base 2, keeping high and low parts apart. When j = 1, a
                // constant term for the 1.5 reference point is added in both parts.
                float cpHigh = 0.96191406f * pHigh;
                float cpLow = (float)(-0.00011736857413779944 * pHigh + vLow2 * 0.9617967009544373) + (j == 0 ? 0.0f : 1.5632208e-06f);
                float tPart1 = n;
                float huge2Part = (j == 0) ? 0.0f : 0.58496094f;
                // t is n plus the base-2 log, truncated to a short high part; t2 is the rest, so t
                // + t2 approximates log2 |x|.
                t = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(cpHigh + cpLow + huge2Part + tPart1) & unchecked((int)0xfffff000));
                t2 = cpLow - (t - tPart1 - huge2Part - cpHigh);
            }

            /* split up y into y1+y2 and compute (y1+y2)*(t1+t2) */
            y1 = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(exponent) & unchecked((int)0xfffff000));
            // Because y1 and t both have 12 low bits cleared, p_h = y1 * t is exact. p_l gathers
            // the remaining cross terms in double.
            p_l = (float)(((double)exponent - y1) * t + (double)exponent * t2);
            p_h = y1 * t;
            z = p_l + p_h;
            j = BitConverter.SingleToInt32Bits(z);
            // For positive floats, a larger value has a larger bit pattern, so comparing j as an
            // int compares z against 128.
            if (j > 0x43000000)
            { /* if z > 128 */
                return (float)(s * 1.0000000150474662E30 * 1.0000000150474662E30); /* overflow */
            }
            else if (j == 0x43000000)
            { /* if z == 128 */
                // At exactly 128, overflow depends on whether the rounding in z = p_l + p_h hid a
                // true sum above 128.
                if (p_l + 4.299566569443414e-08 > (double)z - p_h)
                {
                    return (float)(s * 1.0000000150474662E30 * 1.0000000150474662E30); /* overflow */
                }
            }
            else if ((j & 0x7fffffff) > 0x43160000)
            { /* z < -150 */
                return (float)(s * 1.0000000031710769E-30 * 1.0000000031710769E-30); /* underflow */
            }
            else if (j == unchecked((int)0xc3160000))
            { /* z == -150 */
                if (p_l <= (double)z - p_h)
                {
                    return (float)(s * 1.0000000031710769E-30 * 1.0000000031710769E-30); /* underflow */
                }
            }
            /*
             * compute 2**(p_h+p_l)
             */
            i = j & 0x7fffffff;
            k = (i >> 23) - 127;
            n = 0;
            if (i > 0x3f000000)
            {   /* if |z| > 0.5, set n = [z+0.5] */
                n = j + (0x00800000 >> (k + 1));
                k = ((n & 0x7fffffff) >> 23) - 127; /* new k for n */
                t = BitConverter.Int32BitsToSingle(unchecked(n & ~(0x007fffff >> k)));
                n = ((n & 0x007fffff) | 0x00800000) >> (23 - k);
                if (j < 0)
                    n = -n;
                p_h -= t;
            }
            // t keeps only the high bits of the fraction, so that u = t * ln2 carries little
            // rounding; v holds the low remainder.
            t = BitConverter.Int32BitsToSingle(BitConverter.SingleToInt32Bits(p_l + p_h) & unchecked((int)0xffff8000));
            u = t * 0.69314575f;//lg2
            v = (float)((p_l - ((double)t - p_h)) * 0.6931471824645996 + t * 1.4286065379565116e-06);
            z = u + v;
            w = v - (z - u);
            t = z * z;
            // uu is e raised to z = u + v, computed in a rational form with w as a low-order
            // correction, which equals 2 raised to the fraction.
            t1 = z - t * (float)(0.1666666716337204 + t * (t * (6.61375597701408e-05 + t * (t * 4.138136944220605e-08 - 1.6533901998627698e-06)) - 0.002777777777777778));
            float uu = (float)(1d - ((double)z * t1 / (t1 - 2d) - (w + (double)z * w) - z));
            // Adds n directly to uu's exponent field. A positive field means a normal float;
            // otherwise __scalbnf does the scaling with subnormal rounding.
            i = BitConverter.SingleToInt32Bits(uu) + (n << 23);
            return s * (((i >> 23) > 0) ? BitConverter.Int32BitsToSingle(i) : __scalbnf(uu, n));

        }

    }
}
