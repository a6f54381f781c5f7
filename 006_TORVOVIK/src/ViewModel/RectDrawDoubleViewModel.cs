using System.Windows.Media;

	namespace TORVOVIK.ViewModel
{

	/// <summary>
	/// Rectangle drawn at its top-left corner, with an area that must be kept.
	/// </summary>
	public class RectDrawDoubleViewModel : RectDrawDoubleViewModelBase, System.IDisposable, IDrawViewModel
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		private  System.Windows.Point convertedDstPoint_;

		private  System.Windows.Media.Geometry excludeGeometry_;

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
		
		/// <summary>
		/// 外してはいけない領域
		/// </summary>
		public  System.Windows.Media.Geometry ExcludeGeometry
		{
			get
			{
				return  excludeGeometry_;
			}
			// Set only from ExcludeArea_gunitChanged.
			private set
			{
				this.SetProperty(ref excludeGeometry_, value, "ExcludeGeometry");
			}
		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public RectDrawDoubleViewModel( System.IntPtr presentationModel) : base(presentationModel)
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

		/// <summary>
		/// 現在の設定に基づいて再計算を行うメソッド。
		/// </summary>
		public void UpdateDstPoint(System.Windows.Media.MatrixTransform transform)
		{
			// Without a rectangle the last point stays.
			if (DstRect_gunit == null)
			{
				return;
			}

			// The transform argument is not applied; the point is the rectangle origin as it
			// stands.
			ConvertedDstPoint = DstRect_gunit.GetOrigin();
		}

		#endregion

		public override void ExcludeArea_gunitChanged(ExcludeAreaInfoViewModel excludeArea)
		{
			// The base stores the new area first, so the checks below see it.
			base.ExcludeArea_gunitChanged(excludeArea);
			// Without both the area and the rectangle, the previous geometry stays.
			if (ExcludeArea_gunit == null || DstRect_gunit == null)
			{
				return;
			}

			// Rebuilt only when the area changes, not when the rectangle changes.
			this.ExcludeGeometry = this.ExcludeArea_gunit.GetGeometry(this.DstRect_gunit, true);
		}
	}
}
