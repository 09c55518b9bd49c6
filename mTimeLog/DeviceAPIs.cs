using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using System.Windows.Forms;

namespace mTimeLog
{
    #region Power Event Type

    /// <summary>
    ///   Specifies the device power notification event type.
    /// </summary>
    [Flags]
    internal enum PowerEventType
    {
        /// <summary>
        /// Each event is one bit (1, 2, 4, 8), so several can be combined in one value; the
        /// trailing comments list which combinations do not occur together.
        /// </summary>
        PBT_TRANSITION = 0x00000001, //System power status change. This value is incompatible with PBT_POWERINFOCHANGE. 
        PBT_RESUME = 0x00000002, //System resume. This value is incompatible with PBT_POWERINFOCHANGE. 
        PBT_POWERSTATUSCHANGE = 0x00000004, //Specifies that the power status has changed. For this event, device can use GetSystemPowerStatus to get the latest power status. 
        PBT_POWERINFOCHANGE = 0x00000008 //Specifies that the power source or battery life has changed. For this event, device should call DevicePowerNotify for all Unspecified state devices to send the new power status message. This value is incompatible with PBT_RESUME and PBT_TRANSITION. 
    }

    #endregion
    #region Power State

    /// <summary>
    ///   Specifies the device system power state.
    /// </summary>
    [Flags]
    internal enum PowerState
    {
        /// <summary>
        /// Values must equal the Windows CE power-manager constants of the same names. Each state
        /// is one bit from 0x00010000 upward, so ON | IDLE is 0x00110000 and the low 16 bits are
        /// always clear.
        /// </summary>
        POWER_STATE_ON = 0x00010000, // Full On: full power, full functionality 
        POWER_STATE_OFF = 0x00020000, // Off: device is powered off and is logically off-line 
        POWER_STATE_CRITICAL = 0x00040000, // Critical Off: Forced power off. 
        POWER_STATE_BOOT = 0x00080000, // Boot: devices should treat this state as same as OFF state 
        POWER_STATE_IDLE = 0x00100000, // Idle: low power, partial functionality. Power manager initiated. 
        POWER_STATE_SUSPEND = 0x00200000, // Suspend: low power, no functionality. Legacy device driver suspend. PM initiated. 
        /// <summary>
        /// RESET is 0x00800000, one bit above SUSPEND's next neighbour; 0x00400000 has no member
        /// here.
        /// </summary>
        POWER_STATE_RESET = 0x00800000 //The device or device driver is in the process of changing its power state.
    }
    #endregion
    #region Message Queue

    /// <summary>
    ///   Windows CE's MSGQUEUEOPTIONS: how CreateMsgQueue opens a point-to-point message queue.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal class MSGQUEUEOPTIONS
    {
        public int dwSize = Marshal.SizeOf(typeof(MSGQUEUEOPTIONS));
        public int dwFlags;
        public int dwMaxMessages;
        public int cbMaxMessage;
        public int bReadAccess;
    }

    /// <summary>
    ///   Windows CE's POWER_BROADCAST message, read from the power queue into Data: Message at
    ///   offset 0, Flags at offset 4.
    /// </summary>
    internal class POWER_BROADCAST
    {
        public byte[] Data;

        public POWER_BROADCAST(int size)
        {
            Data = new byte[size];
        }

        public PowerEventType Message
        {
            get { return (PowerEventType)BitConverter.ToInt32(Data, 0); }
        }

        public PowerState Flags
        {
            get { return (PowerState)BitConverter.ToInt32(Data, 4); }
        }
    }

    #endregion
}
