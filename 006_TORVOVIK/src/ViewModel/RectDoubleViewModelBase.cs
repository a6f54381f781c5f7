using System;
using System.Linq;

using System.Collections.ObjectModel;

	namespace TORVOVIK.ViewModel
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// Base for rectangle view models; the four values flow both ways between view and native link.
	/// </summary>
	public abstract class RectDoubleViewModelBase : ObjectViewModel
	{
		#region Fields
		/// <summary>
		/// If the PresentationModel was deleted, it will be true.
		/// </summary>
		private  bool isDisposed_ = false;

		private  double left_;

		private  double top_;

		private  double width_;

		private  double height_;

		#endregion


		#region Property

		/// <summary>
		/// Gets a Left notify change.
		/// </summary>
		public double Left
		{
			get
			{
				return  left_;
			}
			set
			{
				// Equal values return early, so a native echo of this write does not loop back.
				if (!object.Equals(left_, value))
				{
					this.LeftChanged(value);
					GALNENIA.ViewModel.RectDoublePresentationModelLink link = (GALNENIA.ViewModel.RectDoublePresentationModelLink)this.Link;
					// Link is null after Dispose, so writes then only change the local copy.
					if (link != null)
					{
						link.Left = value;
					}
				}
			}
		}

		/// <summary>
		/// Callback function. this function is called when Left value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="left">Updated value to Left.</param>
		public void LeftChanged(double left)
		{
			left_ = left;
			RaisePropertyChanged("Left");
		}

		/// <summary>
		/// Gets a Top notify change.
		/// </summary>
		public double Top
		{
			get
			{
				return  top_;
			}
			set
			{
				if (!object.Equals(top_, value))
				{
					this.TopChanged(value);
					GALNENIA.ViewModel.RectDoublePresentationModelLink link = (GALNENIA.ViewModel.RectDoublePresentationModelLink)this.Link;
					if (link != null)
					{
						link.Top = value;
					}
				}
			}
		}

		/// <summary>
		/// Callback function. this function is called when Top value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="top">Updated value to Top.</param>
		public void TopChanged(double top)
		{
			top_ = top;
			RaisePropertyChanged("Top");
		}

		/// <summary>
		/// Gets a Width notify change.
		/// </summary>
		public double Width
		{
			get
			{
				return  width_;
			}
			set
			{
				if (!object.Equals(width_, value))
				{
					this.WidthChanged(value);
					GALNENIA.ViewModel.RectDoublePresentationModelLink link = (GALNENIA.ViewModel.RectDoublePresentationModelLink)this.Link;
					if (link != null)
					{
						link.Width = value;
					}
				}
			}
		}

		/// <summary>
		/// Callback function. this function is called when Width value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="width">Updated value to Width.</param>
		public void WidthChanged(double width)
		{
			width_ = width;
			RaisePropertyChanged("Width");
		}

		/// <summary>
		/// Gets a Height notify change.
		/// </summary>
		public double Height
		{
			get
			{
				return  height_;
			}
			set
			{
				if (!object.Equals(height_, value))
				{
					this.HeightChanged(value);
					GALNENIA.ViewModel.RectDoublePresentationModelLink link = (GALNENIA.ViewModel.RectDoublePresentationModelLink)this.Link;
					if (link != null)
					{
						link.Height = value;
					}
				}
			}
		}

		/// <summary>
		/// Callback function. this function is called when Height value was updated after the abstract layer value was updated.
		/// </summary>
		/// <param name="height">Updated value to Height.</param>
		public void HeightChanged(double height)
		{
			height_ = height;
			RaisePropertyChanged("Height");
		}

		#endregion


		public RectDoubleViewModelBase()
		{
			// Parameterless link, for a rectangle created on the managed side.
			GALNENIA.ViewModel.RectDoublePresentationModelLink link = new global::GALNENIA.ViewModel.RectDoublePresentationModelLink();

			this.Initialize(link);
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="presentationModel">The PresentationModel that was constructed by Native.</param>
		public RectDoubleViewModelBase( IntPtr presentationModel)
		{
			GALNENIA.ViewModel.RectDoublePresentationModelLink link = new global::GALNENIA.ViewModel.RectDoublePresentationModelLink(presentationModel);

			this.Initialize(link);
		}

		/// <summary>
		/// Initializer
		/// </summary>
		/// <param name="link">The Link that corresponding the PresentationModel.</param>
		private  void Initialize(GALNENIA.ViewModel.RectDoublePresentationModelLink link)
		{
			// Registers a Link and creates the reference to self.
			// After this, Delegate are available from Native-Layer.
			Link = link;
			// Callback data must exist before native callbacks can resolve this instance.
			link.CallbackData = this.AllocCallbackData(this, link);
			left_ = link.Left;
			top_ = link.Top;
			width_ = link.Width;
			height_ = link.Height;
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
		public static new RectDoubleViewModel ViewModelFrom(GALNENIA.ViewModel.RectDoublePresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			// The cast assumes the instance is a RectDoubleViewModel, the only type
			// ConstructedCallback creates.
			return (RectDoubleViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		
		public new static ObservableCollection<RectDoubleViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.RectDoublePresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				// Null or empty input gives an empty collection, never null.
				return new ObservableCollection<RectDoubleViewModel>();
			}

			ObservableCollection<RectDoubleViewModel> viewModels = new ObservableCollection<RectDoubleViewModel>();
			foreach(GALNENIA.ViewModel.RectDoublePresentationModelLink link in links)
			{
				RectDoubleViewModel viewModel = ViewModelFrom(link);
				if (viewModel != null)
				{
					viewModels.Add( viewModel);
				}
			}
			return viewModels;
		}

		public  new static ObservableCollection<GALNENIA.ViewModel.RectDoublePresentationModelLink> LinksFrom(ObservableCollection<RectDoubleViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				// Null or empty input returns null, not an empty collection.
				return null;
			}

			ObservableCollection<GALNENIA.ViewModel.RectDoublePresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.RectDoublePresentationModelLink>();
			foreach(RectDoubleViewModel viewModel in viewModels)
			{
				links.Add((GALNENIA.ViewModel.RectDoublePresentationModelLink)viewModel.Link);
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
			// Must run before native code constructs rectangles or asks for their values.
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallConstructedDelegate(RectDoubleViewModel.ConstructedCallback);
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallDestructingDelegate(RectDoubleViewModel.DestructingCallback);
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallMakeAllPropertiesDelegate(RectDoubleViewModel.MakeAllPropertiesCallback);
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallLeftChangedDelegate(RectDoubleViewModel.LeftChangedCallback);
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallTopChangedDelegate(RectDoubleViewModel.TopChangedCallback);
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallWidthChangedDelegate(RectDoubleViewModel.WidthChangedCallback);
			GALNENIA.ViewModel.RectDoublePresentationModelLink.InstallHeightChangedDelegate(RectDoubleViewModel.HeightChangedCallback);
		}

		#endregion

		#region Delegate implementations
		/// <summary>
		/// Constructed delegate
		/// </summary>
		/// <param name="data">The PresentationModel that was constructed by Native.</param>
		private static void ConstructedCallback(IntPtr data)
		{
			RectDoubleViewModel viewModel = new RectDoubleViewModel( data);
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Destructing delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void DestructingCallback(IntPtr data)
		{
			// Releases the keep-alive flag and disposes the view model, dropping the link
			// and callback data.
			RectDoubleViewModelBase viewModel = (RectDoubleViewModelBase)RectDoubleViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Make all properties delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void MakeAllPropertiesCallback(IntPtr data)
		{
			RectDoubleViewModelBase viewModel = (RectDoubleViewModelBase)RectDoubleViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				GALNENIA.ViewModel.RectDoublePresentationModelLink link = (GALNENIA.ViewModel.RectDoublePresentationModelLink)viewModel.Link;
				// The link is null after Dispose, so nothing is written then.
				if (link != null)
				{
					// Pushes the managed values to the native side in one pass, used when the
					// native layer requests them.
					link.Left = viewModel.Left;
					link.Top = viewModel.Top;
					link.Width = viewModel.Width;
					link.Height = viewModel.Height;
				}
			}
		}

		/// <summary>
		/// Left changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void LeftChangedCallback(IntPtr data)
		{
			RectDoubleViewModelBase viewModel = (RectDoubleViewModelBase)RectDoubleViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// The new value is read from the link, not passed in the callback.
				viewModel.LeftChanged(((GALNENIA.ViewModel.RectDoublePresentationModelLink)viewModel.Link).Left);
			}
		}

		/// <summary>
		/// Top changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void TopChangedCallback(IntPtr data)
		{
			RectDoubleViewModelBase viewModel = (RectDoubleViewModelBase)RectDoubleViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.TopChanged(((GALNENIA.ViewModel.RectDoublePresentationModelLink)viewModel.Link).Top);
			}
		}

		/// <summary>
		/// Width changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void WidthChangedCallback(IntPtr data)
		{
			RectDoubleViewModelBase viewModel = (RectDoubleViewModelBase)RectDoubleViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.WidthChanged(((GALNENIA.ViewModel.RectDoublePresentationModelLink)viewModel.Link).Width);
			}
		}

		/// <summary>
		/// Height changed delegate
		/// </summary>
		/// <param name="data">The ViewModel.</param>
		private static void HeightChangedCallback(IntPtr data)
		{
			RectDoubleViewModelBase viewModel = (RectDoubleViewModelBase)RectDoubleViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.HeightChanged(((GALNENIA.ViewModel.RectDoublePresentationModelLink)viewModel.Link).Height);
			}
		}

		#endregion
	}
}
