using System;
using System.Linq;
using System.Windows.Media;
using System.Windows.Controls;
using TORVOVIK;
using ELREREL;
using SYBELIX;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// Adds WPF conversion and hit tests on top of the generated integer rectangle.
	/// </summary>
	public class RectViewModel : RectViewModelBase, System.IDisposable
    {
		#region ViewModel members definition.

		#region Construction/Destruction.

		/// <summary>
		/// Constructor.
		/// </summary>
		public RectViewModel(IntPtr presentationModel) : base(presentationModel) {
		}

		/// <summary>
		/// Indicates whether an object is disposed.
		/// </summary>
		bool isDisposed_ = false;

		/// <summary>
		/// Dispose managed and unmanaged resouces.
		/// </summary>
		/// <param name="disposing">Delection from Dispose().</param>
		protected override void Dispose(bool disposing) {
			if (!isDisposed_) {
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Add custom members below if needed.

		/// <summary>
		/// Converts to Rect.
		/// </summary>
		public System.Windows.Rect ToRect() {
			// A negative Width or Height makes this Rect constructor throw ArgumentException.
			return new System.Windows.Rect(Left, Top, Width, Height);
		}

		/// <summary>
		/// Gets origin point.
		/// </summary>
		public System.Windows.Point GetOrigin() {
			return new System.Windows.Point(Left, Top);
		}

		/// <summary>
		/// Converts rect to RectangleGeometry.
		/// </summary>
		public System.Windows.Media.RectangleGeometry ToGeometry(bool isFreeze) {
			// Geometry is built from the current values and not updated if the rectangle later
			// changes.
			System.Windows.Media.RectangleGeometry rectangleGeometry = new System.Windows.Media.RectangleGeometry(ToRect());
			// A frozen geometry cannot be modified but can be shared across threads and rendered
			// cheaper.
			if (isFreeze) {
				if (rectangleGeometry.CanFreeze) {
					rectangleGeometry.Freeze();
				}
			}
			return rectangleGeometry;
		}

		/// <summary>
		/// Judge if target rect is contained self or sames to self.
		/// </summary>
		/// <returns>Judging result.</returns>
		public bool IsContains(RectViewModel rect) {
			// A null target counts as not contained.
			if (rect == null)
				return false;

			System.Windows.Rect selfRect = ToRect();
			System.Windows.Rect targetRect = rect.ToRect();
			// Edges are inclusive, so an identical rectangle counts as contained.
			return selfRect.Contains(targetRect);
		}

		/// <summary>
		/// Judge if target rect is intersected to self.
		/// </summary>
		/// <returns>Judging result.</returns>
		public bool IsIntersects(RectViewModel rect) {
			if (rect == null)
				return false;

			System.Windows.Rect selfRect = ToRect();
			System.Windows.Rect targetRect = rect.ToRect();
			// Rectangles that only touch along an edge count as intersecting.
			return selfRect.IntersectsWith(targetRect);
		}
		#endregion

		#endregion
	}
}
