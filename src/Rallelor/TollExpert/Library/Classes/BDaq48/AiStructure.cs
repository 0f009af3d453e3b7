/*
 * Describes numeric ranges and the ways a counter channel can measure frequency. MathInterval
 * stores its bounds as doubles and its segment kind as a plain int, which can hold a
 * MathIntervalType value cast to int. A left flag (0, 4 or 8) is ORed with a right flag (0, 1 or
 * 2), so LCBROB is 4 | 2 = 6. Several names share 0 and the combined names equal the sums of
 * single flags, so turning a value back into text may return any of its aliases.
 * FreqMeasureMethod.AutoAdaptive is 0, the value of an unset field.
 */
using System;
using System.Xml.Serialization;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    /// <summary>
    /// Math interval with a segment type and lower and upper bounds.
    /// </summary>
    public struct MathInterval
    {
        /// <summary>
        /// Type is a plain int, so a MathIntervalType must be cast: (int)MathIntervalType.LCBRCB
        /// gives 5, which is left closed 4 plus right closed 1. Nothing here rejects values outside
        /// the defined combinations.
        /// </summary>
        public int Type;
        /// <summary>
        /// A default MathInterval has Type 0, which equals both Boundless and LOSROS, and both
        /// bounds 0.
        /// </summary>
        public double Min;
        public double Max;
    }

    /// <summary>
    /// Different segment types of math interval.
    /// </summary>
    [Flags]
    public enum MathIntervalType
    {
        /// <summary>
        /// A right open set.
        /// </summary>
        RightOpenSet = 0,
        /// <summary>
        /// A right closed boundary.
        /// </summary>
        RightClosedBoundary = 1,
        /// <summary>
        /// A right open boundary.
        /// </summary>
        RightOpenBoundary = 2,
        /// <summary>
        /// A left open set.
        /// </summary>
        LeftOpenSet = 0,
        /// <summary>
        /// A left closed boundary.
        /// </summary>
        LeftClosedBoundary = 4,
        /// <summary>
        /// A left open boundary.
        /// </summary>
        LeftOpenBoundary = 8,
        /// <summary>
        /// Boundless.
        /// </summary>
        Boundless = 0,
        /// <summary>
        /// A left open set and right open set.
        /// </summary>
        LOSROS = 0,
        /// <summary>
        /// A left open set and right closed boundary.
        /// </summary>
        LOSRCB = 1,
        /// <summary>
        /// A left open set and right open boundary.
        /// </summary>
        LOSROB = 2,
        /// <summary>
        /// A left closed boundary and right open set.
        /// </summary>
        LCBROS = 4,
        /// <summary>
        /// A left closed boundary and right closed boundary.
        /// </summary>
        LCBRCB = 5,
        /// <summary>
        /// A left closed boundary and right open boundary.
        /// </summary>
        LCBROB = 6,
        /// <summary>
        /// A left open boundary and right open set.
        /// </summary>
        LOBROS = 8,
        /// <summary>
        /// A left open boundary and right closed boundary.
        /// </summary>
        LOBRCB = 9,
        /// <summary>
        /// A left open boundary and right open boundary.
        /// </summary>
        LOBROB = 10, // 0x0000000A
    }

    /// <summary>
    /// Enumerates the freqeuncy measure method of a counter channel.
    /// </summary>
    public enum FreqMeasureMethod
    {
        /// <summary>
        /// Specify the method of counting pulse by system time
        /// </summary>
        CountingPulseBySysTime = 1,
        /// <summary>
        /// Specify the method of counting pulse by device clock
        /// </summary>
        CountingPulseByDevTime = 2,
        /// <summary>
        /// Specify the method of measuring period inverse
        /// </summary>
        PeriodInverse = 3,
        /// <summary>
        /// Let the driver to choose a optimal method based on the input signal to obtain an accurate result
        /// </summary>
        AutoAdaptive = 0
    }
}
