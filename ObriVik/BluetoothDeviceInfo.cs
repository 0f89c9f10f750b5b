/*
 * Plain data holder for one Bluetooth device, with Print turning it into a single line of text.
 * Print uses Name, ClassStr, Connected, AddressStr and DeviceName but leaves out Type and the
 * numeric Address.
 */
using System;
using Microsoft.Win32;
using System.Management;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using EvroTia;
using ZalriRa;
using System.Windows.Forms;
using Windows.ApplicationModel.Background;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;

namespace ObriVik
{
    public class BluetoothDeviceInfo
    {
        public string Name;
        public string ClassStr;
        public BluetoothType Type;
        public bool Connected;
        public UInt64 Address;
        public String AddressStr;
        public string DeviceName;

        public string Print()
        {
            // Null strings print as empty, because string concatenation treats null as an empty
            // string.
            string StrRetVal = "Name: " + Name + ",  ClassStr: " + ClassStr +
                ",  Connected: " + (Connected ? "TRUE" : "FALSE") +
                ",  Address " + AddressStr + ",  DeviceName: " + DeviceName;
            return StrRetVal;
        }
    }
}
