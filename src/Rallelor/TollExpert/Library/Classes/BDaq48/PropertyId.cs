/*
 * The properties read from a card (its description) and from its DIO module (the number of
 * ports and each port's type).
 */
namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public enum PropertyId
    {
        CFG_Description = 1,
        CFG_FeaturePortsCount = 2,
        CFG_FeaturePortsType = 3
    }
}
