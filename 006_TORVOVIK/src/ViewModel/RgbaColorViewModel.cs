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
	/// Colour view model that can produce a WPF brush for preview.
	/// </summary>
	public class RgbaColorViewModel : RgbaColorViewModelBase, TORVOVIK.ViewModel.IConvertibleToSolidColorBrush, System.IDisposable
    {
		#region ViewModel members definition.

		#region Construction/Destruction.

		/// <summary>
		/// Constructor.
		/// </summary>
		public RgbaColorViewModel(IntPtr presentationModel) : base(presentationModel) {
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
		/// Converts to SolidColorBrush.
		/// </summary>
		public System.Windows.Media.SolidColorBrush ToSolidColorBrush(bool isFreeze) {
			// Channels are passed in ARGB order, as Color.FromArgb expects.
			System.Windows.Media.SolidColorBrush solidColorBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(Alpha, Red, Green, Blue));
			// Freezing makes the brush immutable and usable from other threads; it then cannot
			// track later colour changes.
			if (isFreeze) {
				if (solidColorBrush.CanFreeze) {
					solidColorBrush.Freeze();
				}
			}
			return solidColorBrush;
		}
		#endregion

		#endregion
	}
}
