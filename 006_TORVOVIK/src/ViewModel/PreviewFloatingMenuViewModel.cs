/*
 * Positions a preview floating menu next to the drawn destination rectangle. UpdateDstPoint maps
 * DstRect through the stored MatrixTransform and places the menu under the rectangle's bottom edge
 * with the right edges aligned. It then clamps the result into the display area and publishes it,
 * rounded, as ConvertedDstPoint. Size changes, becoming visible and UpdatePosition all recompute
 * with the last transform, while the offset setters take effect only at the next recompute.
 */
using System;
using System.Windows.Media;
using System.Windows;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
	public class PreviewFloatingMenuViewModel : PreviewFloatingMenuViewModelBase, IDisposable, IDrawViewModel
	{
		bool isDisposed_		= false;
		Point convertedDstPoint_;
        double controlActualWidth_;
        double controlActualHeight_;
        double horizontalOffset_;
        double verticalOffset_;
        MatrixTransform transform_;
        double ownerDisplayContentWidth_;
        double ownerDisplayContentHeight_;

        /// <summary>
        /// Vertical gap between the bottom of the transformed rectangle and the top of the menu.
        /// </summary>
        readonly int    marginFromEdge   = 3;

		public PreviewFloatingMenuViewModel(IntPtr presentationModel) : base(presentationModel)
		{
		}

		public double OwnerDisplayContentWidth {
			get {
				return ownerDisplayContentWidth_;
			}
			set {
				SetProperty(ref ownerDisplayContentWidth_, value, "OwnerDisplayContentWidth");
			}
		}

		public double OwnerDisplayContentHeight {
			get {
				return ownerDisplayContentHeight_;
			}
			set {
				SetProperty(ref ownerDisplayContentHeight_, value, "OwnerDisplayContentHeight");
			}
		}

		public Point ConvertedDstPoint {
			get { return convertedDstPoint_; }
			set {
				if (!Equals(convertedDstPoint_, value))
				{
					convertedDstPoint_ = value;
					RaisePropertyChanged("ConvertedDstPoint");
				}
			}
		}

		/// <summary>
		/// Constant int.MaxValue, so any ordering by ZIndex puts the menu above every item with a
		/// smaller value.
		/// </summary>
		public int ZIndex {
			get { return int.MaxValue; }
		}

        public double ControlActualWidth
        {
            get { return controlActualWidth_; }
            set
            {
                if (controlActualWidth_ != value)
                {
                    controlActualWidth_ = value;
                    UpdateDstPoint(transform_);
                }
            }
        }

        public double ControlActualHeight
        {
            get { return controlActualHeight_; }
            set
            {
                if (controlActualHeight_ != value)
                {
                    controlActualHeight_ = value;
                    UpdateDstPoint(transform_);
                }
            }
        }

        /// <summary>
        /// Write-only and stored without recomputing, so a new offset applies only at the next
        /// UpdateDstPoint.
        /// </summary>
        public double HorizontalOffset {
            set { horizontalOffset_ = value; }
        }

        public double VerticalOffset
        {
            set { verticalOffset_ = value; }
        }

		protected override void Dispose(bool disposing)
		{
			if( !isDisposed_ ) {

				isDisposed_			= true;
			}
			base.Dispose(disposing);
		}

		public override void IsVisibleChanged(bool isVisible)
		{
			base.IsVisibleChanged(isVisible);
			if( isVisible ) {
				UpdateDstPoint();
			}
		}

		public void UpdateDstPoint(MatrixTransform transform)
		{
			transform_		= transform;
			UpdateDstPoint();
		}

		void UpdateDstPoint()
		{
			// Does nothing until DstRect, a transform and DisplayAreaRect all exist, leaving
			// ConvertedDstPoint at its last value.
			if( DstRect == null || transform_ == null || DisplayAreaRect == null ) {
				return;
			}

			var	rect	= transform_.TransformBounds(DstRect.ToRect());
			// Example: a transformed rectangle with X 100, Width 50, Y 20 and Height 30, and a
			// control 80 by 40, gives x1 = 70 and y1 = 53. With DisplayAreaRect Left 0, content
			// width 400 and no offset, x stays 70 inside the range 0..320.
			double	x1	= rect.X + rect.Width  - ControlActualWidth;
			double	y1	= rect.Y + rect.Height + marginFromEdge;
			double x	= validateValueInRange(x1, DisplayAreaRect.Left, DisplayAreaRect.Left + OwnerDisplayContentWidth - ControlActualWidth + horizontalOffset_);
			double y	= validateValueInRange(y1, DisplayAreaRect.Top, DisplayAreaRect.Top + OwnerDisplayContentHeight - ControlActualHeight  + verticalOffset_);

			var	convX	= Math.Round(x);
			var	convY	= Math.Round(y);

			ConvertedDstPoint	= new Point(convX, convY);
		}

		static double validateValueInRange(double pos, double min, double max)
		{
			// min is checked first, so when min exceeds max, any pos below min gives min and any
			// other pos gives max; for example, pos 5 with min 0 and max -20 gives -20.
			if( pos < min ) {
				return min;
			}
			if( max < pos ) {
				return max;
			}
			return pos;
		}

        internal void UpdatePosition()
        {
            UpdateDstPoint();
        }
	}
}
