/*
 * COM interop declarations for a bandwidth control manager and its configuration manager, plus the
 * managed bridge that delivers its NetworkInterfaceConnected event. The Class types are ComImport
 * coclasses whose extern methods the runtime forwards to the COM object, while the I-prefixed
 * interfaces fix the dual layout and dispatch IDs those calls use. The event provider holds a weak
 * reference to the COM object and finds its connection point on the first subscription. Each
 * subscribed handler then gets its own sink helper, which is advised on that connection point and
 * forwards callbacks to the handler. Removing the last handler releases the connection point, so a
 * later subscription looks it up again.
 */
#pragma warning disable 1591

namespace MibeNo
{
    /// <summary>
    /// Receives callbacks from the COM event source. Each instance wraps exactly one managed
    /// handler and is registered once through Advise, so several subscriptions mean several sinks,
    /// each with its own cookie.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IBandwidthControlManagerEvents_SinkHelper : _IBandwidthControlManagerEvents
    {
        
        /// <summary>
        /// Handler invoked for each callback. It stays null from construction until the provider
        /// assigns it after Advise succeeds.
        /// </summary>
        public _IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler m_NetworkInterfaceConnectedDelegate;
        
        /// <summary>
        /// Connection cookie returned by Advise. It stays 0 until the provider stores the real
        /// value, and remove passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the COM source and forwards its three arguments unchanged. When the delegate
        /// is still null, the callback is dropped with no error.
        /// </summary>
        public void NetworkInterfaceConnected(string bstrMACAddress, int lIntefaceType, bool bConnected)
        {
            if ((this.m_NetworkInterfaceConnectedDelegate != null))
            {
                this.m_NetworkInterfaceConnectedDelegate(bstrMACAddress, lIntefaceType, bConnected);
            }
        }

        /// <summary>
        /// Internal, so only the event provider in this assembly creates sinks. Both fields start
        /// empty and are filled in after Advise returns.
        /// </summary>
        internal _IBandwidthControlManagerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_NetworkInterfaceConnectedDelegate = null;
        }
    }
    
    /// <summary>
    /// Implements add and remove for the event against a COM connection point, serializing both by
    /// locking on this instance.
    /// </summary>
    internal sealed class _IBandwidthControlManagerEvents_EventProvider : _IBandwidthControlManagerEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM object alive. If the object has been
        /// collected, Target is null, the cast yields null, and FindConnectionPoint throws
        /// NullReferenceException.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Sinks currently advised, in subscription order. It is null before the first Init and
        /// again after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not initialized. add checks this to decide whether to call Init, and remove
        /// resets it to null when the last sink goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the event connection point on the container and starts an empty sink list. It
        /// runs only from add, while the lock is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer tmpConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target));
            // Interface ID of the event interface whose connection point is requested, built from
            // its 16 bytes.
            System.Guid tmpIID = new System.Guid(new byte[] {
                        96,
                        169,
                        228,
                        148,
                        62,
                        199,
                        223,
                        73,
                        169,
                        173,
                        95,
                        162,
                        240,
                        121,
                        10,
                        33});
            // A failing HRESULT surfaces as an exception before the next line runs.
            // m_ConnectionPoint then stays null, so the next add calls Init again.
            tmpConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            // Replaces any earlier list. Init only runs when the connection point is null, and
            // remove nulls the list at that same moment, so no live sinks are lost.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call advises a new sink, even for a delegate already added. Adding the same handler
        /// twice gives two sinks and two callbacks per event, and each remove detaches only one of
        /// them.
        /// </summary>
        public void add_NetworkInterfaceConnected(_IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                // The lockTaken overload lets the finally block exit the monitor only if it was
                // actually entered.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IBandwidthControlManagerEvents_SinkHelper tmpSinkHelper = new _IBandwidthControlManagerEvents_SinkHelper();
                int tmpCookie = 0;
                // If Advise throws, the sink is never added to the list, so the list and the
                // connection point stay as they were. A callback arriving before the delegate is
                // set below is dropped by the sink's null check.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_NetworkInterfaceConnectedDelegate = value;
                // The list is how remove later finds the sink and its cookie.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Searches the sinks linearly and detaches the first whose delegate equals value. Nothing
        /// happens when the list is null or nothing matches.
        /// </summary>
        public void remove_NetworkInterfaceConnected(_IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler value)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // Null when there was never a subscription, or after the last one was removed.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is captured once. The loop always breaks right after RemoveAt, so
                    // the stale count is never used against the shorter list.
                    int tmpCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((tmpCount > 0))
                    {
                        for (; (i < tmpCount); i = (i + 1))
                        {
                            _IBandwidthControlManagerEvents_SinkHelper tmpSinkHelper = ((_IBandwidthControlManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Delegate.Equals matches on the same target and method. A new
                            // delegate built from the same instance method therefore removes an
                            // earlier subscription.
                            if ((((tmpSinkHelper.m_NetworkInterfaceConnectedDelegate != null) 
                                        && tmpSinkHelper.m_NetworkInterfaceConnectedDelegate.Equals(value)) 
                                        == true))
                            {
                                // The sink leaves the list first, then its cookie is unadvised. If
                                // Unadvise throws, the sink is already gone from the list.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpCount is the count before removal. For example, with 3 sinks
                                // one is removed and 2 remain, so the connection point is kept;
                                // with 1 sink the count is 1 and the else branch tears down.
                                if ((tmpCount > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Releases the runtime callable wrapper for the connection
                                    // point. Nulling both fields puts the provider back in its
                                    // never-subscribed state, so the next add calls Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Explicit interface event that routes subscribe and unsubscribe to the public methods
        /// above.
        /// </summary>
        event _IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler _IBandwidthControlManagerEvents_Event.NetworkInterfaceConnected { add { add_NetworkInterfaceConnected(value); } remove { remove_NetworkInterfaceConnected(value); } }

        /// <summary>
        /// The cast runs here, so an object that does not implement IConnectionPointContainer
        /// throws InvalidCastException at construction rather than at first subscription. Only a
        /// short weak reference is kept (trackResurrection false).
        /// </summary>
        public _IBandwidthControlManagerEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Only suppresses finalization. Sinks that are still advised stay registered until they
        /// are removed.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Same numbering as __MIDL___MIDL_itf_PrivoTia_0001_0068_0013; 0 is BAND_UNKNOWN.
    /// </summary>
    public enum APBand
    {
        /// <summary>
        /// 0 is also the value of any APBand field that is never assigned. The members run 0 to 8
        /// in declared order, and casting a number outside that range still compiles but gives an
        /// unnamed value.
        /// </summary>
        BAND_UNKNOWN = 0,
        BAND_2_4GHZ = 1,
        BAND_3_6GHZ = 2,
        BAND_4_9GHZ = 3,
        BAND_5GHZ = 4,
        BAND_5_9GHZ = 5,
        BAND_6GHZ = 6,
        BAND_60GHZ = 7,
        BAND_900GHZ = 8,
    }
    /// <summary>
    /// Creating this class with new activates the COM object registered under the Guid below, and
    /// every extern member is forwarded by the runtime. In ComSourceInterfaces the interface names
    /// are NUL-separated and end with a double NUL.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("MibeNo._IBandwidthControlManagerEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("7972960B-C3EE-4794-B28B-75F9D36760E6")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BandwidthControlManagerClass : IBandwidthControlManager, BandwidthControlManager, _IBandwidthControlManagerEvents_Event
    {
        /// <summary>
        /// Both token arguments are marshaled as BSTRs, and the three integers are passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Initialize([System.Runtime.InteropServices.InAttribute()] int lVersionMajor, [System.Runtime.InteropServices.InAttribute()] int lVersionMinor, [System.Runtime.InteropServices.InAttribute()] int lIdentifier, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrToken1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrToken2);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool Ping();
        
        /// <summary>
        /// Returns an IDispatch pointer typed as object, so the caller must cast it to a matching
        /// interface or use late binding. The same applies to the next three getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetNetworkManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetConfigurationManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetRulesManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object GetSpeedTestManager();
        
        /// <summary>
        /// Hidden from type library browsers but still callable. lAction is passed as a plain int
        /// with no range checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Diagnostics([System.Runtime.InteropServices.InAttribute()] int lAction);
        
        /// <summary>
        /// Takes no arguments and returns nothing; any failure HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void DownloadDataFiles();
        
        /// <summary>
        /// Dispatch ID 10 follows 8, with no 9 declared. The IDs must match the COM interface, so
        /// renumbering them breaks late-bound calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void SetCurrentProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCurrentProfile);

        /// <summary>
        /// Declared extern, so its add and remove accessors are not written here; the event comes
        /// from the source interface named above.
        /// </summary>
        public virtual extern event _IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler NetworkInterfaceConnected;
    }
    
    /// <summary>
    /// Dual and dispatchable. Early-bound calls use vtable slots taken from declaration order, so
    /// reordering or inserting members breaks them.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2E396495-F59E-4451-B55A-78DDA857F636")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IBandwidthControlManager
    {
        /// <summary>
        /// Dispatch IDs here must stay identical to those on BandwidthControlManagerClass, because
        /// both describe the same COM methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Initialize([System.Runtime.InteropServices.InAttribute()] int lVersionMajor, [System.Runtime.InteropServices.InAttribute()] int lVersionMinor, [System.Runtime.InteropServices.InAttribute()] int lIdentifier, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrToken1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrToken2);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool Ping();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetNetworkManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetConfigurationManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetRulesManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetSpeedTestManager();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void Diagnostics([System.Runtime.InteropServices.InAttribute()] int lAction);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void DownloadDataFiles();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void SetCurrentProfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrCurrentProfile);
    }
    
    /// <summary>
    /// Coclass for configuration access, activated by its Guid. Its methods are extern and
    /// forwarded to the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("32734965-6470-4469-8D2F-3310F3E184A2")]
    public class ConfigurationManagerClass : IConfigurationManager, ConfigurationManager
    {
        
        /// <summary>
        /// Takes no arguments. The COM object defines what is cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void ClearConfigurationData();
        
        /// <summary>
        /// The result comes back as a VARIANT converted to object, so its runtime type depends on
        /// what the COM side stores for that attribute name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetConfigurationAttribute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAttribute);
        
        /// <summary>
        /// vValue is marshaled as a VARIANT, so the boxed managed type picks the VARIANT type, for
        /// example int becomes VT_I4 and string becomes VT_BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetConfigurationAttribute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAttribute, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        
        /// <summary>
        /// Both values are 64-bit out parameters and are filled by the COM call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void GetNetworkBandwidthDefaults(out long pi64BandwidthUp, out long pi64BandwidthDown);
        
        /// <summary>
        /// Both results arrive as SAFEARRAYs, one of VT_I4 and one of VT_BSTR, and are converted
        /// into new managed arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void GetMultiInterfacePriorityRouting([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppArrayNetwrokInterfaceMACAddress);
        
        /// <summary>
        /// Sends the two arrays as SAFEARRAYs of VT_I4 and VT_BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void SetMultiInterfacePriorityRouting([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] int[] pArrayNetworkInterfaceType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] string[] pArrayNetwrokInterfaceMACAddress);
        
        /// <summary>
        /// Takes no arguments. It is dispatch ID 14, following the Set method at 13.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void ClearMultiInterfacePriorityRouting();
    }
    /// <summary>
    /// All four members share -1, so they compare equal and Enum.ToString on -1 may return any of
    /// the names; compare numeric values instead. Casts are needed to compare them with the int and
    /// long values above, e.g. (long)Constants.NO_BANDWIDTH_VALUE == -1L.
    /// </summary>
    public enum Constants
    {
        NO_BANDWIDTH_VALUE = -1,
        NO_PRIORITY_VALUE = -1,
        NO_DEVICE_VALUE = -1,
        NO_GATEWAY_VALUE = -1,
    }
    
    /// <summary>
    /// Its dispatch IDs are 1, 2, 3, 6, 12, 13 and 14, with gaps, and they must match
    /// ConfigurationManagerClass member for member. As a dual interface, its declaration order also
    /// fixes the vtable layout.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("1E2D19E1-BF00-4A8E-89AB-1FCEF7E8B803")]
    public interface IConfigurationManager
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void ClearConfigurationData();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetConfigurationAttribute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAttribute);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetConfigurationAttribute([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrAttribute, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        
        /// <summary>
        /// Same signature and dispatch ID as the class method; the two out parameters are 64-bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void GetNetworkBandwidthDefaults(out long pi64BandwidthUp, out long pi64BandwidthDown);
        
        /// <summary>
        /// The two out parameters arrive as SAFEARRAYs of VT_I4 and VT_BSTR, the same as on the
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GetMultiInterfacePriorityRouting([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppArrayNetwrokInterfaceMACAddress);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void SetMultiInterfacePriorityRouting([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_I4)] int[] pArrayNetworkInterfaceType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_BSTR)] string[] pArrayNetwrokInterfaceMACAddress);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void ClearMultiInterfacePriorityRouting();
    }
}
