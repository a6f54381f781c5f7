using System;
using System.Linq;

using System.Collections.ObjectModel;

	namespace TORVOVIK.ViewModel
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// Base for progress image view models; all properties are read-only and follow native
	/// callbacks.
	/// </summary>
	public abstract class ProgressImageDrawViewModelBase : ObjectViewModel
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		private  PointDoubleViewModel dstCenterPoint_;

		private  string resourceKey_;

		private  bool isPlaying_;

		private  int zIndex_;

		#endregion


		#region Property

		/// <summary>
		/// Gets a DstCenterPoint notify change.
		/// </summary>
		public PointDoubleViewModel DstCenterPoint
		{
			get
			{
				return  dstCenterPoint_;
			}
		}

		/// <summary>
		/// Callback function. this function is called when DstCenterPoint value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="dstCenterPoint">Updated value to DstCenterPoint.</param>
		public void DstCenterPointChanged(PointDoubleViewModel dstCenterPoint)
		{
			// Replaced by a new object from the link on each callback, not updated in place.
			dstCenterPoint_ = dstCenterPoint;
			RaisePropertyChanged("DstCenterPoint");
		}

		/// <summary>
		/// Gets a ResourceKey notify change.
		/// </summary>
		public string ResourceKey
		{
			get
			{
				return  resourceKey_;
			}
		}

		/// <summary>
		/// Callback function. this function is called when ResourceKey value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="resourceKey">Updated value to ResourceKey.</param>
		public virtual void ResourceKeyChanged(string resourceKey)
		{
			resourceKey_ = resourceKey;
			RaisePropertyChanged("ResourceKey");
		}

		/// <summary>
		/// Gets a IsPlaying notify change.
		/// </summary>
		public bool IsPlaying
		{
			get
			{
				return  isPlaying_;
			}
		}

		/// <summary>
		/// Callback function. this function is called when IsPlaying value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="isPlaying">Updated value to IsPlaying.</param>
		public void IsPlayingChanged(bool isPlaying)
		{
			isPlaying_ = isPlaying;
			RaisePropertyChanged("IsPlaying");
		}

		/// <summary>
		/// Gets a ZIndex notify change.
		/// </summary>
		public int ZIndex
		{
			get
			{
				return  zIndex_;
			}
		}

		/// <summary>
		/// Callback function. this function is called when ZIndex value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="zIndex">Updated value to ZIndex.</param>
		public void ZIndexChanged(int zIndex)
		{
			zIndex_ = zIndex;
			RaisePropertyChanged("ZIndex");
		}

		#endregion


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public ProgressImageDrawViewModelBase( IntPtr presentationModel)
		{
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink link = new global::GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink(presentationModel);

			this.Initialize(link);
		}

		/// <summary>
		/// Initializer
		/// </summary>
		/// <param name="link">The Link that corresponding the PresentationModel.</param>
		private  void Initialize(GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink link)
		{
			// Registers a Link and creates the reference to self.
			// After this, Delegate are available from Native-Layer.
			Link = link;
			link.CallbackData = this.AllocCallbackData(this, link);
			// Null if the native centre point has no registered view model.
			dstCenterPoint_ = PointDoubleViewModel.ViewModelFrom(link.DstCenterPoint);
			resourceKey_ = link.ResourceKey;
			isPlaying_ = link.IsPlaying;
			// Initial values come from the link; no PropertyChanged is raised here.
			zIndex_ = link.ZIndex;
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
					this.dstCenterPoint_ = null;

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
		public static new ProgressImageDrawViewModel ViewModelFrom(GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			// The cast assumes the instance is a ProgressImageDrawViewModel, the only type
			// ConstructedCallback creates.
			return (ProgressImageDrawViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		
		public new static ObservableCollection<ProgressImageDrawViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				// Null or empty input gives an empty collection, never null.
				return new ObservableCollection<ProgressImageDrawViewModel>();
			}

			ObservableCollection<ProgressImageDrawViewModel> viewModels = new ObservableCollection<ProgressImageDrawViewModel>();
			foreach(GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink link in links)
			{
				ProgressImageDrawViewModel viewModel = ViewModelFrom(link);
				if (viewModel != null)
				{
					viewModels.Add( viewModel);
				}
			}
			return viewModels;
		}

		public  new static ObservableCollection<GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink> LinksFrom(ObservableCollection<ProgressImageDrawViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				// Null or empty input returns null, not an empty collection.
				return null;
			}

			ObservableCollection<GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink>();
			foreach(ProgressImageDrawViewModel viewModel in viewModels)
			{
				links.Add((GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink)viewModel.Link);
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
			// Must run before native code constructs progress images, or no view models are
			// created.
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink.InstallConstructedDelegate(ProgressImageDrawViewModel.ConstructedCallback);
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink.InstallDestructingDelegate(ProgressImageDrawViewModel.DestructingCallback);
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink.InstallDstCenterPointChangedDelegate(ProgressImageDrawViewModel.DstCenterPointChangedCallback);
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink.InstallResourceKeyChangedDelegate(ProgressImageDrawViewModel.ResourceKeyChangedCallback);
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink.InstallIsPlayingChangedDelegate(ProgressImageDrawViewModel.IsPlayingChangedCallback);
			GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink.InstallZIndexChangedDelegate(ProgressImageDrawViewModel.ZIndexChangedCallback);
		}

		#endregion

		#region Delegate implementations
		/// <summary>
		/// Constructed delegate
		/// </summary>
		/// <param name="data">The PresentationModel that was constructed by Native.</param>
		private static void ConstructedCallback(IntPtr data)
		{
			ProgressImageDrawViewModel viewModel = new ProgressImageDrawViewModel( data);
			// Kept alive until the destructing callback resets this flag.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Destructing delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void DestructingCallback(IntPtr data)
		{
			ProgressImageDrawViewModelBase viewModel = (ProgressImageDrawViewModelBase)ProgressImageDrawViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// DstCenterPoint changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void DstCenterPointChangedCallback(IntPtr data)
		{
			ProgressImageDrawViewModelBase viewModel = (ProgressImageDrawViewModelBase)ProgressImageDrawViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Looks up the view model of the new native point; null if none is registered.
				viewModel.DstCenterPointChanged(PointDoubleViewModel.ViewModelFrom(((GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink)viewModel.Link).DstCenterPoint));
			}
		}

		/// <summary>
		/// ResourceKey changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void ResourceKeyChangedCallback(IntPtr data)
		{
			ProgressImageDrawViewModelBase viewModel = (ProgressImageDrawViewModelBase)ProgressImageDrawViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Goes through the virtual method, so the subclass reloads the image size.
				viewModel.ResourceKeyChanged(((GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink)viewModel.Link).ResourceKey);
			}
		}

		/// <summary>
		/// IsPlaying changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void IsPlayingChangedCallback(IntPtr data)
		{
			ProgressImageDrawViewModelBase viewModel = (ProgressImageDrawViewModelBase)ProgressImageDrawViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsPlayingChanged(((GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink)viewModel.Link).IsPlaying);
			}
		}

		/// <summary>
		/// ZIndex changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void ZIndexChangedCallback(IntPtr data)
		{
			ProgressImageDrawViewModelBase viewModel = (ProgressImageDrawViewModelBase)ProgressImageDrawViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.ZIndexChanged(((GALNENIA.ViewModel.ProgressImageDrawPresentationModelLink)viewModel.Link).ZIndex);
			}
		}

		#endregion
	}
}
