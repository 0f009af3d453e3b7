/*
 * Stand-in for the camera maker's SDK (NetSDKCS), which can't be had here: the callback types that
 * the program keeps, the snapshot parameters and the disconnect event type, and Init, which starts
 * the SDK with the callback that tells of a lost device.
 */
using System;

namespace NetSDKCS
{
    public delegate void fDisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);

    public delegate void fRealDataCallBackEx(IntPtr lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, int param, IntPtr dwUser);

    public delegate void fRealPlayDisConnectCallBack(IntPtr lOperateHandle, EM_REALPLAY_DISCONNECT_EVENT_TYPE dwEventType, IntPtr param, IntPtr dwUser);

    public delegate void fSnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, uint RevLen, uint EncodeType, uint CmdSerial, IntPtr dwUser);

    public enum EM_REALPLAY_DISCONNECT_EVENT_TYPE
    {
    }

    public struct NET_SNAP_PARAMS
    {
    }

    public static class NETClient
    {
        private static fDisConnectCallBack disConnect;

        /// <summary>
        /// Starts the SDK; answers whether it started, which it does once it has a disconnect
        /// callback to call.
        /// </summary>
        public static bool Init(fDisConnectCallBack cbDisConnect, IntPtr dwUser, object stuInitParam)
        {
            disConnect = cbDisConnect;
            return disConnect != null;
        }
    }
}
