/*
 * Drives a digital I/O card through the BDaq48 wrapper as the lane's LaneDeviceController.
 * StartInitialize first lists the installed devices that have at least one output-typed port. It
 * then opens the device number given earlier to SetDeviceID with write access, keeps that handle
 * in the config parameter and takes DIO module 0 into mydio. WriteCoil, ReadCoil and ReadPort all
 * go through mydio, so SetDeviceID and a successful StartInitialize must come before them. Single
 * bits are addressed as a port plus a bit from 0 to 7, and each write is a read-modify-write
 * through the static bits array.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using Rallelor.TollExpert.Library.Classes.BDaq48;

namespace ESCPOSControllDriver.Advantech48
{
    /// <summary>
    /// Reached through InstanceAd48 or with new, since the constructor is public; instances made
    /// with new are separate from the shared one, though all of them share the static bits buffer.
    /// </summary>
    public sealed class Advantech48 : LaneDeviceIOCardController.LaneDeviceController
    {
        #region private field

        /// <summary>
        /// Volatile, so the double-checked lock in InstanceAd48 never hands out a reference before
        /// its fields are set.
        /// </summary>
        private static volatile Advantech48 instanceAd48;
        /// <summary>
        /// Filled by CreateDeviceList with output-capable device numbers; m_deviceCount counts the
        /// filled slots out of 256.
        /// </summary>
        private int[] m_deviceNumList;
        /// <summary>
        /// The device number from SetDeviceID; StartInitialize opens this number, not an entry from
        /// the list.
        /// </summary>
        private int m_IOCardDeviceID;
        private char[] m_description;
        /// <summary>
        /// Holds the open device handle and the refresh flag, which tells whether a device is
        /// active.
        /// </summary>
        private ConfigParameter m_deviceParameter;
        public uint m_deviceCount;
        public bool OKFirstPress = false;
        private ErrorCode ret;
        private BDaqDevice mydevice;
        private BDaqDio mydio;
        private int myportCount;
        private ConfigParameter myconfigParameter;
        /// <summary>
        /// Scratch bits for one port, index 0 least significant, shared by every instance;
        /// WriteCoil fills it and ConvertToDecimal packs it.
        /// </summary>
        private static int[] bits = new int[8];

        #endregion

        #region property

        public ConfigParameter configureParameter
        {
            get { return m_deviceParameter; }
        }

        #endregion
        #region "Singleton Implementation"
        private static object syncRoot = new Object();
        XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// The outer null test skips the lock once the instance exists, and the inner one stops two
        /// threads that both saw null from building two instances.
        /// </summary>
        public static Advantech48 InstanceAd48
        {
            get
            {
                if (instanceAd48 == null)
                {
                    lock (syncRoot)
                    {
                        if (instanceAd48 == null)
                            instanceAd48 = new Advantech48();
                    }
                }
                return instanceAd48;
            }
        }

        #endregion

        #region constructor

        public Advantech48()
        { }
        #endregion

        #region private method

        public override void StartInitialize()
        {
            int deviceIndex = 0;
            m_deviceNumList = new int[256];

            m_description = new char[50];
            m_deviceCount = 0;
            // The fresh parameter set keeps only the earlier device handle, so the open below can
            // close it before it stores the new one.
            m_deviceParameter = new ConfigParameter { deviceHandle = m_deviceParameter.deviceHandle };
            OKFirstPress = false;
            ret = ErrorCode.Success;

            m_deviceParameter.refresh = false;

            CreateDeviceList();

            // With configureIsClick set, the scan leaves deviceIndex at the matching entry or at
            // m_deviceCount. Without it, finding no output-capable device ends the call with
            // refresh still false.
            if (m_deviceParameter.configureIsClick)
            {
                for (deviceIndex = 0; deviceIndex < m_deviceCount; ++deviceIndex)
                {
                    if (m_deviceNumList[deviceIndex] == m_deviceParameter.deviceNumber) break;
                }
            }
            else
            {
                if (m_deviceCount == 0)
                    return;
            }

            bool activeDevice = false;
            if (m_deviceCount != 0)
            {
                m_deviceParameter.deviceNumber = m_IOCardDeviceID;

                BDaqDevice deviceHandle;
                // On failure nothing is stored and the exception shows the code as eight hex
                // digits, e.g. a code of 5 appears as 0x00000005.
                ret = BDaqDevice.Open(m_deviceParameter.deviceNumber, AccessMode.ModeWriteWithReset, out deviceHandle);

                if (ret == ErrorCode.Success)
                {
                    activeDevice = true;

                    // Closes the handle from an earlier StartInitialize, so only one handle stays
                    // open.
                    if (m_deviceParameter.deviceHandle != null)
                    {
                        m_deviceParameter.deviceHandle.Close();
                    }

                    m_deviceParameter.deviceHandle = deviceHandle;

                    OKFirstPress = true;
                }
                else
                {
                    throw new Exception("Device " + m_deviceParameter.deviceNumber + " did not open: error 0x" + ((uint)ret).ToString("X8"));
                }

                // Writes the opened device number to test.txt in a folder taken from a regex match
                // on the assembly's code base.
                string codeBase = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(?<!fil)[A-Za-z]:\\+[\S\s]*?(?=\\+gfdgfdgfdgfd)");
                string path1 = reg.Match(codeBase).Value;
                string path = System.IO.Path.Combine(path1, "test.txt");
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path))
                {
                    sw.WriteLine(deviceHandle.DeviceNumber);
                }
            }

            /* Update output bits if device isactive */
            if (activeDevice)
                InitializeBits();

            // refresh is the active flag that NotInitialize clears; the block below runs only when
            // a handle was opened.
            m_deviceParameter.refresh = activeDevice;

            if (m_deviceParameter.refresh)// if there is device
            {
                myconfigParameter = this.configureParameter;
                mydevice = myconfigParameter.deviceHandle;

                // The length is in bytes and the buffer holds two-byte chars, so it is halved,
                // e.g. 20 bytes give 10 chars. Math.Max keeps at least one slot, so the last index
                // used below exists.
                int len = mydevice.Property.GetLength(PropertyId.CFG_Description);
                len = len / 2;
                m_description = new char[Math.Max(len, 1)];
                ret = mydevice.Property.Get(PropertyId.CFG_Description, len, m_description);
                BioFailed(ret);
                // The final char becomes ')' to close the "Instant DO - Run(" text built from the
                // description.
                m_description[m_description.Length - 1] = ')';
                StringBuilder sb = new StringBuilder();
                System.String strDescrip;
                sb.Append(m_description);
                strDescrip = sb.ToString();
                System.String strItem = "Instant DO - Run(" + strDescrip;

                // create synchronous DIO object and select the first port with output feature
                ret = mydevice.GetModule(0, out mydio);
                // mydio, module 0, is the DIO object that every read and write method uses; if
                // getting it fails, the port count is not read.
                if (BioFailed(ret))
                    return;

                // read count
                ret = mydio.Property.Get(PropertyId.CFG_FeaturePortsCount, out myportCount);
                BioFailed(ret);
            }
            return;
        }

        public override void NotInitialize()
        {
            m_deviceParameter.refresh = false;
        }

        /// <summary>
        /// Walks the linkage list by index until the API reports device number -1. Each device
        /// reported with success is opened read-only and added to m_deviceNumList when any port
        /// type of its DIO module 0 is non-zero. Only one handle is open at a time: the previous
        /// one is closed before the next open, and finally closes the last one even on an
        /// exception.
        /// </summary>
        private void CreateDeviceList()
        {

            BDaqDevice deviceHandle = null;
            BDaqDio deviceDio = null;
            int linkageNum = 0;
            int deviceNumber = 0;
            int deviceDescriptionLen;
            StringBuilder deviceDescription = new StringBuilder(100);

            try
            {

                do
                {
                    ErrorCode errorCode = BDaqApi.AdxDeviceGetLinkageInfo(-1, linkageNum++, out deviceNumber, deviceDescription, out deviceDescriptionLen);

                    if (errorCode == ErrorCode.Success)//if device number is successed but no mean there is a device//
                    {
                        bool bDAoutput = false;
                        //open device first//
                        if (deviceHandle != null)
                        {
                            deviceHandle.Close();
                            deviceHandle = null;
                        }

                        if (BDaqDevice.Open(deviceNumber, AccessMode.ModeRead, out deviceHandle)
                            == ErrorCode.Success
                                && deviceHandle.GetModule(0, out deviceDio) == ErrorCode.Success)
                        {
                            int portCount;
                            ret = deviceDio.Property.Get(PropertyId.CFG_FeaturePortsCount, out portCount);
                            if (!BioFailed(ret))
                            {
                                byte[] portType = new byte[portCount];
                                ret = deviceDio.Property.Get(PropertyId.CFG_FeaturePortsType, portCount, portType);
                                if (!BioFailed(ret))
                                {
                                    for (int i = 0; i < portCount; ++i)
                                    {
                                        if (portType[i] != 0)
                                        {
                                            bDAoutput = true;
                                            break;
                                        }
                                    }
                                    if (bDAoutput == true)
                                    {
                                        m_deviceNumList[m_deviceCount++] = deviceNumber;
                                    }
                                }
                            }

                        } //end open device
                    }// enumerate succeeded
                } while (deviceNumber != -1);

                return;

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (deviceHandle != null)
                    deviceHandle.Close();
                deviceHandle = null;
                deviceDio = null;
                deviceDescription = null;
            }
        }

        //..............................................
        private static Boolean BioFailed(ErrorCode err)
        {
            // Codes whose unsigned value is 0xE0000000 or above count as failures, and lower codes
            // pass, e.g. 0xE0000001 fails and 0 passes.
            return (uint)err >= 0xE0000000u;
        }

        /// <summary>
        /// Packs bits into one number, with bit i weighted by 2^i, e.g. bits {1,0,1,0,0,0,0,0} give
        /// 1 + 4 = 5. An entry other than 0 or 1 scales its weight, so the sum can pass 255.
        /// </summary>
        private int ConvertToDecimal()
        {
            int Decimal = 0;
            try
            {
                for (int bit = 0; bit < 8; bit++)
                {
                    Decimal = Decimal + bits[bit] * (int)Math.Pow(2, bit);
                }
                return Decimal;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void InitializeBits()
        {
        }
        #endregion

        #region method

        /// <summary>
        /// Set device id
        /// </summary>
        /// <param name="iDeviceID"></param>
        public override void SetDeviceID(int iDeviceID)
        {
            try
            {
                // Must be set before StartInitialize, which opens this number.
                m_IOCardDeviceID = iDeviceID;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Write value to IO Card Port no
        /// </summary>
        /// <param name="PortAddress"></param>
        /// <param name="BitAddress"></param>
        /// <param name="Value"></param>
        public override void WriteCoil(int PortAddress, int BitAddress, int Value)
        {
            try
            {
                // Start from the port's present bits, so that no other port's bits are written to it.
                Byte Present;
                // Reading the port first lets the seven bits that are not addressed go back out
                // unchanged.
                mydio.DoRead(PortAddress, out Present);
                for (int bit = 0; bit < 8; bit++)
                    bits[bit] = (Present >> bit) & 1;
                // A BitAddress outside 0 to 7 throws IndexOutOfRangeException. A Value other than
                // 0 or 1 can push the sum past 255, e.g. Value 2 at bit 7 gives at least 256, and
                // Convert.ToByte then throws OverflowException.
                bits[BitAddress] = Value;
                Byte Output = Convert.ToByte(ConvertToDecimal());

                mydio.DoWrite(PortAddress, Output); // write

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Read value from IO Card Port no
        /// </summary>
        /// <param name="PortAddress"></param>
        /// <param name="BitAddress"></param>
        /// <returns></returns>
        public override int ReadCoil(int PortAddress, int BitAddress)
        {
            Byte data; // to parse data
            int value = 1; // mean device off
            try
            {
                // A failed read returns the default of 1 instead of throwing.
                if (mydio.DoRead(PortAddress, out data) == ErrorCode.Success)
                {
                    //data = 8bit
                    String s = (Convert.ToString(data, 2)).PadLeft(8, '0');

                    // The padded string puts the most significant bit first, so bit b sits at
                    // index 7 - b. For example, data 5 gives "00000101": bit 0 reads s[7] = 1 and
                    // bit 1 reads s[6] = 0. A BitAddress outside 0 to 7 throws.
                    value = int.Parse(s[7 - BitAddress].ToString());
                }
                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //Added on 25 Aug 2013
        public override ArrayList ReadPort(int PortAddress)
        {
            // Returns the port's eight bits as ints, most significant first, so index 0 holds bit
            // 7; e.g. 5 gives 0,0,0,0,0,1,0,1. A failed read returns an empty list.
            Byte data_l  = new Byte(); // to do read data
            ArrayList value = new ArrayList();

            try
            {
                if (mydio.DoRead(PortAddress, out data_l) == ErrorCode.Success)
                {
                    String s = (Convert.ToString(data_l, 2)).PadLeft(8, '0');
                    foreach (char c in s.ToCharArray())
                    {
                        value.Add(int.Parse(c.ToString()));
                    }
                }
                return value;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // The return value has already been taken, so clearing the local does not clear
                // what the caller gets.
                value = null;
            }
        }
        #endregion

    }
}
