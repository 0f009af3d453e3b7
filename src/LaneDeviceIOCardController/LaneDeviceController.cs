/*
 * Abstract I/O card interface where each coil is addressed by port and bit, read as an int and
 * written with an int value.
 */
using System.Collections;

namespace LaneDeviceIOCardController
{
    public abstract class LaneDeviceController
    {
        public abstract void StartInitialize();
        public abstract void SetDeviceID(int iDeviceID);
        public abstract void WriteCoil(int PortAdd, int BitAddress, int ParamterVal);
        public abstract int ReadCoil(int PortAdd, int BitAddress);
        public abstract ArrayList ReadPort(int PortAddress);
        public abstract void NotInitialize();
    }    
}
