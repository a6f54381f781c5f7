/*
 * Adds a ConvertedDstPoint, set from the origin of DstRect_gunit, to the icon drawing values that
 * its base class keeps in step with the link.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// IconDrawInfo情報を保持するクラス
	/// </summary>
	public class IconDrawViewModel : IconDrawViewModelBase, IDisposable, IDrawViewModel
	{
		private bool isDisposed_;
		private Point convertedDstPoint_;

		public IconDrawViewModel(IntPtr presentationModel)
			: base(presentationModel)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}

		public Point ConvertedDstPoint
		{
			get { return convertedDstPoint_; }
			set
			{
				convertedDstPoint_ = value;
				RaisePropertyChanged("ConvertedDstPoint");
			}
		}
		/// <summary>
		/// The point is the plain origin of DstRect_gunit, because transform plays no part in the
		/// result. If the rectangle is null, ConvertedDstPoint keeps its previous value.
		/// </summary>
		public void UpdateDstPoint(MatrixTransform transform)
		{
			if (DstRect_gunit == null)
			{
				return;
			}
			var origin = DstRect_gunit.GetOrigin();
			ConvertedDstPoint = origin;
		}
	}
}
