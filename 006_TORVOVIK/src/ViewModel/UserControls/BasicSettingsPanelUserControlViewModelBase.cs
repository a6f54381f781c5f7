/*
 * Mirrors a native presentation model, reached through a handle wrapped in a
 * BasicSettingsPanelUserControlPresentationModelLink, as a view model with five child
 * settings-area view models. The constructor wraps the handle, registers callback data so the
 * native side can find this instance, and reads the initial children from the link. Property
 * setters write changes to the link, while the static callbacks registered by InstallDelegates
 * read changes back from the link into the fields and raise PropertyChanged. The constructed
 * callback creates the concrete subclass with AcceptsGarbageCollection cleared; the destructing
 * callback sets it again and disposes the instance.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK.ViewModel.Areas;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Areas;
using GALNENIA.ViewModel.UserControls;

namespace TORVOVIK.ViewModel.UserControls
{
	public abstract class BasicSettingsPanelUserControlViewModelBase : ViewViewModel
	{
		/// <summary>
		/// Guards Dispose so the fields are cleared and the callback data freed once, however often
		/// Dispose runs.
		/// </summary>
		private bool isDisposed_;
		private PrintSettingsAreaViewModel printSettingsAreaViewModel_;
		private LayoutSettingsAreaViewModel layoutSettingsAreaViewModel_;
		private ColorManagementSettingsAreaViewModel colorManagementSettingsAreaViewModel_;
		private GWFrameSettingsAreaViewModel gwFrameSettingsAreaViewModel_;
		private TextSettingsAreaViewModel textSettingsArea_;

		#region Public properties

		public PrintSettingsAreaViewModel PrintSettingsAreaViewModel
		{
			get
			{
				return printSettingsAreaViewModel_;
			}

			set
			{
				// The equality check skips both the notification and the native write when the
				// same child is assigned again.
				if (!object.Equals(printSettingsAreaViewModel_, value))
				{
					// The field and notification are updated first, so bindings see the new child
					// even when the link is gone and no native write follows.
					PrintSettingsAreaViewModelChanged(value);
					// Link is null after Dispose; the null check then skips the native write.
					var link = (BasicSettingsPanelUserControlPresentationModelLink)Link;
					// Null clears the child on the native side; otherwise the child's own link is
					// passed, so a child built without a link of the expected type would fail this
					// cast.
					if (link != null)
						link.PrintSettingsAreaViewModel = (value == null) ? null : (PrintSettingsAreaPresentationModelLink)value.Link;
				}
			}
		}

		/// <summary>
		/// Updates the field and raises the notification without touching the link; the
		/// native-change callback uses this, not the setter, so a change coming from the native
		/// side is not written back.
		/// </summary>
		public void PrintSettingsAreaViewModelChanged(PrintSettingsAreaViewModel printSettingsAreaViewModel)
		{
			printSettingsAreaViewModel_ = printSettingsAreaViewModel;

			RaisePropertyChanged("PrintSettingsAreaViewModel");
		}

		public LayoutSettingsAreaViewModel LayoutSettingsAreaViewModel
		{
			get
			{
				return layoutSettingsAreaViewModel_;
			}

			set
			{
				// Same pattern as PrintSettingsAreaViewModel: skip when equal, update and notify,
				// then write the child's link to the native side if the link is still set.
				if (!object.Equals(layoutSettingsAreaViewModel_, value))
				{
					LayoutSettingsAreaViewModelChanged(value);
					var link = (BasicSettingsPanelUserControlPresentationModelLink)Link;
					if (link != null)
						link.LayoutSettingsAreaViewModel = (value == null) ? null : (LayoutSettingsAreaPresentationModelLink)value.Link;
				}
			}
		}

		public void LayoutSettingsAreaViewModelChanged(LayoutSettingsAreaViewModel layoutSettingsAreaViewModel)
		{
			layoutSettingsAreaViewModel_ = layoutSettingsAreaViewModel;

			RaisePropertyChanged("LayoutSettingsAreaViewModel");
		}

		public ColorManagementSettingsAreaViewModel ColorManagementSettingsAreaViewModel
		{
			get
			{
				return colorManagementSettingsAreaViewModel_;
			}

			set
			{
				// Same pattern as PrintSettingsAreaViewModel, ending in a
				// ColorManagementSettingsAreaPresentationModelLink cast of the child's link.
				if (!object.Equals(colorManagementSettingsAreaViewModel_, value))
				{
					ColorManagementSettingsAreaViewModelChanged(value);
					var link = (BasicSettingsPanelUserControlPresentationModelLink)(Link);
					if (link != null)
						link.ColorManagementSettingsAreaViewModel = (value == null) ? null : (ColorManagementSettingsAreaPresentationModelLink)value.Link;
				}
			}
		}

		public void ColorManagementSettingsAreaViewModelChanged(ColorManagementSettingsAreaViewModel colorManagementSettingsAreaViewModel)
		{
			colorManagementSettingsAreaViewModel_ = colorManagementSettingsAreaViewModel;
			RaisePropertyChanged("ColorManagementSettingsAreaViewModel");
		}

		public GWFrameSettingsAreaViewModel GwFrameSettingsAreaViewModel
		{
			get
			{
				return gwFrameSettingsAreaViewModel_;
			}

			set
			{
				// Same pattern as PrintSettingsAreaViewModel; the property name raised is
				// GwFrameSettingsAreaViewModel, matching this property.
				if (!object.Equals(gwFrameSettingsAreaViewModel_, value))
				{
					GwFrameSettingsAreaViewModelChanged(value);
					var link = (BasicSettingsPanelUserControlPresentationModelLink)(Link);
					if (link != null)
						link.GwFrameSettingsAreaViewModel = (value == null) ? null : (GWFrameSettingsAreaPresentationModelLink)value.Link;
				}
			}
		}

		public void GwFrameSettingsAreaViewModelChanged(GWFrameSettingsAreaViewModel gwFrameSettingsAreaViewModel)
		{
			gwFrameSettingsAreaViewModel_ = gwFrameSettingsAreaViewModel;
			RaisePropertyChanged("GwFrameSettingsAreaViewModel");
		}

		/// <summary>
		/// Read-only: this child changes only through TextSettingsAreaChanged, which its callback
		/// calls, so nothing here writes it to the link.
		/// </summary>
		public TextSettingsAreaViewModel TextSettingsArea => textSettingsArea_;

		public void TextSettingsAreaChanged(TextSettingsAreaViewModel textSettingsArea)
		{
			textSettingsArea_ = textSettingsArea;
			RaisePropertyChanged("TextSettingsArea");
		}

		#endregion

		#region Construction and initialization

		/// <summary>
		/// The handle names the native presentation model; the link wraps it and all later reads
		/// and writes go through that link.
		/// </summary>
		public BasicSettingsPanelUserControlViewModelBase(nint presentationModel)
		{
			var link = new BasicSettingsPanelUserControlPresentationModelLink(presentationModel);

			Initialize(link);
		}

		private void Initialize(BasicSettingsPanelUserControlPresentationModelLink link)
		{
			// Initialize the properties.
			Link = link;
			// Registering callback data is what lets the static callbacks map their data argument
			// back to this instance; the children below are then read from the link and assigned
			// to fields directly, without raising PropertyChanged.
			link.CallbackData = this.AllocCallbackData(this, link);
			printSettingsAreaViewModel_ = PrintSettingsAreaViewModelBase.ViewModelFrom(link.PrintSettingsAreaViewModel);
			layoutSettingsAreaViewModel_ = LayoutSettingsAreaViewModelBase.ViewModelFrom(link.LayoutSettingsAreaViewModel);
			colorManagementSettingsAreaViewModel_ = ColorManagementSettingsAreaViewModelBase.ViewModelFrom(link.ColorManagementSettingsAreaViewModel);
			gwFrameSettingsAreaViewModel_ = GWFrameSettingsAreaViewModelBase.ViewModelFrom(link.GwFrameSettingsAreaViewModel);
			textSettingsArea_ = TextSettingsAreaViewModel.ViewModelFrom(link.TextSettingsArea);
		}

		#endregion

		/// <summary>
		/// Managed references are cleared only when disposing, but FreeCallbackData runs on both
		/// paths, once thanks to isDisposed_; base.Dispose is called on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					printSettingsAreaViewModel_ = null;
					layoutSettingsAreaViewModel_ = null;
					colorManagementSettingsAreaViewModel_ = null;
					gwFrameSettingsAreaViewModel_ = null;
					textSettingsArea_ = null;
					selfPointer_ = null;
					Link = null;
				}

				// Free any unmanaged resources here:
				FreeCallbackData();

				isDisposed_ = true;
			}

			base.Dispose(disposing);
		}


		#region Static member functions

		/// <summary>
		/// Returns null for a null link; otherwise finds the instance through the link's callback
		/// data and casts it to the concrete subclass.
		/// </summary>
		public static BasicSettingsPanelUserControlViewModel ViewModelFrom(BasicSettingsPanelUserControlPresentationModelLink link)
		{
			if (link == null) return null;

			return (BasicSettingsPanelUserControlViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		public static ObservableCollection<BasicSettingsPanelUserControlViewModel> ViewModelsFrom(ObservableCollection<BasicSettingsPanelUserControlPresentationModelLink> links)
		{
			// A null or empty input gives a new empty collection.
			if ((links == null) || links.Count == 0)                                                                                                 
				return new ObservableCollection<BasicSettingsPanelUserControlViewModel>();                                                           
			var result = new ObservableCollection<BasicSettingsPanelUserControlViewModel>();
			foreach (var link in links)
			{
				// Links that map to no view model are skipped, so the result can be shorter than
				// the input.
				var viewModel = ViewModelFrom(link);                                                                                                 
				if (viewModel != null)                                                                                                               
					result.Add(viewModel);                                                                                                           
			}
			return result;
		}

		public static ObservableCollection<BasicSettingsPanelUserControlPresentationModelLink> LinksFrom(ObservableCollection<BasicSettingsPanelUserControlViewModel> viewModels)
		{
			// Unlike ViewModelsFrom, a null or empty input gives null rather than an empty
			// collection.
			if ((viewModels == null) || viewModels.Count == 0) return null;                                                                                                 
			var result = new ObservableCollection<BasicSettingsPanelUserControlPresentationModelLink>();
			foreach (var viewModel in viewModels)
				result.Add((BasicSettingsPanelUserControlPresentationModelLink)viewModel.Link);                                                                                                               
			return result;
		}

		/// <summary>
		/// Registers the seven static callbacks with the link type; the native side can reach these
		/// handlers only after this call.
		/// </summary>
		public static void InstallDelegates()
		{
			BasicSettingsPanelUserControlPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			BasicSettingsPanelUserControlPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			BasicSettingsPanelUserControlPresentationModelLink.InstallPrintSettingsAreaViewModelChangedDelegate(PrintSettingsAreaViewModelChangedCallback);
			BasicSettingsPanelUserControlPresentationModelLink.InstallLayoutSettingsAreaViewModelChangedDelegate(LayoutSettingsAreaViewModelChangedCallback);
			BasicSettingsPanelUserControlPresentationModelLink.InstallColorManagementSettingsAreaViewModelChangedDelegate(ColorManagementSettingsAreaViewModelChangedCallback);
			BasicSettingsPanelUserControlPresentationModelLink.InstallGwFrameSettingsAreaViewModelChangedDelegate(GwFrameSettingsAreaViewModelChangedCallback);
			BasicSettingsPanelUserControlPresentationModelLink.InstallTextSettingsAreaChangedDelegate(TextSettingsAreaChangedCallback);
		}

		#region Callback functions

		private static void ConstructedCallback(nint data)
		{
			// No reference is kept here; the constructor registers the callback data, which is how
			// later callbacks find this instance.
			var result = new BasicSettingsPanelUserControlViewModel(data);
			result.AcceptsGarbageCollection = false;
		}

		private static void DestructingCallback(nint data)
		{
			// Resolves the instance from the callback data; unknown data yields null and the call
			// does nothing.
			var vm = (BasicSettingsPanelUserControlViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
			{
				// AcceptsGarbageCollection is set back before Dispose, reversing what
				// ConstructedCallback cleared.
				vm.AcceptsGarbageCollection = true;
				vm.Dispose();
			}
		}

		/// <summary>
		/// Each change callback resolves the instance, re-reads the changed child from its link,
		/// maps it to a view model and calls the matching Changed method; with a null child link
		/// that view model is null.
		/// </summary>
		private static void PrintSettingsAreaViewModelChangedCallback(nint data)
		{
			var vm = (BasicSettingsPanelUserControlViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
				vm.PrintSettingsAreaViewModelChanged(PrintSettingsAreaViewModelBase.ViewModelFrom(((BasicSettingsPanelUserControlPresentationModelLink)vm.Link).PrintSettingsAreaViewModel));

		}

		/// <summary>
		/// Same flow as the print callback, for the layout child.
		/// </summary>
		private static void LayoutSettingsAreaViewModelChangedCallback(nint data)
		{
			var vm = (BasicSettingsPanelUserControlViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
				vm.LayoutSettingsAreaViewModelChanged(LayoutSettingsAreaViewModelBase.ViewModelFrom(((BasicSettingsPanelUserControlPresentationModelLink)vm.Link).LayoutSettingsAreaViewModel));

		}

		/// <summary>
		/// Same flow as the print callback, for the colour management child.
		/// </summary>
		private static void ColorManagementSettingsAreaViewModelChangedCallback(nint data)
		{
			var vm = (BasicSettingsPanelUserControlViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
				vm.ColorManagementSettingsAreaViewModelChanged(ColorManagementSettingsAreaViewModelBase.ViewModelFrom(((BasicSettingsPanelUserControlPresentationModelLink)vm.Link).ColorManagementSettingsAreaViewModel));

		}

		/// <summary>
		/// Same flow as the print callback, for the frame child.
		/// </summary>
		private static void GwFrameSettingsAreaViewModelChangedCallback(nint data)
		{
			var vm = (BasicSettingsPanelUserControlViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
				vm.GwFrameSettingsAreaViewModelChanged(GWFrameSettingsAreaViewModelBase.ViewModelFrom(((BasicSettingsPanelUserControlPresentationModelLink)vm.Link).GwFrameSettingsAreaViewModel));

		}

		/// <summary>
		/// Same flow, for the text child; it reaches TextSettingsAreaChanged, the only way that
		/// child is replaced after construction.
		/// </summary>
		private static void TextSettingsAreaChangedCallback(nint data)
		{
			var vm = (BasicSettingsPanelUserControlViewModelBase)ObjectViewModel.ViewModelFrom(data);

			if (vm != null)
				vm.TextSettingsAreaChanged(TextSettingsAreaViewModel.ViewModelFrom(((BasicSettingsPanelUserControlPresentationModelLink)vm.Link).TextSettingsArea));

		}

		#endregion

		#endregion
	}
}
