/*
 * Start types numbered 0 to 4, matching the Win32 SERVICE_*_START constants from boot through
 * disabled.
 */
using System.Runtime.InteropServices;

namespace MibeNo
{
[TypeIdentifier("A347736C-22E1-4E25-ADBC-76349A368F74", "MibeNo.ServiceStart")]
public enum ServiceStart
{
	SERVICESTART_BOOT,
	SERVICESTART_SYSTEM,
	SERVICESTART_AUTO,
	SERVICESTART_DEMAND,
	SERVICESTART_DISABLED
}
}
