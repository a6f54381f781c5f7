/*
 * Keeps a window view model in step with a presentation model reached through a
 * FavoriteRegisterWindowPresentationModelLink, in both directions. Each property setter stores the
 * value, raises PropertyChanged and then pushes the value to the link. The static callbacks
 * registered by InstallDelegates go the other way: they read the link's current value and call the
 * matching *Changed method, which updates the field and notifies without writing back.
 * ConstructedCallback creates a view model when a model is built and exempts it from garbage
 * collection. DestructingCallback lifts that exemption and disposes it.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
	/// <summary>
	/// お気に入り登録ウィンドウビューモデルベース
	/// </summary>
	public abstract class FavoriteRegisterWindowViewModelBase : WindowViewModel
	{
		/// <summary>
		/// Guards the cleanup in Dispose so it runs once, even though Dispose may be called again.
		/// </summary>
		private bool isDisposed_;

		/// <summary>
		/// These fields mirror the link's values; Initialize fills them from the link, and the
		/// callbacks refresh them.
		/// </summary>
		private string name_;
		private byte maxLengthOfName_;
		private bool isRegisterEnabled_;
		private bool isOK_;
		private RelayCommand okCommand_;
		private RelayCommand cancelCommand_;

		#region 公開インターフェース
		/// <summary>
		/// 名前
		/// </summary>
		public string Name
		{
			get { return name_; }
			// The equality check stops a repeated value from raising PropertyChanged or reaching
			// the link. The field is set before the link, so bound views see the new value even
			// when Link is null after Dispose.
			set { if (!Object.Equals(name_, value)) { NameChanged(value);
			FavoriteRegisterWindowPresentationModelLink link = (FavoriteRegisterWindowPresentationModelLink)Link;
			if (link != null) link.Name = value; } }
		}
		/// <summary>
		/// Nameの変更を処理します
		/// </summary>
		public void NameChanged(string name)
		{
			// Writes only locally and never to the link. This is why the callbacks call it: going
			// through the Name setter would push the value straight back to the model.
			name_ = name;
			RaisePropertyChanged("Name");
		}

		/// <summary>
		/// 名前の最大文字数
		/// </summary>
		public byte MaxLengthOfName
		{
			get { return maxLengthOfName_; }
			// Same pattern as Name; the byte type limits the maximum name length to 0..255.
			set { if (!Object.Equals(maxLengthOfName_, value)) { MaxLengthOfNameChanged(value);
			FavoriteRegisterWindowPresentationModelLink link = (FavoriteRegisterWindowPresentationModelLink)Link;
			if (link != null) link.MaxLengthOfName = value; } }
		}
		/// <summary>
		/// MaxLengthOfNameの変更を処理します
		/// </summary>
		public void MaxLengthOfNameChanged(byte maxLengthOfName)
		{
			maxLengthOfName_ = maxLengthOfName;
			RaisePropertyChanged("MaxLengthOfName");
		}

		/// <summary>
		/// 登録可能フラグ
		/// </summary>
		public bool IsRegisterEnabled
		{
			get { return isRegisterEnabled_; }
			set { if (!Object.Equals(isRegisterEnabled_, value)) { IsRegisterEnabledChanged(value);
			FavoriteRegisterWindowPresentationModelLink link = (FavoriteRegisterWindowPresentationModelLink)Link;
			if (link != null) link.IsRegisterEnabled = value; } }
		}
		/// <summary>
		/// IsRegisterEnabledの変更を処理します
		/// </summary>
		public void IsRegisterEnabledChanged(bool isRegisterEnabled)
		{
			isRegisterEnabled_ = isRegisterEnabled;
			RaisePropertyChanged("IsRegisterEnabled");
		}

		/// <summary>
		/// OKフラグ
		/// </summary>
		public bool IsOK
		{
			get { return isOK_; }
			set { if (!Object.Equals(isOK_, value)) { IsOKChanged(value);
			FavoriteRegisterWindowPresentationModelLink link = (FavoriteRegisterWindowPresentationModelLink)Link;
			if (link != null) link.IsOK = value; } }
		}
		/// <summary>
		/// IsOKの変更を処理します
		/// </summary>
		public void IsOKChanged(bool isOK)
		{
			isOK_ = isOK;
			RaisePropertyChanged("IsOK");
		}

		/// <summary>
		/// OK
		/// </summary>
		public RelayCommand OkCommand
		{
			// Created on first access and reused until Dispose disposes it and clears the field; a
			// later access would create a new one.
			get { return okCommand_ ?? (okCommand_ = new RelayCommand(OkExecute)); }
		}

		/// <summary>
		/// OKを処理します
		/// </summary>
		protected void OkExecute(object param)
		{
			FavoriteRegisterWindowPresentationModelLink link = (FavoriteRegisterWindowPresentationModelLink)Link;
			// Once Dispose has cleared Link, executing the command does nothing.
			if (link != null) link.Ok();
		}

		/// <summary>
		/// CancelCommand
		/// </summary>
		public RelayCommand CancelCommand
		{
			get { return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(CancelExecute)); }
		}

		/// <summary>
		/// Cancelを処理します
		/// </summary>
		protected void CancelExecute(object param)
		{
			FavoriteRegisterWindowPresentationModelLink link = (FavoriteRegisterWindowPresentationModelLink)Link;
			if (link != null) link.Cancel();
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// FavoriteRegisterWindowViewModelBaseクラスの新しいインスタンスを初期化します
		/// </summary>
		public FavoriteRegisterWindowViewModelBase(IntPtr presentationModel)
		{
			// プレゼンテーションモデルリンクを生成します
			FavoriteRegisterWindowPresentationModelLink link = new FavoriteRegisterWindowPresentationModelLink(presentationModel);

			// ViewModelを初期化します
			Initialize(link);
		}

		/// <summary>
		/// ViewModelを初期化します
		/// </summary>
		/// <param name="link">リンク</param>
		private void Initialize(FavoriteRegisterWindowPresentationModelLink link)
		{
			// リンク
			Link = link;

			// コールバックデータ
			link.CallbackData = AllocCallbackData(this, link);

			// プロパティ
			name_ = link.Name;
			// Fields are assigned directly instead of through the properties, so initialization
			// raises no PropertyChanged and writes nothing back to the model.
			maxLengthOfName_ = link.MaxLengthOfName;
			isRegisterEnabled_ = link.IsRegisterEnabled;
			isOK_ = link.IsOK;
		}
		#endregion

		#region 解放

		/// <summary>
		/// オブジェクトで使用されている全てのリソースを解放します
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				// Commands and Link are released only on an explicit Dispose; a finalizer call
				// (disposing false) skips to freeing the callback data.
				if (disposing)
				{
					// コマンドを解放します
					if (okCommand_ != null) { okCommand_.Dispose(); okCommand_ = null; }
					if (cancelCommand_ != null) { cancelCommand_.Dispose(); cancelCommand_ = null; }

					// ポインタ
					selfPointer_ = null;

					// リンク
					Link = null;
				}

				// ハンドル
				FreeCallbackData();

				// Set after FreeCallbackData so that a repeated Dispose does not free the callback
				// data twice.
				isDisposed_ = true;
			}

			// 基本クラスの解放処理を呼び出します
			base.Dispose(disposing);
		}
		#endregion

		#region 変換
		/// <summary>
		/// PModelのリンクからViewModelを取得します
		/// </summary>
		static public FavoriteRegisterWindowViewModel ViewModelFrom(FavoriteRegisterWindowPresentationModelLink link)
		{
			// A null link yields null; otherwise the view model is looked up through the callback
			// data that Initialize stored on the link.
			if (link == null) return null;
			return (FavoriteRegisterWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// PModelのリンクのObservableCollectionからViewModelのObservableCollectionを取得します
		/// </summary>
		static public ObservableCollection<FavoriteRegisterWindowViewModel> ViewModelsFrom(ObservableCollection<FavoriteRegisterWindowPresentationModelLink> links)
		{
			// Null or empty input yields a new empty collection, never null.
			if (links == null || links.Count == 0) return new ObservableCollection<FavoriteRegisterWindowViewModel>();
			ObservableCollection<FavoriteRegisterWindowViewModel> viewModels = new ObservableCollection<FavoriteRegisterWindowViewModel>();
			foreach (FavoriteRegisterWindowPresentationModelLink link in links)
			{
				FavoriteRegisterWindowViewModel viewModel = ViewModelFrom(link);
				// Links that resolve to no view model are skipped. For example, three links where
				// one has been destroyed give a collection of two.
				if (viewModel != null) viewModels.Add(viewModel);
			}
			return viewModels;
		}

		/// <summary>
		/// ViewModelのObservableCollectionからPModelのリンクのObservableCollectionを取得します
		/// </summary>
		static public ObservableCollection<FavoriteRegisterWindowPresentationModelLink> LinksFrom(ObservableCollection<FavoriteRegisterWindowViewModel> viewModels)
		{
			// Unlike ViewModelsFrom, null or empty input yields null rather than an empty
			// collection, so callers must check for null.
			if (viewModels == null || viewModels.Count == 0) return null;
			ObservableCollection<FavoriteRegisterWindowPresentationModelLink> links = new ObservableCollection<FavoriteRegisterWindowPresentationModelLink>();
			foreach (FavoriteRegisterWindowViewModel viewModel in viewModels)
			{
				// Each element's Link is added as is; a disposed view model contributes a null
				// entry.
				links.Add((FavoriteRegisterWindowPresentationModelLink)viewModel.Link);
			}
			return links;
		}
		#endregion

		#region コールバック
		/// <summary>
		/// コールバックデリゲートを登録します
		/// </summary>
		static public void InstallDelegates()
		{
			// Registers one static handler per model event. Each handler identifies the target
			// view model from the data pointer it receives.
			FavoriteRegisterWindowPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			FavoriteRegisterWindowPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			FavoriteRegisterWindowPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
			FavoriteRegisterWindowPresentationModelLink.InstallMaxLengthOfNameChangedDelegate(MaxLengthOfNameChangedCallback);
			FavoriteRegisterWindowPresentationModelLink.InstallIsRegisterEnabledChangedDelegate(IsRegisterEnabledChangedCallback);
			FavoriteRegisterWindowPresentationModelLink.InstallIsOKChangedDelegate(IsOKChangedCallback);
		}

		/// <summary>
		/// モデルから生成された場合のコールバック
		/// </summary>
		static private void ConstructedCallback(IntPtr data)
		{
			// 生成されたPModelに対応するViewModelを生成して扱います.
			// GCの対象外にすることでデストラクタの代わりに破棄処理可能なコールバックを使います.
			FavoriteRegisterWindowViewModel viewModel = new FavoriteRegisterWindowViewModel(data);
			// The new view model is not stored anywhere. Turning off garbage collection keeps it
			// alive until DestructingCallback turns it back on and disposes it.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// モデルの破棄が開始された場合のコールバック
		/// </summary>
		static private void DestructingCallback(IntPtr data)
		{
			FavoriteRegisterWindowViewModelBase viewModel = (FavoriteRegisterWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				// Garbage collection is re-enabled first, so the disposed instance can be
				// collected once nothing else refers to it.
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Nameの変更イベントのコールバック
		/// </summary>
		static private void NameChangedCallback(IntPtr data)
		{
			FavoriteRegisterWindowViewModelBase viewModel = (FavoriteRegisterWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// The new value is read from the link rather than passed in the callback, then
				// applied through NameChanged so it is not echoed back to the model.
				viewModel.NameChanged(((FavoriteRegisterWindowPresentationModelLink)viewModel.Link).Name);
			}
		}

		/// <summary>
		/// MaxLengthOfNameの変更イベントのコールバック
		/// </summary>
		static private void MaxLengthOfNameChangedCallback(IntPtr data)
		{
			FavoriteRegisterWindowViewModelBase viewModel = (FavoriteRegisterWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Same flow as NameChangedCallback, for the maximum name length.
				viewModel.MaxLengthOfNameChanged(((FavoriteRegisterWindowPresentationModelLink)viewModel.Link).MaxLengthOfName);
			}
		}

		/// <summary>
		/// IsRegisterEnabledの変更イベントのコールバック
		/// </summary>
		static private void IsRegisterEnabledChangedCallback(IntPtr data)
		{
			FavoriteRegisterWindowViewModelBase viewModel = (FavoriteRegisterWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Same flow as NameChangedCallback, for the register-enabled flag.
				viewModel.IsRegisterEnabledChanged(((FavoriteRegisterWindowPresentationModelLink)viewModel.Link).IsRegisterEnabled);
			}
		}

		/// <summary>
		/// IsOKの変更イベントのコールバック
		/// </summary>
		static private void IsOKChangedCallback(IntPtr data)
		{
			FavoriteRegisterWindowViewModelBase viewModel = (FavoriteRegisterWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (viewModel != null)
			{
				// Same flow as NameChangedCallback, for the OK flag.
				viewModel.IsOKChanged(((FavoriteRegisterWindowPresentationModelLink)viewModel.Link).IsOK);
			}
		}
		#endregion
	}
}
