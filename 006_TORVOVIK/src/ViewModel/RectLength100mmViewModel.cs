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
	/// Mirrors a native RectLength100mm whose four sides are themselves linked Length100mm view
	/// models; setters write through to the native side.
	/// </summary>
	public class RectLength100mmViewModel : ObjectViewModel
    {
		#region ViewModel members definition.

		#region RectLength100mm members.

		/// <summary>
		/// Implementation member for property "Left".
		/// </summary>
		private Length100mmViewModel left_;

		/// <summary>
		/// Get property.
		/// </summary>
		public Length100mmViewModel Left {
			get {
				return left_;
			}
			set {
				// Skipping equal values avoids a write to the native side and a callback round
				// trip.
				if (!Object.Equals(left_, value)) {
					// The local field is updated and notified before the native write, so bindings
					// see the value even if no link exists.
					LeftChanged(value);
					GALNENIA.ViewModel.RectLength100mmPresentationModelLink link = (GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)Link;
					// A null value clears the native reference through the null-conditional
					// access.
					if (link != null)
						link.Left = (GALNENIA.ViewModel.Length100mmPresentationModelLink)(object)value?.Link;
				}
			}
		}

		/// <summary>
		/// Calls back by link when RectLength100mm.Left property is changed.
		/// </summary>
		public void LeftChanged(Length100mmViewModel left) {
			left_ = left;
			RaisePropertyChanged("Left");
		}

		/// <summary>
		/// Implementation member for property "Top".
		/// </summary>
		private Length100mmViewModel top_;

		/// <summary>
		/// Get property.
		/// </summary>
		public Length100mmViewModel Top {
			get {
				return top_;
			}
			set {
				if (!Object.Equals(top_, value)) {
					TopChanged(value);
					GALNENIA.ViewModel.RectLength100mmPresentationModelLink link = (GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)Link;
					if (link != null)
						link.Top = (GALNENIA.ViewModel.Length100mmPresentationModelLink)(object)value?.Link;
				}
			}
		}

		/// <summary>
		/// Calls back by link when RectLength100mm.Top property is changed.
		/// </summary>
		public void TopChanged(Length100mmViewModel top) {
			top_ = top;
			RaisePropertyChanged("Top");
		}

		/// <summary>
		/// Implementation member for property "Width".
		/// </summary>
		private Length100mmViewModel width_;

		/// <summary>
		/// Get property.
		/// </summary>
		public Length100mmViewModel Width {
			get {
				return width_;
			}
			set {
				if (!Object.Equals(width_, value)) {
					WidthChanged(value);
					GALNENIA.ViewModel.RectLength100mmPresentationModelLink link = (GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)Link;
					if (link != null)
						link.Width = (GALNENIA.ViewModel.Length100mmPresentationModelLink)(object)value?.Link;
				}
			}
		}

		/// <summary>
		/// Calls back by link when RectLength100mm.Width property is changed.
		/// </summary>
		public void WidthChanged(Length100mmViewModel width) {
			width_ = width;
			RaisePropertyChanged("Width");
		}

		/// <summary>
		/// Implementation member for property "Height".
		/// </summary>
		private Length100mmViewModel height_;

		/// <summary>
		/// Get property.
		/// </summary>
		public Length100mmViewModel Height {
			get {
				return height_;
			}
			set {
				if (!Object.Equals(height_, value)) {
					HeightChanged(value);
					GALNENIA.ViewModel.RectLength100mmPresentationModelLink link = (GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)Link;
					if (link != null)
						link.Height = (GALNENIA.ViewModel.Length100mmPresentationModelLink)(object)value?.Link;
				}
			}
		}

		/// <summary>
		/// Calls back by link when RectLength100mm.Height property is changed.
		/// </summary>
		public void HeightChanged(Length100mmViewModel height) {
			height_ = height;
			RaisePropertyChanged("Height");
		}
		#endregion

		#region Construction/Destruction.

		/// <summary>
		/// Constructor.
		/// </summary>
		public RectLength100mmViewModel(IntPtr presentationModel) {
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink link = new GALNENIA.ViewModel.RectLength100mmPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// Initializes an object.
		/// </summary>
		void Initialize(GALNENIA.ViewModel.RectLength100mmPresentationModelLink link) {
			Link = link;
			// Callback data must exist before reading sides so nested view models resolve.
			link.CallbackData = AllocCallbackData(this, link);

			// Each side resolves to the view model already attached to its link, or null if none.
			left_ = Length100mmViewModel.ViewModelFrom(link.Left);
			top_ = Length100mmViewModel.ViewModelFrom(link.Top);
			width_ = Length100mmViewModel.ViewModelFrom(link.Width);
			height_ = Length100mmViewModel.ViewModelFrom(link.Height);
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
			// Guards against freeing the callback data twice.
			if (!isDisposed_) {
				if (disposing) {
					left_ = null;
					top_ = null;
					width_ = null;
					height_ = null;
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
		public static RectLength100mmViewModel ViewModelFrom(GALNENIA.ViewModel.RectLength100mmPresentationModelLink link) {
			if (link == null)
				return null;
			
			// The cast relies on ConstructedCallback always creating this exact type.
			return (RectLength100mmViewModel)ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Gets the instances of the view model to which the specified links point.
		/// </summary>
		public static ObservableCollection<RectLength100mmViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.RectLength100mmPresentationModelLink> links) {
			// Null or empty input gives an empty collection, while LinksFrom gives null.
			if (links == null || links.Count == 0)
				return new ObservableCollection<RectLength100mmViewModel>();
			
			ObservableCollection<RectLength100mmViewModel> viewModels = new ObservableCollection<RectLength100mmViewModel>();
			foreach (GALNENIA.ViewModel.RectLength100mmPresentationModelLink link in links) {
				RectLength100mmViewModel viewModel = ViewModelFrom(link);
				if (viewModel != null)
					viewModels.Add(viewModel);
			}
			return viewModels;
		}

		/// <summary>
		/// Gets the instances of the link to which the specified view models point.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.RectLength100mmPresentationModelLink> LinksFrom(ObservableCollection<RectLength100mmViewModel> viewModels) {
			// Returns null rather than an empty collection for null or empty input.
			if (viewModels == null || viewModels.Count == 0)
				return null;

			ObservableCollection<GALNENIA.ViewModel.RectLength100mmPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.RectLength100mmPresentationModelLink>();
			foreach (RectLength100mmViewModel viewModel in viewModels) {
				links.Add((GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)viewModel.Link);
			}
			return links;
		}
		#endregion

		#region Post process delegates for RectLength100mm.

		/// <summary>
		/// Installs delegates for RectLength100mm.
		/// </summary>
		public static void InstallDelegates() {
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink.InstallLeftChangedDelegate(LeftChangedCallback);
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink.InstallTopChangedDelegate(TopChangedCallback);
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink.InstallWidthChangedDelegate(WidthChangedCallback);
			GALNENIA.ViewModel.RectLength100mmPresentationModelLink.InstallHeightChangedDelegate(HeightChangedCallback);
		}

		/// <summary>
		/// Called back after link object is constructed.
		/// </summary>
		static void ConstructedCallback(IntPtr data) {
			RectLength100mmViewModel viewModel = new RectLength100mmViewModel(data);
			// Kept alive until the native object reports destruction.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Called back after receiving link object destructing.
		/// </summary>
		static void DestructingCallback(IntPtr data) {
			RectLength100mmViewModel viewModel = (RectLength100mmViewModel)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Called back from link when RectLength100mm.Left property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void LeftChangedCallback(IntPtr data) {
			RectLength100mmViewModel viewModel = (RectLength100mmViewModel)ViewModelFrom(data);
			if (viewModel != null) {
				// The changed value is re-read from the link; the callback only carries the
				// callback data.
				viewModel.LeftChanged(Length100mmViewModel.ViewModelFrom(((GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)viewModel.Link).Left));
			}
		}

		/// <summary>
		/// Called back from link when RectLength100mm.Top property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void TopChangedCallback(IntPtr data) {
			RectLength100mmViewModel viewModel = (RectLength100mmViewModel)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.TopChanged(Length100mmViewModel.ViewModelFrom(((GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)viewModel.Link).Top));
			}
		}

		/// <summary>
		/// Called back from link when RectLength100mm.Width property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void WidthChangedCallback(IntPtr data) {
			RectLength100mmViewModel viewModel = (RectLength100mmViewModel)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.WidthChanged(Length100mmViewModel.ViewModelFrom(((GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)viewModel.Link).Width));
			}
		}

		/// <summary>
		/// Called back from link when RectLength100mm.Height property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void HeightChangedCallback(IntPtr data) {
			RectLength100mmViewModel viewModel = (RectLength100mmViewModel)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.HeightChanged(Length100mmViewModel.ViewModelFrom(((GALNENIA.ViewModel.RectLength100mmPresentationModelLink)(object)viewModel.Link).Height));
			}
		}
		#endregion

		#endregion
	}
}
