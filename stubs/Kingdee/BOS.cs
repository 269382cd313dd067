// Stand-in for the platform: the types of this namespace that src/ uses, with only the members its calls need.
using System;

namespace Kingdee.BOS
{
    /// <summary>
    /// The platform's session context: who calls, on which data centre. The helpers only hand it on.
    /// </summary>
    public class Context
    {
    }

    /// <summary>
    /// The platform's numeric helpers.
    /// </summary>
    public static class MathUtil
    {
        /// <summary>
        /// Rounds value to precision decimal places by roundMode.
        /// </summary>
        public static decimal Round(decimal value, int precision, RoundMode roundMode)
        {
            switch (roundMode)
            {
                case RoundMode.AwayFromZero:
                    return Math.Round(value, precision, value < 0 ? MidpointRounding.ToNegativeInfinity : MidpointRounding.ToPositiveInfinity);
                case RoundMode.ToZero:
                    return Math.Round(value, precision, MidpointRounding.ToZero);
                default:
                    return Math.Round(value, precision, MidpointRounding.AwayFromZero);
            }
        }
    }

    /// <summary>
    /// How MathUtil.Round treats the digits it drops.
    /// </summary>
    public enum RoundMode
    {
        /// <summary>Half away from zero.</summary>
        MidPointRounding,
        /// <summary>Up, away from zero, whatever the dropped digits.</summary>
        AwayFromZero,
        /// <summary>Down, toward zero: the dropped digits are cut off.</summary>
        ToZero
    }

    /// <summary>
    /// The subsystem a resource text belongs to.
    /// </summary>
    public enum SubSystemType
    {
        MFG
    }
}
