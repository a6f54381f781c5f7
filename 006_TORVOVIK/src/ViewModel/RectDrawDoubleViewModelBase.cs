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
	/// Abstract view model mirroring a native RectDrawDouble object; values arrive only through the
	/// link and its change callbacks, so these properties have no setters.
	/// </summary>
	public abstract class RectDrawDoubleViewModelBase : ObjectViewModel
    {
		#region ViewModel members definition.

		#region RectDrawDouble members.

		/// <summary>
		/// Implementation member for property "DstRect_gunit".
		/// </summary>
		private RectDoubleViewModel dstRect_gunit_;

		/// <summary>
		/// Get property.
		/// </summary>
		public RectDoubleViewModel DstRect_gunit { get { return dstRect_gunit_; } }

		/// <summary>
		/// Calls back by link when RectDrawDouble.DstRect_gunit property is changed.
		/// </summary>
		public void DstRect_gunitChanged(RectDoubleViewModel dstRect_gunit) {
			// Only the cached field and the notification are updated here; the native side is not
			// written back, since this runs in response to a change that already happened there.
			dstRect_gunit_ = dstRect_gunit;
			RaisePropertyChanged("DstRect_gunit");
		}

		/// <summary>
		/// Implementation member for property "Stroke".
		/// </summary>
		private RgbaColorViewModel stroke_;

		/// <summary>
		/// Get property.
		/// </summary>
		public RgbaColorViewModel Stroke { get { return stroke_; } }

		/// <summary>
		/// Calls back by link when RectDrawDouble.Stroke property is changed.
		/// </summary>
		public void StrokeChanged(RgbaColorViewModel stroke) {
			stroke_ = stroke;
			RaisePropertyChanged("Stroke");
		}

		/// <summary>
		/// Implementation member for property "StrokeThickness".
		/// </summary>
		private uint strokeThickness_;

		/// <summary>
		/// Get property.
		/// </summary>
		public uint StrokeThickness { get { return strokeThickness_; } }

		/// <summary>
		/// Calls back by link when RectDrawDouble.StrokeThickness property is changed.
		/// </summary>
		public void StrokeThicknessChanged(uint strokeThickness) {
			strokeThickness_ = strokeThickness;
			RaisePropertyChanged("StrokeThickness");
		}

		/// <summary>
		/// Implementation member for property "Fill".
		/// </summary>
		private RgbaColorViewModel fill_;

		/// <summary>
		/// Get property.
		/// </summary>
		public RgbaColorViewModel Fill { get { return fill_; } }

		/// <summary>
		/// Calls back by link when RectDrawDouble.Fill property is changed.
		/// </summary>
		public void FillChanged(RgbaColorViewModel fill) {
			fill_ = fill;
			RaisePropertyChanged("Fill");
		}

		/// <summary>
		/// Implementation member for property "ZIndex".
		/// </summary>
		private int zIndex_;

		/// <summary>
		/// Get property.
		/// </summary>
		public int ZIndex { get { return zIndex_; } }

		/// <summary>
		/// Calls back by link when RectDrawDouble.ZIndex property is changed.
		/// </summary>
		public void ZIndexChanged(int zIndex) {
			zIndex_ = zIndex;
			RaisePropertyChanged("ZIndex");
		}

		/// <summary>
		/// Implementation member for property "ExcludeArea_gunit".
		/// </summary>
		private ExcludeAreaInfoViewModel excludeArea_gunit_;

		/// <summary>
		/// Get property.
		/// </summary>
		public ExcludeAreaInfoViewModel ExcludeArea_gunit { get { return excludeArea_gunit_; } }

		/// <summary>
		/// Calls back by link when RectDrawDouble.ExcludeArea_gunit property is changed.
		/// </summary>
		public virtual void ExcludeArea_gunitChanged(ExcludeAreaInfoViewModel excludeArea_gunit) {
			excludeArea_gunit_ = excludeArea_gunit;
			RaisePropertyChanged("ExcludeArea_gunit");
		}

		#endregion

		#region Construction/Destruction.

		/// <summary>
		/// Constructor.
		/// </summary>
		public RectDrawDoubleViewModelBase(IntPtr presentationModel) {
			// The link wraps the native pointer; the view model is reachable from native callbacks
			// only after Initialize stores callback data on it.
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink link = new GALNENIA.ViewModel.RectDrawDoublePresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// Initializes an object.
		/// </summary>
		void Initialize(GALNENIA.ViewModel.RectDrawDoublePresentationModelLink link) {
			Link = link;
			// Callback data must be attached before any property is read, so later callbacks
			// carrying this data can map back to this instance.
			link.CallbackData = AllocCallbackData(this, link);

			// Nested values are resolved to the view models already attached to their own links,
			// not new copies, so a nested link must have been constructed first or this yields
			// null.
			dstRect_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect_gunit);
			stroke_ = RgbaColorViewModelBase.ViewModelFrom(link.Stroke);
			strokeThickness_ = link.StrokeThickness;
			fill_ = RgbaColorViewModelBase.ViewModelFrom(link.Fill);
			zIndex_ = link.ZIndex;
			excludeArea_gunit_ = ExcludeAreaInfoViewModelBase.ViewModelFrom(link.ExcludeArea_gunit);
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
			// Guards against a second Dispose freeing the callback data twice.
			if (!isDisposed_) {
				if (disposing) {
					// Managed references are dropped only on an explicit Dispose; the callback
					// data is freed in both paths because it is unmanaged.
					dstRect_gunit_ = null;
					stroke_ = null;
					fill_ = null;
					excludeArea_gunit_ = null;
					selfPointer_ = null;
					Link = null;
				}
				FreeCallbackData();
				isDisposed_ = true;
			}
			// The base is called even when already disposed, so it must tolerate repeated calls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets the instance of the view model to which the specified link points.
		/// </summary>
		public static RectDrawDoubleViewModel ViewModelFrom(GALNENIA.ViewModel.RectDrawDoublePresentationModelLink link) {
			// A null link maps to null, letting a property whose native value is absent come
			// through as null.
			if (link == null)
				return null;
			
			// The cast assumes every instance built for this link type is the concrete
			// RectDrawDoubleViewModel, as ConstructedCallback always creates.
			return (RectDrawDoubleViewModel)ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Gets the instances of the view model to which the specified links point.
		/// </summary>
		public static ObservableCollection<RectDrawDoubleViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.RectDrawDoublePresentationModelLink> links) {
			// Empty or null input yields an empty collection, unlike LinksFrom which returns null.
			if (links == null || links.Count == 0)
				return new ObservableCollection<RectDrawDoubleViewModel>();
			
			ObservableCollection<RectDrawDoubleViewModel> viewModels = new ObservableCollection<RectDrawDoubleViewModel>();
			foreach (GALNENIA.ViewModel.RectDrawDoublePresentationModelLink link in links) {
				RectDrawDoubleViewModel viewModel = ViewModelFrom(link);
				// Links with no attached view model are skipped, so the result can be shorter than
				// the input.
				if (viewModel != null)
					viewModels.Add(viewModel);
			}
			return viewModels;
		}

		/// <summary>
		/// Gets the instances of the link to which the specified view models point.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.RectDrawDoublePresentationModelLink> LinksFrom(ObservableCollection<RectDrawDoubleViewModel> viewModels) {
			// Empty or null input returns null, not an empty collection; callers must check for
			// null.
			if (viewModels == null || viewModels.Count == 0)
				return null;

			ObservableCollection<GALNENIA.ViewModel.RectDrawDoublePresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.RectDrawDoublePresentationModelLink>();
			foreach (RectDrawDoubleViewModel viewModel in viewModels) {
				links.Add((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link);
			}
			return links;
		}
		#endregion

		#region Post process delegates for RectDrawDouble.

		/// <summary>
		/// Installs delegates for RectDrawDouble.
		/// </summary>
		public static void InstallDelegates() {
			// Registers the static callbacks with the link type; this must run before any native
			// object of this kind is built, or no view model gets attached to it.
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallDstRect_gunitChangedDelegate(DstRect_gunitChangedCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallStrokeChangedDelegate(StrokeChangedCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallStrokeThicknessChangedDelegate(StrokeThicknessChangedCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallFillChangedDelegate(FillChangedCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
			GALNENIA.ViewModel.RectDrawDoublePresentationModelLink.InstallExcludeArea_gunitChangedDelegate(ExcludeArea_gunitChangedCallback);
		}

		/// <summary>
		/// Called back after link object is constructed.
		/// </summary>
		static void ConstructedCallback(IntPtr data) {
			// The view model attaches itself to the native object through its constructor, so the
			// local reference is not kept.
			RectDrawDoubleViewModel viewModel = new RectDrawDoubleViewModel(data);
			// Held against collection for as long as the native object lives; only
			// DestructingCallback releases it.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// Called back after receiving link object destructing.
		/// </summary>
		static void DestructingCallback(IntPtr data) {
			// Null when no view model is attached, in which case there is nothing to release.
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Called back from link when RectDrawDouble.DstRect_gunit property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void DstRect_gunitChangedCallback(IntPtr data) {
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				// The new value is read back from the link rather than passed in the callback,
				// which carries only the callback data.
				viewModel.DstRect_gunitChanged(RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link).DstRect_gunit));
			}
		}

		/// <summary>
		/// Called back from link when RectDrawDouble.Stroke property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void StrokeChangedCallback(IntPtr data) {
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.StrokeChanged(RgbaColorViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link).Stroke));
			}
		}

		/// <summary>
		/// Called back from link when RectDrawDouble.StrokeThickness property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void StrokeThicknessChangedCallback(IntPtr data) {
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.StrokeThicknessChanged(((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link).StrokeThickness);
			}
		}

		/// <summary>
		/// Called back from link when RectDrawDouble.Fill property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void FillChangedCallback(IntPtr data) {
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.FillChanged(RgbaColorViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link).Fill));
			}
		}

		/// <summary>
		/// Called back from link when RectDrawDouble.ZIndex property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void ZIndexChangedCallback(IntPtr data) {
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.ZIndexChanged(((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link).ZIndex);
			}
		}

		/// <summary>
		/// Called back from link when RectDrawDouble.ExcludeArea_gunit property has changed.
		/// It is used to notify view models that the property value has changed.
		/// </summary>
		static void ExcludeArea_gunitChangedCallback(IntPtr data) {
			RectDrawDoubleViewModelBase viewModel = (RectDrawDoubleViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.ExcludeArea_gunitChanged(ExcludeAreaInfoViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.RectDrawDoublePresentationModelLink)(object)viewModel.Link).ExcludeArea_gunit));
			}
		}
		#endregion

		#endregion
	}
}
