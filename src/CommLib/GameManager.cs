/*
 * Declares a game-event handler signature and bit-flag log levels that combine by bitwise OR.
 */
using System;

using GameFramework;

namespace CommLib
{
    public delegate void OnGameEvent(Object sender, GameEvent evt);

    public enum PrintLogLevel
    {
        NONE = 0,
        Debug = 1,
        Warining = 2,
        Error = 4,
        ALL = Debug | Warining | Error,
    }
}
