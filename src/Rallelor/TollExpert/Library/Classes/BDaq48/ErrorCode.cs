/*
 * What a driver call answers: Success, or a failure code at or above 0xE0000000.
 */
namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public enum ErrorCode : uint
    {
        Success = 0
    }
}
