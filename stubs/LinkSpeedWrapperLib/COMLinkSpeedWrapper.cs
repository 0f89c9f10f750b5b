// Stand-in for the interop declaration of the COM link-speed object (CLSID E4E636C0-1C1D-4C32-95B0-57C1D9972A69)
// that SpeedtestCustom creates; written from its callers (an int indexer: 0 = any adapter, 1 = Wi-Fi only). Compiled into SpeedtestCustom.
using System.Runtime.InteropServices;

namespace LinkSpeedWrapperLib
{
    [ComImport, Guid("3F0B6C52-8E0A-4D7B-9C1E-5A2D7B41C6E3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface COMLinkSpeedWrapper
    {
        [DispId(0)]
        int this[int index] { get; }
    }
}
