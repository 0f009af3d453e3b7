/*
 * Settings for one device: its handle, its number and two flags. Because this is a struct,
 * assigning it copies every field.
 */
using Rallelor.TollExpert.Library.Classes.BDaq48;

namespace ESCPOSControllDriver.Advantech48
{
    public struct ConfigParameter
    {
        public BDaqDevice deviceHandle;
        public int deviceNumber;
        public bool refresh;
        public bool configureIsClick;
    }
}
