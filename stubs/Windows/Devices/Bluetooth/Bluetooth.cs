// Stand-in for the Windows Runtime types in Windows.Devices.Bluetooth and .GenericAttributeProfile (not on Mono):
// a paired device read from its BlueZ info file (address, class of device). The stand-in has no radio link, so GATT
// requests report the device unreachable.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Storage.Streams;

namespace Windows.Devices.Bluetooth
{
    public enum BluetoothConnectionStatus { Disconnected, Connected }

    public class BluetoothClassOfDevice
    {
        internal BluetoothClassOfDevice(uint uRawValue) { RawValue = uRawValue; }
        public uint RawValue { get; }
        public uint MajorClass => (RawValue >> 8) & 0x1F;
        public uint MinorClass => (RawValue >> 2) & 0x3F;
    }

    public class BluetoothDevice
    {
        public ulong BluetoothAddress { get; private set; }
        public BluetoothConnectionStatus ConnectionStatus => BluetoothConnectionStatus.Disconnected;
        public BluetoothClassOfDevice ClassOfDevice { get; private set; }

        public static string GetDeviceSelectorFromPairingState(bool pairingState) { return "BR/EDR"; }

        public static Task<BluetoothDevice> FromIdAsync(string deviceId)
        {
            var info = ReadInfo(deviceId, out ulong ulAddress);
            uint uClass = 0;
            if (info != null && info.TryGetValue("Class", out string strClass))
            {
                uint.TryParse(strClass.Replace("0x", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uClass);
            }
            return Task.FromResult(info == null ? null : new BluetoothDevice { BluetoothAddress = ulAddress, ClassOfDevice = new BluetoothClassOfDevice(uClass) });
        }

        internal static Dictionary<string, string> ReadInfo(string deviceId, out ulong ulAddress)
        {
            string[] parts = deviceId.Substring(deviceId.IndexOf('#') + 1).Split('-');
            ulAddress = ulong.Parse(parts[1].Replace(":", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            string strInfo = Path.Combine(DeviceInformation.BlueZFolder, parts[0], parts[1], "info");
            return File.Exists(strInfo) ? DeviceInformation.ReadInfo(strInfo) : null;
        }
    }

    public class BluetoothLEDevice
    {
        public ulong BluetoothAddress { get; private set; }
        public BluetoothConnectionStatus ConnectionStatus => BluetoothConnectionStatus.Disconnected;

        public static string GetDeviceSelectorFromPairingState(bool pairingState) { return "LE"; }

        public static Task<BluetoothLEDevice> FromIdAsync(string deviceId)
        {
            var info = BluetoothDevice.ReadInfo(deviceId, out ulong ulAddress);
            return Task.FromResult(info == null ? null : new BluetoothLEDevice { BluetoothAddress = ulAddress });
        }

        public Task<GattDeviceServicesResult> GetGattServicesAsync()
        {
            return Task.FromResult(new GattDeviceServicesResult());
        }
    }
}

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus { Success, Unreachable }

    public class GattDeviceServicesResult
    {
        public GattCommunicationStatus Status => GattCommunicationStatus.Unreachable;
        public IReadOnlyList<GattDeviceService> Services { get; } = new GattDeviceService[0];
    }

    public class GattDeviceService
    {
        public Guid Uuid { get; internal set; }
        public Task<GattCharacteristicsResult> GetCharacteristicsAsync() { return Task.FromResult(new GattCharacteristicsResult()); }
    }

    public class GattCharacteristicsResult
    {
        public GattCommunicationStatus Status => GattCommunicationStatus.Unreachable;
        public IReadOnlyList<GattCharacteristic> Characteristics { get; } = new GattCharacteristic[0];
    }

    public class GattCharacteristic
    {
        public Guid Uuid { get; internal set; }
        public Task<GattReadResult> ReadValueAsync() { return Task.FromResult(new GattReadResult()); }
    }

    public class GattReadResult
    {
        public GattCommunicationStatus Status => GattCommunicationStatus.Unreachable;
        public IBuffer Value { get; internal set; }
    }
}
