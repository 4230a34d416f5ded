/*
 * Lists the serial port devices currently attached by calling SetupAPI and the registry through
 * P/Invoke. For each device it returns the port name from the device's hardware registry key, plus
 * its description and hardware ID. GetAllCOMPorts opens one device information set for the ports
 * GUID and walks it by index until SetupDiEnumDeviceInfo fails. It passes that set handle and the
 * per-device data to the three readers, then destroys the set in a finally block once every device
 * has been read. Every string is read into a 256-character StringBuilder, and a read that fails
 * leaves that field as an empty string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Communication
{
    internal class Win32DeviceMgmt
    {

        #region Interop defines
        /// <summary>
        /// Only DIGCF_PRESENT is passed below, without DIGCF_DEVICEINTERFACE, so the GUID is
        /// treated as a setup class and devices that are not plugged in are left out.
        /// </summary>
        private const UInt32 DIGCF_PRESENT = 2;
        private const UInt32 DIGCF_DEVICEINTERFACE = 16;

        //Property identifiers

        //Use with SetupDiGetDeviceRegistryProperty
        private const UInt32 SPDRP_DEVICEDESC = 0x00000000; // DeviceDesc (R/W)
        private const UInt32 SPDRP_HARDWAREID = 0x00000001; // HardwareID (R/W)

        /// <summary>
        /// DICS_FLAG_GLOBAL together with DIREG_DEV opens the device's global hardware key, which
        /// is where the PortName value is read.
        /// </summary>
        private const UInt32 DICS_FLAG_GLOBAL = 0x00000001;
        private const UInt32 DIREG_DEV = 0x00000001;        // Open/Create/Delete device key

        private const uint KEY_QUERY_VALUE = 0x0001;


        // GUID for COM ports

        private const string GUID_DEVINTERFACE_COMPORT = "4D36E978-E325-11CE-BFC1-08002BE10318";

        /// <summary>
        /// The sequential layout mirrors the native structure; cbSize must hold Marshal.SizeOf of
        /// it before each enumeration call, and because of the pointer-sized Reserved field that
        /// size differs between 32- and 64-bit processes, so it is computed at run time.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential)]
        private struct SP_DEVINFO_DATA
        {
            public Int32 cbSize;
            public Guid ClassGuid;
            public Int32 DevInst;
            public UIntPtr Reserved;
        }


        // Registry functions
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]

        private static extern bool SetupDiGetDeviceRegistryProperty(
            IntPtr deviceInfoSet,
            ref SP_DEVINFO_DATA deviceInfoData,
            UInt32 property,
            out UInt32 propertyRegDataType,
            StringBuilder propertyBuffer,
            UInt32 propertyBufferSize,
            out UInt32 requiredSize);

        /// <summary>
        /// Frees the set returned by SetupDiGetClassDevs; GetAllCOMPorts calls it from its finally
        /// block.
        /// </summary>
        [DllImport("setupapi.dll")]
        private static extern Int32 SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        [DllImport(
            @"setupapi.dll",
            SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(
                ref Guid gClass,
                UInt32 iEnumerator,
                IntPtr hParent,
                UInt32 nFlags);


        //  Use this function to get a handle to a device’s property key
        [DllImport(
            "setupapi.dll",
            CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetupDiOpenDevRegKey(
                IntPtr hDeviceInfoSet,
                ref SP_DEVINFO_DATA deviceInfoData,
                UInt32 scope,
                UInt32 hwProfile,
                UInt32 parameterRegistryValueKind,
                UInt32 samDesired);

        [DllImport(
            "setupapi.dll")]
        private static extern bool SetupDiEnumDeviceInfo(
            IntPtr DeviceInfoSet,
            int MemberIndex,
            ref SP_DEVINFO_DATA DeviceInterfaceData);


        /// <summary>
        /// Bound to the Unicode entry point, so the value name and the StringBuilder are marshaled
        /// as UTF-16.
        /// </summary>
        [DllImport("Advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        static extern Int32 RegQueryValueEx(IntPtr hKey, string lpValueName, Int32 lpReserved,
        out UInt32 lpType, System.Text.StringBuilder lpData, ref UInt32 lpcbData);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        private static extern int RegCloseKey(
           IntPtr hKey);

        [DllImport("kernel32.dll")]
        static extern Int32 GetLastError();

        #endregion

        /// <summary>
        /// One result entry per port: name holds the registry PortName, description the device
        /// description, and hardwareid the hardware ID; any of them is "" when its read fails.
        /// </summary>
        public struct DeviceInfo
        {
            public string name;
            public string description;
            public string hardwareid;
        }

        // 全てのCOMポートを返す
        public static List<DeviceInfo> GetAllCOMPorts()
        {
            Guid guidComPort = new Guid(GUID_DEVINTERFACE_COMPORT);
            IntPtr hCOMPort;

            // The returned handle is not checked; the loop below stops at the first failing
            // enumeration call, whatever the cause, so a failure here yields an empty list rather
            // than an exception.
            hCOMPort = SetupDiGetClassDevs(
                ref guidComPort,
                0,
                IntPtr.Zero,
                DIGCF_PRESENT);

            try
            {
                List<DeviceInfo> list = new List<DeviceInfo>();
                // The structure is rebuilt and its cbSize set again on each pass, and index counts
                // up from 0 until SetupDiEnumDeviceInfo reports no further element.
                SP_DEVINFO_DATA deviceInfoData;
                //GUID_DEVINTERFACE_COMPORTカテゴリに属するデバイスを列挙する
                for (int index = 0; ; index++)
                {
                    // SP_DEVINFO_DATA構造体領域を確保する
                    deviceInfoData = new SP_DEVINFO_DATA();
                    // 構造体サイズを代入する
                    deviceInfoData.cbSize = Marshal.SizeOf(typeof(SP_DEVINFO_DATA));

                    // デバイスが見つからなければループを抜ける
                    if (SetupDiEnumDeviceInfo(hCOMPort, index, ref deviceInfoData) == false)
                    {
                        // APIの実行結果がエラーでもループを抜ける
                        break;
                    }

                    //デバイスのポート番号などの情報を取得
                    DeviceInfo info = new DeviceInfo();
                    // deviceInfoData is passed by value, so each reader works on its own copy and
                    // its ref use inside cannot change the loop's copy.
                    info.name = GetDeviceName(hCOMPort, deviceInfoData);
                    info.description = GetDeviceDescription(hCOMPort, deviceInfoData);
                    info.hardwareid = GetDeviceHardwareId(hCOMPort, deviceInfoData);

                    list.Add(info);
                }

                // Returning from inside try still runs the finally block, so the device set is
                // destroyed on normal exit and on an exception.
                return list;
            }
            finally
            {
                 // ポートアクセスを解放する
                SetupDiDestroyDeviceInfoList(hCOMPort);
            }

        }

        // デバイスの名前を返す
        private static string GetDeviceName(IntPtr pDevInfoSet, SP_DEVINFO_DATA deviceInfoData)
        {
            IntPtr hKey;

            // The key is opened with KEY_QUERY_VALUE only, which is enough for the single read
            // below.
            hKey = SetupDiOpenDevRegKey(
                    pDevInfoSet,
                    ref deviceInfoData,
                    DICS_FLAG_GLOBAL,
                    0,
                    DIREG_DEV,    // Open/Create/Delete device key
                    KEY_QUERY_VALUE
                    );

            try
            {
                uint Type;
                StringBuilder sb = new StringBuilder(256);
                uint size = (uint)sb.Capacity;

                // The return code is not checked; when the query fails the StringBuilder stays
                // empty, so the name comes back as "".
                RegQueryValueEx(hKey, @"PortName", 0, out Type, sb, ref size);
                return sb.ToString();
            }
            finally
            {
                RegCloseKey(hKey);
            }

        }

        // 指定したデバイスのレジストリプロパティを返す
        private static string GetDeviceRegistryProperty(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData, uint spdrp)
        {
            // The result of the API call is ignored, so a failed read returns "". For a
            // multi-string value such as the hardware ID list, only the first entry comes through,
            // because a StringBuilder is read up to the first null character.
            StringBuilder sb = new StringBuilder(256);
            uint type;
            uint size = (uint)sb.Capacity;
            SetupDiGetDeviceRegistryProperty(hDeviceInfoSet, ref deviceInfoData, spdrp, out type, sb, size, out size);

            return sb.ToString();
        }

        // デバイスの説明文字列を返す
        private static string GetDeviceDescription(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
        {
            return GetDeviceRegistryProperty(hDeviceInfoSet, deviceInfoData, SPDRP_DEVICEDESC);
        }

        // デバイスのハードウェアIDを返す
        private static string GetDeviceHardwareId(IntPtr hDeviceInfoSet, SP_DEVINFO_DATA deviceInfoData)
        {
            return GetDeviceRegistryProperty(hDeviceInfoSet, deviceInfoData, SPDRP_HARDWAREID);
        }

    }
}
