/*
 * Manages the pointer-effect forms (spotlight, magnifier, laser dot) plus a reset entry, each
 * chosen by an index into a fixed list. Show initializes the chosen form with the given address,
 * displays it with a shared opacity overlay, and disables button and motion use through
 * SkizzePenManager. The Close overloads hide one form or all of them, optionally fading, then
 * close and dispose the overlay and clear IsSkyMouseShown. Every index-taking method passes the
 * index through CheckIndexOut first.
 */
using SKizzePenSDKInvoke;
using SkizzePen.SkyMouseForm;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SkizzePen
{
    /// <summary>
    /// マウスポインタフォームマネージャ
    /// </summary>
    class SkyMouseFormManager
    {
        #region 定数・フィールド
        /// <summary>
        /// システムカーソルの再読み込み
        /// </summary>
        private const uint SPI_SETCURSORS = 0x57;

        /// <summary>
        /// 設定変更の通知
        /// </summary>
        private const uint SPIF_SENDCHANGE = 0x02;

        /// <summary>
        /// The three effect forms are readonly and live as long as the manager; Show re-initializes
        /// the chosen one with an address each time.
        /// </summary>
        private readonly SkyMouseParentForm laserRedDotForm = new LaserRedDotForm();

        private readonly SkyMouseParentForm spotlightForm = new SpotlightForm();

        private readonly SkyMouseParentForm magnifierForm = new MagnifierForm();

        /// <summary>
        /// The list order fixes the index mapping: 0 Spotlight, 1 Magnifier, 2 LaserRedDot, 3
        /// Reset. Any out-of-range index falls back to 0, which is Spotlight.
        /// </summary>
        private readonly List<SkyMouseTypes> skyMouseList = new List<SkyMouseTypes> { SkyMouseTypes.Spotlight, SkyMouseTypes.Magnifier, SkyMouseTypes.LaserRedDot, SkyMouseTypes.Reset };

        /// <summary>
        /// Null until the first Show. It can also be left disposed by Close, because Close does not
        /// reset the field to null.
        /// </summary>
        private OpacityForm opacityForm;

        /// <summary>
        /// 上に表示するマウスポインタ数
        /// </summary>
        public int SkyMouseCount { get; private set; }

        /// <summary>
        /// マウスポインタの表示状態
        /// </summary>
        public bool IsSkyMouseShown { get; private set; }
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SkyMouseFormManager()
        {
            // The count includes the Reset entry, so it is 4.
            SkyMouseCount = skyMouseList.Count;
        }
        #endregion

        #region マウスポインタ表示・非表示
        /// <summary>
        /// マウスポインタを表示
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="index">マウスポインタインデックス</param>
        public void Show(ulong address, int index)
        {
            // For example, an index of 7 or -1 becomes 0, so the spotlight is shown.
            index = CheckIndexOut(index);

            if (skyMouseList[index] != SkyMouseTypes.Reset)
            {
                switch (skyMouseList[index])
                {
                    case SkyMouseTypes.Spotlight:
                        spotlightForm.Initilize(address);
                        spotlightForm.Show();
                        break;

                    case SkyMouseTypes.Magnifier:
                        magnifierForm.Initilize(address);
                        magnifierForm.Show();
                        break;

                    case SkyMouseTypes.LaserRedDot:
                        laserRedDotForm.Initilize(address);
                        laserRedDotForm.Show();
                        break;
                }

                // The disposed check is needed because Close disposes the overlay but keeps the
                // reference, and a disposed form cannot be shown again.
                if (this.opacityForm == null || opacityForm.IsDisposed)
                {
                    this.opacityForm = new OpacityForm();
                }
                this.opacityForm.Show();

                IsSkyMouseShown = true;
                //マウスポインタ表示中はボタンクリックを無効化
                SkizzePenManager.SetButtonUseStatus(false);
                // The same address given to the effect form is used to switch off motion input.
                SkizzePenManager.SetMotionUseStatus(address, false);
            }
            else
            {
                // For the Reset index, Show only tears down the overlay. It leaves IsSkyMouseShown
                // and the button and motion settings unchanged.
                if (opacityForm != null)
                {
                    this.opacityForm.Close();
                    opacityForm.Dispose();
                }
            }
        }

        /// <summary>
        /// マウスポインタを非表示
        /// </summary>
        /// <param name="index">マウスポインタインデックス</param>
        /// <param name="isFade">フェードアウト</param>
        public void Close(int index, bool isFade)
        {
            index = CheckIndexOut(index);

            switch (skyMouseList[index])
            {
                case SkyMouseTypes.Spotlight:
                    HideForm(this.spotlightForm, isFade);
                    break;

                case SkyMouseTypes.Magnifier:
                    HideForm(this.magnifierForm, isFade);
                    break;

                case SkyMouseTypes.LaserRedDot:
                    HideForm(this.laserRedDotForm, isFade);
                    break;

                // Reloads the system cursor set and broadcasts the change, restoring the mouse
                // settings.
                case SkyMouseTypes.Reset:
                    //マウス設定を戻す
                    Win32.SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, SPIF_SENDCHANGE);
                    break;
            }

            // The overlay is closed whatever the index, including Reset.
            if (opacityForm != null)
            {
                this.opacityForm.Close();
                opacityForm.Dispose();
            }

            IsSkyMouseShown = false;
        }

        /// <summary>
        /// 全てのマウスポインタを非表示
        /// </summary>
        /// <param name="isFade">フェードアウト</param>
        public void Close(bool isFade)
        {
            // All three forms are hidden whether or not they are showing, so one call clears any
            // effect.
            HideForm(this.spotlightForm, isFade);
            HideForm(this.magnifierForm, isFade);
            HideForm(this.laserRedDotForm, isFade);

            //マウス設定を戻す
            Win32.SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, SPIF_SENDCHANGE);

            if (opacityForm != null)
            {
                this.opacityForm.Close();
                opacityForm.Dispose();
            }

            IsSkyMouseShown = false;
        }
        #endregion

        #region マウスポインタサイズ変更
        /// <summary>
        /// マウスポインタのサイズを変更
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        /// <param name="isAdd"></param>
        public void ChangeFormSize(int index, int value, bool isAdd)
        {
            index = CheckIndexOut(index);

            // The Reset index has no case here, so a size change for it does nothing.
            switch (skyMouseList[index])
            {
                case SkyMouseTypes.Spotlight:
                    spotlightForm.ChangeFormSize(value, isAdd);
                    break;

                case SkyMouseTypes.Magnifier:
                    magnifierForm.ChangeFormSize(value, isAdd);
                    break;

                case SkyMouseTypes.LaserRedDot:
                    laserRedDotForm.ChangeFormSize(value, isAdd);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// フォームを非表示
        /// </summary>
        /// <param name="form">対象のフォーム</param>
        /// <param name="iFade">フェードアウト</param>
        private void HideForm(SkyMouseParentForm form, bool iFade)
        {
            // Returns early on a null form, so no fade runs and CloseForm is not called.
            if (form == null)
            {
                return;
            }

            if (iFade)
            {
                // Opacity drops in steps of 0.05, with a 5 ms sleep per step, on the calling
                // thread. Starting from 1.0 that is about 20 steps, roughly 100 ms of blocking.
                // The last value set is about 0.05, not 0, before CloseForm runs.
                for (double i = form.Opacity; i > 0; i -= 0.05f)
                {
                    if (form.Opacity > 0)
                    {
                        Thread.Sleep(5);
                        form.Opacity = i;
                    }
                }
            }
            form.CloseForm();
        }

        /// <summary>
        /// 表示するマウスポインタのインデックスが格納されているリストのインデックス値がリストの外側に行っていないか確認
        /// </summary>
        /// <param name="index">表示するマウスポインタのインデックス</param>
        /// <returns>リスト外になった場合はindexに０を返す</returns>
        private int CheckIndexOut(int index)
        {
            // Both negative values and values at or past the list count, for example 4, are reset
            // to 0.
            if (index < 0 || index >= skyMouseList.Count)
            {
                index = 0;
            }

            return index;
        }

    }
}
