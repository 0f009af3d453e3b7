/*
 * String defaults. DllName is an instance field and the rest are static, so only DllName needs an
 * object to read it.
 */
namespace Utility.Assets
{
    public  class Configuration
    {
        public string DllName = "libbiodaq.so";
        public static string DriveName = "D";
        public static string WriteLog = "0";
        public static string AdvantechDediceNumber = "0";
    }
}
