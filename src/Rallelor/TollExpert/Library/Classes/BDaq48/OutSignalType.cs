using System.Xml.Serialization;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    /// <summary>
    /// Arguments used to output port condition.
    /// </summary>
    public enum OutSignalType
    {
        /// <summary>
        /// Represents none of the conditions.
        /// </summary>
        OutSignalNone,
        /// <summary>
        /// Represents to output the state of the chip property defined
        /// </summary>
        ChipDefined,
        /// <summary>
        /// Represents a negative chip property defined state output
        /// </summary>
        NegChipDefined,
        /// <summary>
        /// Represents outputs a positive pulse .
        /// </summary>
        PositivePulse,
        /// <summary>
        /// Represents outputs a negative pulse.
        /// </summary>
        NegativePulse,
        /// <summary>
        /// Represents outputs a signal toggled from low.
        /// </summary>
        ToggledFromLow,
        /// <summary>
        /// Represents outputs a signal toggled from high.
        /// </summary>
        ToggledFromHigh,
    }
}
