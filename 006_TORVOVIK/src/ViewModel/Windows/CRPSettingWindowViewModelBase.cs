/*
 * Binds the CRP setting window to a native presentation model through a
 * CRPSettingWindowPresentationModelLink built from a pointer in the constructor. The settings list
 * moves both ways: the setter writes view-model changes into the link, and a static callback reads
 * the link's list back in and raises PropertyChanged. The three commands only forward to the link.
 * ConstructedCallback creates an instance for a native pointer and DestructingCallback disposes
 * it. The callback data allocated in Initialize lets the static methods find the view model again
 * from a pointer.
 */
using GALNENIA.ViewModel.Windows;
using System;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel.Windows
{
	public abstract class CRPSettingWindowViewModelBase : WindowViewModel
	{
		/// <summary>
		/// Guards Dispose so the cleanup below runs once, even if Dispose is called again.
		/// </summary>
		private bool isDisposed_;

		private ObservableCollection<CRPSettingDataViewModel> crpSrttingDatas_;
		/// <summary>
		/// CRP設定データリスト
		/// </summary>
		public ObservableCollection<CRPSettingDataViewModel> CrpSrttingDatas
		{
			get { return crpSrttingDatas_; }
			set
			{
				// ObservableCollection does not override Equals, so this is a reference test:
				// assigning the same instance again does nothing, even if its contents changed.
				if(!Object.Equals(crpSrttingDatas_, value))
				{
					this.CrpSrttingDatasChanged(value);
					var myLink = this.Link as CRPSettingWindowPresentationModelLink;
					if(myLink != null)
					{
						// LinksFrom turns an empty collection into null, so clearing the list
						// sends null to the link rather than an empty list.
						myLink.CrpSrttingDatas = CRPSettingDataViewModel.LinksFrom(value);
					}
				}
			}
		}
		/// <summary>
		/// Stores and notifies only; unlike the setter it writes nothing to the link, which is why
		/// the list-changed callback uses it for changes that came from the link.
		/// </summary>
		public void CrpSrttingDatasChanged(ObservableCollection<CRPSettingDataViewModel> crpSrttingDatas)
		{
			this.crpSrttingDatas_ = crpSrttingDatas;
			this.RaisePropertyChanged("CrpSrttingDatas");
		}

		private RelayCommand setDRPSettingCommand_;
		/// <summary>
		/// DRP設定決定コマンド
		/// </summary>
		public RelayCommand SetDRPSettingCommand
		{
			// Created on first read and kept until Dispose; the other two commands follow the same
			// pattern.
			get { return setDRPSettingCommand_ ?? (setDRPSettingCommand_ =
				new RelayCommand(new Action<object>(this.SetDRPSettingExecute))); }
		}
		/// <summary>
		/// The parameter is ignored; once Dispose has set Link to null, the command does nothing.
		/// </summary>
		protected void SetDRPSettingExecute(object param)
		{
			var myLink = this.Link as CRPSettingWindowPresentationModelLink;
			if(myLink != null)
			{
				myLink.SetDRPSetting();
			}
		}

		private RelayCommand cancelDRPSettingCommand_;
		/// <summary>
		/// DRP設定キャンセルコマンド
		/// </summary>
		public RelayCommand CancelDRPSettingCommand
		{
			get { return cancelDRPSettingCommand_ ?? (cancelDRPSettingCommand_ =
				new RelayCommand(new Action<object>(this.CancelDRPSettingExecute))); }
		}
		protected void CancelDRPSettingExecute(object param)
		{
			var myLink = this.Link as CRPSettingWindowPresentationModelLink;
			if(myLink != null)
			{
				myLink.CancelDRPSetting();
			}
		}

		private RelayCommand systemDidChangeMonitorProfileCommand_;
		/// <summary>
		/// モニタープロファイル変更通知コマンド
		/// </summary>
		public RelayCommand SystemDidChangeMonitorProfileCommand
		{
			get { return systemDidChangeMonitorProfileCommand_ ?? (systemDidChangeMonitorProfileCommand_ =
				new RelayCommand(new Action<object>(this.SystemDidChangeMonitorProfileExecute))); }
		}
		protected void SystemDidChangeMonitorProfileExecute(object param)
		{
			var myLink = this.Link as CRPSettingWindowPresentationModelLink;
			if(myLink != null)
			{
				myLink.SystemDidChangeMonitorProfile();
			}
		}

		/// <summary>
		/// The pointer identifies the native presentation model and is wrapped in a link before
		/// anything else is set up.
		/// </summary>
		public CRPSettingWindowViewModelBase(IntPtr presentationModel)
		{
			var link = new CRPSettingWindowPresentationModelLink(presentationModel);
			this.Initialize(link);
		}

		private void Initialize(CRPSettingWindowPresentationModelLink link)
		{
			// Link is assigned first; the callback data is then allocated from this view model and
			// the link and stored on the link, where ViewModelFrom(link) reads it back.
			this.Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			// The initial list goes straight into the field, so no PropertyChanged is raised and
			// nothing is written back to the link.
			crpSrttingDatas_ = CRPSettingDataViewModel.ViewModelsFrom(link.CrpSrttingDatas);
		}

		/// <summary>
		/// Managed references and commands are released only when disposing is true;
		/// FreeCallbackData runs in both cases, and base.Dispose is called on every call, repeats
		/// included.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(!isDisposed_)
			{
				if(disposing)
				{
					crpSrttingDatas_ = null;

					if(setDRPSettingCommand_ != null)
					{
						setDRPSettingCommand_.Dispose();
						setDRPSettingCommand_ = null;
					}

					if(cancelDRPSettingCommand_ != null)
					{
						cancelDRPSettingCommand_.Dispose();
						cancelDRPSettingCommand_ = null;
					}

					if(systemDidChangeMonitorProfileCommand_ != null)
					{
						systemDidChangeMonitorProfileCommand_.Dispose();
						systemDidChangeMonitorProfileCommand_ = null;
					}
					selfPointer_ = null;
					this.Link = null;
				}
				FreeCallbackData();
				isDisposed_ = true;
			}

			base.Dispose(disposing);
		}

		public static CRPSettingWindowViewModel ViewModelFrom(CRPSettingWindowPresentationModelLink link)
		{
			if(link == null)
			{
				return null;
			}
			// A null link gives null; otherwise the object the callback data maps to is returned,
			// cast to the concrete type.
			return (CRPSettingWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Never returns null: null or empty input gives an empty collection, and links with no
		/// view model are skipped, so the result can be shorter than the input.
		/// </summary>
		public static ObservableCollection<CRPSettingWindowViewModel> ViewModelsFrom(ObservableCollection<CRPSettingWindowPresentationModelLink> links)
		{
			if(links == null || links.Count == 0)
			{
				return new ObservableCollection<CRPSettingWindowViewModel>();
			}
			var viewModels = new ObservableCollection<CRPSettingWindowViewModel>();
			foreach(var link in links)
			{
				var viewModel = ViewModelFrom(link);
				if(viewModel != null)
				{
					viewModels.Add(viewModel);
				}
			}
			return viewModels;
		}
		/// <summary>
		/// Unlike ViewModelsFrom, null or empty input gives null; each Link is added as is, so a
		/// view model whose Link is null adds a null entry.
		/// </summary>
		public static ObservableCollection<CRPSettingWindowPresentationModelLink> LinksFrom(ObservableCollection<CRPSettingWindowViewModel> viewModels)
		{
			if(viewModels == null || viewModels.Count == 0)
			{
				return null;
			}
			var links = new ObservableCollection<CRPSettingWindowPresentationModelLink>();
			foreach(var viewModel in viewModels)
			{
				links.Add(viewModel.Link as CRPSettingWindowPresentationModelLink);
			}
			return links;
		}

		#region delegates

		/// <summary>
		/// The callbacks below are private and referenced only here, so this registration is the
		/// only way they get invoked.
		/// </summary>
		public static void InstallDelegates()
		{
			CRPSettingWindowPresentationModelLink.CallbackDelegate constructedDelegate = ConstructedCallback;
			CRPSettingWindowPresentationModelLink.InstallConstructedDelegate(constructedDelegate);
			CRPSettingWindowPresentationModelLink.CallbackDelegate destructingDelegate = DestructingCallback;
			CRPSettingWindowPresentationModelLink.InstallDestructingDelegate(destructingDelegate);
			CRPSettingWindowPresentationModelLink.CallbackDelegate crpSrttingDatasChangedDelegate = CrpSrttingDatasChangedCallback;
			CRPSettingWindowPresentationModelLink.InstallCrpSrttingDatasChangedDelegate(crpSrttingDatasChangedDelegate);
		}

		#region callbacks

		private static void ConstructedCallback(IntPtr data)
		{
			var viewModel = new CRPSettingWindowViewModel(data);
			// The flag is cleared here and set back only in DestructingCallback, just before
			// Dispose, so it covers the span between the two native notifications.
			viewModel.AcceptsGarbageCollection = false;
		}
		private static void DestructingCallback(IntPtr data)
		{
			// A pointer that maps to no view model is ignored.
			var viewModel = (CRPSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}
		private static void CrpSrttingDatasChangedCallback(IntPtr data)
		{
			var viewModel = (CRPSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// Rebuilds the list from the link each time, replacing the collection instance,
				// and goes through CrpSrttingDatasChanged so the list is not pushed back to the
				// link.
				viewModel.CrpSrttingDatasChanged(CRPSettingDataViewModel.ViewModelsFrom(((CRPSettingWindowPresentationModelLink)viewModel.Link).CrpSrttingDatas));
			}
		}
		#endregion

		#endregion
	}
}
