/*
 * Scans the paired Bluetooth devices on a background thread and fills a list of device records
 * with display name, address, connection state and a device type, then tells the Bluetooth page
 * that the scan is over. UpdateDataAsync starts a single worker thread, guarded by the
 * _bThreadRunning flag. The worker waits on ScanForBTDevicesAsync, which clears the shared list
 * and makes two passes, classic devices first and Bluetooth LE devices second, skipping addresses
 * already seen. SetIsThreadRunning(false) then calls NotifyUIScanFinished on the page's UI thread.
 * Types come from GetBluetoothType, which reads either a text label set in the LE pass or a
 * decimal class-of-device value.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KillerUtils;

namespace ObriVik
{
	/// <summary>
	/// Each instance keeps its own device list and running flag, but the add-in host field is
	/// static, so every instance shares it and the last writer wins.
	/// </summary>
	public class BluetoothControlLogic : IBluetoothControlLogic
	{
        //----------------------------------------------------------------
        #region Private Member Variables

        private ZaldeLio.IPrivoTia _IPrivoTia = null;       // Killer control service

        /// <summary>
        /// Static, and overwritten both by the constructor and by the KillerAddinHost setter, so a
        /// second instance replaces the host seen by the first.
        /// </summary>
        private static KillerAddIn.IKillerAddInHost _IKillerAddInHost = null;      // Host of all IKillerAddIn interfaces

        private System.Collections.Generic.List<BluetoothDeviceInfo> _btDeviceInfoLst = new System.Collections.Generic.List<BluetoothDeviceInfo>();   // Current Bluetooth device list

        /// <summary>
        /// Captured from whichever thread runs the field initializer, which is the thread that
        /// constructs the instance.
        /// </summary>
        private System.Windows.Threading.Dispatcher dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

        private Form _formParent = null;

        /// <summary>
        /// Volatile because it is read on the calling thread in UpdateDataAsync and cleared on the
        /// worker thread through SetIsThreadRunning.
        /// </summary>
        private volatile bool _bThreadRunning = false;

        private Page_Bluetooth _bluetoothUI = null;
        
        private int _iSourceLocation = -1;

        #endregion

        #region Public Member Variables

        /// <summary>
        /// Access to Bluetooth device list
        /// </summary>
        public System.Collections.Generic.List<BluetoothDeviceInfo> BluetoothDevices
        {
            // Returns the same list instance that each scan clears and refills in place, not a
            // snapshot, so callers see it change while a scan runs.
            get { return _btDeviceInfoLst; }
        }

        /// <summary>
        /// Host of all IKillerAddIn interfaces
        /// </summary>
        public static KillerAddIn.IKillerAddInHost KillerAddinHost
        {
            set { BluetoothControlLogic._IKillerAddInHost = value; }
        }

        public Form FormParent
        {
            set { _formParent = value; }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BluetoothControlLogic(ZaldeLio.IPrivoTia IprivoTia, KillerAddIn.IKillerAddInHost IkillerAddInHost, int iSourceLocation, Page_Bluetooth BluetoothUI)
        {
            // Only the service and the UI page are required; a null add-in host is accepted and
            // stored as is.
            if (IprivoTia == null || BluetoothUI == null)
            {
                throw new System.ArgumentNullException();
            }

            _IPrivoTia = IprivoTia;
            // Writes the static field, so constructing any instance replaces the host for all
            // instances.
            _IKillerAddInHost = IkillerAddInHost;
            _iSourceLocation = iSourceLocation;
            _bluetoothUI = BluetoothUI;
        }

        /// <summary>
        /// Starts thread to check for updated info
        /// </summary>
        public void UpdateDataAsync()
        {
            // Lets only one scan run at a time; a call made while a scan is running does not queue
            // another scan.
            if ( !_bThreadRunning)
            {
                // Raising the flag sends no UI notice, because SetIsThreadRunning notifies only on
                // the change to false.
                SetIsThreadRunning(true);

                System.Threading.Thread t = new System.Threading.Thread(() =>
                {
                    // The async scan is started and then blocked on, so this worker thread stays
                    // busy until both passes finish.
                    var res = ScanForBTDevicesAsync();
                    res.Wait();

                    // Clearing the flag here, after the wait, is what sends the finished notice to
                    // the page for a normal scan.
                    SetIsThreadRunning(false);
                });
                // A background thread does not keep the process alive if the application exits
                // during a scan.
                t.IsBackground = true;
                // The apartment state must be set before Start; setting it after Start throws.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }
            else
            {
                // The page is told the scan finished right away, and the scan that is still
                // running sends its own finished notice again when it ends.
                ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "BluetoothControlLogic - Thread is already running. Skip update");

                // Just notify the UI that we're done.
                _bluetoothUI.NotifyUIScanFinished();
            }
        }

        /// <summary>
        /// Scan the paired Bluetooth devices and collect their info
        /// </summary>
        async System.Threading.Tasks.Task ScanForBTDevicesAsync()
        {
            //
            // Get the list of BT devices
            // https://docs.microsoft.com/en-us/windows/uwp/devices-sensors/device-information
            //
            try
            {
                ETWController.LOG_I(ETW_PROVIDER_NAME.OBRIVIK, "BluetoothControlLogic - ScanForBTDevices START");

                // Emptied before either pass, so a failed pass leaves only the devices added
                // before the failure.
                _btDeviceInfoLst.Clear();
                // Holds addresses as decimal strings. The classic pass fills it first, so a device
                // reported by both passes keeps its classic record.
                var found = new System.Collections.Generic.HashSet<string>();

                /////////////////////////////////////////////////////////////////////////////////
                // Regular Bluetooth devices (including those that pair using PIN)

                try
                {
                    // The selector limits the query to devices that are paired.
                    var allPairedDevices = await Windows.Devices.Enumeration.DeviceInformation.FindAllAsync(Windows.Devices.Bluetooth.BluetoothDevice.GetDeviceSelectorFromPairingState(true));
                    foreach (var deviceInfo in allPairedDevices)
                    {
                        // A null result skips the entry without adding it to the list.
                        var bDevice = await Windows.Devices.Bluetooth.BluetoothDevice.FromIdAsync(deviceInfo.Id);
                        if (bDevice != null)
                        {
                            // Get default known data
                            var btDeviceInfo = new BluetoothDeviceInfo();
                            btDeviceInfo.Name       = deviceInfo.Name;
                            btDeviceInfo.DeviceName = deviceInfo.Name;
                            btDeviceInfo.Address    = bDevice.BluetoothAddress;
                            btDeviceInfo.AddressStr = bDevice.BluetoothAddress.ToString();

                            // Compares the enum's name as text; any status other than Connected
                            // gives false.
                            btDeviceInfo.Connected = (bDevice.ConnectionStatus.ToString() == "Connected") ? true : false;

                            // The record has already been built at this point, but a duplicate
                            // address is dropped before any lookup or add.
                            if (found.Contains(btDeviceInfo.Address.ToString()))
                            {
                                continue;
                            }

                            string sValue = "";
                            // The key is built from the device name, so two devices with the same
                            // name share one custom name.
                            string sTag = "KillerUI_BluetoothDeviceInfo_Name_" + btDeviceInfo.DeviceName;

                            // Lookup the Custom Names for the BT device based on BT device name from the Configuration Manager and store them
                            if (_IPrivoTia.ServiceConnected() && _IPrivoTia.ConfigurationManager.GetConfigurationAttribute(sTag, out sValue))
                            {
                                // A stored empty value is ignored and the device name is kept.
                                if (sValue != "")
                                {
                                    btDeviceInfo.Name = sValue;
                                }
                            }

                            // Special case: if BT deviceName.Replace(":", "") == BT device address, just use the "Unknown Device" string
                            if (btDeviceInfo.Address.ToString() == btDeviceInfo.Name.Replace(":", "") || btDeviceInfo.Name == "")
                            {
                                // Used when the name with colons removed equals the decimal text
                                // of the address, or when the name is empty. The test runs after
                                // the custom-name lookup, so it also covers a configured name.
                                btDeviceInfo.Name = Properties.Resources.strUnknownDevice;
                            }

                            // Get the raw Bluetooth Class of Device value
                            // https://www.bluetooth.com/specifications/assigned-numbers/baseband
                            var devClass = bDevice.ClassOfDevice;
                            var majorClass = devClass.MajorClass;
                            var minorClass = devClass.MinorClass;

                            // Stores the raw class value as decimal text, for example 1280, which
                            // GetBluetoothType parses back into an integer.
                            btDeviceInfo.ClassStr = "" + devClass.RawValue;
                            btDeviceInfo.Type = GetBluetoothType(btDeviceInfo.ClassStr);
                            _btDeviceInfoLst.Add(btDeviceInfo);
                            
                            found.Add(btDeviceInfo.Address.ToString());
                        }
                    }
                }
                catch
                {
                    // Any exception ends the classic pass early, keeps the devices already added
                    // and still lets the LE pass run.
                    ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "BluetoothControlLogic - ScanForBTDevicesAsync Part 1 FAILED");
                }


                /////////////////////////////////////////////////////////////////////////////////
                // BTLE Bluetooth device

                try
                {
                    var allPairedDevices = await Windows.Devices.Enumeration.DeviceInformation.FindAllAsync(Windows.Devices.Bluetooth.BluetoothLEDevice.GetDeviceSelectorFromPairingState(true));
                    foreach (var deviceInfo in allPairedDevices)
                    {
                        // A null result skips the entry without adding it to the list.
                        var bDevice = await Windows.Devices.Bluetooth.BluetoothLEDevice.FromIdAsync(deviceInfo.Id);
                        if (bDevice != null)
                        {
                            // Get default known data
                            var btDeviceInfo = new BluetoothDeviceInfo();
                            btDeviceInfo.Address    = bDevice.BluetoothAddress;
                            btDeviceInfo.AddressStr = bDevice.BluetoothAddress.ToString();

                            btDeviceInfo.Connected = (bDevice.ConnectionStatus.ToString() == "Connected") ? true : false;

                            var deviceUID = deviceInfo.Id.Substring(deviceInfo.Id.IndexOf('-') + 1);

                            btDeviceInfo.Name = deviceInfo.Name;
                            btDeviceInfo.DeviceName = deviceInfo.Name;

                            // Addresses already taken by the classic pass or by an earlier LE
                            // entry are skipped before any GATT traffic.
                            if (found.Contains(btDeviceInfo.Address.ToString()))
                            {
                                continue;
                            }
                            
                            string sValue = "";
                            string sTag = "KillerUI_BluetoothDeviceInfo_Name_" + btDeviceInfo.DeviceName;

                            // Lookup the Custom Names for the BT device based on BT device name from the Configuration Manager and store them
                            if (_IPrivoTia.ServiceConnected() && _IPrivoTia.ConfigurationManager.GetConfigurationAttribute(sTag, out sValue))
                            {
                                // A stored empty value is ignored and the device name is kept.
                                if (sValue != "")
                                {
                                    btDeviceInfo.Name = sValue;
                                }
                            }

                            // Special case: if BT device Id == BT device name without ':', just use the "Unknown Device" string
                            if (deviceInfo.Id.ToString() == btDeviceInfo.Name.Replace(":", "") || btDeviceInfo.Name == "")
                            {
                                // In this pass the test compares the device Id string, not the
                                // address, with the name after colons are removed. When it
                                // matches, the GATT read in the else branch is skipped, so
                                // ClassStr is never set.
                                btDeviceInfo.Name = Properties.Resources.strUnknownDevice;
                            }
                            else
                            {
                                // Service list
                                var gattRes = await bDevice.GetGattServicesAsync();
                                // On any non-Success status, ClassStr stays at the default for
                                // BluetoothDeviceInfo and the device is typed from that default.
                                if (gattRes.Status == Windows.Devices.Bluetooth.GenericAttributeProfile.GattCommunicationStatus.Success)
                                {
                                    // Generic Access service and its Appearance characteristic
                                    // https://stackoverflow.com/questions/52144516/what-does-classofdevice-property-of-windows-devices-bluetooth-result-classofdevi
                                    var svc = gattRes.Services.FirstOrDefault(s => s.Uuid == System.Guid.Parse("00001800-0000-1000-8000-00805f9b34fb"));
                                    if (svc != null)
                                    {
                                        var charRes = await svc.GetCharacteristicsAsync();
                                        if (charRes.Status == Windows.Devices.Bluetooth.GenericAttributeProfile.GattCommunicationStatus.Success)
                                        {
                                            var appearanceCharacteristic = charRes.Characteristics.FirstOrDefault(c => c.Uuid == System.Guid.Parse("00002a01-0000-1000-8000-00805f9b34fb"));
                                            if (appearanceCharacteristic != null)
                                            {
                                                var readResult = await appearanceCharacteristic.ReadValueAsync();
                                                if (readResult.Status == Windows.Devices.Bluetooth.GenericAttributeProfile.GattCommunicationStatus.Success)
                                                {
                                                    var reader = Windows.Storage.Streams.DataReader.FromBuffer(readResult.Value);
                                                    // Copies every unread byte of the returned buffer
                                                    // into a byte array.
                                                    var input = new byte[reader.UnconsumedBufferLength];
                                                    reader.ReadBytes(input);

                                                    // A value shorter than two bytes leaves ClassStr
                                                    // unset.
                                                    if (input.Length >= 2)
                                                    {
                                                        // Reads the first two bytes in the machine's byte
                                                        // order.
                                                        var val = BitConverter.ToUInt16(input, 0);
                                                        // The Appearance category (upper 10 bits) is mapped to
                                                        // the text values GetBluetoothType handles. Other
                                                        // categories leave ClassStr unset.
                                                        var category = val >> 6;
                                                        // Example: a value of 962 shifted right by 6 gives
                                                        // 15, which becomes the mouse label. A value of 320
                                                        // gives 5, which becomes the display label.
                                                        if (category == 15)
                                                        {
                                                            btDeviceInfo.ClassStr = "HID DeviceMouse";
                                                        }
                                                        else if (category == 5)
                                                        {
                                                            btDeviceInfo.ClassStr = "HID DeviceDisplay";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // A ClassStr that was never set falls through to UNKNOWN, because null
                            // or empty text does not parse as an integer.
                            btDeviceInfo.Type = GetBluetoothType(btDeviceInfo.ClassStr);
                            _btDeviceInfoLst.Add(btDeviceInfo);
                            
                            found.Add(btDeviceInfo.Address.ToString());
                        }
                    }
                }
                catch
                {
                    // Any exception ends the LE pass early and keeps the devices already added.
                    ETWController.LOG_E(ETW_PROVIDER_NAME.OBRIVIK, "BluetoothControlLogic - ScanForBTDevicesAsync Part 2 FAILED");
                }
            }

            finally
            {
                // Runs whether or not either pass failed, but it sends nothing to the UI. The
                // finished notice comes from SetIsThreadRunning.
                ETWController.LOG_I(ETW_PROVIDER_NAME.OBRIVIK, "BluetoothControlLogic - ScanForBTDevices FINISHED");
            }
        }

        /// <summary>
        /// Logic for translating a Bluetooth device's raw value into BluetoothType
        /// https://stackoverflow.com/questions/52144516/what-does-classofdevice-property-of-windows-devices-bluetooth-result-classofdevi
        /// https://www.bluetooth.com/specifications/assigned-numbers/baseband
        /// </summary>
        /// <param name="sType"></param>
        /// <returns></returns>
        public BluetoothType GetBluetoothType(string sType)
        {
            // Returned for text that matches neither label and does not parse as a positive
            // integer.
            BluetoothType btType = BluetoothType.UNKNOWN;

            // The two text labels are the only values the LE pass writes, and they are checked
            // before any numeric parsing.
            if (sType == "HID DeviceDisplay")
            {
                btType = BluetoothType.DISPLAY_MONITOR;
            }
            else if (sType == "HID DeviceMouse")
            {
                btType = BluetoothType.KEYBOARD_MOUSE;
            }
            else if (Int32.TryParse(sType, out int iValue))
            {
                // Zero and negative values stay UNKNOWN.
                if (iValue > 0)
                {
                    // Checks run in order and the first match wins. For example, bits 22, 20, 19
                    // and 9 give 5767680, which maps to MOBILE.
                    if (IsBitSet(iValue, 22) && IsBitSet(iValue, 20) && IsBitSet(iValue, 19) && IsBitSet(iValue, 9))
                    {
                        btType = BluetoothType.MOBILE;
                    }
                    else if (IsBitSet(iValue, 21) && IsBitSet(iValue, 18))
                    {
                        // For example, bits 21 and 18 give 2359296, which maps to HEADSET unless
                        // the MOBILE test matched first.
                        btType = BluetoothType.HEADSET;
                    }
                    else if (IsBitSet(iValue, 10) && IsBitSet(iValue, 8))
                    {
                        // For example, bits 10 and 8 give 1280. Because this test comes before the
                        // next one, 7424, which has bits 12, 11, 10 and 8, also maps here.
                        btType = BluetoothType.KEYBOARD_MOUSE;
                    }
                    else if (IsBitSet(iValue, 12) && IsBitSet(iValue, 11) && IsBitSet(iValue, 10))
                    {
                        // For example, bits 12, 11 and 10 without bit 8 give 7168, which maps to
                        // DISPLAY_AUDIO.
                        btType = BluetoothType.DISPLAY_AUDIO;
                    }
                    else if (IsBitSet(iValue, 10))
                    {
                        // Reached when bit 10 is set and none of the earlier tests matched, for
                        // example 1024.
                        btType = BluetoothType.DISPLAY_MONITOR;
                    }
                }
            }

            return btType;
        }

        /// <summary>
        /// Utility to check if a bit is set at a position
        /// Returns TRUE if bit is true, FALSE otherwise
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool IsBitSet(int val, int pos)
        {
            // Example: val 1280 with pos 8 gives 1280 & 256 = 256, so the result is true. C# masks
            // an int shift count to its low five bits, so pos 32 tests bit 0.
            return (val & (1 << pos)) != 0;
        }


        private void SetIsThreadRunning(Boolean IsThreadRunning)
        {
            // Acts only when the value changes, so a repeated false does not send a second notice.
            if (IsThreadRunning != _bThreadRunning)
            {
                _bThreadRunning = IsThreadRunning;
                if ( !_bThreadRunning)
                {
                    // Invoke runs NotifyUIScanFinished on the page's UI thread and blocks this
                    // worker until the call returns.
                    _bluetoothUI.Invoke((Action)_bluetoothUI.NotifyUIScanFinished);
                }
            }
        }
    }
}
