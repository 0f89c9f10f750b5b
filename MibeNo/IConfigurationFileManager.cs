/*
 * COM dual interface with two calls that take no input, one of which returns a version string as a
 * BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    [ComImport, Guid("5301058F-E9CD-4D15-BD46-C6536D68EE83"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IConfigurationFileManager
    {
        [DispId(1)]
        void DownloadDataFiles();
        /// <summary>
        /// FHidden only hides this member from type-library browsers; it can still be called
        /// normally.
        /// </summary>
        [DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetContentVersion([MarshalAs(UnmanagedType.BStr)] out string pbstrVersion);
    }
}
