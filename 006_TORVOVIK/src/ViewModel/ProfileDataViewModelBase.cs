using System;
using System.Linq;

using System.Collections.ObjectModel;

	namespace TORVOVIK.ViewModel
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// Base for profile view models; DisplayName is read-only here and changes only through native
	/// callbacks.
	/// </summary>
	public abstract class ProfileDataViewModelBase : ObjectViewModel
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		private  string displayName_;

		#endregion


		#region Property

		/// <summary>
		/// Gets a DisplayName notify change.
		/// </summary>
		public string DisplayName
		{
			get
			{
				return  displayName_;
			}
		}

		/// <summary>
		/// Callback function. this function is called when DisplayName value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="displayName">Updated value to DisplayName.</param>
		public void DisplayNameChanged(string displayName)
		{
			// No equality check: every native notification raises PropertyChanged, even with the
			// same value.
			displayName_ = displayName;
			RaisePropertyChanged("DisplayName");
		}

		#endregion


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public ProfileDataViewModelBase( IntPtr presentationModel)
		{
			GALNENIA.ViewModel.ProfileDataPresentationModelLink link = new global::GALNENIA.ViewModel.ProfileDataPresentationModelLink(presentationModel);

			this.Initialize(link);
		}

		/// <summary>
		/// Initializer
		/// </summary>
		/// <param name="link">The Link that corresponding the PresentationModel.</param>
		private  void Initialize(GALNENIA.ViewModel.ProfileDataPresentationModelLink link)
		{
			// Registers a Link and creates the reference to self.
			// After this, Delegate are available from Native-Layer.
			Link = link;
			// Callback data must exist before native callbacks can resolve this instance.
			link.CallbackData = this.AllocCallbackData(this, link);
			displayName_ = link.DisplayName;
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
					this.selfPointer_ = null;
					this.Link = null;
				}

				this.FreeCallbackData();
				this.isDisposed_ = true;
			}

			// It calls the base class's Dispose(Boolean).
			base.Dispose(disposing);
		}
		#endregion

		#region Static method
		public static new ProfileDataViewModel ViewModelFrom(GALNENIA.ViewModel.ProfileDataPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			// The cast assumes every registered instance is a ProfileDataViewModel, the only type
			// ConstructedCallback creates.
			return (ProfileDataViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		
		public new static ObservableCollection<ProfileDataViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.ProfileDataPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				// Null or empty input gives an empty collection, never null.
				return new ObservableCollection<ProfileDataViewModel>();
			}

			ObservableCollection<ProfileDataViewModel> viewModels = new ObservableCollection<ProfileDataViewModel>();
			foreach(GALNENIA.ViewModel.ProfileDataPresentationModelLink link in links)
			{
				ProfileDataViewModel viewModel = ViewModelFrom(link);
				if (viewModel != null)
				{
					viewModels.Add( viewModel);
				}
			}
			return viewModels;
		}

		public  new static ObservableCollection<GALNENIA.ViewModel.ProfileDataPresentationModelLink> LinksFrom(ObservableCollection<ProfileDataViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				// Null or empty input returns null, not an empty collection.
				return null;
			}

			ObservableCollection<GALNENIA.ViewModel.ProfileDataPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.ProfileDataPresentationModelLink>();
			foreach(ProfileDataViewModel viewModel in viewModels)
			{
				links.Add((GALNENIA.ViewModel.ProfileDataPresentationModelLink)viewModel.Link);
			}
			return links;
		}
		#endregion


		#region Delegates Initializer
		/// <summary>
		/// Installs the delegates that assigned into the GALNENIA component.
		/// </summary>
		public static void InstallDelegates()
		{
			// Must run before native construction of profiles, or no view models are created for
			// them.
			GALNENIA.ViewModel.ProfileDataPresentationModelLink.InstallConstructedDelegate(ProfileDataViewModel.ConstructedCallback);
			GALNENIA.ViewModel.ProfileDataPresentationModelLink.InstallDestructingDelegate(ProfileDataViewModel.DestructingCallback);
			GALNENIA.ViewModel.ProfileDataPresentationModelLink.InstallDisplayNameChangedDelegate(ProfileDataViewModel.DisplayNameChangedCallback);
		}

		#endregion

		#region Delegate implementations
		/// <summary>
		/// Constructed delegate
		/// </summary>
		/// <param name="data">The PresentationModel that was constructed by Native.</param>
		private static void ConstructedCallback(IntPtr data)
		{
			ProfileDataViewModel viewModel = new ProfileDataViewModel( data);
			// Kept alive until the destructing callback resets this flag.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Destructing delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void DestructingCallback(IntPtr data)
		{
			ProfileDataViewModelBase viewModel = (ProfileDataViewModelBase)ProfileDataViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// DisplayName changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void DisplayNameChangedCallback(IntPtr data)
		{
			ProfileDataViewModelBase viewModel = (ProfileDataViewModelBase)ProfileDataViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// The new value is read from the link, not passed in the callback.
				viewModel.DisplayNameChanged(((GALNENIA.ViewModel.ProfileDataPresentationModelLink)viewModel.Link).DisplayName);
			}
		}

		#endregion
	}
}
