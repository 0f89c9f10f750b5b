namespace MibeNo
{
    using System.Runtime.InteropServices;

    // Coclass interfaces: each carries the IID of its default interface, so "new Xxx()" activates XxxClass.
    [ComImport, Guid("67D729A5-39EB-4469-80E6-5CDF6E3F35B7"), CoClass(typeof(FactoryManagerClass))]
    public interface FactoryManager : IFactoryManager { }

    [ComImport, Guid("0E6017F7-C75D-44E7-9BBA-AE555EBCF8F7"), CoClass(typeof(ServiceManagerClass))]
    public interface ServiceManager : IServiceManager { }

    [ComImport, Guid("5301058F-E9CD-4D15-BD46-C6536D68EE83"), CoClass(typeof(ConfigurationFileManagerClass))]
    public interface ConfigurationFileManager : IConfigurationFileManager { }

    [ComImport, Guid("1E2D19E1-BF00-4A8E-89AB-1FCEF7E8B803"), CoClass(typeof(ConfigurationManagerClass))]
    public interface ConfigurationManager : IConfigurationManager { }

    [ComImport, Guid("27121ECB-32AC-4162-B64D-9DC4D00A0E08"), CoClass(typeof(NetworkManagerClass))]
    public interface NetworkManager : INetworkManager, _INetworkManagerEvents_Event { }

    [ComImport, Guid("8485AF07-A179-4EE6-9707-A38E336FC137"), CoClass(typeof(RulesManagerClass))]
    public interface RulesManager : IRulesManager { }

    [ComImport, Guid("37B3C434-2E28-4366-88A1-772DAB3D29A2"), CoClass(typeof(CategoriesManagerClass))]
    public interface CategoriesManager : ICategoriesManager { }

    [ComImport, Guid("2E482EC6-3F1C-45BF-B222-EB723A54B0CC"), CoClass(typeof(SpeedTestManagerClass))]
    public interface SpeedTestManager : ISpeedTestManager { }

    [ComImport, Guid("F553DDF8-D93D-4426-B8D2-19144E520955"), CoClass(typeof(MultiInterfaceManagerClass))]
    public interface MultiInterfaceManager : IMultiInterfaceManager { }

    [ComImport, Guid("18B64549-3762-4A12-94A2-1245BB812EC6"), CoClass(typeof(MultiInterfaceRoutingManagerType1Class))]
    public interface MultiInterfaceRoutingManagerType1 : IMultiInterfaceRoutingManagerType1 { }

    [ComImport, Guid("4478CEFF-1578-4B07-9E78-F337B87A3769"), CoClass(typeof(MultiInterfaceRoutingManagerType2Class))]
    public interface MultiInterfaceRoutingManagerType2 : IMultiInterfaceRoutingManagerType2 { }

    [ComImport, Guid("A2FEE54C-5AC0-434D-B94F-13E886E4EAC5"), CoClass(typeof(ActivityManagerClass))]
    public interface ActivityManager : IActivityManager { }

    [ComImport, Guid("6DA98B60-FCF1-4482-BDBA-0B2B2332CB4D"), CoClass(typeof(GroupBoostManagerClass))]
    public interface GroupBoostManager : IGroupBoostManager { }

    [ComImport, Guid("AAF9E99F-43ED-4802-9D60-BD295B0E16E4"), CoClass(typeof(ExternalStateManagerClass))]
    public interface ExternalStateManager : IExternalStateManager { }

    [ComImport, Guid("480FE643-968C-42CF-9696-5DF391ACC5D0"), CoClass(typeof(ScoringManagerClass))]
    public interface ScoringManager : IScoringManager { }

    [ComImport, Guid("2E396495-F59E-4451-B55A-78DDA857F636"), CoClass(typeof(BandwidthControlManagerClass))]
    public interface BandwidthControlManager : IBandwidthControlManager, _IBandwidthControlManagerEvents_Event { }

    // Event interfaces: the runtime routes add/remove to the named event provider (COM connection points).
    [ComVisible(false), ComEventInterface(typeof(_INetworkManagerEvents), typeof(_INetworkManagerEvents_EventProvider))]
    public interface _INetworkManagerEvents_Event
    {
        event _INetworkManagerEvents_NetworkInterfaceConnectedEventHandler NetworkInterfaceConnected;
        event _INetworkManagerEvents_NetworkInfoChangedEventHandler NetworkInfoChanged;
    }

    [ComVisible(false), ComEventInterface(typeof(_IBandwidthControlManagerEvents), typeof(_IBandwidthControlManagerEvents_EventProvider))]
    public interface _IBandwidthControlManagerEvents_Event
    {
        event _IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler NetworkInterfaceConnected;
    }

    internal sealed partial class _INetworkManagerEvents_EventProvider
    {
        event _INetworkManagerEvents_NetworkInterfaceConnectedEventHandler _INetworkManagerEvents_Event.NetworkInterfaceConnected { add { add_NetworkInterfaceConnected(value); } remove { remove_NetworkInterfaceConnected(value); } }
        event _INetworkManagerEvents_NetworkInfoChangedEventHandler _INetworkManagerEvents_Event.NetworkInfoChanged { add { add_NetworkInfoChanged(value); } remove { remove_NetworkInfoChanged(value); } }
    }
}
