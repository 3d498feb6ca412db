// Stand-in for the pen SDK and the pen (a device that is not to be had here). It keeps each pen's
// state in memory, reads pen events one a line from standard input (see README) and prints one
// line for every call the program makes into it.
using Gardenor.Skizze;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SKizzePenSDKInvoke
{
    /// <summary>
    /// Starts and stops the watchers; the first start begins reading pen events from standard input.
    /// </summary>
    public class SDKManager
    {
        /// <summary>
        /// Pens that are switched on and in reach, connected or not.
        /// </summary>
        private static readonly Dictionary<ulong, Gardenor.Skizze.SkizzePen> PresentPens = new Dictionary<ulong, Gardenor.Skizze.SkizzePen>();

        private static WatcherTypes watching;

        private static Thread readThread;

        public void AppStart(WatcherTypes watcherTypes)
        {
            Console.WriteLine($"SDK AppStart {watcherTypes}");
            watching |= watcherTypes;
            foreach (var pen in new List<Gardenor.Skizze.SkizzePen>(PresentPens.Values))
            {
                if (IsWatched(pen) && !SkizzePenDictonary.IsExistSkizzePen(pen.Address))
                {
                    Connect(pen);
                }
            }
            if (readThread == null)
            {
                readThread = new Thread(ReadInput) { IsBackground = true, Name = "PenInput" };
                readThread.Start(Console.In);
            }
        }

        public void AppStop(WatcherTypes watcherTypes)
        {
            Console.WriteLine($"SDK AppStop {watcherTypes}");
            watching &= ~watcherTypes;
            foreach (var pen in new List<Gardenor.Skizze.SkizzePen>(SkizzePenDictonary.Pens.Values))
            {
                if (!IsWatched(pen))
                {
                    Unwatch(pen.Address);
                }
            }
        }

        /// <summary>
        /// Handles one pen event line, as read from standard input.
        /// </summary>
        public static void Process(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length < 2)
            {
                return;
            }
            ulong address = ulong.Parse(words[1]);
            if (words[0] == "connect")
            {
                var pen = new Gardenor.Skizze.SkizzePen
                {
                    Address = address,
                    PenConnectionType = Parse<RawDataTypes>(words[2]),
                    ID = words[3],
                    Battery = int.Parse(words[4]),
                    RSSI = short.Parse(words[5])
                };
                PresentPens[address] = pen;
                if (IsWatched(pen))
                {
                    Connect(pen);
                }
                return;
            }
            if (words[0] == "disconnect")
            {
                Disconnect(address);
                return;
            }

            Gardenor.Skizze.SkizzePen skizzePen = SkizzePenDictonary.GetSkizzePen(address);
            if (skizzePen == null)
            {
                Console.WriteLine($"SDK no connected pen {address}");
                return;
            }
            switch (words[0])
            {
                case "battery":
                    skizzePen.Battery = int.Parse(words[2]);
                    PenEventNotifyManager.BatteryChanged?.Invoke(skizzePen, new BatteryChangedEventArgs { Battery = skizzePen.Battery });
                    break;

                case "userid":
                    SkizzePenFactory.ChangeUserID(skizzePen, words[2]);
                    break;

                case "button":
                    var functionKey = new FunctionKey();
                    var operation = Parse<KeyOperationTypes>(words[3]);
                    switch (words[2])
                    {
                        case "ShortcutKey": functionKey.ShortcutKey = operation; break;
                        case "PageUpKey": functionKey.PageUpKey = operation; break;
                        case "PageDownKey": functionKey.PageDownKey = operation; break;
                        default: throw new FormatException("no pen key " + words[2]);
                    }
                    PenEventNotifyManager.PenButton?.Invoke(skizzePen, new PenButtonEventArgs { FunctionKey = functionKey });
                    break;

                case "keys":
                    PenEventNotifyManager.PenButtonContainKeysEvent?.Invoke(skizzePen, new PenButtonContainKeysEventArgs
                    {
                        FunctionKeyStatus = new FunctionKey { ShortcutKey = Parse<KeyOperationTypes>(words[2]) },
                        Keys = new[] { Parse<HIDKeys>(words[3]), Parse<HIDKeys>(words[4]) }
                    });
                    break;

                case "motion":
                    PenEventNotifyManager.PenMotionKey?.Invoke(skizzePen, new PenMotionEventArgs
                    {
                        SkyMouseTypes = SkizzePenFactory.GetSkyMouseStatus(address),
                        KeyOperationTypes = Parse<KeyOperationTypes>(words[2])
                    });
                    break;

                case "upright":
                    PenEventNotifyManager.PenUpright?.Invoke(skizzePen, new PenUprightEventArgs { KeyOperationTypes = Parse<KeyOperationTypes>(words[2]) });
                    break;

                default:
                    throw new FormatException("no pen event " + words[0]);
            }
        }

        /// <summary>
        /// The pen is switched off or out of reach.
        /// </summary>
        internal static void Disconnect(ulong address)
        {
            PresentPens.Remove(address);
            Unwatch(address);
        }

        private static void Unwatch(ulong address)
        {
            if (SkizzePenDictonary.Pens.Remove(address))
            {
                PenEventNotifyManager.PenConnectionStatusChanged?.Invoke(null, new PenConnectionStatusChangedEventArgs
                {
                    PenInformation = new PenInformation { PenStatus = PenStatus.Disconnected, BluetoothAddress = address }
                });
            }
        }

        private static void Connect(Gardenor.Skizze.SkizzePen pen)
        {
            SkizzePenDictonary.Pens[pen.Address] = pen;
            if (SkizzePenBoundDictonary.IsExist(pen.Address))
            {
                SkizzePenBoundDictonary.Bound[pen.Address] = pen.ID;
            }
            PenEventNotifyManager.PenConnectionStatusChanged?.Invoke(null, new PenConnectionStatusChangedEventArgs
            {
                PenInformation = new PenInformation { PenStatus = PenStatus.Connected, BluetoothAddress = pen.Address }
            });
        }

        private static bool IsWatched(Gardenor.Skizze.SkizzePen pen)
        {
            return (watching & (pen.PenConnectionType == RawDataTypes.BLE ? WatcherTypes.GattClient : WatcherTypes.HID)) != 0;
        }

        private static T Parse<T>(string text)
        {
            return (T)Enum.Parse(typeof(T), text);
        }

        private static void ReadInput(object input)
        {
            string line;
            while ((line = ((TextReader)input).ReadLine()) != null)
            {
                try
                {
                    Process(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"SDK cannot handle \"{line}\": {e.Message}");
                }
            }
        }
    }

    /// <summary>
    /// Pen events.
    /// </summary>
    public static class PenEventNotifyManager
    {
        public static EventHandler<PenConnectionStatusChangedEventArgs> PenConnectionStatusChanged;
        public static PenEventHandler<PenButtonEventArgs> PenButton;
        public static PenEventHandler<PenMotionEventArgs> PenMotionKey;
        public static PenEventHandler<PenButtonContainKeysEventArgs> PenButtonContainKeysEvent;
        public static PenEventHandler<BatteryChangedEventArgs> BatteryChanged;
        public static PenEventHandler<PenUprightEventArgs> PenUpright;
        public static PenEventHandler<UserIdChangedEvnetArgs> UserIdChanged;
    }

    /// <summary>
    /// Settings kept in each pen.
    /// </summary>
    public static class SkizzePenFactory
    {
        private class PenState
        {
            public UserPreference Live = new UserPreference();
            public UserPreference Stored = new UserPreference();
            public SkyMouseTypes SkyMouse;
        }

        private static readonly Dictionary<ulong, PenState> States = new Dictionary<ulong, PenState>();

        public static UserPreference GetUserPreference(ulong address) => State(address).Live.Copy();

        /// <summary>
        /// The preference the pen keeps as stored.
        /// </summary>
        public static UserPreference GetStoredUserPreference(ulong address) => State(address).Stored.Copy();

        public static void SetUserPreference(ulong address, UserPreference userPreference)
        {
            State(address).Live = userPreference.Copy();
            Console.WriteLine($"SDK SetUserPreference {address} {userPreference}");
        }

        public static void SaveUserPreference(ulong address, UserPreference userPreference)
        {
            State(address).Live = userPreference.Copy();
            State(address).Stored = userPreference.Copy();
            Console.WriteLine($"SDK SaveUserPreference {address} {userPreference}");
        }

        public static SkyMouseTypes GetSkyMouseStatus(ulong address) => State(address).SkyMouse;

        public static void SetSkyMouseStatus(ulong address, SkyMouseTypes skyMouseTypes)
        {
            State(address).SkyMouse = skyMouseTypes;
            Console.WriteLine($"SDK SetSkyMouseStatus {address} {skyMouseTypes}");
        }

        public static void SetButtonEnableStatus(ulong address, bool isEnabled)
        {
            Console.WriteLine($"SDK SetButtonEnableStatus {address} {isEnabled}");
        }

        public static void SetMotionEnableStatus(ulong address, bool isEnabled)
        {
            Console.WriteLine($"SDK SetMotionEnableStatus {address} {isEnabled}");
        }

        /// <summary>
        /// The pen goes to sleep, which disconnects it.
        /// </summary>
        public static void SetSleep(ulong address)
        {
            Console.WriteLine($"SDK SetSleep {address}");
            SDKManager.Disconnect(address);
        }

        public static void SetUserID(ulong address, string userId)
        {
            Console.WriteLine($"SDK SetUserID {address} {userId}");
            Gardenor.Skizze.SkizzePen skizzePen = SkizzePenDictonary.GetSkizzePen(address);
            if (skizzePen != null)
            {
                ChangeUserID(skizzePen, userId);
            }
        }

        public static void BindPen(ulong address)
        {
            Console.WriteLine($"SDK BindPen {address}");
            Gardenor.Skizze.SkizzePen skizzePen = SkizzePenDictonary.GetSkizzePen(address);
            if (skizzePen != null)
            {
                SkizzePenBoundDictonary.Bound[address] = skizzePen.ID;
            }
        }

        public static void UnbindPen(ulong address)
        {
            Console.WriteLine($"SDK UnbindPen {address}");
            SkizzePenBoundDictonary.Bound.Remove(address);
        }

        internal static void ChangeUserID(Gardenor.Skizze.SkizzePen skizzePen, string userId)
        {
            skizzePen.ID = userId;
            if (SkizzePenBoundDictonary.IsExist(skizzePen.Address))
            {
                SkizzePenBoundDictonary.Bound[skizzePen.Address] = userId;
            }
            PenEventNotifyManager.UserIdChanged?.Invoke(skizzePen, new UserIdChangedEvnetArgs { UserId = userId });
        }

        private static PenState State(ulong address)
        {
            lock (States)
            {
                if (!States.TryGetValue(address, out PenState state))
                {
                    States[address] = state = new PenState();
                }
                return state;
            }
        }
    }

    /// <summary>
    /// Connected pens.
    /// </summary>
    public static class SkizzePenDictonary
    {
        internal static readonly Dictionary<ulong, Gardenor.Skizze.SkizzePen> Pens = new Dictionary<ulong, Gardenor.Skizze.SkizzePen>();

        public static int Count => Pens.Count;

        public static Dictionary<ulong, Gardenor.Skizze.SkizzePen>.KeyCollection Keys => Pens.Keys;

        public static Gardenor.Skizze.SkizzePen GetSkizzePen(ulong address) => Pens.TryGetValue(address, out var pen) ? pen : null;

        public static bool IsExistSkizzePen(ulong address) => Pens.ContainsKey(address);
    }

    /// <summary>
    /// Bound pens and their user ids.
    /// </summary>
    public static class SkizzePenBoundDictonary
    {
        internal static readonly Dictionary<ulong, string> Bound = new Dictionary<ulong, string>();

        public static Dictionary<ulong, string>.KeyCollection Keys => Bound.Keys;

        public static bool IsExist(ulong address) => Bound.ContainsKey(address);

        public static string GetUserID(ulong address) => Bound.TryGetValue(address, out var id) ? id : "";
    }

    /// <summary>
    /// SDK settings.
    /// </summary>
    public static class ConfigurationMansger
    {
        private static bool enabledBLE = true;

        public static bool EnabledBLE
        {
            get => enabledBLE;
            set
            {
                enabledBLE = value;
                Console.WriteLine($"SDK EnabledBLE {value}");
            }
        }
    }

    /// <summary>
    /// The Windows calls the program makes; here they keep and print the cursor state.
    /// </summary>
    public static class Win32
    {
        private static readonly List<string> CursorFiles = new List<string>();

        /// <summary>
        /// The file of the cursor that replaces the system arrow, or null for the system cursors.
        /// </summary>
        public static string ArrowCursorFile { get; private set; }

        /// <summary>
        /// Unlike Windows, which loads the file and fails on bad content, this only checks that the
        /// file exists and hands back its 1-based list position as the handle.
        /// </summary>
        public static IntPtr LoadCursorFromFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return IntPtr.Zero;
            }
            CursorFiles.Add(fileName);
            return new IntPtr(CursorFiles.Count);
        }

        public static bool SetSystemCursor(IntPtr cursor, uint id)
        {
            if (cursor == IntPtr.Zero)
            {
                return false;
            }
            // The id is only printed: any id replaces the stored arrow cursor, whereas Windows
            // replaces the system cursor that the id names.
            ArrowCursorFile = CursorFiles[cursor.ToInt32() - 1];
            Console.WriteLine($"SDK SetSystemCursor {id} {ArrowCursorFile}");
            return true;
        }

        public static bool SystemParametersInfo(uint action, uint param, IntPtr value, uint winIni)
        {
            // Only this action changes state; the other arguments are ignored, and other actions
            // do nothing yet report true, whereas Windows carries out each action it supports.
            if (action == 0x57)
            {
                ArrowCursorFile = null;
                Console.WriteLine("SDK system cursors restored");
            }
            return true;
        }

        /// <summary>
        /// Does nothing and always reports success, whereas Windows brings the window to the
        /// foreground and may refuse.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hwnd)
        {
            return true;
        }
    }
}
