/*
 * Groups the lane's sensor inputs (loops, axle sensors, height, door and WIM signals) as
 * single-bit reads on a LaneDeviceController. Each getter reads a fixed port and bit written into
 * it, and the addresses given to the constructor take no part. Getters named GetWim catch any
 * exception and return 0, while the others rethrow. Some getters share an input: port 3 bit 0
 * backs both GetAVCDoor and GetWimLoopStatus.
 */
using System;

namespace LaneDeviceIOCardController
{
    public class DeviceLoop
    {
        private int PortloopAdd;
        private int BitloopAdd;
        LaneDeviceController ldc;
        public DeviceLoop(LaneDeviceController LDC, int PortLoopAddress, int BitLoopAddress)
        {
            ldc = LDC;
            PortloopAdd = PortLoopAddress;
            BitloopAdd = BitLoopAddress;
        }

        public int GetStatus()
        {
            try
            {
                // Across these classes, port 0 bits 1 to 7 and port 1 bits 0 to 6 are all read by
                // fixed-address getters, so a new input there would collide with one of them.
                return ldc.ReadCoil(0, 1);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        //Added on 03 Jan 2013
        public int GetAxleSensor1Status()
        {
            try
            {
                // Axle sensors 1 and 2 are the neighbouring bits 3 and 4 of port 0.
                return ldc.ReadCoil(0, 3);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        //Added on 03 Jan 2013
        public int GetAxleSensor2Status()
        {
            try
            {
                return ldc.ReadCoil(0, 4);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        public int GetAVCDoor()
        {
            try
            {
                // Same input as GetWimLoopStatus; here a failure is rethrown, while there it
                // becomes 0.
                return ldc.ReadCoil(3, 0);
            }
            catch (Exception e)
            {

                throw e;
            }
        }



        public int GetExistLoop()
        {
            try
            {
                return ldc.ReadCoil(0, 2);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetDoorSwitch()
        {
            try
            {
                // Port 1 bit 3 lies between H4 at bit 2 and the MBC input that DeviceMBCController
                // reads at bit 4.
                return ldc.ReadCoil(1, 3);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Added on 20 Nov 2015 for Additional WIM Units setting
        /// </summary>
        public static DeviceServiceController DSC { get; set; }

        public int GetH1Status()
        {
            try
            {
                // H1 to H4 cross a port boundary: H1 is port 0 bit 7, and H2 to H4 are port 1 bits
                // 0 to 2.
                return ldc.ReadCoil(0, 7);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //0,7 is for the WIM 4C side sensor (H1)
        public int GetH2Status()
        {
            try
            {
                return ldc.ReadCoil(1, 0);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetH3Status()
        {
            try
            {
                return ldc.ReadCoil(1, 1);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public int GetH4Status()
        {
            try
            {
                return ldc.ReadCoil(1, 2);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetDWD1Status()
        {
            try
            {
                // DWD1 and DWD2 are port 1 bits 5 and 6.
                return ldc.ReadCoil(1, 5);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetDWD2Status()
        {
            try
            {
                return ldc.ReadCoil(1, 6);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Will receive the loop signal
        /// Return 0 for no disturbance, 1 for disturbance on vehicle surface or tire
        /// </summary>
        public int GetWimLoopStatus()
        {
            // Starts at 0 and the catch resets it to 0, so an exception reads the same as no
            // disturbance. On the Advantech48 controller a failed DoRead instead returns 1 without
            // throwing, which reads as disturbance.
            int WimLoopValue = 0;
            try
            {
                WimLoopValue = ldc.ReadCoil(3, 0);
            }
            catch
            {
                WimLoopValue = 0;
            }
            return WimLoopValue;
        }

        public int GetWimAxl1Status()
        {
            int WimAxl1Value = 0;
            try
            {
                WimAxl1Value = ldc.ReadCoil(3, 1);
            }
            catch
            {
                WimAxl1Value = 0;
            }
            return WimAxl1Value;
        }

        public int GetWimAxl2Status()
        {
            int WimAxl2Value = 0;
            try
            {
                WimAxl2Value = ldc.ReadCoil(3, 2);
            }
            catch
            {
                WimAxl2Value = 0;
            }
            return WimAxl2Value;
        }

        public int GetWimHSSP1Status()
        {
            int WimHSSP1Value = 0;
            try
            {
                // HSSP1, HSSP2 and HSSP3 all read port 3 bit 3, so for one input state they return
                // the same value.
                WimHSSP1Value = ldc.ReadCoil(3, 3);
            }
            catch
            {
                WimHSSP1Value = 0;
            }
            return WimHSSP1Value;
        }

        public int GetWimHSSP2Status()
        {
            int WimHSSP2Value = 0;
            try
            {
                WimHSSP2Value = ldc.ReadCoil(3, 3);
            }
            catch
            {
                WimHSSP2Value = 0;
            }
            return WimHSSP2Value;
        }

        public int GetWimHSSP3Status()
        {
            int WimHSSP3Value = 0;
            try
            {
                WimHSSP3Value = ldc.ReadCoil(3, 3);
            }
            catch
            {
                WimHSSP3Value = 0;
            }
            return WimHSSP3Value;
        }

        public int GetWimHSSP4Status()
        {
            int WimHSSP4Value = 0;
            try
            {
                // HSSP4, HSSP5 and HSSP6 all read port 3 bit 4, so they return the same value for
                // one input state.
                WimHSSP4Value = ldc.ReadCoil(3, 4);
            }
            catch
            {
                WimHSSP4Value = 0;
            }
            return WimHSSP4Value;
        }

        public int GetWimHSSP5Status()
        {
            int WimHSSP5Value = 0;
            try
            {
                WimHSSP5Value = ldc.ReadCoil(3, 4);
            }
            catch
            {
                WimHSSP5Value = 0;
            }
            return WimHSSP5Value;
        }

        public int GetWimHSSP6Status()
        {
            int WimHSSP6Value = 0;
            try
            {
                WimHSSP6Value = ldc.ReadCoil(3, 4);
            }
            catch
            {
                WimHSSP6Value = 0;
            }
            return WimHSSP6Value;
        }
    }
}
