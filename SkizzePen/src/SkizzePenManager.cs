/*
 * Routes pen button and motion events either to the button-setting control, when isShow is true,
 * or to the SkyMouse overlay managed by SkyMouseFormManager, when it is false. The static
 * CurrentBluetoothAddress records which pen owns the overlay. AllFormClose re-enables buttons and
 * motions on the pens in SkizzePenDictonary and resets that owner to 0. Both timers are created
 * stopped. One timer resizes the overlay every 100 ms while a page key is held, with isAdd
 * choosing grow or shrink. The other timer closes the overlay 800 ms after a double-click has
 * picked a new type.
 */
using SKizzePenSDKInvoke;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SkizzePen
{
    /// <summary>
    /// スライズペンSDKの機能管理クラス
    /// </summary>
    internal class SkizzePenManager
    {
        /// <summary>
        /// 操作ボタン設定フォーム
        /// </summary>
        private ButtonSettingControlManager buttonSettingControl;

        /// <summary>
        /// SkyMouseのサイズを拡大するかどうか
        /// </summary>
        private bool isAdd;

        /// <summary>
        /// SkyMouseの作成と管理用フォーム
        /// </summary>
        private readonly SkyMouseFormManager SkyMouseFormManager = new SkyMouseFormManager();

        /// <summary>
        /// 現在のSkyMouseを数値で取得する。
        /// </summary>
        private int skyMouseIndex = -1;

        /// <summary>
        /// SkyMouseのサイズ
        /// </summary>
        private readonly int SkyMouseFormSize = (int)(Screen.PrimaryScreen.Bounds.Height * 0.01F);

        /// <summary>
        /// SkyMouseをクローズするタイマー
        /// </summary>
        private readonly System.Windows.Forms.Timer CloseFormTimer = new System.Windows.Forms.Timer()
        {
            Interval = 800,
            Enabled = true,
        };

        /// <summary>
        /// SkyMouseのサイズを変更するためのタイマー
        /// </summary>
        private readonly System.Windows.Forms.Timer SetSkyMouseSizeTimer = new System.Windows.Forms.Timer()
        {
            Interval = 100,
            Enabled = true,
        };

        /// <summary>
        /// SkizzePenの管理クラス
        /// </summary>
        public SkizzePenManager(Control control)
        {
            // The control passed in is handed to the button-setting manager, which the isShow
            // branches below use to show per-key setting panels.
            buttonSettingControl = new ButtonSettingControlManager(control);

            // The timer initializers set Enabled = true, which starts them at once, so each timer
            // is stopped here after its handler is attached; otherwise they would tick before any
            // pen event.
            CloseFormTimer.Tick += CloseFormTimer_Tick;
            CloseFormTimer.Stop();

            SetSkyMouseSizeTimer.Tick += SetSkyMouseSizeTimer_Tick;
            SetSkyMouseSizeTimer.Stop();
        }


        #region 共通メソッド

        /// <summary>
        /// ボタン設定を設定
        /// </summary>
        public static void SetButtonSetting(ulong bluetoothAddress)
        {
            // Reads the pen's stored preference and writes the same object back; when IsEmpty
            // reports true, nothing is saved.
            var userPreference = SkizzePenFactory.GetUserPreference(bluetoothAddress);
            if (userPreference.IsEmpty()) return;

            SkizzePenFactory.SaveUserPreference(bluetoothAddress, userPreference);
        }

        /// <summary>
        /// ボタンの使用可否フラグを設定する。
        /// </summary>
        public static void SetButtonUseStatus(bool state)
        {
            // Applies the same state to every pen key in the dictionary, not only the pen that
            // raised the event.
            foreach (var item in SkizzePenDictonary.Keys)
            {
                SkizzePenFactory.SetButtonEnableStatus(item, state);
            }
        }

        /// <summary>
        /// モーションの使用可否フラグを設定する
        /// </summary>
        public static void SetMotionUseStatus(bool state)
        {
            // Passes 0 as the address to skip, so every key other than 0 receives the state.
            SetMotionUseStatus(0, state);
        }

        /// <summary>
        /// モーションの使用可否フラグを設定する。
        /// </summary>
        public static void SetMotionUseStatus(ulong bluetoothAddress, bool state)
        {
            foreach (var item in SkizzePenDictonary.Keys)
            {
                // Skips the named pen, so only the other pens' motion flags change.
                if (item == bluetoothAddress) continue;
                SkizzePenFactory.SetMotionEnableStatus(item, state);
            }
        }

        #endregion

        #region インターフェース

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect(bool isShow, ulong bluetoothAddres, Action action)
        {
            if (SkyMouseFormManager == null) return;

            // When not in setting mode and no overlay is open, only the owner is cleared; flags
            // are left as they are.
            if (!isShow && !SkyMouseFormManager.IsSkyMouseShown)
            {
                CurrentBluetoothAddress = 0;
                return;
            }

            // Past this point only the pen that owns the overlay can trigger the action or the
            // close.
            if (CurrentBluetoothAddress != bluetoothAddres) return;

            // In setting mode the caller's action runs; otherwise an open overlay is closed. Both
            // paths then restore all flags and clear the owner.
            if (isShow)
            {
                action();
            }
            else
            {
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    SkyMouseFormManager.Close(false);
                }
            }
            AllFormClose();
        }

        /// <summary>
        /// インデックスコンパネルを表示する。
        /// </summary>
        public void ShowIndexControl()
        {
            if (buttonSettingControl == null) return;

            buttonSettingControl.ShowIndexControl();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// SkyMouseを所持するSkizzePenのBluetoothAddressを返す。
        /// </summary>
        public static ulong CurrentBluetoothAddress { get; set; } = 0;

        #endregion

        #region 共通メソッド

        /// <summary>
        /// SkizzePenの所持者かチェックする
        /// </summary>
        public bool CheckEqualCurrentPen(ulong bluetoothAddress)
        {
            // Returns true when nobody owns the overlay (0) or the caller is the owner. For
            // example, owner 5 and caller 7 gives false, while owner 0 gives true for any caller.
            if (CurrentBluetoothAddress != 0 && bluetoothAddress != CurrentBluetoothAddress)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 表示している全フォームを閉じ、モーションとボタンのの使用可否フラグをオンにする。
        /// </summary>
        public void AllFormClose()
        {
            // Re-enables buttons and motions on all pens before clearing the owner, so no pen
            // stays locked once the overlay is released.
            SetButtonUseStatus(true);

            SetMotionUseStatus(true);

            CurrentBluetoothAddress = 0;
        }
        #endregion

        #region ボタンマッピング

        /// <summary>
        /// ShortcutKeyがシングルクリックされた時
        /// </summary>
        public void ShortcutKeySingleClick(bool isShow, ulong bluetoothAddress)
        {
            // Only setting mode does anything here; outside it this key has no overlay action.
            if (isShow)
            {
                buttonSettingControl.ShowShortcutKeyControl(bluetoothAddress);
            }
        }

        /// <summary>
        /// ShortcutKeyがダブルクリックされた時
        /// </summary>
        public void ShortcutKeyDoubleClick(bool isShow, ulong bluetoothAddress)
        {
            // A double-click behaves exactly like a single click.
            ShortcutKeySingleClick(isShow, bluetoothAddress);
        }


        /// <summary>
        /// PageDownKeyがシングルクリックされた時
        /// </summary>
        public void PageDownKeySingleClick(bool isShow, ulong bluetoothAddress)
        {
            if (isShow)
            {
                buttonSettingControl.ShowPageDownKeyControl(bluetoothAddress);
            }
            else
            {
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    // Shrinks by one step of SkyMouseFormSize, which is 1% of the primary screen
                    // height truncated to an int. For example, a height of 1080 gives 10.
                    SkyMouseFormManager.ChangeFormSize(skyMouseIndex, SkyMouseFormSize, false);
                }
            }
        }


        /// <summary>
        /// PageDownKeyが長押しされた時
        /// </summary>
        public void PageDownKeyLongPress(bool isShow, ulong bluetoothAddress)
        {
            if (isShow)
            {
                buttonSettingControl.ShowPageDownKeyControl(bluetoothAddress);
            }
            else
            {
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    // isAdd is not set here, so each tick uses its current value, which is false
                    // initially and after PageUpKeyLongUp.
                    SetSkyMouseSizeTimer.Start();
                }
            }
        }

        /// <summary>
        /// PageDownKeyが離された時
        /// </summary>
        public void PageDownKeyLongUp()
        {
            // Stopping the timer ends continuous resizing; the size reached so far is kept.
            SetSkyMouseSizeTimer.Stop();
        }


        /// <summary>
        /// PageUpKeyがシングルクリックされた時
        /// </summary>
        public void PageUpKeySingleClick(bool isShow, ulong bluetoothAddress)
        {
            if (isShow)
            {
                buttonSettingControl.ShowPageUpKeyControl(bluetoothAddress);
            }
            else
            {
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    // Grows by one SkyMouseFormSize step on the overlay type last recorded in
                    // skyMouseIndex.
                    SkyMouseFormManager.ChangeFormSize(skyMouseIndex, SkyMouseFormSize, true);
                }
            }
        }




        /// <summary>
        /// PageUpKeyが長押しされた時
        /// </summary>
        public void PageUpKeyLongPress(bool isShow, ulong bluetoothAddress)
        {
            if (isShow)
            {
                buttonSettingControl.ShowPageUpKeyControl(bluetoothAddress);
            }
            else
            {
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    // The direction is set before the timer starts, so the first 100 ms tick
                    // already grows the overlay.
                    isAdd = true;
                    SetSkyMouseSizeTimer.Start();
                }
            }
        }

        /// <summary>
        /// PageUpKeyが離された時
        /// </summary>
        public void PageUpKeyLongUp()
        {
            // The direction is reset so that a later PageDown long press shrinks rather than
            // grows.
            isAdd = false;
            SetSkyMouseSizeTimer.Stop();
        }
        #endregion

        #region モーションアクション
        /// <summary>
        /// モーションがシングルクリックされ、SkyMouseが表示された場合は効果を確定して閉じる。
        /// </summary>
        public void MotionSingleClick(bool isShow, Gardenor.Skizze.SkizzePen skizzePen,SkyMouseTypes skyMouseStatus)
        {
            var bluetoothAddress = skizzePen.Address;

            if (isShow)
            {
                buttonSettingControl.ShowPointerKeyControl(bluetoothAddress);
            }
            else
            {
                // Acts as a toggle. An open overlay is closed and released; otherwise this pen
                // becomes the owner and the given type is shown.
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    SkyMouseFormManager.Close(false);
                    AllFormClose();
                }
                else
                {
                    CurrentBluetoothAddress = bluetoothAddress;
                    SkyMouseFormManager.Show(bluetoothAddress, (int)skyMouseStatus);
                    // The index is recorded so that later page-key resizes target the shown type.
                    skyMouseIndex = (int)skyMouseStatus;
                }
            }
        }

        /// <summary>
        /// モーションがダブルクリックされた時
        /// </summary>
        public void MotionDoubleClickAndTipUp(bool isShow, ulong bluetoothAddress)
        {
            //所持者チェック
            if (!CheckEqualCurrentPen(bluetoothAddress) | isShow) return;
            // Reached only when isShow is false and the caller owns the overlay or nobody does.
            // The current overlay and the pending close timer are cleared before the next type is
            // chosen.
            SkyMouseFormManager.Close(false);
            CloseFormTimer.Stop();

            CurrentBluetoothAddress = bluetoothAddress;

            // Cycles to the type after the stored one and wraps at the end. For example, with
            // SkyMouseCount 4, a stored 1 becomes 2 and a stored 3 becomes 0.
            skyMouseIndex = (int)SkizzePenFactory.GetSkyMouseStatus(bluetoothAddress);
            if (skyMouseIndex < SkyMouseFormManager.SkyMouseCount - 1)
            {
                skyMouseIndex++;
            }
            else
            {
                skyMouseIndex = 0;
            }

            // The Air type shows no form; instead it replaces the system arrow cursor (id 32512)
            // with a cursor loaded from file.
            if (skyMouseIndex == (int)SkyMouseTypes.Air)
            {
                var pointer = Win32.LoadCursorFromFile(ImageFactory.CursonPath);
                Win32.SetSystemCursor(pointer, 32512);
            }
            else
            {
                SkyMouseFormManager.Show(bluetoothAddress, skyMouseIndex);
            }

            // Started in both branches, so after 800 ms the overlay closes and AllFormClose
            // releases the owner.
            CloseFormTimer.Start();

            // The chosen type is persisted, so the next double-click cycles on from it.
            SkizzePenFactory.SetSkyMouseStatus(bluetoothAddress, (SkyMouseTypes)skyMouseIndex);
        }

        /// <summary>
        /// SkyMouseが長押しされた時に形状を変形する
        /// </summary>
        public void MotionLongPressDown(bool isShow, Gardenor.Skizze.SkizzePen skizzePen,SkyMouseTypes skyMouseStatus)
        {
            var bluetoothAddress = skizzePen.Address;
            if (isShow)
            {
                buttonSettingControl.ShowPointerKeyControl(bluetoothAddress);
            }
            else
            {
                // Ownership is taken unconditionally, even when another pen owned the overlay.
                CurrentBluetoothAddress = bluetoothAddress;
                if (SkyMouseFormManager.IsSkyMouseShown)
                {
                    // An overlay already opened by a double-click is kept alive by cancelling its
                    // pending 800 ms close while the motion is held.
                    CloseFormTimer.Stop();
                }
                else
                {
                    SkyMouseFormManager.Show(bluetoothAddress, (int)skyMouseStatus);
                    skyMouseIndex = (int)skyMouseStatus;
                }
            }
        }

        /// <summary>
        /// モーションが長押し解除時に効果を確定する
        /// </summary>
        public void MotionLongPressUp(bool isShow, Gardenor.Skizze.SkizzePen skizzePen,SkyMouseTypes skyMouseStatus)
        {
            if (isShow)
            {
                return;
            }
            // Closes with true, whereas the other close paths pass false, and then releases
            // ownership and flags.
            SkyMouseFormManager.Close(true);
            AllFormClose();

            // For every type except Air, the preference re-save runs on a thread-pool task, so
            // this handler returns without waiting for it.
            if (skyMouseStatus != SkyMouseTypes.Air)
            {
                Task.Run(() =>
                {
                    SetButtonSetting(skizzePen.Address);
                });
            }
        }
        #endregion

        #region タイマー
        /// <summary>
        /// SkyMouseのサイズを変更するタイマー
        /// </summary>
        private void SetSkyMouseSizeTimer_Tick(object sender, EventArgs e)
        {
            // Each tick resizes by one step in the direction isAdd gives, on the type last stored
            // in skyMouseIndex.
            SkyMouseFormManager.ChangeFormSize(skyMouseIndex, SkyMouseFormSize, isAdd);
        }

        /// <summary>
        /// 表示時間終了でフォームを閉じるタイマー
        /// </summary>
        private void CloseFormTimer_Tick(object sender, EventArgs e)
        {
            // The timer stops itself after closing and releasing, so each Start yields a single
            // close.
            SkyMouseFormManager.Close(false);
            AllFormClose();
            CloseFormTimer.Stop();
        }
        #endregion
    }


    /// <summary>
    /// Holds a colour and a size for a magnifier; as a struct it is copied on assignment.
    /// </summary>
    public struct MagnifierInformation
    {
        public System.Drawing.Color MagnifierColor { get; set; }
        public int MagnifierSize { get; set; }
    }

    /// <summary>
    /// Holds an alpha value and a size for a spotlight.
    /// </summary>
    public struct SpotlightInformation
    {
        public int Alpha { get; set; }
        public int SpotlightSize { get; set; }
    }
    /// <summary>
    /// Holds a colour and a size for a laser pen.
    /// </summary>
    public struct LaserPenInformation
    {
        public System.Drawing.Color LaserPenColor { get; set; }
        public int LaserPenSize { get; set; }
    }
}
