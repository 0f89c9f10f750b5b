/*
 * Defines seven service states as explicit integers from 1 to 7, so a default-initialized value of
 * zero matches no named member.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{

    /// <summary>
    /// The fixed Guid keeps the enum's identity stable across builds when it is exposed through COM
    /// interop.
    /// </summary>
    [Guid("A347736C-22E1-4E25-ADBC-76349A368F74")]
    public enum ServiceState : int
    {
        SERVICESTATE_STOPPED = 1,
        SERVICESTATE_START_PENDING = 2,
        SERVICESTATE_STOP_PENDING = 3,
        SERVICESTATE_RUNNING = 4,
        SERVICESTATE_CONTINUE_PENDING = 5,
        SERVICESTATE_PAUSE_PENDING = 6,
        SERVICESTATE_PAUSED = 7
    }
}
