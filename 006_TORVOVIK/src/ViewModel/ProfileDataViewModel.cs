using System;


	namespace TORVOVIK.ViewModel
{

	/// <summary>
	/// Concrete profile view model; state and native wiring live in ProfileDataViewModelBase.
	/// </summary>
	public class ProfileDataViewModel : ProfileDataViewModelBase, IDisposable
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		#endregion


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public ProfileDataViewModel( IntPtr presentationModel) : base(presentationModel)
		{
		}





		#region Dispose
		/// <summary>
		/// Dispose this instance.
		/// </summary>
		/// <param name="disposing">true releases both managed and unmanaged resources; false releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Own flag guards only this level; the base Dispose is called every time.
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
	}
}
