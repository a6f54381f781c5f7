/*
 * Mirrors a native paper-size settings presentation model, reached through a link object that
 * wraps a pointer, as bindable properties and commands. Values flow both ways. A property setter
 * calls its virtual ...Changed hook to store the value and notify, then writes the value to the
 * link. A native change arrives through a static callback installed by InstallDelegates. That
 * callback finds the view model from the callback data and calls the same hook, without writing
 * back. The constructor copies the link's initial values, and Dispose releases commands, the link
 * and the callback data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel.Windows
{
	public abstract class PaperSizeSettingWindowViewModelBase : WindowViewModel
	{
		#region メンバ変数
		private bool isDisposed_;

		/// <summary>
		/// These backing fields are written only by the ...Changed hooks, Initialize and Dispose.
		/// Native callbacks can therefore update them without echoing the value back to the link.
		/// </summary>
		private ObservableCollection<PaperSizeDataViewModel> paperSizes_;
		private int selectedIndex_;

		private PaperSizeEditWindowViewModel paperSizeEditWindow_;

		private bool hasEdited_;
		#endregion

		#region コマンド

		#region コマンド属性
		/// <summary>
		/// Each command is created on first access and reused afterwards. Its Execute method
		/// forwards to the matching link method and does nothing when Link is not a paper-size
		/// settings link.
		/// </summary>
		private RelayCommand commitCommand_;
		public RelayCommand CommitCommand
		{
			get
			{
				return commitCommand_ ?? (commitCommand_ = new RelayCommand(CommitExecute));
			}
		}

		protected void CommitExecute(object param)
		{
			(Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)?.Commit();
		}
		private RelayCommand cancelCommand_;
		public RelayCommand CancelCommand
		{
			get
			{
				return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(CancelExecute));
			}
		}

		protected void CancelExecute(object param)
		{
			(Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)?.Cancel();
		}
		private RelayCommand addCommand_;
		public RelayCommand AddCommand
		{
			get
			{
				return addCommand_ ?? (addCommand_ = new RelayCommand(AddExecute));
			}
		}

		protected void AddExecute(object param)
		{
			(Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)?.Add();
		}
		private RelayCommand editCommand_;
		public RelayCommand EditCommand
		{
			get
			{
				return editCommand_ ?? (editCommand_ = new RelayCommand(EditExecute));
			}
		}

		protected void EditExecute(object param)
		{
			(Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)?.Edit();
		}
		private RelayCommand removeCommand_;
		public RelayCommand RemoveCommand
		{
			get
			{
				return removeCommand_ ?? (removeCommand_ = new RelayCommand(RemoveExecute));
			}
		}

		protected void RemoveExecute(object param)
		{
			(Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)?.Remove();
		}
		private RelayCommand openPaperSizeEditWindowCommand_;
		public RelayCommand OpenPaperSizeEditWindowCommand
		{
			get
			{
				return openPaperSizeEditWindowCommand_ ?? (openPaperSizeEditWindowCommand_ = new RelayCommand(OpenPaperSizeEditWindowExecute));
			}
		}

		protected void OpenPaperSizeEditWindowExecute(object param)
		{
			(Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)?.OpenPaperSizeEditWindow();
		}
		#endregion

		#endregion

		#region プロパティ

		public ObservableCollection<PaperSizeDataViewModel> PaperSizes
		{
			get => paperSizes_;
			set
			{
				// The equality check skips redundant updates. The hook runs before the link is
				// written, so an override sees the new field value while the link still holds the
				// old one.
				if (!object.Equals(paperSizes_, value))
				{
					PaperSizesChanged(value);
					var link = Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink;
					if (link != null)
					{
						link.PaperSizes = PaperSizeDataViewModelBase.LinksFrom(value);
					}
				}
			}
		}
		/// <summary>
		/// The native callback also calls this hook. It stores the value without touching the link,
		/// which keeps a native change from being echoed back. Overrides should call the base first
		/// so the field is set before they read it.
		/// </summary>
		public virtual void PaperSizesChanged(ObservableCollection<PaperSizeDataViewModel> paperSizes)
		{
			paperSizes_ = paperSizes;

			RaisePropertyChanged(nameof(PaperSizes));
		}

		public int SelectedIndex
		{
			get => selectedIndex_;
			set
			{
				// Boxed ints compare by value here, so assigning the current index is a no-op.
				if (!object.Equals(selectedIndex_, value))
				{
					SelectedIndexChanged(value);
					var link = Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink;
					if (link != null)
					{
						link.SelectedIndex = value;
					}
				}
			}
		}
		public virtual void SelectedIndexChanged(int selectedIndex)
		{
			selectedIndex_ = selectedIndex;

			RaisePropertyChanged(nameof(SelectedIndex));
		}

		public PaperSizeEditWindowViewModel PaperSizeEditWindow
		{
			get => paperSizeEditWindow_;
			set
			{
				if (!object.Equals(paperSizeEditWindow_, value))
				{
					PaperSizeEditWindowChanged(value);
					var link = Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink;
					if (link != null)
					{
						// When the edit window is cleared, value?.Link yields null and the link's
						// edit window is reset as well. A non-null view model whose Link is
						// another type makes the cast throw.
						link.PaperSizeEditWindow = (GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)value?.Link;
					}
				}
			}
		}
		public virtual void PaperSizeEditWindowChanged(PaperSizeEditWindowViewModel paperSizeEditWindow)
		{
			paperSizeEditWindow_ = paperSizeEditWindow;

			RaisePropertyChanged(nameof(PaperSizeEditWindow));
		}

		public bool HasEdited
		{
			get => hasEdited_;
			set
			{
				if (!object.Equals(hasEdited_, value))
				{
					HasEditedChanged(value);
					var link = Link as GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink;
					if (link != null)
					{
						link.HasEdited = value;
					}
				}
			}
		}
		public virtual void HasEditedChanged(bool hasEdited)
		{
			hasEdited_ = hasEdited;

			RaisePropertyChanged(nameof(HasEdited));
		}

		#endregion
		#region 初期化・終了

		/// <summary>
		/// Wraps the native pointer in a new link and loads the initial state from it.
		/// </summary>
		public PaperSizeSettingWindowViewModelBase(System.IntPtr presentationModel)
		{
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink link = new GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink(presentationModel);
			Initialize(link);
		}

		private void Initialize(GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink link)
		{
			Link = link;
			// This callback data is what ViewModelFrom and the static callbacks resolve back to
			// this instance. Link is assigned first so the instance and its link are paired.
			link.CallbackData = AllocCallbackData(this, link);

			// The fields are assigned directly rather than through the setters. Construction
			// therefore raises no notifications and writes nothing back to the link.
			paperSizes_ = PaperSizeDataViewModelBase.ViewModelsFrom(link.PaperSizes);
			selectedIndex_ = link.SelectedIndex;

			paperSizeEditWindow_ = PaperSizeEditWindowViewModelBase.ViewModelFrom(link.PaperSizeEditWindow);

			hasEdited_ = link.HasEdited;

		}

		/// <summary>
		/// Commands and managed references are released only when disposing is true.
		/// FreeCallbackData runs whether or not disposing is true, and the isDisposed_ guard makes
		/// repeated calls skip straight to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					paperSizes_ = null;

					paperSizeEditWindow_ = null;

					if (commitCommand_ != null)
					{
						commitCommand_.Dispose();
						commitCommand_ = null;
					}
					if (cancelCommand_ != null)
					{
						cancelCommand_.Dispose();
						cancelCommand_ = null;
					}
					if (addCommand_ != null)
					{
						addCommand_.Dispose();
						addCommand_ = null;
					}
					if (editCommand_ != null)
					{
						editCommand_.Dispose();
						editCommand_ = null;
					}
					if (removeCommand_ != null)
					{
						removeCommand_.Dispose();
						removeCommand_ = null;
					}
					if (openPaperSizeEditWindowCommand_ != null)
					{
						openPaperSizeEditWindowCommand_.Dispose();
						openPaperSizeEditWindowCommand_ = null;
					}

					//さいごに
					selfPointer_ = null;
					// Link is cleared only after the commands are disposed.
					Link = null;
				}

				FreeCallbackData();

				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 変換

		/// <summary>
		/// Resolves the instance through the link's callback data. The cast throws if that data
		/// belongs to a view model of a different type.
		/// </summary>
		public static PaperSizeSettingWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink link)
		{
			if (link == null)
				return null;
			else
				return (PaperSizeSettingWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Returns an empty collection for null or empty input, and skips links whose callback data
		/// resolves to null.
		/// </summary>
		public static ObservableCollection<PaperSizeSettingWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink> links)
		{
			if (links == null ||
				links.Count == 0)
			{
				return new ObservableCollection<PaperSizeSettingWindowViewModel>();
			}

			ObservableCollection<PaperSizeSettingWindowViewModel> viewModels = new ObservableCollection<PaperSizeSettingWindowViewModel>();
			foreach (var link in links)
			{
				PaperSizeSettingWindowViewModel viewModel = ViewModelFrom(link);
				if (viewModel != null)
				{
					viewModels.Add(viewModel);
				}
			}
			return viewModels;
		}

		/// <summary>
		/// Unlike ViewModelsFrom, this returns null rather than an empty collection for null or
		/// empty input. Each element's Link is cast, so a view model with a different link type
		/// throws.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink> LinksFrom(ObservableCollection<PaperSizeSettingWindowViewModel> viewModels)
		{
			if (viewModels == null ||
				viewModels.Count == 0)
			{
				return null;
			}

			ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink>();
			foreach (var viewModel in viewModels)
			{
				links.Add((GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)viewModel.Link);
			}
			return links;
		}
		#endregion

		#region デリゲートインストール

		/// <summary>
		/// Registers the static callbacks on the link type, so native construction, destruction and
		/// property changes reach the managed view models.
		/// </summary>
		public static void InstallDelegates()
		{
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink.InstallPaperSizesChangedDelegate(PaperSizesChangedCallback);
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink.InstallSelectedIndexChangedDelegate(SelectedIndexChangedCallback);
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink.InstallPaperSizeEditWindowChangedDelegate(PaperSizeEditWindowChangedCallback);
			GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink.InstallHasEditedChangedDelegate(HasEditedChangedCallback);
		}

		/// <summary>
		/// Creating the view model is enough to register it, through the callback data allocated in
		/// Initialize. It is marked as not accepting garbage collection until DestructingCallback
		/// sets the flag back and disposes it.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			PaperSizeSettingWindowViewModel viewModel = new PaperSizeSettingWindowViewModel(data);
			viewModel.AcceptsGarbageCollection = false;
		}

		private static void DestructingCallback(IntPtr data)
		{
			// A null lookup is ignored, so a destruct for an unknown or already freed model does
			// nothing.
			PaperSizeSettingWindowViewModelBase viewModel = (PaperSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;      //デストラクトしちゃう
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Each change callback re-reads the new value from the link and passes it only to the
		/// hook, not the setter, so nothing is written back. The null-conditional call makes an
		/// unknown pointer a no-op.
		/// </summary>
		private static void PaperSizesChangedCallback(IntPtr data)
		{
			PaperSizeSettingWindowViewModelBase viewModel = (PaperSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			viewModel?.PaperSizesChanged(PaperSizeDataViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)viewModel.Link).PaperSizes));
		}

		private static void SelectedIndexChangedCallback(IntPtr data)
		{
			PaperSizeSettingWindowViewModelBase viewModel = (PaperSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			viewModel?.SelectedIndexChanged(((GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)viewModel.Link).SelectedIndex);
		}

		private static void PaperSizeEditWindowChangedCallback(IntPtr data)
		{
			PaperSizeSettingWindowViewModelBase viewModel = (PaperSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			viewModel?.PaperSizeEditWindowChanged(PaperSizeEditWindowViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)viewModel.Link).PaperSizeEditWindow));
		}

		private static void HasEditedChangedCallback(IntPtr data)
		{
			PaperSizeSettingWindowViewModelBase viewModel = (PaperSizeSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			viewModel?.HasEditedChanged(((GALNENIA.ViewModel.Windows.PaperSizeSettingWindowPresentationModelLink)viewModel.Link).HasEdited);
		}
		#endregion
	}
}
