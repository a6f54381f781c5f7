/*
 * Keeps a tone curve channel's id, name, anchor points and selected index in step between a
 * ToneCurveChannelPresentationModelLink and WPF bindings. InstallDelegates registers static
 * callbacks. The construct callback builds a view model that wraps the pointer and copies the
 * link's values. Each change callback reads the fresh value from Link and stores it while raising
 * PropertyChanged, and setters update the field before writing back to the link. The destruct
 * callback disposes the view model, and Dispose frees the callback data once.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media.Effects;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    // ToneCurveChannelViewModel

    public class ToneCurveChannelViewModel : ObjectViewModel
    {
    	/// <summary>
    	/// When disposing, only the anchors collection, selfPointer_ and Link are dropped; id, name
    	/// and selected index keep their values. FreeCallbackData runs once, on either path.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
		    if (!isDisposed_)
		    {
				if (disposing)
				{
					anchors_ = null;
		    		selfPointer_ = null;
		    		Link = null;
				}

		    	FreeCallbackData();

		    	isDisposed_ = true;
		    }

		    base.Dispose(disposing);
		}

		public static ToneCurveChannelViewModel ViewModelFrom(ToneCurveChannelPresentationModelLink link)
		{
			if (link == null)
				return null;

		    return (ToneCurveChannelViewModel) ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Null or empty input gives an empty collection, while LinksFrom gives null for the same
		/// input. Links without an attached view model are left out.
		/// </summary>
		public static ObservableCollection<ToneCurveChannelViewModel> ViewModelsFrom(ObservableCollection<ToneCurveChannelPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
				return new ObservableCollection<ToneCurveChannelViewModel>();

			ObservableCollection<ToneCurveChannelViewModel> viewModels = new ObservableCollection<ToneCurveChannelViewModel>();

			foreach (ToneCurveChannelPresentationModelLink link in links)
			{
				ToneCurveChannelViewModel viewModel = ToneCurveChannelViewModel.ViewModelFrom(link);
				if (viewModel != null)
					viewModels.Add(viewModel);
			}

			return viewModels;
		}

		public static ObservableCollection<ToneCurveChannelPresentationModelLink> LinksFrom(ObservableCollection<ToneCurveChannelViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
				return null;

			ObservableCollection<ToneCurveChannelPresentationModelLink> links = new ObservableCollection<ToneCurveChannelPresentationModelLink>();

			foreach (ToneCurveChannelViewModel viewModel in viewModels)
			{
				links.Add((ToneCurveChannelPresentationModelLink) viewModel.Link);
			}

			return links;
		}
	
		public static void InstallDelegates()
		{
			ToneCurveChannelPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			ToneCurveChannelPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			ToneCurveChannelPresentationModelLink.InstallIdChangedDelegate(IdChangedCallback);
			ToneCurveChannelPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
			ToneCurveChannelPresentationModelLink.InstallAnchorsChangedDelegate(AnchorsChangedCallback);
			ToneCurveChannelPresentationModelLink.InstallSelectedIndexChangedDelegate(SelectedIndexChangedCallback);
		}

		/// <summary>
		/// AcceptsGarbageCollection stays false from construction until DestructingCallback sets it
		/// to true just before Dispose.
		/// </summary>
		private static void ConstructedCallback(System.IntPtr data)
		{
			ToneCurveChannelViewModel viewModel = new ToneCurveChannelViewModel(data);
			viewModel.AcceptsGarbageCollection = false;
		}
	
		private static void DestructingCallback(System.IntPtr data)
		{
			ToneCurveChannelViewModel viewModel = (ToneCurveChannelViewModel) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}
	
		private static void IdChangedCallback(System.IntPtr data)
		{
			ToneCurveChannelViewModel viewModel = (ToneCurveChannelViewModel) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.IdChanged(((ToneCurveChannelPresentationModelLink) viewModel.Link).Id);
			}
		}
	
		private static void NameChangedCallback(System.IntPtr data)
		{
			ToneCurveChannelViewModel viewModel = (ToneCurveChannelViewModel) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.NameChanged(((ToneCurveChannelPresentationModelLink) viewModel.Link).Name);
			}
		}
	
		/// <summary>
		/// Each anchor change builds a fresh collection through PointViewModel.ViewModelsFrom. The
		/// Anchors reference is therefore replaced rather than edited, and bindings get one
		/// PropertyChanged for the whole list.
		/// </summary>
		private static void AnchorsChangedCallback(System.IntPtr data)
		{
			ToneCurveChannelViewModel viewModel = (ToneCurveChannelViewModel) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AnchorsChanged(PointViewModel.ViewModelsFrom(((ToneCurveChannelPresentationModelLink) viewModel.Link).Anchors));
			}
		}
	
		private static void SelectedIndexChangedCallback(System.IntPtr data)
		{
			ToneCurveChannelViewModel viewModel = (ToneCurveChannelViewModel) ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.SelectedIndexChanged(((ToneCurveChannelPresentationModelLink) viewModel.Link).SelectedIndex);
			}
		}

		private bool isDisposed_;
	
		private int id_;
		public int Id
		{
			get
			{
				return id_;
			}
			set
			{
				if (!object.Equals(id_, value))
				{
					IdChanged(value);
					ToneCurveChannelPresentationModelLink link = (ToneCurveChannelPresentationModelLink) Link;
					if (link != null)
					{
						link.Id = value;
					}
				}
			}
		}
		public void IdChanged(int id)
		{
			id_ = id;
			RaisePropertyChanged("Id");
		}
	
		private string name_;
		public string Name
		{
			get
			{
				return name_;
			}
			set
			{
				// object.Equals compares strings by value, so assigning the same text again does
				// nothing.
				if (!object.Equals(name_, value))
				{
					NameChanged(value);
					ToneCurveChannelPresentationModelLink link = (ToneCurveChannelPresentationModelLink) Link;
					if (link != null)
					{
						link.Name = value;
					}
				}
			}
		}
		public void NameChanged(string name)
		{
			name_ = name;
			RaisePropertyChanged("Name");
		}
	
		private ObservableCollection<PointViewModel> anchors_;
		public ObservableCollection<PointViewModel> Anchors
		{
			get
			{
				return anchors_;
			}
			set
			{
				// ObservableCollection compares by reference, so only assigning a different
				// collection reaches the link. Adding or removing points in the current collection
				// changes neither the field nor the link.
				if (!object.Equals(anchors_, value))
				{
					AnchorsChanged(value);
					ToneCurveChannelPresentationModelLink link = (ToneCurveChannelPresentationModelLink) Link;
					if (link != null)
					{
						link.Anchors = PointViewModel.LinksFrom(value);
					}
				}
			}
		}
		public void AnchorsChanged(ObservableCollection<PointViewModel> anchors)
		{
			anchors_ = anchors;
			RaisePropertyChanged("Anchors");
		}
	
		private int selectedIndex_;
		public int SelectedIndex
		{
			get
			{
				return selectedIndex_;
			}
			set
			{
				if (!object.Equals(selectedIndex_, value))
				{
					SelectedIndexChanged(value);
					ToneCurveChannelPresentationModelLink link = (ToneCurveChannelPresentationModelLink) Link;
					if (link != null)
					{
						link.SelectedIndex = value;
					}
				}
			}
		}
		public void SelectedIndexChanged(int selectedIndex)
		{
			selectedIndex_ = selectedIndex;
			RaisePropertyChanged("SelectedIndex");
		}
	
		public ToneCurveChannelViewModel(System.IntPtr presentationModel)
		{
			ToneCurveChannelPresentationModelLink link = new ToneCurveChannelPresentationModelLink(presentationModel);
			Initialize(link);
		}
	
		/// <summary>
		/// Link is set before the callback data, so the view model can be found with Link already
		/// readable. Anchors are turned into point view models here, the same way
		/// AnchorsChangedCallback does it.
		/// </summary>
		private void Initialize(ToneCurveChannelPresentationModelLink link)
		{
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);

			id_ = link.Id;
			name_ = link.Name;
			anchors_ = PointViewModel.ViewModelsFrom(link.Anchors);
			selectedIndex_ = link.SelectedIndex;
		}
	}
}
