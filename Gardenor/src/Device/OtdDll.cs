/*
 * Wraps a native touch-screen library behind static C# methods covering device enumeration,
 * opening by path, per-device register reads and writes, block transfers, callback registration
 * and hot-plug notifications. Every public method forwards to a delegate field of the nested
 * loader class. That class's static constructor picks a DLL file per architecture and passes its
 * own type to UnmanagedDllLoader.Assign, which must supply all those fields. A handle from
 * OpenDevice feeds most other calls, and a context pointer from CreateCallbackManager feeds the
 * Register and Unregister calls. Native status codes use zero for success; most wrappers throw on
 * any other value, while GetTest and SetTest return false instead.
 */
namespace Gardenor.Device
{
    using Gardenor.Common.Helpers;
    using Gardenor.Otd;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds no per-device state of its own: the caller owns each handle and callback-manager
    /// context, passes it back into every call, and must release it through CloseDevice or
    /// DeleteCallbackManager. Unmanaged buffers live only for the length of one call, being freed
    /// in finally blocks or by disposing a PtrHelper.
    /// </summary>
    internal static class OtdDll
    {
        /// <summary>
        /// Capacity in bytes of the receive buffer for reads whose native function reports the
        /// filled length through a ref byte. It is both the allocation size and the starting value
        /// of that length, so the native side is told it may write at most 60 bytes. Changing it
        /// changes the largest reply those reads can return.
        /// </summary>
        internal static readonly byte MAX_DATA_SIZE = 60;

        /// <summary>
        /// Signature the native enumerator invokes from inside EnumDevices; each invocation becomes
        /// one DeviceDescription. The first parameter is ignored there, and EnumDevices passes
        /// IntPtr.Zero as the enumerator's destination argument.
        /// </summary>
        private delegate void DeviceCallback(
            IntPtr destination,
            IntPtr path,
            IntPtr sn);

        /// <summary>
        /// Public so that callers of RegisterDeviceNotification can write a matching handler; type
        /// arrives as a raw uint, and path is a native pointer that the handler has to marshal
        /// itself.
        /// </summary>
        public delegate void OtdDeviceNotificationCallback(
            IntPtr destination,
            uint type,
            IntPtr path);

        /// <summary>
        /// Handler type for RegisterMonitorNotification; the handler receives one pointer and no
        /// other event data.
        /// </summary>
        public delegate void OtdMonitorNotificationCallback(IntPtr destination);

        /// <summary>
        /// Shared handler type for the diagnosis, raw-touch, touch and virtual-key registrations;
        /// ptr is an unmanaged pointer, and nothing in this class marshals it, so the handler must
        /// know its layout.
        /// </summary>
        public delegate void PtrCallback(IntPtr destination, IntPtr ptr);

        /// <summary>
        /// Builds one DeviceDescription per callback the native enumerator makes, converting the
        /// path with PtrToStringAuto and the serial number with PtrToStringUni. The list is turned
        /// into an array right after the native call returns, so only callbacks delivered before
        /// that return are included; if none arrive the result is an empty array, not null.
        /// </summary>
        public static DeviceDescription[] EnumDevices()
        {
            var dev = new List<DeviceDescription>();
            // The lambda is marshaled to a native function pointer for this call only, and its
            // closure over dev lets the callback fill a local list.
            OtdDllLoader.OtdEnumTouchScreens(
                (d, p, sn) => dev.Add(DeviceDescription.Create(Marshal.PtrToStringAuto(p), Marshal.PtrToStringUni(sn))),
                IntPtr.Zero);
            return dev.ToArray();
        }

        /// <summary>
        /// Copies the device path into unmanaged memory, opens the screen and returns the native
        /// handle through handle. The path copy is freed in finally whether the open succeeds,
        /// fails or throws, so the native side cannot rely on that pointer after the call returns.
        /// A nonzero status raises OtdException; a handle obtained here must later go to
        /// CloseDevice.
        /// </summary>
        public static void OpenDevice(DeviceDescription device, out IntPtr handle)
        {
            // Starts at zero so the finally block can tell whether the allocation happened before
            // an exception.
            var ptr = IntPtr.Zero;
            try
            {
                ptr = Marshal.StringToHGlobalAuto(device.Path);
                if (OtdDllLoader.OtdOpenTouchScreen(ptr, out handle) != 0)
                {
                    throw new OtdException("Open device failed.");
                }
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }

        /// <summary>
        /// Releases a handle obtained from OpenDevice. A nonzero status raises OtdException, so a
        /// caller that closes in a finally block may need to catch it, or it will hide an exception
        /// already in flight.
        /// </summary>
        public static void CloseDevice(IntPtr handle)
        {
            if (OtdDllLoader.OtdCloseTouchScreen(handle) != 0)
            {
                throw new OtdException("Close device failed.");
            }
        }

        /// <summary>
        /// Uses a two-call size query. The first call passes no buffer and zero capacity only to
        /// learn the required size, and its status is not checked. A buffer of that size is then
        /// allocated for the second call, whose nonzero status raises OtdException. The result is
        /// read as a null-terminated UTF-16 string, and the buffer is freed on every path.
        /// </summary>
        public static string GetSerialNumber(IntPtr handle)
        {
            uint size;
            OtdDllLoader.OtdGetTouchScreenSerialNumber(handle, IntPtr.Zero, 0, out size);
            var ptr = IntPtr.Zero;
            try
            {
                // The reported size is used directly as a byte count while the buffer is read as
                // UTF-16, so a serial of 12 characters plus terminator fits only if the native
                // side reports 26.
                ptr = Marshal.AllocHGlobal((int)size);
                // The same variable receives a size again through the out argument; its value
                // after this call is not used.
                if (OtdDllLoader.OtdGetTouchScreenSerialNumber(handle, ptr, size, out size) != 0)
                {
                    throw new OtdException("Get SN failed.");
                }

                // PtrToStringUni reads up to the first null character, so the reply must be
                // terminated inside the allocated bytes.
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }

        /// <summary>
        /// Creates the context pointer that every Register and Unregister call below takes as
        /// pContext. Pair each context with DeleteCallbackManager; on a nonzero status OtdException
        /// is raised and no pointer is returned.
        /// </summary>
        public static IntPtr CreateCallbackManager(IntPtr device)
        {
            IntPtr ptr;
            if (OtdDllLoader.OtdCreateCallbackManager(out ptr, device) != 0)
            {
                throw new OtdException("CreateCallbackManager failed.");
            }

            return ptr;
        }

        /// <summary>
        /// Frees a context from CreateCallbackManager; UnregisterAllCallback can drop its
        /// registrations before this call so that ownership of the handler delegates ends at a
        /// known point.
        /// </summary>
        public static void DeleteCallbackManager(IntPtr pContext)
        {
            if (OtdDllLoader.OtdDeleteCallbackManager(pContext) != 0)
            {
                throw new OtdException("DeleteCallbackManager failed.");
            }
        }

        /// <summary>
        /// Registers a diagnosis handler on pContext, passing destination unchanged to the native
        /// call. The delegate is marshaled to a function pointer. If the native side keeps that
        /// pointer after this call returns, the caller must hold a reference to the delegate until
        /// it unregisters, because the pointer alone does not keep the delegate from being
        /// collected.
        /// </summary>
        public static void RegisterDiagnosisCallback(
            IntPtr pContext,
            PtrCallback callback,
            IntPtr destination)
        {
            if (OtdDllLoader.OtdRegisterDiagnosisCallback(pContext, callback, destination) != 0)
            {
                throw new OtdException("RegisterRawtouchCallback failed.");
            }
        }

        /// <summary>
        /// Undoes the diagnosis registration on pContext; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterDiagnosisCallback(IntPtr pContext)
        {
            if (OtdDllLoader.OtdUnregisterDiagnosisCallback(pContext) != 0)
            {
                throw new OtdException("UnregisterDiagnosisCallback failed.");
            }
        }

        /// <summary>
        /// Same contract as RegisterDiagnosisCallback, including the rule on delegate lifetime, but
        /// bound to the raw-touch export.
        /// </summary>
        public static void RegisterRawtouchCallback(
            IntPtr pContext,
            PtrCallback callback,
            IntPtr destination)
        {
            if (OtdDllLoader.OtdRegisterRawtouchCallback(pContext, callback, destination) != 0)
            {
                throw new OtdException("RegisterRawtouchCallback failed.");
            }
        }

        /// <summary>
        /// Undoes the raw-touch registration on pContext; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterRawtouchCallback(IntPtr pContext)
        {
            if (OtdDllLoader.OtdUnregisterRawtouchCallback(pContext) != 0)
            {
                throw new OtdException("UnregisterRawtouchCallback failed.");
            }
        }

        /// <summary>
        /// Same contract as the other registrations, bound to the touch export; the handler
        /// receives a bare pointer that it must interpret itself.
        /// </summary>
        public static void RegisterTouchCallback(
            IntPtr pContext,
            PtrCallback callback,
            IntPtr destination)
        {
            if (OtdDllLoader.OtdRegisterTouchCallback(pContext, callback, destination) != 0)
            {
                throw new OtdException("RegisterTouchCallback failed.");
            }
        }

        /// <summary>
        /// Undoes the touch registration on pContext; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterTouchCallback(IntPtr pContext)
        {
            if (OtdDllLoader.OtdUnregisterTouchCallback(pContext) != 0)
            {
                throw new OtdException("UnregisterTouchCallback failed.");
            }
        }

        /// <summary>
        /// Same contract as the other registrations, bound to the virtual-key export.
        /// </summary>
        public static void RegisterVirtualKeyCallback(
            IntPtr pContext,
            PtrCallback callback,
            IntPtr destination)
        {
            if (OtdDllLoader.OtdRegisterVirtualKeyCallback(pContext, callback, destination) != 0)
            {
                throw new OtdException("RegisterVirtualKeyCallback failed.");
            }
        }

        /// <summary>
        /// Undoes the virtual-key registration on pContext; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterVirtualKeyCallback(IntPtr pContext)
        {
            if (OtdDllLoader.OtdUnregisterVirtualKeyCallback(pContext) != 0)
            {
                throw new OtdException("UnregisterVirtualKeyCallback failed.");
            }
        }

        /// <summary>
        /// Issues one native call for the whole context in place of the four kind-specific
        /// Unregister calls; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterAllCallback(IntPtr pContext)
        {
            if (OtdDllLoader.OtdUnregisterAllCallback(pContext) != 0)
            {
                throw new OtdException("UnregisterAllCallback failed.");
            }
        }

        /// <summary>
        /// Runs an echo test. The call counts as passed only when the native status is zero, the
        /// reply length equals the sent length and every byte matches. Any mismatch or nonzero
        /// status returns false rather than throwing. Because lengths travel as a byte, input over
        /// 255 bytes is cut to its first 255; a 300-byte array sends and compares bytes 0 to 254
        /// only. Null data sends a null pointer with length 0 and passes only when the reply is
        /// empty.
        /// </summary>
        public static bool GetTest(IntPtr handle, DeviceID devId, byte[] data)
        {
            var dataOut = IntPtr.Zero;
            var dataIn = IntPtr.Zero;
            try
            {
                byte dataOutLength = 0;
                // With null data both the pointer and the length stay zero, which also keeps the
                // comparison loop below from indexing data.
                if (data != null)
                {
                    if (data.Length > byte.MaxValue)
                    {
                        dataOutLength = byte.MaxValue;
                    }
                    else
                    {
                        dataOutLength = (byte)data.Length;
                    }

                    // Only dataOutLength bytes are allocated and copied, so the unmanaged buffer
                    // is exactly the sent length.
                    dataOut = Marshal.AllocHGlobal(dataOutLength);
                    Marshal.Copy(data, 0, dataOut, dataOutLength);
                }

                // The reply buffer is 255 bytes, the largest size a byte length can describe. That
                // capacity goes in through dataInLength, and the native call overwrites it with
                // the count it wrote.
                byte dataInLength = byte.MaxValue;
                dataIn = Marshal.AllocHGlobal(dataInLength);
                if (OtdDllLoader.OtdGetTest(handle, (byte)devId, dataOut, dataOutLength, dataIn, ref dataInLength) != 0)
                {
                    return false;
                }

                // The reply is copied into a managed array before the checks; buffer has
                // dataInLength entries, and the loop reads it only after the equality check has
                // made that length equal to dataOutLength.
                var buffer = new byte[dataInLength];
                Marshal.Copy(dataIn, buffer, 0, dataInLength);

                // Checking the lengths first means the byte loop runs only when both sides hold
                // the same count, so neither array is indexed past its end.
                if (dataInLength != dataOutLength)
                {
                    return false;
                }

                for (int i = 0; i < dataOutLength; i++)
                {
                    if (data[i] != buffer[i])
                    {
                        return false;
                    }
                }

                return true;
            }
            finally
            {
                // Both buffers are freed here on every exit, including the early false returns and
                // any exception from the native call.
                if (dataOut != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(dataOut);
                }

                if (dataIn != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(dataIn);
                }
            }
        }

        /// <summary>
        /// Sends the same payload as GetTest, truncated to 255 bytes in the same way, but reads no
        /// reply. True only means that the native status was zero. Null data sends a null pointer
        /// with length 0.
        /// </summary>
        public static bool SetTest(IntPtr handle, DeviceID devId, byte[] data)
        {
            var dataOut = IntPtr.Zero;
            try
            {
                byte dataOutLength = 0;
                if (data != null)
                {
                    if (data.Length > byte.MaxValue)
                    {
                        dataOutLength = byte.MaxValue;
                    }
                    else
                    {
                        dataOutLength = (byte)data.Length;
                    }

                    dataOut = Marshal.AllocHGlobal(dataOutLength);
                    Marshal.Copy(data, 0, dataOut, dataOutLength);
                }

                return OtdDllLoader.OtdSetTest(handle, (byte)devId, dataOut, dataOutLength) == 0;
            }
            finally
            {
                if (dataOut != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(dataOut);
                }
            }
        }

        /// <summary>
        /// Like most per-device commands below, casts devId to its byte value for the native call
        /// and raises OtdProtocolException, not OtdException, on a nonzero status. This command and
        /// the next carry no data, and the entry point alone decides what they do.
        /// </summary>
        public static void SetCacheLoadFromCcbSetting(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCacheLoadFromCcbSetting(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCacheLoadFromCcbSetting Error.");
            }
        }

        /// <summary>
        /// Counterpart of the load command above, bound to the save-to-CCB-setting export.
        /// </summary>
        public static void SetCacheSaveToCcbSetting(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCacheSaveToCcbSetting(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCacheSaveToCcbSetting Error.");
            }
        }

        /// <summary>
        /// Reads a LedPwm struct through the Setting export. GetLightSourcePwm below has the same
        /// signature but calls a separate export, so the two pairs are not interchangeable.
        /// </summary>
        public static void GetSettingLightSourcePwm(
            IntPtr handle,
            DeviceID devId,
            out LedPwm pwm)
        {
            if (OtdDllLoader.OtdGetSettingLightSourcePwm(handle, (byte)devId, out pwm) != 0)
            {
                throw new OtdProtocolException("OtdGetSettingLightSourcePwm Error.");
            }
        }

        /// <summary>
        /// Writes a LedPwm struct by value through the Setting export; the struct layout must match
        /// what the native function expects.
        /// </summary>
        public static void SetSettingLightSourcePwm(
            IntPtr handle,
            DeviceID devId,
            LedPwm pwm)
        {
            if (OtdDllLoader.OtdSetSettingLightSourcePwm(handle, (byte)devId, pwm) != 0)
            {
                throw new OtdProtocolException("OtdSetSettingLightSourcePwm Error.");
            }
        }

        /// <summary>
        /// Reads through the non-Setting light-source export; on a nonzero status the method throws
        /// and pwm holds only what the native call may have written.
        /// </summary>
        public static void GetLightSourcePwm(IntPtr handle, DeviceID devId, out LedPwm pwm)
        {
            if (OtdDllLoader.OtdGetLightSourcePwm(handle, (byte)devId, out pwm) != 0)
            {
                throw new OtdProtocolException("OtdGetLightSourcePwm Error.");
            }
        }

        /// <summary>
        /// Writes a LedPwm struct by value through the non-Setting export.
        /// </summary>
        public static void SetLightSourcePwm(IntPtr handle, DeviceID devId, LedPwm pwm)
        {
            if (OtdDllLoader.OtdSetLightSourcePwm(handle, (byte)devId, pwm) != 0)
            {
                throw new OtdProtocolException("OtdSetLightSourcePwm Error.");
            }
        }

        /// <summary>
        /// devId selects the device to ask, and id is the value that device reports. The two are
        /// separate bytes, so reading an id does not change how the device is addressed in later
        /// calls.
        /// </summary>
        public static void GetDeviceID(IntPtr handle, DeviceID devId, out byte id)
        {
            if (OtdDllLoader.OtdGetDeviceID(handle, (byte)devId, out id) != 0)
            {
                throw new OtdProtocolException("OtdGetDeviceID Error.");
            }
        }

        /// <summary>
        /// Writes id to the device selected by devId. Later calls still pass whatever devId the
        /// caller supplies, so a caller that changes an id must track the new value itself.
        /// </summary>
        public static void SetDeviceID(IntPtr handle, DeviceID devId, byte id)
        {
            if (OtdDllLoader.OtdSetDeviceID(handle, (byte)devId, id) != 0)
            {
                throw new OtdProtocolException("OtdSetDeviceID Error.");
            }
        }

        /// <summary>
        /// Fills a DeviceVersion struct through an out parameter, so its managed layout must match
        /// the one the native side writes.
        /// </summary>
        public static void GetDeviceVersion(
            IntPtr handle,
            DeviceID devId,
            out DeviceVersion version)
        {
            if (OtdDllLoader.OtdGetDeviceVersion(handle, (byte)devId, out version) != 0)
            {
                throw new OtdProtocolException("OtdGetDeviceVersion Error.");
            }
        }

        /// <summary>
        /// Reads the device mode as a raw byte; its values are defined by the device, not by this
        /// class.
        /// </summary>
        public static void GetDeviceMode(IntPtr handle, DeviceID devId, out byte mode)
        {
            if (OtdDllLoader.OtdGetDeviceMode(handle, (byte)devId, out mode) != 0)
            {
                throw new OtdProtocolException("OtdGetDeviceMode Error.");
            }
        }

        /// <summary>
        /// Writes a raw mode byte with no range check.
        /// </summary>
        public static void SetDeviceMode(IntPtr handle, DeviceID devId, byte mode)
        {
            if (OtdDllLoader.OtdSetDeviceMode(handle, (byte)devId, mode) != 0)
            {
                throw new OtdProtocolException("OtdSetDeviceMode Error.");
            }
        }

        /// <summary>
        /// Fills a DeviceStatus struct; SetDeviceStatus below passes the same type by value.
        /// </summary>
        public static void GetDeviceStatus(
            IntPtr handle,
            DeviceID devId,
            out DeviceStatus status)
        {
            if (OtdDllLoader.OtdGetDeviceStatus(handle, (byte)devId, out status) != 0)
            {
                throw new OtdProtocolException("OtdGetDeviceStatus Error.");
            }
        }

        /// <summary>
        /// Writes a DeviceStatus struct by value to the device selected by devId.
        /// </summary>
        public static void SetDeviceStatus(IntPtr handle, DeviceID devId, DeviceStatus status)
        {
            if (OtdDllLoader.OtdSetDeviceStatus(handle, (byte)devId, status) != 0)
            {
                throw new OtdProtocolException("OtdSetDeviceStatus Error.");
            }
        }

        /// <summary>
        /// Receives into a local and copies it to ci only after a zero status, so ci is assigned
        /// only on success. On a nonzero status the method throws before ci is set.
        /// </summary>
        public static void GetChipInformation(
            IntPtr handle,
            DeviceID devId,
            out ChipInformation ci)
        {
            ChipInformation info = ChipInformation.Empty;
            if (OtdDllLoader.OtdGetChipInformation(handle, (byte)devId, out info) != 0)
            {
                throw new OtdProtocolException("OtdGetChipInformation Error.");
            }

            ci = info;
        }

        /// <summary>
        /// Reads a single light byte from the device.
        /// </summary>
        public static void GetDeviceLight(IntPtr handle, DeviceID devId, out byte light)
        {
            if (OtdDllLoader.OtdGetDeviceLight(handle, (byte)devId, out light) != 0)
            {
                throw new OtdProtocolException("OtdGetDeviceLight Error.");
            }
        }

        /// <summary>
        /// Writes a single light byte with no range check.
        /// </summary>
        public static void SetDeviceLight(IntPtr handle, DeviceID devId, byte light)
        {
            if (OtdDllLoader.OtdSetDeviceLight(handle, (byte)devId, light) != 0)
            {
                throw new OtdProtocolException("OtdSetDeviceLight Error.");
            }
        }

        /// <summary>
        /// Sends a command with no data beyond devId; a nonzero status raises OtdProtocolException.
        /// </summary>
        public static void SetProtectFlash(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetProtectFlash(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetProtectFlash Error.");
            }
        }

        /// <summary>
        /// Packs period and length into a BeepParameter that is passed by value; the units of both
        /// fields are whatever the device uses.
        /// </summary>
        public static void SetBeep(IntPtr handle, DeviceID devId, ushort period, ushort length)
        {
            var beepParameter = new BeepParameter() { Period = period, Length = length };
            if (OtdDllLoader.OtdSetBeep(handle, (byte)devId, beepParameter) != 0)
            {
                throw new OtdProtocolException("OtdSetBeep Error.");
            }
        }

        /// <summary>
        /// Sizes the output by asking the native side, with no fixed maximum. The first pass offers
        /// a buffer of zero entries with count 0. When a call fails, control goes to the loop test;
        /// if the native side raised count above the size just offered, the loop runs again with
        /// room for count entries. For example, a first pass that fails and sets count to 3 leads
        /// to a second pass that allocates 3 entries. The first call with a zero status builds
        /// devIds with the reported length and returns.
        /// </summary>
        public static void GetAllSlaveID(IntPtr handle, DeviceID devId, out DeviceID[] devIds)
        {
            byte count = 0;
            byte temp;
            do
            {
                // temp records how many entries this pass allocated, because the native call
                // overwrites count through ref.
                temp = count;
                var pDevId = IntPtr.Zero;
                try
                {
                    // Each entry is sized by the enum's underlying type, matching how entries are
                    // read back below. When temp is 0 the request is for zero bytes.
                    pDevId = Marshal.AllocHGlobal(Marshal.SizeOf(Enum.GetUnderlyingType(typeof(DeviceID))) * temp);
                    if (OtdDllLoader.OtdGetAllSlaveID(handle, (byte)devId, pDevId, ref count) != 0)
                    {
                        // In a do-while, continue jumps to the while condition, not straight back
                        // to the top, so a retry happens only if count has grown.
                        continue;
                    }
                    devIds = new DeviceID[count];
                    for (int i = 0; i < temp; i++)
                    {
                        devIds[i] = (DeviceID)Marshal.PtrToStructure(pDevId + (Marshal.SizeOf(Enum.GetUnderlyingType(typeof(DeviceID))) * i), Enum.GetUnderlyingType(typeof(DeviceID)));
                    }
                }
                finally
                {
                    if (pDevId != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(pDevId);
                    }
                }

                // Reached only after a zero status; by then the finally block has already freed
                // the buffer.
                return;
            }
            while (temp < count);

            // Reached when a failed call left count at or below the size just offered, so there is
            // no larger buffer left to try.
            throw new OtdProtocolException("OtdGetAllSlaveID Error.");
        }

        /// <summary>
        /// Sends the reset command for devId; a nonzero status raises OtdProtocolException.
        /// </summary>
        public static void SetResetDevice(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetResetDevice(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetResetDevice Error.");
            }
        }

        #region Storage

        /// <summary>
        /// Storage, Settings and Swap share one shape: an Info read into SectorInfo, an erase by
        /// sector index, and block reads and writes addressed by DataIndex through PtrHelper.
        /// </summary>
        public static void GetStorageInfo(IntPtr handle, DeviceID devId, out SectorInfo info)
        {
            if (OtdDllLoader.OtdGetStorageInfo(handle, (byte)devId, out info) != 0)
            {
                throw new OtdProtocolException("OtdGetStorageInfo Error.");
            }
        }

        /// <summary>
        /// Erases the sector at sectorIndex; the index is not checked here against the SectorInfo
        /// from GetStorageInfo.
        /// </summary>
        public static void SetStorageErase(IntPtr handle, DeviceID devId, ushort sectorIndex)
        {
            if (OtdDllLoader.OtdSetStorageErase(handle, (byte)devId, sectorIndex) != 0)
            {
                throw new OtdProtocolException("OtdSetStorageErase Error.");
            }
        }

        /// <summary>
        /// PtrHelper.Create(dataLength) supplies the pointer and byte length handed to the native
        /// read, and GetBuffer produces the array returned through buffer. The using block disposes
        /// the helper whether the read succeeds or throws, and on a throw buffer is left
        /// unassigned.
        /// </summary>
        public static void GetStorageBlock(IntPtr handle, DeviceID devId, DataIndex dataIndex, byte dataLength, out byte[] buffer)
        {
            using (var helper = PtrHelper.Create(dataLength))
            {
                if (OtdDllLoader.OtdGetStorageBlock(handle, (byte)devId, dataIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetStorageBlock Error.");
                }

                helper.GetBuffer(out buffer);
            }
        }

        /// <summary>
        /// PtrHelper.Create(buffer) supplies the pointer and BufferLength passed to the native
        /// write. The native length parameter is a byte, so one call moves at most 255 bytes.
        /// </summary>
        public static void SetStorageBlock(IntPtr handle, DeviceID devId, DataIndex dataIndex, byte[] buffer)
        {
            using (var helper = PtrHelper.Create(buffer))
            {
                if (OtdDllLoader.OtdSetStorageBlock(handle, (byte)devId, dataIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdSetStorageBlock Error.");
                }
            }
        }

        #endregion Storage;

        #region Settings

        /// <summary>
        /// Calls the export OtdGetSettingInfo even though the wrapper's name is plural, and fills
        /// the same SectorInfo shape as GetStorageInfo.
        /// </summary>
        public static void GetSettingsInfo(IntPtr handle, DeviceID devId, out SectorInfo info)
        {
            if (OtdDllLoader.OtdGetSettingInfo(handle, (byte)devId, out info) != 0)
            {
                throw new OtdProtocolException("OtdGetSettingInfo Error.");
            }
        }

        /// <summary>
        /// Erases one settings sector by index, with the same contract as SetStorageErase.
        /// </summary>
        public static void SetSettingErase(IntPtr handle, DeviceID devId, ushort sectorIndex)
        {
            if (OtdDllLoader.OtdSetSettingErase(handle, (byte)devId, sectorIndex) != 0)
            {
                throw new OtdProtocolException("OtdSetSettingErase Error.");
            }
        }

        /// <summary>
        /// Same read pattern as GetStorageBlock, bound to the settings export.
        /// </summary>
        public static void GetSettingBlock(IntPtr handle, DeviceID devId, DataIndex dataIndex, byte dataLength, out byte[] buffer)
        {
            using (var helper = PtrHelper.Create(dataLength))
            {
                if (OtdDllLoader.OtdGetSettingBlock(handle, (byte)devId, dataIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetSettingBlock Error.");
                }

                helper.GetBuffer(out buffer);
            }
        }

        /// <summary>
        /// Same write pattern as SetStorageBlock, bound to the settings export.
        /// </summary>
        public static void SetSettingBlock(IntPtr handle, DeviceID devId, DataIndex dataIndex, byte[] buffer)
        {
            using (var helper = PtrHelper.Create(buffer))
            {
                if (OtdDllLoader.OtdSetSettingBlock(handle, (byte)devId, dataIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdSetSettingBlock Error.");
                }
            }
        }

        #endregion Settings;

        #region Swap

        /// <summary>
        /// Takes two sector indexes. sectorIndex goes where the native signature names
        /// swapSectorIndex, and objectSectorIndex goes last; this order must match the export.
        /// </summary>
        public static void SetSwapLoadFromStorage(IntPtr handle, DeviceID devId, ushort sectorIndex, ushort objectSectorIndex)
        {
            if (OtdDllLoader.OtdSetSwapLoadFromStorage(handle, (byte)devId, sectorIndex, objectSectorIndex) != 0)
            {
                throw new OtdProtocolException("OtdSetSwapLoadFromStorage Error.");
            }
        }

        /// <summary>
        /// Same argument order as the load command: swap sector first, object sector second.
        /// </summary>
        public static void SetSwapSaveToStorage(IntPtr handle, DeviceID devId, ushort swapSectorIndex, ushort objectSectorIndex)
        {
            if (OtdDllLoader.OtdSetSwapSaveToStorage(handle, (byte)devId, swapSectorIndex, objectSectorIndex) != 0)
            {
                throw new OtdProtocolException("OtdSetSwapSaveToStorage Error.");
            }
        }

        /// <summary>
        /// Erases one swap sector by index.
        /// </summary>
        public static void SetSwapErase(IntPtr handle, DeviceID devId, ushort sectorIndex)
        {
            if (OtdDllLoader.OtdSetSwapErase(handle, (byte)devId, sectorIndex) != 0)
            {
                throw new OtdProtocolException("OtdSetSwapErase Error.");
            }
        }

        /// <summary>
        /// Same PtrHelper read pattern, bound to the swap export.
        /// </summary>
        public static void GetSwapBlock(IntPtr handle, DeviceID devId, DataIndex dataIndex, byte dataLength, out byte[] buffer)
        {
            using (var helper = PtrHelper.Create(dataLength))
            {
                if (OtdDllLoader.OtdGetSwapBlock(handle, (byte)devId, dataIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetSwapBlock Error.");
                }

                helper.GetBuffer(out buffer);
            }
        }

        /// <summary>
        /// Same PtrHelper write pattern, bound to the swap export.
        /// </summary>
        public static void SetSwapBlock(IntPtr handle, DeviceID devId, DataIndex dataIndex, byte[] buffer)
        {
            using (var helper = PtrHelper.Create(buffer))
            {
                if (OtdDllLoader.OtdSetSwapBlock(handle, (byte)devId, dataIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdSetSwapBlock Error.");
                }
            }
        }

        #endregion Swap;

        #region Image

        /// <summary>
        /// The image group offers capture, processing, device-id selection and block reads as
        /// separate calls; this call fills an ImageInfo struct through an out parameter.
        /// </summary>
        public static void GetImageInfo(
            IntPtr handle,
            DeviceID devId,
            out ImageInfo info)
        {
            if (OtdDllLoader.OtdGetImageInfo(handle, (byte)devId, out info) != 0)
            {
                throw new OtdProtocolException("OtdGetImageInfo Error.");
            }
        }

        /// <summary>
        /// Sends the capture command with no data; a nonzero status raises OtdProtocolException.
        /// </summary>
        public static void SetCaptureImage(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCaptureImage(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCaptureImage Error.");
            }
        }

        /// <summary>
        /// Sends the process command with no data; a nonzero status raises OtdProtocolException.
        /// </summary>
        public static void SetProcessImage(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetProcessImage(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetProcessImage Error.");
            }
        }

        /// <summary>
        /// Bound to an export with the ODT_ prefix that the loader declares in its Expired region,
        /// although this wrapper sits with the image methods; its error message names that export.
        /// </summary>
        public static void SetImageDeviceId(IntPtr handle, DeviceID devId, byte imageDeviceId)
        {
            if (OtdDllLoader.ODT_SetImageDeviceId(handle, (byte)devId, imageDeviceId) != 0)
            {
                throw new OtdProtocolException("ODT_SetImageDeviceId Error.");
            }
        }

        /// <summary>
        /// Addresses blocks by a ushort index rather than by DataIndex, and otherwise follows the
        /// PtrHelper read pattern of the storage methods.
        /// </summary>
        public static void GetImageBlock(
            IntPtr handle,
            DeviceID devId,
            ushort blockIndex,
            byte dataLength,
            out byte[] buffer)
        {
            using (var helper = PtrHelper.Create(dataLength))
            {
                if (OtdDllLoader.OtdGetImageBlock(handle, (byte)devId, blockIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetImageBlock Error.");
                }

                helper.GetBuffer(out buffer);
            }
        }

        #endregion Image;

        #region ImageProcessor

        /// <summary>
        /// On failure raises ExecuteImageProcessorCommandException carrying the device and command
        /// ids as bytes, so a handler can tell which command failed without parsing the message.
        /// </summary>
        public static void GetImageProcessorCommandInfo(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            out AlgInfo info)
        {
            if (OtdDllLoader.OtdGetImageProcessorCommandInfo(handle, (byte)devId, algCmdId, out info) != 0)
            {
                throw new ExecuteImageProcessorCommandException(
                    (byte)devId,
                    algCmdId,
                    string.Format("GetExecuteImageProcessorCommand(Device:{0},Command:{1}) failed.", devId, algCmdId));
            }
        }

        /// <summary>
        /// Runs command cmdId with no payload and reports a failure with the same exception type;
        /// the message formats devId through the enum's string form.
        /// </summary>
        public static void SetExecuteImageProcessorCommand(IntPtr handle, DeviceID devId, byte cmdId)
        {
            if (OtdDllLoader.OtdSetExecuteImageProcessorCommand(handle, (byte)devId, cmdId) != 0)
            {
                throw new ExecuteImageProcessorCommandException(
                    (byte)devId,
                    cmdId,
                    string.Format("SetExecuteImageProcessorCommand(Device:{0},Command:{1}) failed.", devId, cmdId));
            }
        }

        /// <summary>
        /// Reads at most MAX_DATA_SIZE bytes. dataLength enters as 60, and the native call
        /// overwrites it with the count written, which sets the size of the returned array. For
        /// example, a reply of 8 bytes yields an 8-element array copied from the start of the
        /// 60-byte buffer. A nonzero status raises OtdProtocolException.
        /// </summary>
        public static void GetExecuteImageProcessorCommandByCache(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            out byte[] data)
        {
            byte dataLength = MAX_DATA_SIZE;
            data = null;
            // Allocating before the try means the finally block only ever frees a pointer that was
            // actually obtained.
            var dPtr = Marshal.AllocHGlobal(MAX_DATA_SIZE);
            try
            {
                if (OtdDllLoader.OtdGetExecuteImageProcessorCommandByCache(handle, (byte)devId, algCmdId, dPtr, ref dataLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetExecuteImageProcessorCommandByCache Error.");
                }

                data = new byte[dataLength];
                Marshal.Copy(dPtr, data, 0, dataLength);
            }
            finally
            {
                Marshal.FreeHGlobal(dPtr);
            }
        }

        /// <summary>
        /// Treats null as an empty payload and rejects arrays over 255 bytes before any allocation,
        /// because the length travels as a byte. The length is passed by ref, but its value after
        /// the call is not read.
        /// </summary>
        public static void SetExecuteImageProcessorCommandByCache(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }

            if (data.Length > byte.MaxValue)
            {
                throw new OtdProtocolException("Array is too large.");
            }

            byte dataLength = (byte)data.Length;
            var dPtr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, dPtr, data.Length);
            try
            {
                if (OtdDllLoader.OtdSetExecuteImageProcessorCommandByCache(handle, (byte)devId, algCmdId, dPtr, ref dataLength) != 0)
                {
                    throw new OtdProtocolException("OtdSetExecuteImageProcessorCommandByCache Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(dPtr);
            }
        }

        /// <summary>
        /// Each of these four cache commands takes only devId and carries no data, so the direction
        /// of the transfer is set by the export alone.
        /// </summary>
        public static void SetCacheLoadFromImageProcessorSetting(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCacheLoadFromImageProcessorSetting(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCacheLoadFromImageProcessorSetting Error.");
            }
        }

        /// <summary>
        /// Saves to the image-processor setting through its own export; a nonzero status raises
        /// OtdProtocolException.
        /// </summary>
        public static void SetCacheSaveToImageProcessorSetting(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCacheSaveToImageProcessorSetting(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCacheSaveToImageProcessorSetting Error.");
            }
        }

        /// <summary>
        /// Loads from the image-processor context, the context counterpart of the setting load
        /// above.
        /// </summary>
        public static void SetCacheLoadFromImageProcessorContext(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCacheLoadFromImageProcessorContext(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCacheLoadFromImageProcessorContext Error.");
            }
        }

        /// <summary>
        /// Saves to the image-processor context through its own export.
        /// </summary>
        public static void SetCacheSaveToImageProcessorContext(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCacheSaveToImageProcessorContext(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCacheSaveToImageProcessorContext Error.");
            }
        }

        /// <summary>
        /// Reads one result block by ushort index using the same in-out length rule as the other
        /// reads: bLength starts at 60 and comes back as the filled count, which sets the size of
        /// data.
        /// </summary>
        public static void GetImageProcessorCommandResult(
            IntPtr handle,
            DeviceID devId,
            ushort blockIndex,
            out byte[] data)
        {
            byte bLength = MAX_DATA_SIZE;
            var dPtr = Marshal.AllocHGlobal(bLength);
            try
            {
                if (OtdDllLoader.OtdGetImageProcessorCommandResult(handle, (byte)devId, blockIndex, dPtr, ref bLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetImageProcessorCommandResult Error.");
                }

                data = new byte[bLength];
                Marshal.Copy(dPtr, data, 0, bLength);
            }
            finally
            {
                Marshal.FreeHGlobal(dPtr);
            }
        }

        /// <summary>
        /// Writes one parameter block by index. Null becomes empty, and more than 255 bytes raises
        /// OtdProtocolException before any allocation. The length goes by value, so the native side
        /// cannot report a different count back.
        /// </summary>
        public static void SetImageProcessorCommandParam(
            IntPtr handle,
            DeviceID devId,
            ushort blockIndex,
            byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }

            if (data.Length > byte.MaxValue)
            {
                throw new OtdProtocolException("Array is too large.");
            }

            byte bLength = (byte)data.Length;
            var dPtr = Marshal.AllocHGlobal(bLength);
            try
            {
                // Copying inside the try means the buffer is still freed if the copy throws.
                Marshal.Copy(data, 0, dPtr, bLength);
                if (OtdDllLoader.OtdSetImageProcessorCommandParam(handle, (byte)devId, blockIndex, dPtr, bLength) != 0)
                {
                    throw new OtdProtocolException("OtdSetImageProcessorCommandParam Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(dPtr);
            }
        }

        /// <summary>
        /// Direct counterpart of GetExecuteImageProcessorCommandByCache, with the same native
        /// signature and buffer handling; only the export differs.
        /// </summary>
        public static void GetExecuteImageProcessorCommandDirect(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            out byte[] data)
        {
            byte bLength = MAX_DATA_SIZE;
            data = null;
            var dPtr = Marshal.AllocHGlobal(MAX_DATA_SIZE);
            try
            {
                if (OtdDllLoader.OtdGetExecuteImageProcessorCommandDirect(handle, (byte)devId, algCmdId, dPtr, ref bLength) != 0)
                {
                    throw new OtdProtocolException("OtdGetExecuteImageProcessorCommandDirect Error.");
                }

                data = new byte[bLength];
                Marshal.Copy(dPtr, data, 0, bLength);
            }
            finally
            {
                Marshal.FreeHGlobal(dPtr);
            }
        }

        /// <summary>
        /// Same checks as the ByCache write: null becomes empty and over 255 bytes throws. bLength
        /// is passed by ref, and its value after the call is not read.
        /// </summary>
        public static void SetExecuteImageProcessorCommandDirect(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }

            if (data.Length > byte.MaxValue)
            {
                throw new OtdProtocolException("Array is too large.");
            }

            byte bLength = (byte)data.Length;
            var dPtr = Marshal.AllocHGlobal(bLength);
            try
            {
                Marshal.Copy(data, 0, dPtr, bLength);
                if (OtdDllLoader.OtdSetExecuteImageProcessorCommandDirect(handle, (byte)devId, algCmdId, dPtr, ref bLength) != 0)
                {
                    throw new OtdProtocolException("OtdSetExecuteImageProcessorCommandDirect Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(dPtr);
            }
        }

        #endregion ImageProcessor;

        #region Cache

        /// <summary>
        /// Fills a PacketInformation through an out parameter, so the struct's managed layout must
        /// match what the native function writes; the default assignment comes before the call.
        /// </summary>
        public static void GetImageProcessorSettingInformation(
            IntPtr handle,
            DeviceID devId,
            out PacketInformation adi)
        {
            adi = default(PacketInformation);
            if (OtdDllLoader.OtdGetImageProcessorSettingInformation(handle, (byte)devId, out adi) != 0)
            {
                throw new OtdProtocolException("OtdGetImageProcessorSettingInformation Error.");
            }
        }

        /// <summary>
        /// Same shape as the setting information read, bound to the context export.
        /// </summary>
        public static void GetImageProcessorContextInformation(
            IntPtr handle,
            DeviceID devId,
            out PacketInformation adi)
        {
            adi = default(PacketInformation);
            if (OtdDllLoader.OtdGetImageProcessorContextInformation(handle, (byte)devId, out adi) != 0)
            {
                throw new OtdProtocolException("OtdGetImageProcessorContextInformation Error.");
            }
        }

        /// <summary>
        /// Takes a byte blockIndex, unlike the ushort index of the result and parameter blocks.
        /// length enters as 60 and returns as the number of bytes filled, which sets the size of
        /// data.
        /// </summary>
        public static void GetCacheOfImageProcessorSetting(
            IntPtr handle,
            DeviceID devId,
            byte blockIndex,
            out byte[] data)
        {
            byte length = MAX_DATA_SIZE;
            var ptr = Marshal.AllocHGlobal(length);
            try
            {
                if (OtdDllLoader.OtdGetCacheOfImageProcessorSetting(handle, (byte)devId, blockIndex, ptr, ref length) != 0)
                {
                    throw new OtdProtocolException("OtdGetCacheOfImageProcessorSetting Error.");
                }

                data = new byte[length];
                Marshal.Copy(ptr, data, 0, length);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Null becomes an empty array. The whole array is copied to unmanaged memory, and its
        /// pointer and length are passed by value.
        /// </summary>
        public static void SetCacheOfImageProcessorSetting(
            IntPtr handle,
            DeviceID devId,
            byte blockIndex,
            byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }

            var ptr = Marshal.AllocHGlobal(data.Length);
            try
            {
                Marshal.Copy(data, 0, ptr, data.Length);
                if (OtdDllLoader.OtdSetCacheOfImageProcessorSetting(handle, (byte)devId, blockIndex, ptr, (byte)data.Length) != 0)
                {
                    throw new OtdProtocolException("OtdSetCacheOfImageProcessorSetting Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Mirror of the setting block read, addressed to the context export with the same 60-byte
        /// in-out length.
        /// </summary>
        public static void GetCacheOfImageProcessorContext(
            IntPtr handle,
            DeviceID devId,
            byte blockIndex,
            out byte[] data)
        {
            byte length = MAX_DATA_SIZE;
            var ptr = Marshal.AllocHGlobal(length);
            try
            {
                if (OtdDllLoader.OtdGetCacheOfImageProcessorContext(handle, (byte)devId, blockIndex, ptr, ref length) != 0)
                {
                    throw new OtdProtocolException("OtdGetCacheOfImageProcessorContext Error.");
                }

                data = new byte[length];
                Marshal.Copy(ptr, data, 0, length);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Mirror of the setting block write, addressed to the context export.
        /// </summary>
        public static void SetCacheOfImageProcessorContext(
            IntPtr handle,
            DeviceID devId,
            byte blockIndex,
            byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }

            var ptr = Marshal.AllocHGlobal(data.Length);
            try
            {
                Marshal.Copy(data, 0, ptr, data.Length);
                if (OtdDllLoader.OtdSetCacheOfImageProcessorContext(handle, (byte)devId, blockIndex, ptr, (byte)data.Length) != 0)
                {
                    throw new OtdProtocolException("OtdSetCacheOfImageProcessorContext Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        #endregion Cache;

        #region Driver

        /// <summary>
        /// Fills a DriverVersion struct; the rest of the driver group sends devId together with one
        /// byte at most.
        /// </summary>
        public static void GetDriverVersion(
            IntPtr handle,
            DeviceID devId,
            out DriverVersion version)
        {
            if (OtdDllLoader.OtdGetDriverVersion(handle, (byte)devId, out version) != 0)
            {
                throw new OtdProtocolException("OtdGetDriverVersion Error.");
            }
        }

        /// <summary>
        /// Bound to the export OtdGetDriverWorkingMode; the field and wrapper names differ from
        /// that export name.
        /// </summary>
        public static void GetDriverMode(IntPtr handle, DeviceID devId, out byte mode)
        {
            if (OtdDllLoader.OtdGetDriverMode(handle, (byte)devId, out mode) != 0)
            {
                throw new OtdProtocolException("OtdGetDriverMode Error.");
            }
        }

        /// <summary>
        /// Bound to the export OtdSetDriverWorkingMode, and writes a raw mode byte.
        /// </summary>
        public static void SetDriverMode(IntPtr handle, DeviceID devId, byte mode)
        {
            if (OtdDllLoader.OtdSetDriverMode(handle, (byte)devId, mode) != 0)
            {
                throw new OtdProtocolException("OtdSetDriverMode Error.");
            }
        }

        /// <summary>
        /// Bound to the export OtdGetDriverInputtingMode.
        /// </summary>
        public static void GetDriverInputMode(
            IntPtr handle,
            DeviceID devId,
            out byte mode)
        {
            if (OtdDllLoader.OtdGetDriverInputMode(handle, (byte)devId, out mode) != 0)
            {
                throw new OtdProtocolException("OtdGetDriverInputMode Error.");
            }
        }

        /// <summary>
        /// Bound to the export OtdSetDriverInputtingMode, and writes a raw mode byte with no check.
        /// </summary>
        public static void SetDriverInputMode(IntPtr handle, DeviceID devId, byte mode)
        {
            if (OtdDllLoader.OtdSetDriverInputMode(handle, (byte)devId, mode) != 0)
            {
                throw new OtdProtocolException("OtdSetDriverInputMode Error.");
            }
        }

        /// <summary>
        /// Sends the driver update command with no data.
        /// </summary>
        public static void SetDriverUpdate(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetDriverUpdate(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetDriverUpdate Error.");
            }
        }

        /// <summary>
        /// The doubled Set joins the command-family prefix to the SetCrc command; the export is
        /// named OtdSetSetCrc.
        /// </summary>
        public static void SetSetCrc(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetSetCrc(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetSetCrc Error.");
            }
        }

        /// <summary>
        /// Sends the erase-CRC command with no data.
        /// </summary>
        public static void SetEraseCrc(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetEraseCrc(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetEraseCrc Error.");
            }
        }

        /// <summary>
        /// Sends the check-CRC command; only the status is reported, through an exception.
        /// </summary>
        public static void SetCheckCrc(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetCheckCrc(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetCheckCrc Error.");
            }
        }

        /// <summary>
        /// Begin and end are separate commands, and this class keeps no state that pairs them, so
        /// the caller must issue SetUpgradeEnd itself.
        /// </summary>
        public static void SetUpgradeBegin(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetUpgradeBegin(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetUpgradeBegin Error.");
            }
        }

        /// <summary>
        /// Closes what SetUpgradeBegin opened; a nonzero status raises OtdProtocolException.
        /// </summary>
        public static void SetUpgradeEnd(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdSetUpgradeEnd(handle, (byte)devId) != 0)
            {
                throw new OtdProtocolException("OtdSetUpgradeEnd Error.");
            }
        }

        #endregion Driver;

        /// <summary>
        /// Fills a PacketInformation describing the debug context, in the same shape as the
        /// image-processor information reads.
        /// </summary>
        public static void GetDebugContextInformation(
            IntPtr handle,
            DeviceID devId,
            out PacketInformation pi)
        {
            if (OtdDllLoader.OtdGetDebugContextInformation(handle, (byte)devId, out pi) != 0)
            {
                throw new OtdProtocolException("OtdGetDebugContextInformation Error.");
            }
        }

        /// <summary>
        /// The only block read here where the caller supplies both the unmanaged buffer and its
        /// in-out length. dataLength must hold the buffer's capacity on entry and holds what the
        /// native call wrote on return, and the caller allocates and frees data.
        /// </summary>
        public static void GetDebugContextBlock(
            IntPtr handle,
            DeviceID devId,
            ushort blockIndex,
            IntPtr data,
            ref byte dataLength)
        {
            if (OtdDllLoader.OtdGetDebugContextBlock(
                handle,
                (byte)devId,
                blockIndex,
                data,
                ref dataLength) != 0)
            {
                throw new OtdProtocolException("OtdGetDebugContextBlock Error.");
            }
        }

        #region CCB/FCB

        /// <summary>
        /// The CCB calls take only the handle, while the FCB calls also take devId; every call in
        /// this group raises OtdException rather than OtdProtocolException.
        /// </summary>
        public static void ParameterCcbGet(IntPtr handle, out CcbParam param)
        {
            if (OtdDllLoader.OtdParameterCcbGet(handle, out param) != 0)
            {
                throw new OtdException("ParameterCcbGet Failed.");
            }
        }

        /// <summary>
        /// Passes the CcbParam struct by value, so its layout must match the native parameter.
        /// </summary>
        public static void ParameterCcbSet(IntPtr handle, CcbParam param)
        {
            if (OtdDllLoader.OtdParameterCcbSet(handle, param) != 0)
            {
                throw new OtdException("ParameterCcbSet Failed.");
            }
        }

        /// <summary>
        /// Sends the erase command for the CCB block with only the handle.
        /// </summary>
        public static void ParameterCcbErase(IntPtr handle)
        {
            if (OtdDllLoader.OtdParameterCcbErase(handle) != 0)
            {
                throw new OtdException("ParameterCcbErase Failed.");
            }
        }

        /// <summary>
        /// Reads an FcbParam struct for the device selected by devId.
        /// </summary>
        public static void ParameterFcbGet(IntPtr handle, DeviceID devId, out FcbParam param)
        {
            if (OtdDllLoader.OtdParameterFcbGet(handle, (byte)devId, out param) != 0)
            {
                throw new OtdException("ParameterFcbGet Failed.");
            }
        }

        /// <summary>
        /// Writes an FcbParam struct by value for devId.
        /// </summary>
        public static void ParameterFcbSet(IntPtr handle, DeviceID devId, FcbParam param)
        {
            if (OtdDllLoader.OtdParameterFcbSet(handle, (byte)devId, param) != 0)
            {
                throw new OtdException("ParameterFcbSet Failed.");
            }
        }

        /// <summary>
        /// Erases the FCB block of the device selected by devId.
        /// </summary>
        public static void ParameterFcbErase(IntPtr handle, DeviceID devId)
        {
            if (OtdDllLoader.OtdParameterFcbErase(handle, (byte)devId) != 0)
            {
                throw new OtdException("ParameterFcbErase Failed.");
            }
        }

        /// <summary>
        /// Passes updateType through as a raw byte with no check.
        /// </summary>
        public static void ParameterDriverUpdate(IntPtr handle, byte updateType)
        {
            if (OtdDllLoader.OtdParameterDriverUpdate(handle, updateType) != 0)
            {
                throw new OtdException("ParameterDriverUpdate Failed.");
            }
        }

        #endregion CCB/FCB;

        #region Monitor

        /// <summary>
        /// Takes no handle or context, and the matching Unregister takes no arguments, so this
        /// registration is not tied to any open device. The status is a uint, hence the comparison
        /// with 0u. The delegate lifetime rule given for the callback registrations applies here
        /// too.
        /// </summary>
        public static void RegisterMonitorNotification(OtdMonitorNotificationCallback callback, IntPtr destination)
        {
            if (OtdDllLoader.OtdRegisterMonitorNotification(callback, destination) != 0u)
            {
                throw new OtdException("RegisterMonitorNotification failed.");
            }
        }

        /// <summary>
        /// Removes the monitor registration; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterMonitorNotification()
        {
            if (OtdDllLoader.OtdUnregisterMonitorNotification() != 0u)
            {
                throw new OtdException("UnregisterMonitorNotification failed.");
            }
        }

        /// <summary>
        /// Same contract as RegisterMonitorNotification, using the device handler type that also
        /// receives a type code and a path pointer.
        /// </summary>
        public static void RegisterDeviceNotification(
            OtdDeviceNotificationCallback callback,
            IntPtr destination)
        {
            if (OtdDllLoader.OtdRegisterDeviceNotification(callback, destination) != 0u)
            {
                throw new OtdException("RegisterDeviceNotification failed.");
            }
        }

        /// <summary>
        /// Removes the device registration; a nonzero status raises OtdException.
        /// </summary>
        public static void UnregisterDeviceNotification()
        {
            if (OtdDllLoader.OtdUnregisterDeviceNotification() != 0u)
            {
                throw new OtdException("UnregisterDeviceNotification failed.");
            }
        }

        #endregion Monitor;

        #region Expired

        /// <summary>
        /// Legacy exports with the ODT_Expired_ prefix. This one fills AlgInfoExpried rather than
        /// the AlgInfo used by GetImageProcessorCommandInfo, and it reports failure with
        /// OtdProtocolException.
        /// </summary>
        public static void Expired_GetImageProcessorCommandInfo(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            out AlgInfoExpried info)
        {
            if (OtdDllLoader.ODT_Expired_GetAlgorithmCommandInfo(handle, (byte)devId, algCmdId, out info) != 0)
            {
                throw new OtdProtocolException("ODT_Expired_GetAlgorithmCommandInfo Error.");
            }
        }

        /// <summary>
        /// PtrHelper read by ushort block index, with the same pattern as GetImageBlock.
        /// </summary>
        public static void Expired_GetAlgorithmBufferFromCache(
            IntPtr handle,
            DeviceID devId,
            ushort blockIndex,
            byte dataLength,
            out byte[] buffer)
        {
            using (var helper = PtrHelper.Create(dataLength))
            {
                if (OtdDllLoader.ODT_Expired_GetAlgorithmBufferFromCache(handle, (byte)devId, blockIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("ODT_Expired_GetAlgorithmBufferFromCache Error.");
                }

                helper.GetBuffer(out buffer);
            }
        }

        /// <summary>
        /// PtrHelper write by ushort block index; the length sent is the helper's BufferLength.
        /// </summary>
        public static void Expired_SetAlgorithmBufferToCache(
            IntPtr handle,
            DeviceID devId,
            ushort blockIndex,
            byte[] buffer)
        {
            using (var helper = PtrHelper.Create(buffer))
            {
                if (OtdDllLoader.ODT_Expired_SetAlgorithmBufferToCache(handle, (byte)devId, blockIndex, helper.Ptr, helper.BufferLength) != 0)
                {
                    throw new OtdProtocolException("ODT_Expired_SetAlgorithmBufferToCache Error.");
                }
            }
        }

        /// <summary>
        /// data serves as both input and output. PtrHelper.Create(data) supplies the buffer, its
        /// BufferLength seeds the ref length for the native call, and GetBuffer then replaces data
        /// with the helper's result.
        /// </summary>
        public static void Expired_GetExeAlgorithmBufferByCache(
            IntPtr handle,
            DeviceID devId,
            byte algCmdId,
            ref byte[] data)
        {
            using (var helper = PtrHelper.Create(data))
            {
                byte bLength = helper.BufferLength;
                if (OtdDllLoader.ODT_Expired_GetExeAlgorithmBufferByCache(handle, (byte)devId, algCmdId, helper.Ptr, ref bLength) != 0)
                {
                    throw new OtdProtocolException("ODT_Expired_GetExeAlgorithmBufferByCache Error.");
                }

                helper.GetBuffer(out data);
            }
        }

        #endregion Expired;

        /// <summary>
        /// Holds one readonly delegate field per native export, each tagged with UnmanagedDll and
        /// the export's name. No field is assigned in this file; their values come from
        /// UnmanagedDllLoader.Assign in the static constructor, which runs before any field is
        /// first read. If that constructor throws, the runtime raises TypeInitializationException,
        /// and every later access to this class fails the same way.
        /// </summary>
        private static class OtdDllLoader
        {
            /// <summary>
            /// Used only by EnumDevices; its delegate type returns void, so enumeration has no
            /// status to check.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdEnumTouchScreens")]
            public static readonly OtdEnumTouchScreensInvoker OtdEnumTouchScreens;

            /// <summary>
            /// Screen-level exports such as this one return uint status codes, while per-device
            /// protocol exports return byte codes; the wrappers treat zero as success for both.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdOpenTouchScreen")]
            public static readonly OtdOpenTouchScreenInvoker OtdOpenTouchScreen;

            [UnmanagedDll(EntryPoint = "OtdCloseTouchScreen")]
            public static readonly OtdCloseTouchScreenInvoker OtdCloseTouchScreen;

            /// <summary>
            /// Bound to the export used twice by GetSerialNumber, once for the size query and once
            /// for the read.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdGetTouchScreenSerialNumber")]
            public static readonly OtdGetTouchScreenSerialNumberInvoker OtdGetTouchScreenSerialNumber;

            /// <summary>
            /// Returns the context that every callback registration below takes as its first
            /// argument.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdCreateCallbackManager")]
            public static readonly OtdCreateCallbackManagerInvoker OtdCreateCallbackManager;

            [UnmanagedDll(EntryPoint = "OtdDeleteCallbackManager")]
            public static readonly OtdDeleteCallbackManagerInvoker OtdDeleteCallbackManager;

            [UnmanagedDll(EntryPoint = "OtdRegisterDiagnosisCallback")]
            public static readonly OtdRegisterDiagnosisCallbackInvoker OtdRegisterDiagnosisCallback;

            [UnmanagedDll(EntryPoint = "OtdUnregisterDiagnosisCallback")]
            public static readonly OtdUnregisterDiagnosisCallbackInvoker OtdUnregisterDiagnosisCallback;

            [UnmanagedDll(EntryPoint = "OtdRegisterRawtouchCallback")]
            public static readonly OtdRegisterRawtouchCallbackInvoker OtdRegisterRawtouchCallback;

            [UnmanagedDll(EntryPoint = "OtdUnregisterRawtouchCallback")]
            public static readonly OtdUnregisterRawtouchCallbackInvoker OtdUnregisterRawtouchCallback;

            [UnmanagedDll(EntryPoint = "OtdRegisterTouchCallback")]
            public static readonly OtdRegisterTouchCallbackInvoker OtdRegisterTouchCallback;

            [UnmanagedDll(EntryPoint = "OtdUnregisterTouchCallback")]
            public static readonly OtdUnregisterTouchCallbackInvoker OtdUnregisterTouchCallback;

            [UnmanagedDll(EntryPoint = "OtdRegisterVirtualKeyCallback")]
            public static readonly OtdRegisterVirtualKeyCallbackInvoker OtdRegisterVirtualKeyCallback;

            [UnmanagedDll(EntryPoint = "OtdUnregisterVirtualKeyCallback")]
            public static readonly OtdUnregisterVirtualKeyCallbackInvoker OtdUnregisterVirtualKeyCallback;

            [UnmanagedDll(EntryPoint = "OtdUnregisterAllCallback")]
            public static readonly OtdUnregisterAllCallbackInvoker OtdUnregisterAllCallback;

            /// <summary>
            /// The test exports are the only ones whose wrappers report failure as a bool return
            /// instead of an exception.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdGetTest")]
            public static readonly OtdGetTestInvoker OtdGetTest;

            [UnmanagedDll(EntryPoint = "OtdSetTest")]
            public static readonly OtdSetTestInvoker OtdSetTest;

            [UnmanagedDll(EntryPoint = "OtdSetCacheLoadFromCcbSetting")]
            public static readonly OtdSetCacheLoadFromCcbSettingInvoker OtdSetCacheLoadFromCcbSetting;

            [UnmanagedDll(EntryPoint = "OtdSetCacheSaveToCcbSetting")]
            public static readonly OtdSetCacheSaveToCcbSettingInvoker OtdSetCacheSaveToCcbSetting;

            [UnmanagedDll(EntryPoint = "OtdGetSettingLightSourcePwm")]
            public static readonly OtdGetSettingLightSourcePwmInvoker OtdGetSettingLightSourcePwm;

            [UnmanagedDll(EntryPoint = "OtdSetSettingLightSourcePwm")]
            public static readonly OtdSetSettingLightSourcePwmInvoker OtdSetSettingLightSourcePwm;

            [UnmanagedDll(EntryPoint = "OtdGetLightSourcePwm")]
            public static readonly OtdGetLightSourcePwmInvoker OtdGetLightSourcePwm;

            [UnmanagedDll(EntryPoint = "OtdSetLightSourcePwm")]
            public static readonly OtdSetLightSourcePwmInvoker OtdSetLightSourcePwm;

            [UnmanagedDll(EntryPoint = "OtdGetDeviceID")]
            public static readonly OtdGetDeviceIDInvoker OtdGetDeviceID;

            [UnmanagedDll(EntryPoint = "OtdSetDeviceID")]
            public static readonly OtdSetDeviceIDInvoker OtdSetDeviceID;

            [UnmanagedDll(EntryPoint = "OtdGetDeviceVersion")]
            public static readonly OtdGetDeviceVersionInvoker OtdGetDeviceVersion;

            [UnmanagedDll(EntryPoint = "OtdGetDeviceMode")]
            public static readonly OtdGetDeviceModeInvoker OtdGetDeviceMode;

            [UnmanagedDll(EntryPoint = "OtdSetDeviceMode")]
            public static readonly OtdSetDeviceModeInvoker OtdSetDeviceMode;

            [UnmanagedDll(EntryPoint = "OtdGetDeviceStatus")]
            public static readonly OtdGetDeviceStatusInvoker OtdGetDeviceStatus;

            [UnmanagedDll(EntryPoint = "OtdSetDeviceStatus")]
            public static readonly OtdSetDeviceStatusInvoker OtdSetDeviceStatus;

            [UnmanagedDll(EntryPoint = "OtdGetChipInformation")]
            public static readonly OtdGetChipInformationInvoker OtdGetChipInformation;

            [UnmanagedDll(EntryPoint = "OtdGetDeviceLight")]
            public static readonly OtdGetDeviceLightInvoker OtdGetDeviceLight;

            [UnmanagedDll(EntryPoint = "OtdSetDeviceLight")]
            public static readonly OtdSetDeviceLightInvoker OtdSetDeviceLight;

            [UnmanagedDll(EntryPoint = "OtdSetProtectFlash")]
            public static readonly OtdSetProtectFlashInvoker OtdSetProtectFlash;

            [UnmanagedDll(EntryPoint = "OtdSetBeep")]
            public static readonly OtdSetBeepInvoker OtdSetBeep;

            /// <summary>
            /// Its wrapper retries this export with a larger buffer whenever a failed call raises
            /// count.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdGetAllSlaveID")]
            public static readonly OtdGetAllSlaveIDInvoker OtdGetAllSlaveID;

            [UnmanagedDll(EntryPoint = "OtdSetResetDevice")]
            public static readonly OtdSetResetDeviceInvoker OtdSetResetDevice;

            #region Storage

            [UnmanagedDll(EntryPoint = "OtdGetStorageInfo")]
            public static readonly OtdGetStorageInfoInvoker OtdGetStorageInfo;

            [UnmanagedDll(EntryPoint = "OtdSetStorageErase")]
            public static readonly OtdSetStorageEraseInvoker OtdSetStorageErase;

            [UnmanagedDll(EntryPoint = "OtdGetStorageBlock")]
            public static readonly OtdGetStorageBlockInvoker OtdGetStorageBlock;

            [UnmanagedDll(EntryPoint = "OtdSetStorageBlock")]
            public static readonly OtdSetStorageBlockInvoker OtdSetStorageBlock;

            #endregion Storage;

            #region Settings

            [UnmanagedDll(EntryPoint = "OtdGetSettingInfo")]
            public static readonly OtdGetSettingInfoInvoker OtdGetSettingInfo;

            [UnmanagedDll(EntryPoint = "OtdSetSettingErase")]
            public static readonly OtdSetSettingEraseInvoker OtdSetSettingErase;

            [UnmanagedDll(EntryPoint = "OtdGetSettingBlock")]
            public static readonly OtdGetSettingBlockInvoker OtdGetSettingBlock;

            [UnmanagedDll(EntryPoint = "OtdSetSettingBlock")]
            public static readonly OtdSetSettingBlockInvoker OtdSetSettingBlock;

            #endregion Settings;

            #region Swap

            [UnmanagedDll(EntryPoint = "OtdSetSwapLoadFromStorage")]
            public static readonly OtdSetSwapLoadFromStorageInvoker OtdSetSwapLoadFromStorage;

            [UnmanagedDll(EntryPoint = "OtdSetSwapSaveToStorage")]
            public static readonly OtdSetSwapSaveToStorageInvoker OtdSetSwapSaveToStorage;

            [UnmanagedDll(EntryPoint = "OtdSetSwapErase")]
            public static readonly OtdSetSwapEraseInvoker OtdSetSwapErase;

            [UnmanagedDll(EntryPoint = "OtdGetSwapBlock")]
            public static readonly OtdGetSwapBlockInvoker OtdGetSwapBlock;

            [UnmanagedDll(EntryPoint = "OtdSetSwapBlock")]
            public static readonly OtdSetSwapBlockInvoker OtdSetSwapBlock;

            #endregion Swap;

            #region Image

            [UnmanagedDll(EntryPoint = "OtdGetImageInfo")]
            public static readonly OtdGetImageInfoInvoker OtdGetImageInfo;

            [UnmanagedDll(EntryPoint = "OtdSetCaptureImage")]
            public static readonly OtdSetCaptureImageInvoker OtdSetCaptureImage;

            [UnmanagedDll(EntryPoint = "OtdSetProcessImage")]
            public static readonly OtdSetProcessImageInvoker OtdSetProcessImage;

            [UnmanagedDll(EntryPoint = "OtdGetImageBlock")]
            public static readonly OtdGetImageBlockInvoker OtdGetImageBlock;

            #endregion Image;

            #region ImageProcessor

            [UnmanagedDll(EntryPoint = "OtdGetImageProcessorCommandInfo")]
            public static readonly OtdGetImageProcessorCommandInfoInvoker OtdGetImageProcessorCommandInfo;

            [UnmanagedDll(EntryPoint = "OtdSetExecuteImageProcessorCommand")]
            public static readonly OtdSetExecuteImageProcessorCommandInvoker OtdSetExecuteImageProcessorCommand;

            [UnmanagedDll(EntryPoint = "OtdGetExecuteImageProcessorCommandByCache")]
            public static readonly OtdGetExecuteImageProcessorCommandByCacheInvoker OtdGetExecuteImageProcessorCommandByCache;

            [UnmanagedDll(EntryPoint = "OtdSetExecuteImageProcessorCommandByCache")]
            public static readonly OtdSetExecuteImageProcessorCommandByCacheInvoker OtdSetExecuteImageProcessorCommandByCache;

            [UnmanagedDll(EntryPoint = "OtdSetCacheLoadFromImageProcessorSetting")]
            public static readonly OtdSetCacheLoadFromImageProcessorSettingInvoker OtdSetCacheLoadFromImageProcessorSetting;

            [UnmanagedDll(EntryPoint = "OtdSetCacheSaveToImageProcessorSetting")]
            public static readonly OtdSetCacheSaveToImageProcessorSettingInvoker OtdSetCacheSaveToImageProcessorSetting;

            [UnmanagedDll(EntryPoint = "OtdSetCacheLoadFromImageProcessorContext")]
            public static readonly OtdSetCacheLoadFromImageProcessorContextInvoker OtdSetCacheLoadFromImageProcessorContext;

            [UnmanagedDll(EntryPoint = "OtdSetCacheSaveToImageProcessorContext")]
            public static readonly OtdSetCacheSaveToImageProcessorContextInvoker OtdSetCacheSaveToImageProcessorContext;

            [UnmanagedDll(EntryPoint = "OtdGetImageProcessorCommandResult")]
            public static readonly OtdGetImageProcessorCommandResultInvoker OtdGetImageProcessorCommandResult;

            [UnmanagedDll(EntryPoint = "OtdSetImageProcessorCommandParam")]
            public static readonly OtdSetImageProcessorCommandParamInvoker OtdSetImageProcessorCommandParam;

            [UnmanagedDll(EntryPoint = "OtdGetExecuteImageProcessorCommandDirect")]
            public static readonly OtdGetExecuteImageProcessorCommandDirectInvoker OtdGetExecuteImageProcessorCommandDirect;

            [UnmanagedDll(EntryPoint = "OtdSetExecuteImageProcessorCommandDirect")]
            public static readonly OtdSetExecuteImageProcessorCommandDirectInvoker OtdSetExecuteImageProcessorCommandDirect;

            #endregion ImageProcessor;

            #region Cache

            [UnmanagedDll(EntryPoint = "OtdGetImageProcessorSettingInformation")]
            public static readonly OtdGetImageProcessorSettingInformationInvoker OtdGetImageProcessorSettingInformation;

            [UnmanagedDll(EntryPoint = "OtdGetImageProcessorContextInformation")]
            public static readonly OtdGetImageProcessorContextInformationInvoker OtdGetImageProcessorContextInformation;

            [UnmanagedDll(EntryPoint = "OtdGetCacheOfImageProcessorSetting")]
            public static readonly OtdGetCacheOfImageProcessorSettingInvoker OtdGetCacheOfImageProcessorSetting;

            [UnmanagedDll(EntryPoint = "OtdSetCacheOfImageProcessorSetting")]
            public static readonly OtdSetCacheOfImageProcessorSettingInvoker OtdSetCacheOfImageProcessorSetting;

            [UnmanagedDll(EntryPoint = "OtdGetCacheOfImageProcessorContext")]
            public static readonly OtdGetCacheOfImageProcessorContextInvoker OtdGetCacheOfImageProcessorContext;

            [UnmanagedDll(EntryPoint = "OtdSetCacheOfImageProcessorContext")]
            public static readonly OtdSetCacheOfImageProcessorContextInvoker OtdSetCacheOfImageProcessorContext;

            #endregion Cache;

            #region Driver

            [UnmanagedDll(EntryPoint = "OtdGetDriverVersion")]
            public static readonly OtdGetDriverVersionInvoker OtdGetDriverVersion;

            /// <summary>
            /// The two driver-mode pairs are bound to exports whose names differ from the field
            /// names; the export names are what the native library must provide.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdGetDriverWorkingMode")]
            public static readonly OtdGetDriverModeInvoker OtdGetDriverMode;

            [UnmanagedDll(EntryPoint = "OtdSetDriverWorkingMode")]
            public static readonly OtdSetDriverModeInvoker OtdSetDriverMode;

            [UnmanagedDll(EntryPoint = "OtdGetDriverInputtingMode")]
            public static readonly OtdGetDriverInputModeInvoker OtdGetDriverInputMode;

            [UnmanagedDll(EntryPoint = "OtdSetDriverInputtingMode")]
            public static readonly OtdSetDriverInputModeInvoker OtdSetDriverInputMode;

            [UnmanagedDll(EntryPoint = "OtdSetDriverUpdate")]
            public static readonly OtdSetDriverUpdateInvoker OtdSetDriverUpdate;

            [UnmanagedDll(EntryPoint = "OtdSetSetCrc")]
            public static readonly OtdSetSetCrcInvoker OtdSetSetCrc;

            [UnmanagedDll(EntryPoint = "OtdSetEraseCrc")]
            public static readonly OtdSetEraseCrcInvoker OtdSetEraseCrc;

            [UnmanagedDll(EntryPoint = "OtdSetCheckCrc")]
            public static readonly OtdSetCheckCrcInvoker OtdSetCheckCrc;

            [UnmanagedDll(EntryPoint = "OtdSetUpgradeBegin")]
            public static readonly OtdSetUpgradeBeginInvoker OtdSetUpgradeBegin;

            [UnmanagedDll(EntryPoint = "OtdSetUpgradeEnd")]
            public static readonly OtdSetUpgradeEndInvoker OtdSetUpgradeEnd;

            #endregion Driver;

            [UnmanagedDll(EntryPoint = "OtdGetDebugContextInformation")]
            public static readonly OtdGetDebugContextInformationInvoker OtdGetDebugContextInformation;

            [UnmanagedDll(EntryPoint = "OtdGetDebugContextBlock")]
            public static readonly OtdGetDebugContextBlockInvoker OtdGetDebugContextBlock;

            #region CCB/FCB

            /// <summary>
            /// Grouped as in the wrappers: the CCB exports take only the handle, and the FCB
            /// exports also take devId.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdParameterCcbGet")]
            public static readonly OtdParameterCcbGetInvoker OtdParameterCcbGet;

            [UnmanagedDll(EntryPoint = "OtdParameterCcbSet")]
            public static readonly OtdParameterCcbSetInvoker OtdParameterCcbSet;

            [UnmanagedDll(EntryPoint = "OtdParameterCcbErase")]
            public static readonly OtdParameterCcbEraseInvoker OtdParameterCcbErase;

            [UnmanagedDll(EntryPoint = "OtdParameterFcbGet")]
            public static readonly OtdParameterFcbGetInvoker OtdParameterFcbGet;

            [UnmanagedDll(EntryPoint = "OtdParameterFcbSet")]
            public static readonly OtdParameterFcbSetInvoker OtdParameterFcbSet;

            [UnmanagedDll(EntryPoint = "OtdParameterFcbErase")]
            public static readonly OtdParameterFcbEraseInvoker OtdParameterFcbErase;

            [UnmanagedDll(EntryPoint = "OtdParameterDriverUpdate")]
            public static readonly OtdParameterDriverUpdateInvoker OtdParameterDriverUpdate;

            #endregion CCB/FCB;

            /// <summary>
            /// The notification exports take managed delegate types directly and no handle.
            /// </summary>
            [UnmanagedDll(EntryPoint = "OtdRegisterMonitorNotification")]
            public static readonly OtdRegisterMonitorNotificationInvoker OtdRegisterMonitorNotification;

            [UnmanagedDll(EntryPoint = "OtdUnregisterMonitorNotification")]
            public static readonly OtdUnregisterMonitorNotificationInvoker OtdUnregisterMonitorNotification;

            [UnmanagedDll(EntryPoint = "OtdRegisterDeviceNotification")]
            public static readonly OtdRegisterDeviceNotificationInvoker OtdRegisterDeviceNotification;

            [UnmanagedDll(EntryPoint = "OtdUnregisterDeviceNotification")]
            public static readonly OtdUnregisterDeviceNotificationInvoker OtdUnregisterDeviceNotification;

            #region Expired

            /// <summary>
            /// Legacy exports with the ODT_ prefix; their field names match the export names
            /// exactly.
            /// </summary>
            [UnmanagedDll(EntryPoint = "ODT_Expired_GetAlgorithmCommandInfo")]
            public static readonly ODT_Expired_GetAlgorithmCommandInfoInvoker ODT_Expired_GetAlgorithmCommandInfo;

            [UnmanagedDll(EntryPoint = "ODT_Expired_GetAlgorithmBufferFromCache")]
            public static readonly ODT_Expired_GetAlgorithmBufferFromCacheInvoker ODT_Expired_GetAlgorithmBufferFromCache;

            [UnmanagedDll(EntryPoint = "ODT_Expired_SetAlgorithmBufferToCache")]
            public static readonly ODT_Expired_SetAlgorithmBufferToCacheInvoker ODT_Expired_SetAlgorithmBufferToCache;

            [UnmanagedDll(EntryPoint = "ODT_Expired_GetExeAlgorithmBufferByCache")]
            public static readonly ODT_Expired_GetExeAlgorithmBufferByCacheInvoker ODT_Expired_GetExeAlgorithmBufferByCache;

            /// <summary>
            /// Declared in this region, but used by SetImageDeviceId in the image group.
            /// </summary>
            [UnmanagedDll(EntryPoint = "ODT_SetImageDeviceId")]
            public static readonly ODT_SetImageDeviceIdInvoker ODT_SetImageDeviceId;

            #endregion Expired;

            /// <summary>
            /// Maps architecture keys to DLL file names and passes that map with this type to
            /// UnmanagedDllLoader.Assign. Nothing else in this file assigns the attributed fields,
            /// so Assign must supply all of them. Only x86 and AMD64 have an entry here, so
            /// supporting another architecture means adding a key and shipping the matching DLL.
            /// </summary>
            static OtdDllLoader()
            {
                var path = new Dictionary<string, string>();
                path.Add("x86", "Otd.x86.dll");
                path.Add("AMD64", "Otd.amd64.dll");

                UnmanagedDllLoader.Assign(typeof(OtdDllLoader), path);
            }

            /// <summary>
            /// The Invoker delegates below give each export's native signature. Parameter types and
            /// the byte or uint return must match the export exactly, because the compiler cannot
            /// check a mismatch and it would corrupt the call.
            /// </summary>
            public delegate byte ODT_Expired_GetAlgorithmBufferFromCacheInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        ushort blockIndex,
                                        IntPtr buffer,
                                        byte bufferLength);

            /// <summary>
            /// Writes AlgInfoExpried through an out parameter, so that struct's layout must match
            /// the native one.
            /// </summary>
            public delegate byte ODT_Expired_GetAlgorithmCommandInfoInvoker(
                                                                IntPtr handle,
                                                                byte devId,
                                                                byte algCmdId,
                                                                out AlgInfoExpried info);

            /// <summary>
            /// ref byte dataLength marks the in-out length rule: capacity goes in, and the written
            /// count comes back.
            /// </summary>
            public delegate byte ODT_Expired_GetExeAlgorithmBufferByCacheInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        byte cmdId,
                                        IntPtr data,
                                        ref byte dataLength);

            public delegate byte ODT_Expired_SetAlgorithmBufferToCacheInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        ushort blockIndex,
                                        IntPtr buffer,
                                        byte bufferLength);

            /// <summary>
            /// Takes the image device id as a plain byte after devId.
            /// </summary>
            public delegate byte ODT_SetImageDeviceIdInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte imageDeviceId);

            /// <summary>
            /// Screen-level close returns uint, like open and the serial-number query.
            /// </summary>
            public delegate uint OtdCloseTouchScreenInvoker(IntPtr handle);

            /// <summary>
            /// The context comes back through out, and the device pointer goes in by value.
            /// </summary>
            public delegate uint OtdCreateCallbackManagerInvoker(
                                    out IntPtr pContext,
                                    IntPtr device);

            public delegate uint OtdDeleteCallbackManagerInvoker(IntPtr pContext);

            /// <summary>
            /// Takes the private DeviceCallback type, so only code inside OtdDll can supply a
            /// handler.
            /// </summary>
            public delegate void OtdEnumTouchScreensInvoker(
                                    DeviceCallback callback,
                                    IntPtr destination);

            /// <summary>
            /// count is in-out: the number of entries offered on entry, and the value the retry
            /// loop in GetAllSlaveID reads afterwards.
            /// </summary>
            public delegate byte OtdGetAllSlaveIDInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            IntPtr devIds,
                                            ref byte count);

            /// <summary>
            /// Context cache read with a byte block index and the in-out length.
            /// </summary>
            public delegate byte OtdGetCacheOfImageProcessorContextInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte blockIndex,
                                            IntPtr data,
                                            ref byte dataLength);

            /// <summary>
            /// Setting cache read, with the same shape as the context read above.
            /// </summary>
            public delegate byte OtdGetCacheOfImageProcessorSettingInvoker(
                                             IntPtr handle,
                                             byte devId,
                                             byte blockIndex,
                                             IntPtr data,
                                             ref byte dataLength);

            public delegate byte OtdGetChipInformationInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out ChipInformation ci);

            /// <summary>
            /// Debug block read by ushort index; the caller of GetDebugContextBlock owns both data
            /// and the length.
            /// </summary>
            public delegate byte OtdGetDebugContextBlockInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            ushort blockIndex,
                                            IntPtr data,
                                            ref byte dataLength);

            public delegate byte OtdGetDebugContextInformationInvoker(
                                                IntPtr handle,
                                                byte devId,
                                                out PacketInformation pi);

            public delegate byte OtdGetDeviceIDInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out byte id);

            public delegate byte OtdGetDeviceLightInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out byte light);

            public delegate byte OtdGetDeviceModeInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out byte mode);

            public delegate byte OtdGetDeviceStatusInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            out DeviceStatus status);

            public delegate byte OtdGetDeviceVersionInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            out DeviceVersion version);

            public delegate byte OtdGetDriverInputModeInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            out byte mode);

            public delegate byte OtdGetDriverModeInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out byte mode);

            public delegate byte OtdGetDriverVersionInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            out DriverVersion version);

            /// <summary>
            /// The ByCache and Direct reads share this exact signature; only the bound export
            /// differs.
            /// </summary>
            public delegate byte OtdGetExecuteImageProcessorCommandByCacheInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte algCmdId,
                                            IntPtr data,
                                            ref byte dataLength);

            public delegate byte OtdGetExecuteImageProcessorCommandDirectInvoker(
                                                    IntPtr handle,
                                                    byte devId,
                                                    byte algCmdId,
                                                    IntPtr data,
                                                    ref byte dataLength);

            /// <summary>
            /// Block reads of this form pass the capacity by value and get no count back.
            /// </summary>
            public delegate byte OtdGetImageBlockInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    ushort blockIndex,
                                    IntPtr buffer,
                                    byte bufferLength);

            public delegate byte OtdGetImageInfoInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out ImageInfo info);

            public delegate byte OtdGetImageProcessorCommandInfoInvoker(
                                                IntPtr handle,
                                                byte devId,
                                                byte cmdId,
                                                out AlgInfo info);

            public delegate byte OtdGetImageProcessorCommandResultInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            ushort blockIndex,
                                            IntPtr data,
                                            ref byte dataLength);

            public delegate byte OtdGetImageProcessorContextInformationInvoker(
                                                    IntPtr handle,
                                                    byte devId,
                                                    out PacketInformation adi);

            public delegate byte OtdGetImageProcessorSettingInformationInvoker(
                                                    IntPtr handle,
                                                    byte devId,
                                                    out PacketInformation adi);

            public delegate byte OtdGetLightSourcePwmInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out LedPwm pwm);

            /// <summary>
            /// DataIndex is passed by value, so its marshaled form must match the native parameter.
            /// </summary>
            public delegate byte OtdGetSettingBlockInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            DataIndex dataIndex,
                                            IntPtr buffer,
                                            byte bufferLength);

            public delegate byte OtdGetSettingInfoInvoker(
                                    IntPtr handle,
                                    byte devId,
                                    out SectorInfo info);

            public delegate byte OtdGetSettingLightSourcePwmInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            out LedPwm pwm);

            public delegate byte OtdGetStorageBlockInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        DataIndex dataIndex,
                                        IntPtr buffer,
                                        byte bufferLength);

            public delegate byte OtdGetStorageInfoInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        out SectorInfo info);

            public delegate byte OtdGetSwapBlockInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        DataIndex dataIndex,
                                        IntPtr buffer,
                                        byte bufferLength);

            /// <summary>
            /// The output buffer and its length go by value, and only the input length is in-out.
            /// </summary>
            public delegate byte OtdGetTestInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        IntPtr dataOut,
                                        byte dataOutLength,
                                        IntPtr dataIn,
                                        ref byte dataInLength);

            /// <summary>
            /// GetSerialNumber relies on snSizeRequired being reported for a null sn and zero
            /// snSize.
            /// </summary>
            public delegate uint OtdGetTouchScreenSerialNumberInvoker(
                                            IntPtr handle,
                                            IntPtr sn,
                                            uint snSize,
                                            out uint snSizeRequired);

            /// <summary>
            /// The path is a raw pointer because OpenDevice marshals the string itself.
            /// </summary>
            public delegate uint OtdOpenTouchScreenInvoker(
                                    IntPtr path,
                                    out IntPtr handle);

            public delegate byte OtdParameterCcbEraseInvoker(IntPtr handle);

            public delegate byte OtdParameterCcbGetInvoker(
                                        IntPtr handle,
                                        out CcbParam param);

            public delegate byte OtdParameterCcbSetInvoker(
                                        IntPtr handle,
                                        CcbParam param);

            public delegate byte OtdParameterDriverUpdateInvoker(
                                                IntPtr handle,
                                                byte updateType);

            public delegate byte OtdParameterFcbEraseInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdParameterFcbGetInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        out FcbParam param);

            public delegate byte OtdParameterFcbSetInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        FcbParam param);

            /// <summary>
            /// The marshaler converts the managed callback to a function pointer at each call
            /// through these delegates.
            /// </summary>
            public delegate uint OtdRegisterDeviceNotificationInvoker(
                                                    OtdDeviceNotificationCallback callback,
                                                    IntPtr destination);

            /// <summary>
            /// cm is the context from OtdCreateCallbackManager; the Register exports from here on
            /// all take it first.
            /// </summary>
            public delegate uint OtdRegisterDiagnosisCallbackInvoker(
                                            IntPtr cm,
                                            PtrCallback callback,
                                            IntPtr destination);

            public delegate uint OtdRegisterMonitorNotificationInvoker(
                                            OtdMonitorNotificationCallback callback,
                                            IntPtr destination);

            public delegate uint OtdRegisterRawtouchCallbackInvoker(
                                            IntPtr cm,
                                            PtrCallback callback,
                                            IntPtr destination);

            public delegate uint OtdRegisterTouchCallbackInvoker(
                                            IntPtr cm,
                                            PtrCallback callback,
                                            IntPtr destination);

            public delegate uint OtdRegisterVirtualKeyCallbackInvoker(
                                                IntPtr cm,
                                                PtrCallback callback,
                                                IntPtr destination);

            /// <summary>
            /// BeepParameter is passed by value, so its layout must match the native struct.
            /// </summary>
            public delegate byte OtdSetBeepInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        BeepParameter beepParameter);

            public delegate byte OtdSetCacheLoadFromCcbSettingInvoker(
                                            IntPtr handle,
                                            byte devId);

            public delegate byte OtdSetCacheLoadFromImageProcessorContextInvoker(
                                                    IntPtr handle,
                                                    byte devId);

            public delegate byte OtdSetCacheLoadFromImageProcessorSettingInvoker(
                                                IntPtr handle,
                                                byte devId);

            /// <summary>
            /// The cache writes pass their length by value, unlike the ByCache and Direct command
            /// writes.
            /// </summary>
            public delegate byte OtdSetCacheOfImageProcessorContextInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte blockIndex,
                                            IntPtr data,
                                            byte dataLength);

            public delegate byte OtdSetCacheOfImageProcessorSettingInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte blockIndex,
                                            IntPtr data,
                                            byte dataLength);

            public delegate byte OtdSetCacheSaveToCcbSettingInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetCacheSaveToImageProcessorContextInvoker(
                                                IntPtr handle,
                                                byte devId);

            public delegate byte OtdSetCacheSaveToImageProcessorSettingInvoker(
                                                IntPtr handle,
                                                byte devId);

            public delegate byte OtdSetCaptureImageInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetCheckCrcInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetDeviceIDInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        byte id);

            public delegate byte OtdSetDeviceLightInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        byte light);

            public delegate byte OtdSetDeviceModeInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        byte mode);

            public delegate byte OtdSetDeviceStatusInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        DeviceStatus status);

            public delegate byte OtdSetDriverInputModeInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte mode);

            public delegate byte OtdSetDriverModeInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        byte mode);

            public delegate byte OtdSetDriverUpdateInvoker(
                                            IntPtr handle,
                                            byte devId);

            public delegate byte OtdSetEraseCrcInvoker(
                                        IntPtr handle,
                                        byte devId);

            /// <summary>
            /// The length is in-out, although the wrapper does not read it back after the call.
            /// </summary>
            public delegate byte OtdSetExecuteImageProcessorCommandByCacheInvoker(
                                                    IntPtr handle,
                                                    byte devId,
                                                    byte algCmdId,
                                                    IntPtr data,
                                                    ref byte dataLength);

            public delegate byte OtdSetExecuteImageProcessorCommandDirectInvoker(
                                                    IntPtr handle,
                                                    byte devId,
                                                    byte algCmdId,
                                                    IntPtr data,
                                                    ref byte dataLength);

            public delegate byte OtdSetExecuteImageProcessorCommandInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            byte cmdId);

            /// <summary>
            /// Unlike the ByCache and Direct command writes, this one passes its length by value.
            /// </summary>
            public delegate byte OtdSetImageProcessorCommandParamInvoker(
                                                IntPtr handle,
                                                byte devId,
                                                ushort blockIndex,
                                                IntPtr data,
                                                byte bufferLength);

            public delegate byte OtdSetLightSourcePwmInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        LedPwm pwm);

            public delegate byte OtdSetProcessImageInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetProtectFlashInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetResetDeviceInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetSetCrcInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetSettingBlockInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            DataIndex dataIndex,
                                            IntPtr buffer,
                                            byte bufferLength);

            public delegate byte OtdSetSettingEraseInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        ushort sectorIndex);

            public delegate byte OtdSetSettingLightSourcePwmInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            LedPwm pwm);

            public delegate byte OtdSetStorageBlockInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        DataIndex dataIndex,
                                        IntPtr buffer,
                                        byte bufferLength);

            public delegate byte OtdSetStorageEraseInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        ushort sectorIndex);

            public delegate byte OtdSetSwapBlockInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        DataIndex dataIndex,
                                        IntPtr buffer,
                                        byte bufferLength);

            public delegate byte OtdSetSwapEraseInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        ushort sectorIndex);

            /// <summary>
            /// The first index is named swapSectorIndex here, while the wrapper calls it
            /// sectorIndex.
            /// </summary>
            public delegate byte OtdSetSwapLoadFromStorageInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            ushort swapSectorIndex,
                                            ushort objectSectorIndex);

            public delegate byte OtdSetSwapSaveToStorageInvoker(
                                            IntPtr handle,
                                            byte devId,
                                            ushort swapSectorIndex,
                                            ushort objectSectorIndex);

            /// <summary>
            /// Send-only counterpart of OtdGetTestInvoker, without the reply buffer.
            /// </summary>
            public delegate byte OtdSetTestInvoker(
                                        IntPtr handle,
                                        byte devId,
                                        IntPtr dataOut,
                                        byte dataOutLength);

            public delegate byte OtdSetUpgradeBeginInvoker(
                                        IntPtr handle,
                                        byte devId);

            public delegate byte OtdSetUpgradeEndInvoker(
                                        IntPtr handle,
                                        byte devId);

            /// <summary>
            /// Each Unregister export takes only the callback-manager context, named cm here.
            /// </summary>
            public delegate uint OtdUnregisterAllCallbackInvoker(IntPtr cm);

            /// <summary>
            /// Takes no arguments, matching a notification registration that involves no handle or
            /// context.
            /// </summary>
            public delegate uint OtdUnregisterDeviceNotificationInvoker();

            public delegate uint OtdUnregisterDiagnosisCallbackInvoker(IntPtr cm);

            public delegate uint OtdUnregisterMonitorNotificationInvoker();

            public delegate uint OtdUnregisterRawtouchCallbackInvoker(IntPtr cm);

            public delegate uint OtdUnregisterTouchCallbackInvoker(IntPtr cm);

            public delegate uint OtdUnregisterVirtualKeyCallbackInvoker(IntPtr cm);
        }
    }
}
