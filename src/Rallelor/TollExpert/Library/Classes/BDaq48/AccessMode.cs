/*
 * How a card is opened: to read it, or to write it with its outputs reset.
 */
namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public enum AccessMode
    {
        ModeRead = 0,
        ModeWriteWithReset = 2
    }
}
