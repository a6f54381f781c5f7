using System;
using System.Linq;

using System.Collections.ObjectModel;

	namespace TORVOVIK.ViewModel
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// View model mirroring one native print-quality entry; Name and IsEnabled flow both ways
	/// between the view and the native link.
	/// </summary>
	public class PrintQualityInfoViewModel : ObjectViewModel
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		private  string name_;

		private  bool isEnabled_;

		#endregion


		#region Property

		/// <summary>
		/// Gets a Name notify change.
		/// </summary>
		public string Name
		{
			get
			{
				return  name_;
			}
			set
			{
				// Equal values return early, so a native echo of this write does not loop back
				// into the link.
				if (!object.Equals(name_, value))
				{
					// The local field and notification update first; the native link is written
					// after, and only while it still exists.
					this.NameChanged(value);
					GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink link = (GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink)this.Link;
					// Link is null after Dispose, so writes then only change the local copy.
					if (link != null)
					{
						link.Name = value;
					}
				}
			}
		}

		/// <summary>
		/// Callback function. this function is called when Name value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="name">Updated value to Name.</param>
		public void NameChanged(string name)
		{
			name_ = name;
			RaisePropertyChanged("Name");
		}

		/// <summary>
		/// Gets a IsEnabled notify change.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return  isEnabled_;
			}
			set
			{
				if (!object.Equals(isEnabled_, value))
				{
					this.IsEnabledChanged(value);
					GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink link = (GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink)this.Link;
					if (link != null)
					{
						link.IsEnabled = value;
					}
				}
			}
		}

		/// <summary>
		/// Callback function. this function is called when IsEnabled value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="isEnabled">Updated value to IsEnabled.</param>
		public void IsEnabledChanged(bool isEnabled)
		{
			isEnabled_ = isEnabled;
			RaisePropertyChanged("IsEnabled");
		}

		#endregion


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public PrintQualityInfoViewModel( IntPtr presentationModel)
		{
			// Wraps the native pointer; the view model does not create the native object.
			GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink link = new global::GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink(presentationModel);

			this.Initialize(link);
		}

		/// <summary>
		/// Initializer
		/// </summary>
		/// <param name="link">The Link that corresponding the PresentationModel.</param>
		private  void Initialize(GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink link)
		{
			// Registers a Link and creates the reference to self.
			// After this, Delegate are available from Native-Layer.
			Link = link;
			// Callback data must be set before native callbacks can find this instance; the
			// initial values are read from the link after it.
			link.CallbackData = this.AllocCallbackData(this, link);
			name_ = link.Name;
			isEnabled_ = link.IsEnabled;
		}
		
		#region Dispose
		/// <summary>
		/// Dispose this instance.
		/// </summary>
		/// <param name="disposing">true releases both managed and unmanaged resources; false releases only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// Repeated Dispose calls do nothing here but still reach the base class.
			if (!this.isDisposed_)
			{
				if (disposing)
				{
					// Free the managed resources.

					// Free the native resources
					this.selfPointer_ = null;
					this.Link = null;
				}

				// Callback data is freed even on the finalizer path, so native callbacks stop
				// resolving to this instance.
				this.FreeCallbackData();
				this.isDisposed_ = true;
			}

			// It calls the base class's Dispose(Boolean).
			base.Dispose(disposing);
		}
		#endregion

		#region Static method
		/// <summary>
		/// Returns null for a null link; otherwise the cast throws if the callback data belongs to
		/// another type.
		/// </summary>
		public static new PrintQualityInfoViewModel ViewModelFrom(GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			return (PrintQualityInfoViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		
		public new static ObservableCollection<PrintQualityInfoViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink> links)
		{
			// Null or empty input gives an empty collection, never null.
			if (links == null || links.Count == 0)
			{
				return new ObservableCollection<PrintQualityInfoViewModel>();
			}

			ObservableCollection<PrintQualityInfoViewModel> viewModels = new ObservableCollection<PrintQualityInfoViewModel>();
			foreach(GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink link in links)
			{
				PrintQualityInfoViewModel viewModel = ViewModelFrom(link);
				// Links with no live view model are skipped, so the result can be shorter than the
				// input.
				if (viewModel != null)
				{
					viewModels.Add( viewModel);
				}
			}
			return viewModels;
		}

		/// <summary>
		/// Unlike ViewModelsFrom, null or empty input returns null here.
		/// </summary>
		public  new static ObservableCollection<GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink> LinksFrom(ObservableCollection<PrintQualityInfoViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				return null;
			}

			ObservableCollection<GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink>();
			foreach(PrintQualityInfoViewModel viewModel in viewModels)
			{
				// A disposed view model adds a null link.
				links.Add((GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink)viewModel.Link);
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
			// Must run before native code constructs any entries, or no view model is created for
			// them.
			GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink.InstallConstructedDelegate(PrintQualityInfoViewModel.ConstructedCallback);
			GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink.InstallDestructingDelegate(PrintQualityInfoViewModel.DestructingCallback);
			GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink.InstallNameChangedDelegate(PrintQualityInfoViewModel.NameChangedCallback);
			GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink.InstallIsEnabledChangedDelegate(PrintQualityInfoViewModel.IsEnabledChangedCallback);
		}

		#endregion

		#region Delegate implementations
		/// <summary>
		/// Constructed delegate
		/// </summary>
		/// <param name="data">The PresentationModel that was constructed by Native.</param>
		private static void ConstructedCallback(IntPtr data)
		{
			PrintQualityInfoViewModel viewModel = new PrintQualityInfoViewModel( data);
			// The new instance is kept alive for the native side until the destructing callback
			// releases it.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Destructing delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void DestructingCallback(IntPtr data)
		{
			PrintQualityInfoViewModel viewModel = (PrintQualityInfoViewModel)PrintQualityInfoViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Releases the hold taken in ConstructedCallback before disposing.
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Name changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void NameChangedCallback(IntPtr data)
		{
			PrintQualityInfoViewModel viewModel = (PrintQualityInfoViewModel)PrintQualityInfoViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Reads the current value from the link, since the callback carries only the view
				// model data.
				viewModel.NameChanged(((GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink)viewModel.Link).Name);
			}
		}

		/// <summary>
		/// IsEnabled changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void IsEnabledChangedCallback(IntPtr data)
		{
			PrintQualityInfoViewModel viewModel = (PrintQualityInfoViewModel)PrintQualityInfoViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsEnabledChanged(((GALNENIA.ViewModel.PrintQualityInfoPresentationModelLink)viewModel.Link).IsEnabled);
			}
		}

		#endregion
	}
}
