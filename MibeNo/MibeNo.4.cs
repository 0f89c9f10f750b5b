/*
 * Declares the managed side of a COM interop boundary: a sink and event provider that turn
 * connection-point callbacks into .NET delegate calls, several creatable ComImport classes whose
 * extern methods the runtime forwards to the unmanaged objects, and int enums used for modes and
 * states. When a handler is added, the provider lazily finds the connection point on the container
 * it holds only weakly, advises a fresh sink helper carrying that one delegate, and keeps the
 * helper and its cookie in a list. Removing a handler unadvises its helper, and removing the last
 * helper releases the connection point so the next add starts over. The ComImport classes keep no
 * managed state of their own.
 */
namespace MibeNo
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// Sink object passed to IConnectionPoint.Advise; the COM source calls its two event methods,
    /// and each call is forwarded to the matching delegate field if that field is set.
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM reaches
    /// it only through _INetworkManagerEvents.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class _INetworkManagerEvents_SinkHelper : _INetworkManagerEvents
    {
        
        /// <summary>
        /// In the shown code this is set only by add_NetworkInterfaceConnected; a helper made by
        /// add_NetworkInfoChanged leaves it null and so drops interface-connected callbacks.
        /// </summary>
        public _INetworkManagerEvents_NetworkInterfaceConnectedEventHandler  m_NetworkInterfaceConnectedDelegate;
        
        /// <summary>
        /// Set only by add_NetworkInfoChanged in the shown code; helpers made for the other event
        /// keep it null and ignore info-changed callbacks.
        /// </summary>
        public _INetworkManagerEvents_NetworkInfoChangedEventHandler  m_NetworkInfoChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise for this helper; the remove methods pass it back to Unadvise,
        /// so it must be stored when the helper is advised. Zero until then.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The source calls this on every advised helper, so with two handlers of either event
        /// there are two helpers; only those holding a connected delegate pass the call on.
        /// </summary>
        public void NetworkInterfaceConnected(string bstrMACAddress, int lNetworkInterfaceType, bool bConnected)
        {
            if ((m_NetworkInterfaceConnectedDelegate != null))
            {
                m_NetworkInterfaceConnectedDelegate(bstrMACAddress, lNetworkInterfaceType, bConnected);
            }
        }
        
        public void NetworkInfoChanged(string bstrMACAddress)
        {
            if ((m_NetworkInfoChangedDelegate != null))
            {
                m_NetworkInfoChangedDelegate(bstrMACAddress);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly builds helpers; fields start cleared and are
        /// filled in by the provider after Advise returns.
        /// </summary>
        internal _INetworkManagerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_NetworkInterfaceConnectedDelegate = null;
            m_NetworkInfoChangedDelegate = null;
        }
    }
    
    internal sealed partial class _INetworkManagerEvents_EventProvider : _INetworkManagerEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Weak reference (trackResurrection false) so the provider does not keep the COM container
        /// alive; Init reads Target and casts it, so the container must still be reachable when the
        /// first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One helper per added handler, in add order, shared by both events; null before Init runs
        /// and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet initialised or already released, which is the test the add methods
        /// use to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface named by the GUID below, caches it
        /// and starts an empty helper list. It is called only from the add methods, under the
        /// provider's lock, and only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer _ConnectionPointContainer;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint _ConnectionPoint = null;
            // The Guid(byte[]) constructor requires exactly 16 bytes and reads them in the field
            // layout order of the GUID structure.
            System.Guid _uuid = new System.Guid(new byte[] {
                        211,
                        153,
                        159,
                        85,
                        233,
                        88,
                        174,
                        76,
                        167,
                        238,
                        141,
                        230,
                        176,
                        79,
                        65,
                        41});
            _ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
            // The GUID is passed by ref because the COM signature takes a pointer; if the lookup
            // fails the call throws, leaving m_ConnectionPoint null and the list uncreated, so the
            // next add tries again.
            _ConnectionPointContainer.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            m_ConnectionPoint = _ConnectionPoint;
            // A new list each time, so helpers belonging to a released connection point are never
            // mixed with new ones.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call creates and advises its own helper, even for a delegate already added; adding
        /// the same handler twice yields two helpers and two invocations per event.
        /// </summary>
        public void add_NetworkInterfaceConnected(_INetworkManagerEvents_NetworkInterfaceConnectedEventHandler handler)
        {
            // Locking on the provider serialises adds and removes, so Init runs once and the list
            // and connection point change together.
            lock(this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _INetworkManagerEvents_SinkHelper _SinkHelper = new _INetworkManagerEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is listed: if it throws, nothing is added and the
                // list stays consistent with the advised sinks.
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_NetworkInterfaceConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Scans helpers in add order and removes only the first whose connected delegate Equals
        /// the handler; an unknown handler, or a call before any add, changes nothing. Example:
        /// with helpers [A, B], removing A matches index 0, unadvises A's cookie and stops, leaving
        /// [B].
        /// </summary>
        public void remove_NetworkInterfaceConnected(_INetworkManagerEvents_NetworkInterfaceConnectedEventHandler handler)
        {
            lock(this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    // _len is the count before removal; the loop breaks right after RemoveAt, so
                    // the shifted indexes are never read.
                    int _len = m_aEventSinkHelpers.Count;
                    int _index = 0;
                    if ((0 < _len))
                    {
                        do 
                        {
                            _INetworkManagerEvents_SinkHelper _SinkHelper = ((_INetworkManagerEvents_SinkHelper)(m_aEventSinkHelpers[_index]));
                            if (((_SinkHelper.m_NetworkInterfaceConnectedDelegate != null) 
                                        && _SinkHelper.m_NetworkInterfaceConnectedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(_index);
                                m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                // _len above 1 means other helpers, of either event, still use the
                                // shared connection point, so it stays. With _len equal to 1 the
                                // list is now empty: the connection point is released and both
                                // fields are nulled, so the next add runs Init again.
                                if ((_len > 1))
                                {
                                    break;
                                }
                                // ReleaseComObject drops the runtime wrapper's reference to the
                                // connection point; the field is cleared next so the released
                                // object is not used afterwards.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            _index = (_index + 1);
                        }
                        while ((_index < _len));
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_NetworkInterfaceConnected, but the helper carries the info-changed
        /// delegate; both events share one connection point and one helper list.
        /// </summary>
        public void add_NetworkInfoChanged(_INetworkManagerEvents_NetworkInfoChangedEventHandler handler)
        {
            lock(this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                _INetworkManagerEvents_SinkHelper _SinkHelper = new _INetworkManagerEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_SinkHelper, out cookie);
                _SinkHelper.m_dwCookie = cookie;
                _SinkHelper.m_NetworkInfoChangedDelegate = handler;
                m_aEventSinkHelpers.Add(_SinkHelper);
            }
        }
        
        /// <summary>
        /// Matches only on the info-changed delegate, so helpers registered for the other event are
        /// never removed here; whether the connection point is released still depends on the whole
        /// shared list.
        /// </summary>
        public void remove_NetworkInfoChanged(_INetworkManagerEvents_NetworkInfoChangedEventHandler handler)
        {
            lock(this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int _len = m_aEventSinkHelpers.Count;
                    int _index = 0;
                    if ((0 < _len))
                    {
                        do 
                        {
                            _INetworkManagerEvents_SinkHelper _SinkHelper = ((_INetworkManagerEvents_SinkHelper)(m_aEventSinkHelpers[_index]));
                            if (((_SinkHelper.m_NetworkInfoChangedDelegate != null) 
                                        && _SinkHelper.m_NetworkInfoChangedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(_index);
                                m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
                                if ((_len > 1))
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            _index = (_index + 1);
                        }
                        while ((_index < _len));
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when container does not implement
        /// IConnectionPointContainer, so a wrong object fails here rather than at the first add.
        /// Nothing is advised until a handler is added.
        /// </summary>
        public _INetworkManagerEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport class: constructing it with new asks COM to create the coclass with this GUID, and
    /// each extern member is routed by the runtime to that COM object.
    /// </summary>
    [ComImport()]
    [Guid("BC4F2826-D14C-4316-ACCB-C0969DE2D96E")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ActivityManagerClass : IActivityManager, ActivityManager
    {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearPriorityConnectionCountTriggeredRules();
        
        /// <summary>
        /// Three out SafeArrays of VT_I4 are marshalled into new managed int arrays; the same three
        /// ints (priority, current and previous port count) are the key taken by the Get, Set and
        /// Remove rule methods below.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPriorityConnectionCountTriggeredRuleList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylPriority, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylCurrentPortCount, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylPreviousPortCount);
        
        /// <summary>
        /// Looks up one rule by its three-int key and returns its service names, desired states and
        /// wait flags as separate SafeArrays of BSTR, I4 and BOOL.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPriorityConnectionCountTriggeredRule([In()] int lPriority, [In()] int lCurrentPortCount, [In()] int lPreviousPortCount, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayServiceName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] pArrayplDesiredServiceState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] pArraybWait);
        
        /// <summary>
        /// Takes the same key and the same three array shapes that
        /// GetPriorityConnectionCountTriggeredRule returns, passed in as SafeArrays.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPriorityConnectionCountTriggeredRule([In()] int lPriority, [In()] int lCurrentPortCount, [In()] int lPreviousPortCount, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] pArrayServiceName, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] int[] pArraylDesiredServiceState, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] bool[] pArraybWait);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemovePriorityConnectionCountTriggeredRule([In()] int lPriority, [In()] int lCurrentPortCount, [In()] int lPreviousPortCount);
    }

    /// <summary>
    /// OFF is 0, so a default-initialised field of this type reads as OFF.
    /// </summary>
    public enum ActivityRulesMode : int
    {
        
        ACTIVITYRULESMODE_OFF = 0,
        
        ACTIVITYRULESMODE_ON = 1,
    }

    /// <summary>
    /// Same layout as ActivityRulesMode: OFF is 0 and is therefore the default value.
    /// </summary>
    public enum BandwidthControlMode : int
    {
        
        BANDWIDTHCONTROLMODE_OFF = 0,
        
        BANDWIDTHCONTROLMODE_ON = 1,
    }

    /// <summary>
    /// Backed by int; MINOR is 0, so default(COM_API_Version) equals MINOR. The members are
    /// separate named constants, not flags to combine.
    /// </summary>
    public enum COM_API_Version : int
    {
        
        MAJOR = 8,
        
        MINOR = 0,
    }
    
    /// <summary>
    /// Category rules are keyed by a name passed as a BSTR; Get, Set and Remove all take that name
    /// first.
    /// </summary>
    [ComImport()]
    [Guid("C277A52B-7279-4155-85B9-C2CF36BBEEBF")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CategoriesManagerClass : ICategoriesManager, CategoriesManager
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearCategories();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCategoryList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayName);
        
        /// <summary>
        /// Returns the rule's fields through out parameters in the same order as SetCategoryRule's
        /// inputs.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCategoryRule([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCategoryName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCategoryRule([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCategoryName, [In()] bool bHidden, [In()] bool bPinned, [In()] int lPriority, [In()] int lBandwidthUp, [In()] int lBandwidthDown);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveCategoryRule([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCategoryName);
    }

    [ComImport()]
    [Guid("276F6D8C-BFB4-48D9-904C-515A7AB5716B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ConfigurationFileManagerClass : IConfigurationFileManager, ConfigurationFileManager
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DownloadDataFiles();
        
        /// <summary>
        /// Hidden in the type library; the version arrives as a BSTR marshalled into a managed
        /// string.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetContentVersion([MarshalAs(UnmanagedType.BStr)] out string pbstrVersion);
    }

    /// <summary>
    /// Consecutive values 0 to 8; an int outside that range still casts to this type but has no
    /// name, so ToString prints the number.
    /// </summary>
    public enum Dot11PhysicalType : int
    {
        
        PHYSICAL_TYPE_UNKNOWN = 0,
        
        PHYSICAL_TYPE_FHSS = 1,
        
        PHYSICAL_TYPE_DSSS = 2,
        
        PHYSICAL_TYPE_IRBASEBAND = 3,
        
        PHYSICAL_TYPE_OFDM = 4,
        
        PHYSICAL_TYPE_HRDSSS = 5,
        
        PHYSICAL_TYPE_ERP = 6,
        
        PHYSICAL_TYPE_HT = 7,
        
        PHYSICAL_TYPE_VHT = 8,
    }

    /// <summary>
    /// STANDARD shares 1 with AUTO and DBSM_DISABLED shares 0 with OFF, so equal values compare
    /// equal, a switch cannot list both names of one value as separate cases, and ToString on such
    /// a value may print either name.
    /// </summary>
    public enum DynamicBandwidthServiceMode : int
    {
        
        DYNAMICBANDWIDTHSERVICEMODE_OFF = 0,
        
        DYNAMICBANDWIDTHSERVICEMODE_AUTO = 1,
        
        DYNAMICBANDWIDTHSERVICEMODE_EXTREME = 2,

        DYNAMICBANDWIDTHSERVICEMODE_STANDARD = 1,

        DBSM_DISABLED = 0,
    }

    /// <summary>
    /// Only 0 is named; any other int cast to this type has no name.
    /// </summary>
    public enum DynamicBandwidthSetting : int
    {
        DYNAMICBANDWIDTHSETTING_OFF = 0,
    }
    
    [ComImport()]
    [Guid("099C4078-CB07-4274-911B-1D367BB7DDDF")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ExternalStateManagerClass : IExternalStateManager, ExternalStateManager
    {
        
        /// <summary>
        /// State and qualifier are plain ints; the int-backed ExternalStateManager enums below can
        /// be passed here after a cast.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetState([In()] int lState, [In()] int lQualifier, [In()] int lInformation1, [In()] int lInformation2, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrInformation1, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrInformation2);
    }

    /// <summary>
    /// Named qualifier values 0 to 2; UNUSED is 0 and so is the default.
    /// </summary>
    public enum ExternalStateManager_Qualifier_CategoryActive : int
    {
        
        EXTERNALSTATEMANAGER_QUALIFIER_CATEGORYACTIVE_UNUSED = 0,
        
        EXTERNALSTATEMANAGER_QUALIFIER_CATEGORYACTIVE_RTAUDIO = 1,
        
        EXTERNALSTATEMANAGER_QUALIFIER_CATEGORYACTIVE_GAMES = 2,
    }

    /// <summary>
    /// Named state values 0 to 3; UNUSED is 0 and so is the default.
    /// </summary>
    public enum ExternalStateManager_State : int
    {
        
        EXTERNALSTATEMANAGER_STATE_UNUSED = 0,
        
        EXTERNALSTATEMANAGER_STATE_CATEGORYACTIVE = 1,
        
        EXTERNALSTATEMANAGER_STATE_CONGESTIONDETECTED = 2,
        
        EXTERNALSTATEMANAGER_STATE_MOBILEHOTSPOTACTIVE = 3,
    }
    
    /// <summary>
    /// Each Get method returns an object marshalled as IDispatch but typed as object in managed
    /// code, so the result must be cast to a manager interface before its typed members can be
    /// called.
    /// </summary>
    [ComImport()]
    [Guid("69904DCB-F6AB-4078-9CC3-1B3C48922A88")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FactoryManagerClass : IFactoryManager, FactoryManager
    {
        
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetServiceManager();
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetConfigurationFileManager();
        
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetConfigurationManager();
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetNetworkManager();
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetRulesManager();
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetCategoriesManager();
        
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetSpeedTestManager();
        
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetMultiInterfaceManager();
        
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetActivityManager();
        
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetGroupBoostManager();
        
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetExternalStateManager();
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetScoringManager();
    }
    
    [ComImport()]
    [Guid("DC45372A-168D-4F16-8546-986E3369CCA7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GroupBoostManagerClass : IGroupBoostManager, GroupBoostManager
    {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearBoostedGroups();
        
        /// <summary>
        /// Four out values; memory usage is the only 64-bit one, returned as long.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoostedGroupActiveStastics(out int plCPUUsage, out long pi64MemoryUsage, out int plReserved1, out int plReserved2);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoostedGroupPriorityList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylPriority);
        
        /// <summary>
        /// Returns a priority's action list as four separate SafeArrays: service names (BSTR),
        /// start types and states (I4), and wait flags (BOOL).
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoostedGroupPriorityActionList([In()] int lPriority, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayServiceName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceStartType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] ppArrayWait);
        
        /// <summary>
        /// Takes the same priority key and the same four array shapes that
        /// GetBoostedGroupPriorityActionList returns.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBoostedGroupPriorityActionList([In()] int lPriority, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] pArrayServiceName, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] int[] pArrayServiceStartType, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] int[] pArrayServiceState, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] bool[] pArrayWait);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearBoostedGroupPriorityActionList([In()] int lPriority);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoostedGroupCategoryList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayCategory);
        
        /// <summary>
        /// Same four-array shape as the priority version, but keyed by a category name passed as a
        /// BSTR.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoostedGroupCategoryActionList([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCategory, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayServiceName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceStartType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] ppArrayWait);
        
        /// <summary>
        /// Takes the category key and the four arrays in the order
        /// GetBoostedGroupCategoryActionList returns them.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBoostedGroupCategoryActionList([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCategory, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] string[] pArrayServiceName, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] int[] pArrayServiceStartType, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] int[] pArrayServiceState, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] bool[] pArrayWait);
        
        /// <summary>
        /// Category-keyed counterpart of ClearBoostedGroupPriorityActionList.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearBoostedGroupCategoryActionList([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCategory);
    }
}
