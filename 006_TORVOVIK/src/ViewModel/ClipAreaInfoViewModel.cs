/*
 * Adds geometry building to the clip-area view model: GetGeometry turns the clip rectangle into a
 * WPF RectangleGeometry placed in a target rectangle's coordinates. Link and handle cleanup happen
 * in the base Dispose.
 */
using System;
using System.Runtime.CompilerServices;

using System.Windows;
using System.Windows.Media;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// ClipAreaInfoViewModelクラスです。
    /// </summary>
    public class ClipAreaInfoViewModel : ClipAreaInfoViewModelBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool isDisposed_;
        #endregion

        #region Constructor and Initializer

        /// <summary>
        /// ClipAreaInfoViewModelクラスのコンストラクタです。
        /// </summary>
        public ClipAreaInfoViewModel(System.IntPtr presentationModel)
            :base(presentationModel)
        {
        }

        /// <summary>
        /// Only records its own flag; the link, rectangle and callback handle are released by the
        /// base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.isDisposed_)
            {
                this.isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public method
        /// <summary>
        /// Returns null when either rectangle is missing. The clip origin is shifted by the
        /// target's top-left corner and the size is kept, so a clip at (30, 20) sized 100 by 50
        /// inside a target at (10, 5) becomes (20, 15) sized 100 by 50.
        /// </summary>
        public Geometry GetGeometry(RectDoubleViewModel target, bool isFreeze)
        {
            if (ClipRect == null || target == null)
            {
                return null;
            }
            Rect rect = ClipRect.ToRect();

            Rect adjustRect = new Rect(rect.Left - target.Left, rect.Top - target.Top, rect.Width, rect.Height);
            RectangleGeometry geometry = new RectangleGeometry(adjustRect);
            // Freezing only when asked and allowed makes the geometry immutable and usable from
            // other threads.
            if (isFreeze && geometry.CanFreeze)
                geometry.Freeze();
            return geometry;
        }
        #endregion
    }
}
