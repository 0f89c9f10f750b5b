/*
 * Service states numbered 1 to 7, matching the Win32 SERVICE_* states; the default value 0 has no
 * name.
 */
using System.Runtime.InteropServices;

namespace MibeNo
{
[TypeIdentifier("A347736C-22E1-4E25-ADBC-76349A368F74", "MibeNo.ServiceState")]
public enum ServiceState
{
	SERVICESTATE_STOPPED = 1,
	SERVICESTATE_START_PENDING,
	SERVICESTATE_STOP_PENDING,
	SERVICESTATE_RUNNING,
	SERVICESTATE_CONTINUE_PENDING,
	SERVICESTATE_PAUSE_PENDING,
	SERVICESTATE_PAUSED
}
}
