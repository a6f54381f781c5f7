using System;
using System.Linq;


	namespace TORVOVIK.ViewModel
{

	/// <summary>
	/// Rectangle view model with WPF conversions and geometric tests.
	/// </summary>
	public class RectDoubleViewModel : RectDoubleViewModelBase, IDisposable
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		#endregion




		/// <summary>
		/// Creates its own link rather than wrapping an existing native one.
		/// </summary>
		public RectDoubleViewModel()
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public RectDoubleViewModel( IntPtr presentationModel) : base(presentationModel)
		{
		}





		#region Dispose
		/// <summary>
		/// Dispose this instance.
		/// </summary>
		/// <param name="disposing">true releases both managed and unmanaged resources; false releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (!this.isDisposed_)
			{
				if (disposing)
				{
					// Free the managed resources.

					// Free the native resources
				}

				this.isDisposed_ = true;
			}

			// It calls the base class's Dispose(Boolean).
			base.Dispose(disposing);
		}
		#endregion

		#region Public method
		public System.Windows.Rect ToRect()
		{
			return new System.Windows.Rect(Left, Top, Width, Height);
		}

		public System.Windows.Point GetOrigin()
		{
			return new System.Windows.Point(Left, Top);
		}

		public System.Windows.Media.RectangleGeometry ToGeometry(bool isFreeze)
		{
			var geo = new System.Windows.Media.RectangleGeometry(this.ToRect());
			// Frozen geometry cannot change but can cross threads; it freezes only when asked and
			// allowed.
			if (isFreeze && geo.CanFreeze)
			{
				geo.Freeze();
			}
			return geo;
		}

		public bool IsContains(RectDoubleViewModel rect)
		{
			// Null counts as not contained.
			if (rect == null)
			{
				return false;
			}
			return this.ToRect().Contains(rect.ToRect());
		}

		public bool IsIntersects(RectDoubleViewModel rect)
		{
			// Null counts as not intersecting.
			if (rect == null)
			{
				return false;
			}
			return this.ToRect().IntersectsWith(rect.ToRect());
		}

		#endregion
	}
}
