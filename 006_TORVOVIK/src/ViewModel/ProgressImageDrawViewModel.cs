using System.Drawing;

	namespace TORVOVIK.ViewModel
{

	/// <summary>
	/// Progress image placed by its centre; the drawn top-left corner is derived from the centre
	/// and the bitmap size.
	/// </summary>
	public class ProgressImageDrawViewModel : ProgressImageDrawViewModelBase, System.IDisposable, IDrawViewModel
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		private  System.Windows.Point convertedDstPoint_;

		#endregion

		#region Property
		/// <summary>
		/// Gets a ConvertedDstPoint notify change.
		/// </summary>
		public  System.Windows.Point ConvertedDstPoint
		{
			get
			{
				return  convertedDstPoint_;
			}
			set
			{
				convertedDstPoint_ = value;
				RaisePropertyChanged("ConvertedDstPoint");
			}
		}
		
		private  Size DstSize
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public ProgressImageDrawViewModel( System.IntPtr presentationModel) : base(presentationModel)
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

		#region Override / New methods

		public override void ResourceKeyChanged(string resourceKey)
		{
			base.ResourceKeyChanged(resourceKey);

			Bitmap resource_ = TORVOVIK.Utility.ResourceUtiity.GetResource<Bitmap>(ResourceKey);
			// Only the size is kept; an absent resource gives an empty size, which makes
			// UpdateDstPoint return early.
			DstSize = resource_?.Size ?? new System.Drawing.Size();
			// The bitmap is disposed at once, since only its size is needed.
			resource_?.Dispose();
			resource_ = null;
		}

		public  void UpdateDstPoint(System.Windows.Media.MatrixTransform transform)
		{
			// Without a centre or a known size no position can be set, so the last value stays.
			if (DstCenterPoint == null || DstSize.IsEmpty)
			{
				return;
			}

			// When not playing the point resets to the origin instead of keeping the last
			// position.
			if (!this.IsPlaying)
			{
				ConvertedDstPoint = new System.Windows.Point();
				return;
			}

			// Centre to top-left: centre (100, 50) with a 40x20 image gives (80, 40).
			ConvertedDstPoint = new System.Windows.Point(DstCenterPoint.X - DstSize.Width / 2d, DstCenterPoint.Y - DstSize.Height / 2d);
		}

		#endregion
	}
}
