// Stand-in for the pen SDK's types (a device SDK that is not to be had here): only the members
// the project calls.
using System;
using System.Linq;

namespace Gardenor.Skizze
{
    /// <summary>
    /// How a pen is connected.
    /// </summary>
    public enum RawDataTypes
    {
        HIDDevice,
        BLE
    }

    /// <summary>
    /// HID codes: modifiers as bits, keys as usage ids.
    /// </summary>
    public enum HIDKeys : byte
    {
        KEY_NONE = 0,
        KEY_LEFT_ALT = 4,
        KEY_LEFT_GUI = 8,
        KEY_D = 7,
        KEY_ESCAPE = 41,
        KEY_EQUAL = 46,
        KEY_F4 = 61,
        KEY_PAGE_UP = 75,
        KEY_PAGE_DOWN = 78,
        KEY_F19 = 110,
        KEY_F20 = 111
    }

    /// <summary>
    /// A connected pen.
    /// </summary>
    public class SkizzePen
    {
        public ulong Address { get; internal set; }

        public string ID { get; internal set; }

        public int Battery { get; internal set; }

        public short RSSI { get; internal set; }

        public RawDataTypes PenConnectionType { get; internal set; }

        public float MouseMoveCoefficient { get; set; }
    }
}

namespace SKizzePenSDKInvoke
{
    [Flags]
    public enum WatcherTypes
    {
        GattClient = 1,
        HID = 2
    }

    public enum KeyOperationTypes
    {
        None,
        SingleClick,
        DoubleClick,
        LongPressDown,
        LongPressUp
    }

    public enum SkyMouseTypes
    {
        Spotlight = 0,
        Magnifier = 1,
        LaserRedDot = 2,
        Air = 3,
        Reset = Air
    }

    public enum KeySettingTypes
    {
        Default,
        Custom
    }

    public enum PenStatus
    {
        Connected,
        Disconnected
    }

    /// <summary>
    /// A key's setting: a modifier and a key byte.
    /// </summary>
    public struct KeySetting
    {
        public KeySettingTypes Type;
        public byte[] data;
    }

    public struct SpotLightSetting
    {
        public byte Alpha;
        public byte Size;
    }

    public struct MagnifierSetting
    {
        public byte R, G, B, Reserve, Size;
    }

    public struct LaserPenSetting
    {
        public byte R, G, B, Reserve, Size;
    }

    /// <summary>
    /// The motion key's SkyMouse settings.
    /// </summary>
    public struct MouseButtonSetting
    {
        public SpotLightSetting SpotLightSetting;
        public MagnifierSetting MagnifierSetting;
        public LaserPenSetting LaserPenSetting;
    }

    /// <summary>
    /// A pen's user preference.
    /// </summary>
    public class UserPreference
    {
        public KeySetting ShortcutKeySingleClick = new KeySetting { data = new byte[2] };
        public KeySetting ShortcutKeyDoubleClick = new KeySetting { data = new byte[2] };
        public MouseButtonSetting MotionKeySetting;

        /// <summary>
        /// Nothing was ever set.
        /// </summary>
        public bool IsEmpty()
        {
            return ShortcutKeySingleClick.data.All(b => b == 0) && ShortcutKeyDoubleClick.data.All(b => b == 0)
                && MotionKeySetting.Equals(default(MouseButtonSetting));
        }

        /// <summary>
        /// A copy that shares no array with this one.
        /// </summary>
        public UserPreference Copy()
        {
            UserPreference copy = (UserPreference)MemberwiseClone();
            copy.ShortcutKeySingleClick.data = (byte[])ShortcutKeySingleClick.data.Clone();
            copy.ShortcutKeyDoubleClick.data = (byte[])ShortcutKeyDoubleClick.data.Clone();
            return copy;
        }

        public override string ToString()
        {
            MouseButtonSetting m = MotionKeySetting;
            return $"single={string.Join(",", ShortcutKeySingleClick.data)} double={string.Join(",", ShortcutKeyDoubleClick.data)}"
                + $" spotlight={m.SpotLightSetting.Alpha},{m.SpotLightSetting.Size}"
                + $" magnifier={m.MagnifierSetting.R},{m.MagnifierSetting.G},{m.MagnifierSetting.B},{m.MagnifierSetting.Size}"
                + $" laser={m.LaserPenSetting.R},{m.LaserPenSetting.G},{m.LaserPenSetting.B},{m.LaserPenSetting.Size}";
        }
    }

    /// <summary>
    /// The state of each pen key in one event.
    /// </summary>
    public struct FunctionKey
    {
        public KeyOperationTypes ShortcutKey;
        public KeyOperationTypes PageUpKey;
        public KeyOperationTypes PageDownKey;
    }

    public class PenInformation
    {
        public PenStatus PenStatus { get; internal set; }

        public ulong BluetoothAddress { get; internal set; }
    }

    public class PenConnectionStatusChangedEventArgs : EventArgs
    {
        public PenInformation PenInformation { get; internal set; }
    }

    public class PenButtonEventArgs : EventArgs
    {
        public FunctionKey FunctionKey { get; internal set; }
    }

    public class PenButtonContainKeysEventArgs : EventArgs
    {
        public FunctionKey FunctionKeyStatus { get; internal set; }

        public Gardenor.Skizze.HIDKeys[] Keys { get; internal set; }
    }

    public class PenMotionEventArgs : EventArgs
    {
        public SkyMouseTypes SkyMouseTypes { get; internal set; }

        public KeyOperationTypes KeyOperationTypes { get; internal set; }
    }

    public class PenUprightEventArgs : EventArgs
    {
        public KeyOperationTypes KeyOperationTypes { get; internal set; }
    }

    public class BatteryChangedEventArgs : EventArgs
    {
        public int Battery { get; internal set; }
    }

    public class UserIdChangedEvnetArgs : EventArgs
    {
        public string UserId { get; internal set; }
    }

    public delegate void PenEventHandler<TArgs>(Gardenor.Skizze.SkizzePen skizzePen, TArgs args);
}
