/*
 * Serial communication states numbered upward from zero; only Processing has an explicit value.
 */
using System.IO.Ports;
using System.Timers;

namespace GARDAREL
{
    /// <summary>
    /// シリアル通信のステータス
    /// </summary>
    internal enum SerialStatus
    {
        Processing   = 0,
        Reading,
        Success,
        Error,
        Cancel,
        Overflow,
    }
}
