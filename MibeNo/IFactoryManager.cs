using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    /// <summary>
    /// Twelve getters carry DispIds 1 to 12 in declaration order. Keep that order, because
    /// early-bound calls use vtable slots.
    /// </summary>
    [ComImport, Guid("67D729A5-39EB-4469-80E6-5CDF6E3F35B7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IFactoryManager
    {
        /// <summary>
        /// Each getter returns an IDispatch object typed as object, which a caller casts to an
        /// interface declared in this namespace. The cast makes the runtime query the object for
        /// that Guid. A failed cast throws InvalidCastException, while using 'as' yields null.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetServiceManager();
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConfigurationFileManager();
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetConfigurationManager();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetNetworkManager();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRulesManager();
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCategoriesManager();
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetSpeedTestManager();
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMultiInterfaceManager();
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetActivityManager();
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetGroupBoostManager();
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetExternalStateManager();
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetScoringManager();
    }
}
