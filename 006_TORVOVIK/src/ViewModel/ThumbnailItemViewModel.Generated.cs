/*
 * Mirrors a thumbnail item's presentation-model link as bindable WPF properties and keeps both
 * sides in step in each direction. InstallDelegates registers static callbacks on
 * ThumbnailItemPresentationModelLink. When a link is constructed, its callback builds a
 * ThumbnailItemViewModel whose constructor wraps the pointer, registers callback data and copies
 * every value in Initialize. Later change callbacks find the view model from that pointer, read
 * the new value from Link and store it through the matching Changed method, which raises
 * PropertyChanged. Writable setters go the other way: they update the local field and then write
 * to the link, and the destructing callback disposes the view model.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    // ThumbnailItemViewModelBase

    public abstract class ThumbnailItemViewModelBase : ObjectViewModel
    {
    	/// <summary>
    	/// The isDisposed_ flag makes the release run once. Managed references are dropped only
    	/// when disposing is true, but FreeCallbackData runs on either path, so the link's callback
    	/// data is released even when disposing is false. base.Dispose is reached on every call,
    	/// repeated ones included.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
		    if (!isDisposed_)
		    {
				if (disposing)
				{
					imageID_ = null;
		    		displayThumbnail_ = null;
		    		selfPointer_ = null;
		    		Link = null;
				}

		    	FreeCallbackData();

		    	isDisposed_ = true;
		    }

		    base.Dispose(disposing);
		}

		/// <summary>
		/// Finds the view model attached to a link through the callback data that Initialize stored
		/// on it, and gives null for a null link. The result is cast to ThumbnailItemViewModel, the
		/// type ConstructedCallback creates.
		/// </summary>
		public static ThumbnailItemViewModel ViewModelFrom(ThumbnailItemPresentationModelLink link)
		{
			if (link == null)
				return null;

		    return (ThumbnailItemViewModel) ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Null or empty input gives a new empty collection rather than null. Links with no
		/// attached view model are skipped, so the result can be shorter than the input: three
		/// links where one has no view model give two view models.
		/// </summary>
		public static ObservableCollection<ThumbnailItemViewModel> ViewModelsFrom(ObservableCollection<ThumbnailItemPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
				return new ObservableCollection<ThumbnailItemViewModel>();

			ObservableCollection<ThumbnailItemViewModel> viewModels = new ObservableCollection<ThumbnailItemViewModel>();

			foreach (ThumbnailItemPresentationModelLink link in links)
			{
				ThumbnailItemViewModel viewModel = ThumbnailItemViewModelBase.ViewModelFrom(link);
				if (viewModel != null)
					viewModels.Add(viewModel);
			}

			return viewModels;
		}

		/// <summary>
		/// Unlike ViewModelsFrom, null or empty input gives null rather than an empty collection.
		/// Each element adds its Link in the same order.
		/// </summary>
		public static ObservableCollection<ThumbnailItemPresentationModelLink> LinksFrom(ObservableCollection<ThumbnailItemViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
				return null;

			ObservableCollection<ThumbnailItemPresentationModelLink> links = new ObservableCollection<ThumbnailItemPresentationModelLink>();

			foreach (ThumbnailItemViewModel viewModel in viewModels)
			{
				links.Add((ThumbnailItemPresentationModelLink) viewModel.Link);
			}

			return links;
		}
	
		/// <summary>
		/// Must run before any thumbnail link is constructed, because ConstructedCallback is where
		/// these view models are created. The change callbacks do nothing for a pointer whose view
		/// model is not found.
		/// </summary>
		public static void InstallDelegates()
		{
			ThumbnailItemPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			ThumbnailItemPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			ThumbnailItemPresentationModelLink.InstallCountChangedDelegate(CountChangedCallback);
			ThumbnailItemPresentationModelLink.InstallImageIDChangedDelegate(ImageIDChangedCallback);
			ThumbnailItemPresentationModelLink.InstallIsInvalidChangedDelegate(IsInvalidChangedCallback);
			ThumbnailItemPresentationModelLink.InstallDisplayThumbnailChangedDelegate(DisplayThumbnailChangedCallback);
			ThumbnailItemPresentationModelLink.InstallWidthChangedDelegate(WidthChangedCallback);
			ThumbnailItemPresentationModelLink.InstallIsSelectedChangedDelegate(IsSelectedChangedCallback);
			ThumbnailItemPresentationModelLink.InstallIsShownChangedDelegate(IsShownChangedCallback);
			ThumbnailItemPresentationModelLink.InstallDisplayLabelContentChangedDelegate(DisplayLabelContentChangedCallback);
			ThumbnailItemPresentationModelLink.InstallIsPrintChangedDelegate(IsPrintChangedCallback);
			ThumbnailItemPresentationModelLink.InstallIsPrintVisibilityChangedDelegate(IsPrintVisibilityChangedCallback);
			ThumbnailItemPresentationModelLink.InstallCountOperationVisibilityChangedDelegate(CountOperationVisibilityChangedCallback);
			ThumbnailItemPresentationModelLink.InstallSplitIndexChangedDelegate(SplitIndexChangedCallback);
		}

		/// <summary>
		/// Creates the view model for a newly constructed link. The constructor attaches it to the
		/// link through callback data, so the local reference can be dropped.
		/// AcceptsGarbageCollection stays false until DestructingCallback sets it back to true.
		/// </summary>
		private static void ConstructedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModel viewModel = new ThumbnailItemViewModel(data);
			viewModel.AcceptsGarbageCollection = false;
		}
	
		/// <summary>
		/// Sets AcceptsGarbageCollection back to true before Dispose, undoing what
		/// ConstructedCallback set. A pointer with no view model is ignored.
		/// </summary>
		private static void DestructingCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}
	
		/// <summary>
		/// Every change callback has the same shape: find the view model from the pointer, skip if
		/// there is none, read the current value back from Link, and store it through the Changed
		/// method, which raises PropertyChanged without writing back to the link.
		/// </summary>
		private static void CountChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.CountChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).Count);
			}
		}
	
		private static void ImageIDChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// The link hands back an ImageID link, which is turned into its attached
				// ImageIDViewModel before it is stored.
				viewModel.ImageIDChanged(ImageIDViewModel.ViewModelFrom(((ThumbnailItemPresentationModelLink) viewModel.Link).ImageID));
			}
		}
	
		private static void IsInvalidChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsInvalidChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).IsInvalid);
			}
		}
	
		private static void DisplayThumbnailChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.DisplayThumbnailChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).DisplayThumbnail);
			}
		}
	
		private static void WidthChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.WidthChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).Width);
			}
		}
	
		private static void IsSelectedChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsSelectedChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).IsSelected);
			}
		}
	
		private static void IsShownChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsShownChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).IsShown);
			}
		}
	
		private static void DisplayLabelContentChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.DisplayLabelContentChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).DisplayLabelContent);
			}
		}
	
		private static void IsPrintChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsPrintChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).IsPrint);
			}
		}
	
		private static void IsPrintVisibilityChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IsPrintVisibilityChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).IsPrintVisibility);
			}
		}
	
		private static void CountOperationVisibilityChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.CountOperationVisibilityChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).CountOperationVisibility);
			}
		}
	
		private static void SplitIndexChangedCallback(System.IntPtr data)
		{
			ThumbnailItemViewModelBase viewModel = (ThumbnailItemViewModelBase) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.SplitIndexChanged(((ThumbnailItemPresentationModelLink) viewModel.Link).SplitIndex);
			}
		}

		/// <summary>
		/// Set at the end of the first Dispose call, so later calls do not free the callback data
		/// again.
		/// </summary>
		private bool isDisposed_;
	
		private int count_;
		public int Count
		{
			get
			{
				return count_;
			}
			set
			{
				// Every setter keeps this order: compare through object.Equals, update the field
				// and raise PropertyChanged through the Changed method, then push the value to the
				// link if one is still attached. Assigning an equal value does nothing. After
				// Dispose has cleared Link, a new value changes only the local field.
				if (!object.Equals(count_, value))
				{
					CountChanged(value);
					ThumbnailItemPresentationModelLink link = (ThumbnailItemPresentationModelLink) Link;
					if (link != null)
					{
						link.Count = value;
					}
				}
			}
		}
		/// <summary>
		/// Public so the link callbacks can store values. Calling it directly changes only the view
		/// model and never reaches the link.
		/// </summary>
		public void CountChanged(int count)
		{
			count_ = count;
			RaisePropertyChanged("Count");
		}
	
		private ImageIDViewModel imageID_;
		public ImageIDViewModel ImageID
		{
			get
			{
				return imageID_;
			}
			set
			{
				if (!object.Equals(imageID_, value))
				{
					ImageIDChanged(value);
					ThumbnailItemPresentationModelLink link = (ThumbnailItemPresentationModelLink) Link;
					if (link != null)
					{
						// A null view model writes a null link, which clears the link's ImageID.
						link.ImageID = (ImageIDPresentationModelLink) value?.Link;
					}
				}
			}
		}
		public void ImageIDChanged(ImageIDViewModel imageID)
		{
			imageID_ = imageID;
			RaisePropertyChanged("ImageID");
		}
	
		/// <summary>
		/// IsInvalid, like every property here without a setter, changes only through its Changed
		/// method, which its link callback calls.
		/// </summary>
		private bool isInvalid_;
		public bool IsInvalid
		{
			get
			{
				return isInvalid_;
			}
		}
		public void IsInvalidChanged(bool isInvalid)
		{
			isInvalid_ = isInvalid;
			RaisePropertyChanged("IsInvalid");
		}
	
		private BitmapSource displayThumbnail_;
		public BitmapSource DisplayThumbnail
		{
			get
			{
				return displayThumbnail_;
			}
		}
		public void DisplayThumbnailChanged(BitmapSource displayThumbnail)
		{
			displayThumbnail_ = displayThumbnail;
			RaisePropertyChanged("DisplayThumbnail");
		}
	
		private System.UInt32 width_;
		public System.UInt32 Width
		{
			get
			{
				return width_;
			}
			set
			{
				if (!object.Equals(width_, value))
				{
					WidthChanged(value);
					ThumbnailItemPresentationModelLink link = (ThumbnailItemPresentationModelLink) Link;
					if (link != null)
					{
						link.Width = value;
					}
				}
			}
		}
		public void WidthChanged(System.UInt32 width)
		{
			width_ = width;
			RaisePropertyChanged("Width");
		}
	
		private bool isSelected_;
		public bool IsSelected
		{
			get
			{
				return isSelected_;
			}
			set
			{
				if (!object.Equals(isSelected_, value))
				{
					IsSelectedChanged(value);
					ThumbnailItemPresentationModelLink link = (ThumbnailItemPresentationModelLink) Link;
					if (link != null)
					{
						link.IsSelected = value;
					}
				}
			}
		}
		public void IsSelectedChanged(bool isSelected)
		{
			isSelected_ = isSelected;
			RaisePropertyChanged("IsSelected");
		}
	
		private bool isShown_;
		public bool IsShown
		{
			get
			{
				return isShown_;
			}
			set
			{
				if (!object.Equals(isShown_, value))
				{
					IsShownChanged(value);
					ThumbnailItemPresentationModelLink link = (ThumbnailItemPresentationModelLink) Link;
					if (link != null)
					{
						link.IsShown = value;
					}
				}
			}
		}
		public void IsShownChanged(bool isShown)
		{
			isShown_ = isShown;
			RaisePropertyChanged("IsShown");
		}
	
		private string displayLabelContent_;
		public string DisplayLabelContent
		{
			get
			{
				return displayLabelContent_;
			}
		}
		public void DisplayLabelContentChanged(string displayLabelContent)
		{
			displayLabelContent_ = displayLabelContent;
			RaisePropertyChanged("DisplayLabelContent");
		}
	
		private bool isPrint_;
		public bool IsPrint
		{
			get
			{
				return isPrint_;
			}
			set
			{
				if (!object.Equals(isPrint_, value))
				{
					IsPrintChanged(value);
					ThumbnailItemPresentationModelLink link = (ThumbnailItemPresentationModelLink) Link;
					if (link != null)
					{
						link.IsPrint = value;
					}
				}
			}
		}
		public void IsPrintChanged(bool isPrint)
		{
			isPrint_ = isPrint;
			RaisePropertyChanged("IsPrint");
		}
	
		/// <summary>
		/// Initialize, which runs from the constructor, replaces this Hidden default with the
		/// link's value.
		/// </summary>
		private Visibility isPrintVisibility_ = Visibility.Hidden;
		public Visibility IsPrintVisibility
		{
			get
			{
				return isPrintVisibility_;
			}
		}
		public void IsPrintVisibilityChanged(Visibility isPrintVisibility)
		{
			isPrintVisibility_ = isPrintVisibility;
			RaisePropertyChanged("IsPrintVisibility");
		}
	
		private Visibility countOperationVisibility_ = Visibility.Hidden;
		public Visibility CountOperationVisibility
		{
			get
			{
				return countOperationVisibility_;
			}
		}
		public void CountOperationVisibilityChanged(Visibility countOperationVisibility)
		{
			countOperationVisibility_ = countOperationVisibility;
			RaisePropertyChanged("CountOperationVisibility");
		}
	
		private int splitIndex_;
		public int SplitIndex
		{
			get
			{
				return splitIndex_;
			}
		}
		public void SplitIndexChanged(int splitIndex)
		{
			splitIndex_ = splitIndex;
			RaisePropertyChanged("SplitIndex");
		}
	
		/// <summary>
		/// Wraps the given pointer in a new link and attaches this view model to it.
		/// ConstructedCallback passes the pointer it receives.
		/// </summary>
		public ThumbnailItemViewModelBase(System.IntPtr presentationModel)
		{
			ThumbnailItemPresentationModelLink link = new ThumbnailItemPresentationModelLink(presentationModel);
			Initialize(link);
		}
	
		private void Initialize(ThumbnailItemPresentationModelLink link)
		{
			// Link is set before the callback data is registered, so code that finds this view
			// model through the callback data can already read Link.
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);

			// Values are copied straight from the link without raising PropertyChanged. ImageID is
			// turned into its view model the same way ImageIDChangedCallback does it.
			count_ = link.Count;
			imageID_ = ImageIDViewModel.ViewModelFrom(link.ImageID);
			isInvalid_ = link.IsInvalid;
			displayThumbnail_ = link.DisplayThumbnail;
			width_ = link.Width;
			isSelected_ = link.IsSelected;
			isShown_ = link.IsShown;
			displayLabelContent_ = link.DisplayLabelContent;
			isPrint_ = link.IsPrint;
			isPrintVisibility_ = link.IsPrintVisibility;
			countOperationVisibility_ = link.CountOperationVisibility;
			splitIndex_ = link.SplitIndex;
		}
	}
}
