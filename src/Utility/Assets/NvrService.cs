/*
 * An empty service class that holds no state; its constructor runs no code.
 */
using NetSDKCS;

namespace Utility.Assets
{
    public class NvrService
    {
        public NvrService()
        {

        }
    }
}
