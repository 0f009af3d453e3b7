/*
 * Drives a lane gate through two output bits placed next to a configured bit, and reads its state
 * from a separate status input; a violation input at a fixed address is read here as well. Each
 * write goes through WriteCoil, which on the Advantech48 controller keeps the port's other bits.
 */
using System;

namespace LaneDeviceIOCardController
{
    public class DeviceGate
    {
        private int PortGateAdd;
        private int BitGateAdd;
        private int PortStatusAdd;
        private int BitStatusAdd;
        LaneDeviceController Ldc;

        public DeviceGate(LaneDeviceController LDC, int GatePortAddress, int GateBitAddress, int StatusPortAddress, int StatusBitAddress)
        {
            Ldc = LDC;
            PortGateAdd = GatePortAddress;
            BitGateAdd = GateBitAddress;
            PortStatusAdd = StatusPortAddress;
            BitStatusAdd = StatusBitAddress;
        }

        // The gate's up output is the bit after the configured one, its down output the next.
        public void DeviceGateUp()
        {

            try
            {
                // Clears the down output and waits 200 ms before it sets the up output, so this
                // method never sets both at once; the up output stays set. For example, BitGateAdd
                // 3 clears bit 5, then sets bit 4, and on Advantech48 BitGateAdd must be 5 or
                // less.
                Ldc.WriteCoil(PortGateAdd, BitGateAdd + 2, 0);
                System.Threading.Thread.Sleep(200);
                
                Ldc.WriteCoil(PortGateAdd, BitGateAdd + 1, 1);


            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void DeviceGateDown()
        {

            try
            {
                // Clears the up output, then after 250 ms pulses the down output for 350 ms, so
                // unlike up, down is off again when the method returns.
                Ldc.WriteCoil(PortGateAdd, BitGateAdd + 1, 0);
                System.Threading.Thread.Sleep(250);
                Ldc.WriteCoil(PortGateAdd, BitGateAdd + 2, 1);
                System.Threading.Thread.Sleep(350);
                Ldc.WriteCoil(PortGateAdd, BitGateAdd + 2, 0);

            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public int DeviceGetStatus()
        {
            try
            {
                return Ldc.ReadCoil(PortStatusAdd, BitStatusAdd);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //Added on 03 Jan 2013
        //To check whether the lane is in Violation mode
        public int GetViolationAlarmStatus()
        {
            try
            {
                // Reads fixed port 0 bit 6, whatever addresses the constructor received.
                return Ldc.ReadCoil(0, 6);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
