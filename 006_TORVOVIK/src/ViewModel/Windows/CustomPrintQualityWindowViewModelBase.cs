/*
 * View model for the custom print quality window, bound to a native presentation model through a
 * CustomPrintQualityWindowPresentationModelLink. The quality list and the selected index are
 * mirrored with the link: the setters push values out, and static callbacks pull the link's values
 * in through the virtual Changed methods, which a subclass can override to derive further state.
 * The name, item number and five level flags live only in this view model and are never sent to
 * the link. The OK and Cancel commands forward to the link. ConstructedCallback and
 * DestructingCallback create and dispose instances for native pointers.
 */
using GALNENIA.ViewModel.Windows;
using System;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel.Windows
{
	public abstract class CustomPrintQualityWindowViewModelBase : WindowViewModel
	{
		/// <summary>
		/// Keeps this level's cleanup to a single run, separate from any subclass's own flag.
		/// </summary>
		private bool isDisposed_;

		private ObservableCollection<PrintQualityInfoViewModel> customPrintQualities_;
		/// <summary>
		/// カスタム画質リスト
		/// </summary>
		public ObservableCollection<PrintQualityInfoViewModel> CustomPrintQualities
		{
			get { return customPrintQualities_; }
			set
			{
				// A reference comparison: reassigning the same collection instance does nothing.
				if(!Object.Equals(customPrintQualities_, value))
				{
					this.CustomPrintQualitiesChanged(value);
					var myLink = this.Link as CustomPrintQualityWindowPresentationModelLink;
					if(myLink != null)
					{
						// LinksFrom gives null for an empty collection, so the link then receives
						// null.
						myLink.CustomPrintQualities = PrintQualityInfoViewModel.LinksFrom(value);
					}
				}
			}
		}
		/// <summary>
		/// Virtual so a subclass can derive state from the new list; it never writes to the link.
		/// </summary>
		public virtual void CustomPrintQualitiesChanged(ObservableCollection<PrintQualityInfoViewModel> customPrintQualities)
		{
			this.customPrintQualities_ = customPrintQualities;
			this.RaisePropertyChanged("CustomPrintQualities");
		}

        /// <summary>
        /// -1 means no selection until Initialize copies the link's index.
        /// </summary>
        private int currentCustomPrintQualityIndex_ = -1;
        /// <summary>
        /// 現選択カスタム画質インデックス
        /// </summary>
        public int CurrentCustomPrintQualityIndex
		{
			get { return currentCustomPrintQualityIndex_; }
			set
			{
				// The ints are boxed and compared by value, so setting the current index again is
				// a no-op.
				if(!Object.Equals(currentCustomPrintQualityIndex_, value))
				{
					this.CurrentCustomPrintQualityIndexChanged(value);
					var myLink = this.Link as CustomPrintQualityWindowPresentationModelLink;
					if(myLink != null)
					{
						// Pushed to the link after local state and notification, so an override of
						// the Changed method runs before the native side sees the value.
						myLink.CurrentCustomPrintQualityIndex = value;
					}
				}
			}
		}
		public virtual void CurrentCustomPrintQualityIndexChanged(int currentCustomPrintQualityIndex)
		{
			this.currentCustomPrintQualityIndex_ = currentCustomPrintQualityIndex;
			this.RaisePropertyChanged("CurrentCustomPrintQualityIndex");
		}

		/// <summary>
		/// Local display value only; it has no link counterpart and is set by derived code.
		/// </summary>
		private int currentCustomPrintQualityIndexItem_;
		/// <summary>
		/// 現選択カスタム画質インデックスアイテム
		/// </summary>
		public int CurrentCustomPrintQualityIndexItem
		{
			get { return currentCustomPrintQualityIndexItem_; }
			set
			{
				if(!Object.Equals(currentCustomPrintQualityIndexItem_, value))
				{
					this.CurrentCustomPrintQualityIndexItemChanged(value);
				}
			}
		}
		public void CurrentCustomPrintQualityIndexItemChanged(int currentCustomPrintQualityIndexItem)
		{
			this.currentCustomPrintQualityIndexItem_ = currentCustomPrintQualityIndexItem;
			this.RaisePropertyChanged("CurrentCustomPrintQualityIndexItem");
		}

		/// <summary>
		/// Local only, like the item number; the link never sees it.
		/// </summary>
		private string currentPrintQualityName_;
		/// <summary>
		/// 現在のプリント画質名称
		/// </summary>
		public string CurrentPrintQualityName
		{
			get { return currentPrintQualityName_; }
			set
			{
				if(!Object.Equals(currentPrintQualityName_, value))
				{
					this.CurrentPrintQualityNameChanged(value);
				}
			}
		}
		public void CurrentPrintQualityNameChanged(string currentPrintQualityName)
		{
			this.currentPrintQualityName_ = currentPrintQualityName;
			this.RaisePropertyChanged("CurrentPrintQualityName");
		}

		/// <summary>
		/// The five level flags are local, change only through their Changed methods, and raise one
		/// PropertyChanged each.
		/// </summary>
		private bool isPrintQualityLevel1Enable_;
		public bool IsPrintQualityLevel1Enable
		{
			get { return isPrintQualityLevel1Enable_; }
			set
			{
				if(!Object.Equals(isPrintQualityLevel1Enable_, value))
				{
					this.IsPrintQualityLevel1EnableChanged(value);
				}
			}
		}
		public void IsPrintQualityLevel1EnableChanged(bool isPrintQualityLevel1Enable)
		{
			this.isPrintQualityLevel1Enable_ = isPrintQualityLevel1Enable;
			this.RaisePropertyChanged("IsPrintQualityLevel1Enable");
		}

		private bool isPrintQualityLevel2Enable_;
		public bool IsPrintQualityLevel2Enable
		{
			get { return isPrintQualityLevel2Enable_; }
			set
			{
				if(!Object.Equals(isPrintQualityLevel2Enable_, value))
				{
					this.IsPrintQualityLevel2EnableChanged(value);
				}
			}
		}
		public void IsPrintQualityLevel2EnableChanged(bool isPrintQualityLevel2Enable)
		{
			this.isPrintQualityLevel2Enable_ = isPrintQualityLevel2Enable;
			this.RaisePropertyChanged("IsPrintQualityLevel2Enable");
		}

		private bool isPrintQualityLevel3Enable_;
		public bool IsPrintQualityLevel3Enable
		{
			get { return isPrintQualityLevel3Enable_; }
			set
			{
				if(!Object.Equals(isPrintQualityLevel3Enable_, value))
				{
					this.IsPrintQualityLevel3EnableChanged(value);
				}
			}
		}
		public void IsPrintQualityLevel3EnableChanged(bool isPrintQualityLevel3Enable)
		{
			this.isPrintQualityLevel3Enable_ = isPrintQualityLevel3Enable;
			this.RaisePropertyChanged("IsPrintQualityLevel3Enable");
		}

		private bool isPrintQualityLevel4Enable_;
		public bool IsPrintQualityLevel4Enable
		{
			get { return isPrintQualityLevel4Enable_; }
			set
			{
				if(!Object.Equals(isPrintQualityLevel4Enable_, value))
				{
					this.IsPrintQualityLevel4EnableChanged(value);
				}
			}
		}
		public void IsPrintQualityLevel4EnableChanged(bool isPrintQualityLevel4Enable)
		{
			this.isPrintQualityLevel4Enable_ = isPrintQualityLevel4Enable;
			this.RaisePropertyChanged("IsPrintQualityLevel4Enable");
		}

		private bool isPrintQualityLevel5Enable_;
		public bool IsPrintQualityLevel5Enable
		{
			get { return isPrintQualityLevel5Enable_; }
			set
			{
				if(!Object.Equals(isPrintQualityLevel5Enable_, value))
				{
					this.IsPrintQualityLevel5EnableChanged(value);
				}
			}
		}
		public void IsPrintQualityLevel5EnableChanged(bool isPrintQualityLevel5Enable)
		{
			this.isPrintQualityLevel5Enable_ = isPrintQualityLevel5Enable;
			this.RaisePropertyChanged("IsPrintQualityLevel5Enable");
		}

		/// <summary>
		/// Created on first read and disposed in Dispose, as is the Cancel command.
		/// </summary>
		private RelayCommand oKCommand_;
		/// <summary>
		/// OKボタンコマンド
		/// </summary>
		public RelayCommand OKCommand
		{
			get { return oKCommand_ ?? (oKCommand_ =
				new RelayCommand(new Action<object>(this.OKExecute))); }
		}
		/// <summary>
		/// The parameter is ignored; with no link, as after Dispose, nothing happens.
		/// </summary>
		protected void OKExecute(object param)
		{
			var myLink = this.Link as CustomPrintQualityWindowPresentationModelLink;
			if(myLink != null)
			{
				myLink.OK();
			}
		}

		private RelayCommand cancelCommand_;
		/// <summary>
		/// Cancelボタンコマンド
		/// </summary>
		public RelayCommand CancelCommand
		{
			get { return cancelCommand_ ?? (cancelCommand_ =
				new RelayCommand(new Action<object>(this.CancelExecute))); }
		}
		protected void CancelExecute(object param)
		{
			var myLink = this.Link as CustomPrintQualityWindowPresentationModelLink;
			if(myLink != null)
			{
				myLink.Cancel();
			}
		}

		/// <summary>
		/// The native pointer is wrapped in a link before Initialize sets up the rest.
		/// </summary>
		public CustomPrintQualityWindowViewModelBase(IntPtr presentationModel)
		{
			var link = new CustomPrintQualityWindowPresentationModelLink(presentationModel);
			this.Initialize(link);
		}

		private void Initialize(CustomPrintQualityWindowPresentationModelLink link)
		{
			// Link is set before the callback data is allocated and stored on the link, which
			// later lets ViewModelFrom(link) find this instance.
			this.Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			// Fields are set directly rather than through the virtual Changed methods, so no
			// PropertyChanged is raised and no override runs at construction. The name, item
			// number and level flags keep their defaults until a change arrives.
			customPrintQualities_ = PrintQualityInfoViewModel.ViewModelsFrom(link.CustomPrintQualities);
			currentCustomPrintQualityIndex_ = link.CurrentCustomPrintQualityIndex;
		}

		/// <summary>
		/// Managed cleanup only when disposing is true; FreeCallbackData runs either way, and
		/// base.Dispose is called on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(!isDisposed_)
			{
				if(disposing)
				{
					customPrintQualities_ = null;

					if(oKCommand_ != null)
					{
						oKCommand_.Dispose();
						oKCommand_ = null;
					}

					if(cancelCommand_ != null)
					{
						cancelCommand_.Dispose();
						cancelCommand_ = null;
					}
					selfPointer_ = null;
					this.Link = null;
				}
				FreeCallbackData();
				isDisposed_ = true;
			}

			base.Dispose(disposing);
		}

		public static CustomPrintQualityWindowViewModel ViewModelFrom(CustomPrintQualityWindowPresentationModelLink link)
		{
			if(link == null)
			{
				return null;
			}
			// The cast assumes the callback data maps to the concrete type; a null link gives
			// null.
			return (CustomPrintQualityWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Null or empty input gives an empty collection, never null, and links that map to no view
		/// model are dropped.
		/// </summary>
		public static ObservableCollection<CustomPrintQualityWindowViewModel> ViewModelsFrom(ObservableCollection<CustomPrintQualityWindowPresentationModelLink> links)
		{
			if(links == null || links.Count == 0)
			{
				return new ObservableCollection<CustomPrintQualityWindowViewModel>();
			}
			var viewModels = new ObservableCollection<CustomPrintQualityWindowViewModel>();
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
		/// Null or empty input gives null; a view model with no link contributes a null entry.
		/// </summary>
		public static ObservableCollection<CustomPrintQualityWindowPresentationModelLink> LinksFrom(ObservableCollection<CustomPrintQualityWindowViewModel> viewModels)
		{
			if(viewModels == null || viewModels.Count == 0)
			{
				return null;
			}
			var links = new ObservableCollection<CustomPrintQualityWindowPresentationModelLink>();
			foreach(var viewModel in viewModels)
			{
				links.Add(viewModel.Link as CustomPrintQualityWindowPresentationModelLink);
			}
			return links;
		}

		#region delegates

		/// <summary>
		/// Registers four callbacks: construct, destruct, list changed and index changed.
		/// </summary>
		public static void InstallDelegates()
		{
			CustomPrintQualityWindowPresentationModelLink.CallbackDelegate constructedDelegate = ConstructedCallback;
			CustomPrintQualityWindowPresentationModelLink.InstallConstructedDelegate(constructedDelegate);
			CustomPrintQualityWindowPresentationModelLink.CallbackDelegate destructingDelegate = DestructingCallback;
			CustomPrintQualityWindowPresentationModelLink.InstallDestructingDelegate(destructingDelegate);
			CustomPrintQualityWindowPresentationModelLink.CallbackDelegate customPrintQualitiesChangedDelegate = CustomPrintQualitiesChangedCallback;
			CustomPrintQualityWindowPresentationModelLink.InstallCustomPrintQualitiesChangedDelegate(customPrintQualitiesChangedDelegate);
			CustomPrintQualityWindowPresentationModelLink.CallbackDelegate currentCustomPrintQualityIndexChangedDelegate = CurrentCustomPrintQualityIndexChangedCallback;
			CustomPrintQualityWindowPresentationModelLink.InstallCurrentCustomPrintQualityIndexChangedDelegate(currentCustomPrintQualityIndexChangedDelegate);
		}

		#region callbacks

		private static void ConstructedCallback(IntPtr data)
		{
			var viewModel = new CustomPrintQualityWindowViewModel(data);
			// Cleared here and restored only in DestructingCallback, just before disposal.
			viewModel.AcceptsGarbageCollection = false;
		}
		private static void DestructingCallback(IntPtr data)
		{
			var viewModel = (CustomPrintQualityWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}
		/// <summary>
		/// The list is rebuilt from the link on each notification, and the virtual Changed method
		/// lets a subclass recompute dependent state without echoing back to the link.
		/// </summary>
		private static void CustomPrintQualitiesChangedCallback(IntPtr data)
		{
			var viewModel = (CustomPrintQualityWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.CustomPrintQualitiesChanged(PrintQualityInfoViewModel.ViewModelsFrom(((CustomPrintQualityWindowPresentationModelLink)viewModel.Link).CustomPrintQualities));
			}
		}
		private static void CurrentCustomPrintQualityIndexChangedCallback(IntPtr data)
		{
			var viewModel = (CustomPrintQualityWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The index comes from the link and goes through the virtual Changed method, so an
				// override can update dependent values such as the name.
				viewModel.CurrentCustomPrintQualityIndexChanged(((CustomPrintQualityWindowPresentationModelLink)viewModel.Link).CurrentCustomPrintQualityIndex);
			}
		}
		#endregion

		#endregion
	}
}
