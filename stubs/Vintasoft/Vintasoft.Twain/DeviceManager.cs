// Stand-in for VintaSoft TWAIN (Vintasoft.WpfTwain): the device manager opens but finds no scanner.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Vintasoft.WpfTwain
{
    public enum DeviceManagerState { Closed, Loaded, Open }

    public class TwainDeviceManagerException : Exception
    {
        public TwainDeviceManagerException(string message) : base(message) { }
    }

    public static class TwainGlobalSettings
    {
        /// <summary>Takes the registration data; the stand-in unlocks nothing with it.</summary>
        public static void Register(string user, string email, string registrationCode) { }
    }

    public class DeviceCollection : ReadOnlyCollection<Device>
    {
        internal DeviceCollection(IList<Device> devices) : base(devices) { }
    }

    /// <summary>
    /// The TWAIN device manager of a window. No TWAIN data source is present, so after Open the
    /// device list is empty and there is no default device.
    /// </summary>
    public class DeviceManager : IDisposable
    {
        public DeviceManager(IntPtr windowHandle)
        {
            WindowHandle = windowHandle;
        }

        public IntPtr WindowHandle { get; }
        public DeviceManagerState State { get; private set; } = DeviceManagerState.Closed;
        public bool IsTwain2Compatible { get; set; }
        public bool Are32BitDevicesUsed { get; private set; } = IntPtr.Size == 4;
        public DeviceCollection Devices { get; } = new DeviceCollection(new List<Device>());
        public Device DefaultDevice => null;

        public void Use64BitDevices()
        {
            if (State >= DeviceManagerState.Open)
                throw new TwainDeviceManagerException("The device manager is open.");
            Are32BitDevicesUsed = false;
        }

        public void Use32BitDevices()
        {
            if (State >= DeviceManagerState.Open)
                throw new TwainDeviceManagerException("The device manager is open.");
            Are32BitDevicesUsed = true;
        }

        public void Open() => State = DeviceManagerState.Open;

        public void Close() => State = DeviceManagerState.Closed;

        public void Dispose() => Close();
    }
}
