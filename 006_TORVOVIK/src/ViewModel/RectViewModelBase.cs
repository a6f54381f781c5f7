using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using TORVOVIK;
using ELREREL;
using SYBELIX;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// Mirrors a native integer rectangle; setters write through to the native side after updating
	/// the local copy.
	/// </summary>
	public abstract class RectViewModelBase : ObjectViewModel
    {
		#region ViewModel members definition.

		#region Rect members.

		/// <summary>
		/// Implementation member for property "Left".
		/// </summary>
		private int left_;

		/// <summary>
		/// Get property.
		/// </summary>
		public int Left {
			get {
				return left_;
			}
			set {
				// Equal values are ignored, so no notification or native write happens.
				if (!Object.Equals(left_, value)) {
					LeftChanged(value);
					GALNENIA.ViewModel.RectPresentationModelLink link = (GALNENIA.ViewModel.RectPresentationModelLink)(object)Link;
					// Without a link, as after Dispose, only the local value changes.
					if (link != null)
						link.Left = value;
				}
			}
		}

		/// <summary>
		/// Calls back by link when Rect.Left property is changed.
		/// </summary>
		public void LeftChanged(int left) {
			left_ = left;
			RaisePropertyChanged("Left");
		}

		/// <summary>
		/// Implementation member for property "Top".
		/// </summary>
		private int top_;

		/// <summary>
		/// Get property.
		/// </summary>
		public int Top {
			get {
				return top_;
			}
			set {
				if (!Object.Equals(top_, value)) {
					TopChanged(value);
					GALNENIA.ViewModel.RectPresentationModelLink link = (GALNENIA.ViewModel.RectPresentationModelLink)(object)Link;
					if (link != null)
						link.Top = value;
				}
			}
		}

		/// <summary>
		/// Calls back by link when Rect.Top property is changed.
		/// </summary>
		public void TopChanged(int top) {
			top_ = top;
			RaisePropertyChanged("Top");
		}

		/// <summary>
		/// Implementation member for property "Width".
		/// </summary>
		private int width_;

		/// <summary>
		/// Get property.
		/// </summary>
		public int Width {
			get {
				return width_;
			}
			set {
				if (!Object.Equals(width_, value)) {
					WidthChanged(value);
					GALNENIA.ViewModel.RectPresentationModelLink link = (GALNENIA.ViewModel.RectPresentationModelLink)(object)Link;
					if (link != null)
						link.Width = value;
				}
			}
		}

		/// <summary>
		/// Calls back by link when Rect.Width property is changed.
		/// </summary>
		public void WidthChanged(int width) {
			width_ = width;
			RaisePropertyChanged("Width");
		}

		/// <summary>
		/// Implementation member for property "Height".
		/// </summary>
		private int height_;

		/// <summary>
		/// Get property.
		/// </summary>
		public int Height {
			get {
				return height_;
			}
			set {
				if (!Object.Equals(height_, value)) {
					HeightChanged(value);
					GALNENIA.ViewModel.RectPresentationModelLink link = (GALNENIA.ViewModel.RectPresentationModelLink)(object)Link;
					if (link != null)
						link.Height = value;
				}
			}
		}

		/// <summary>
		/// Calls back by link when Rect.Height property is changed.
		/// </summary>
		public void HeightChanged(int height) {
			height_ = height;
			RaisePropertyChanged("Height");
		}
		#endregion

		#region Construction/Destruction.

		/// <summary>
		/// Constructor.
		/// </summary>
		public RectViewModelBase(IntPtr presentationModel) {
			GALNENIA.ViewModel.RectPresentationModelLink link = new GALNENIA.ViewModel.RectPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// Initializes an object.
		/// </summary>
		void Initialize(GALNENIA.ViewModel.RectPresentationModelLink link) {
			Link = link;
			// Callback data must be attached before native change callbacks can find this
			// instance.
			link.CallbackData = AllocCallbackData(this, link);

			left_ = link.Left;
			top_ = link.Top;
			width_ = link.Width;
			height_ = link.Height;
		}

		/// <summary>
		/// Indicates whether an object is disposed.
		/// </summary>
		bool isDisposed_ = false;

		/// <summary>
		/// Dispose managed and unmanaged resouces.
		/// </summary>
		/// <param name="disposing">Delection from Dispose().</param>
		protected override void Dispose(bool disposing) {
			if (!isDisposed_) {
				if (disposing) {
					selfPointer_ = null;
					Link = null;
				}
				FreeCallbackData();
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets the instance of the view model to which the specified link points.
		/// </summary>
		public static RectViewModel ViewModelFrom(GALNENIA.ViewModel.RectPresentationModelLink link) {
			if (link == null)
				return null;
			
			// The cast assumes ConstructedCallback, which always creates RectViewModel, built the
			// instance.
			return (RectViewModel)ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Gets the instances of the view model to which the specified links point.
		/// </summary>
		public static ObservableCollection<RectViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.RectPresentationModelLink> links) {
			if (links == null || links.Count == 0)
				return new ObservableCollection<RectViewModel>();
			
			ObservableCollection<RectViewModel> viewModels = new ObservableCollection<RectViewModel>();
			foreach (GALNENIA.ViewModel.RectPresentationModelLink link in links) {
				RectViewModel viewModel = ViewModelFrom(link);
				if (viewModel != null)
					viewModels.Add(viewModel);
			}
			return viewModels;
		}

		/// <summary>
		/// Gets the instances of the link to which the specified view models point.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.RectPresentationModelLink> LinksFrom(ObservableCollection<RectViewModel> viewModels) {
			if (viewModels == null || viewModels.Count == 0)
				return null;

			ObservableCollection<GALNENIA.ViewModel.RectPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.RectPresentationModelLink>();
			foreach (RectViewModel viewModel in viewModels) {
				links.Add((GALNENIA.ViewModel.RectPresentationModelLink)(object)viewModel.Link);
			}
			return links;
		}
		#endregion

		#region Post process delegates for Rect.

		/// <summary>
		/// Installs delegates for Rect.
		/// </summary>
		public static void InstallDelegates() {
			GALNENIA.ViewModel.RectPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.RectPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.RectPresentationModelLink.InstallLeftChangedDelegate(LeftChangedCallback);
			GALNENIA.ViewModel.RectPresentationModelLink.InstallTopChangedDelegate(TopChangedCallback);
			GALNENIA.ViewModel.RectPresentationModelLink.InstallWidthChangedDelegate(WidthChangedCallback);
			GALNENIA.ViewModel.RectPresentationModelLink.InstallHeightChangedDelegate(HeightChangedCallback);
		}

		/// <summary>
		/// Called back after link object is constructed.
		/// </summary>
		static void ConstructedCallback(IntPtr data) {
			RectViewModel viewModel = new RectViewModel(data);
			// Kept from collection until the native side reports destruction.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Called back after receiving link object destructing.
		/// </summary>
		static void DestructingCallback(IntPtr data) {
			RectViewModelBase viewModel = (RectViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Called back from link when Rect.Left property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void LeftChangedCallback(IntPtr data) {
			RectViewModelBase viewModel = (RectViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The value is read back from the link because the callback carries only the
				// callback data.
				viewModel.LeftChanged(((GALNENIA.ViewModel.RectPresentationModelLink)(object)viewModel.Link).Left);
			}
		}

		/// <summary>
		/// Called back from link when Rect.Top property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void TopChangedCallback(IntPtr data) {
			RectViewModelBase viewModel = (RectViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.TopChanged(((GALNENIA.ViewModel.RectPresentationModelLink)(object)viewModel.Link).Top);
			}
		}

		/// <summary>
		/// Called back from link when Rect.Width property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void WidthChangedCallback(IntPtr data) {
			RectViewModelBase viewModel = (RectViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.WidthChanged(((GALNENIA.ViewModel.RectPresentationModelLink)(object)viewModel.Link).Width);
			}
		}

		/// <summary>
		/// Called back from link when Rect.Height property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void HeightChangedCallback(IntPtr data) {
			RectViewModelBase viewModel = (RectViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.HeightChanged(((GALNENIA.ViewModel.RectPresentationModelLink)(object)viewModel.Link).Height);
			}
		}
		#endregion

		#endregion
	}
}
