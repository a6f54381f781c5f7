/*
 * Mirrors one print-purpose setting, which carries only a name, between the presentation-model
 * side and a bindable view model in both directions. InstallDelegates registers static callbacks
 * on PrintPurposeSettingPresentationModelLink, and the construction callback creates an instance
 * bound to a link that copies the name. A name-change callback pushes link values in through
 * NameChanged, while the Name setter updates the local value and writes it to the link.
 */
namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// 印刷目的設定情報の描画更新.<br/>
	/// </summary>
	public class PrintPurposeSettingViewModel
		: ObjectViewModel
	{
		/// <summary>Dispose済みフラグ</summary>
		private bool isDisposed_ = false;

		/// <summary>
		/// 名前.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name_;
			}
			set
			{
				// object.Equals handles null on either side. Setting "A" while the name is "A"
				// does nothing at all: no notification and no write to the link.
				if(object.Equals(this.name_, value) != true)
				{
					// NameChanged runs first, so the field and notification are updated before the
					// link is written.
					NameChanged(value);
					var link = (GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink)Link;
					// After Dispose, Link is null and the cast yields null, so only the local
					// field changes.
					if(link != null) { link.Name = value; }
				}
			}
		}
		/// <summary>名前</summary>
		private string name_;

		/// <summary>
		/// 名前変更の描画更新.
		/// </summary>
		/// <param name="name">名前</param>
		public void NameChanged(string name)
		{
			this.name_ = name;
			RaisePropertyChanged("Name");
		}

		/// <summary>
		/// 印刷目的設定情報のコンストラクタ
		/// </summary>
		/// <param name="presentationModel">印刷目的設定情報のプレゼンテーションモデルのポインタ</param>
		public PrintPurposeSettingViewModel(System.IntPtr presentationModel)
		{
			GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink link = new GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// 印刷目的設定情報を初期化します。
		/// </summary>
		/// <param name="link">印刷目的設定情報リンク</param>
		private void Initialize(GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink link)
		{
			// Link and CallbackData are set before the name is read, because every lookup of this
			// instance goes through that callback data.
			this.Link = link;
			link.CallbackData = AllocCallbackData(this, link);

			// The name is assigned directly, so construction raises no notification and does not
			// write back to the link.
			this.name_ = link.Name;
		}

		//==========================================================
		// オーバーライド void Dispose(bool disposing)
		//==========================================================
		/// <summary>
		/// 印刷目的設定情報のデストラクタ.
		/// </summary>
		/// <param name="disposing">trueを指定するとUI側のリソースは解放されます。<br/>
		/// UI側のGCから呼ばれた場合は、falseを指定してください。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// A second Dispose call skips clearing and FreeCallbackData but still calls
			// base.Dispose.
			if (this.isDisposed_ == false)
			{
				if (disposing == true)
				{
					#region Remove you codes in the range.
					//----------------------
					// オブジェクト解放
					//----------------------
					this.selfPointer_	= null;

					Link				= null;
					#endregion
				}
				//----------------------
				// 割り当てたメモリ解放
				//----------------------
				FreeCallbackData();

				this.isDisposed_ = true;
			}

			base.Dispose(disposing);
		}

		//==========================================================
		// ViewModelFrom
		//==========================================================
		/// <summary>
		/// (内部用)印刷目的設定情報を、ビューモデル基本クラスに変換します。
		/// </summary>
		/// <param name="link">印刷目的設定情報リンク</param>
		/// <returns>印刷目的設定情報ビューモデル基本クラス</returns>
		public static TORVOVIK.ViewModel.PrintPurposeSettingViewModel ViewModelFrom(GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink link)
		{
			if(link == null) { return null; }

			// A null lookup result stays null through the cast; an object of another type makes it
			// throw.
			return (TORVOVIK.ViewModel.PrintPurposeSettingViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// (内部用)印刷目的設定情報コレクションを、ビューモデル基本コレクションに変換します。
		/// </summary>
		/// <param name="links">印刷目的設定情報リンクコレクション</param>
		/// <returns>印刷目的設定情報ビューモデル基本クラスコレクション</returns>
		public static System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintPurposeSettingViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink> links)
		{
			if((links == null) || (links.Count == 0))
			{
				// A null or empty input returns a new empty collection rather than null.
				return new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintPurposeSettingViewModel>();
			}

			System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintPurposeSettingViewModel> viewModels = new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintPurposeSettingViewModel>();
			// Order is kept, and links that map to no view model are left out.
			foreach(var link in links)
			{
				var viewModel = TORVOVIK.ViewModel.PrintPurposeSettingViewModel.ViewModelFrom(link);
				if(viewModel != null)
				{
					viewModels.Add(viewModel);
				}
			}

			return viewModels;
		}

		/// <summary>
		/// (内部用)印刷目的設定情報コレクションを、リンク基本CLASSコレクションに変換します。
		/// </summary>
		/// <param name="viewModels">印刷目的設定情報ビューモデル基本クラスコレクション</param>
		/// <returns>印刷目的設定情報リンクコレクション</returns>
		public static System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintPurposeSettingViewModel> viewModels)
		{
			// A null or empty input returns null, and every element must be non-null because its
			// Link is read unchecked.
			if((viewModels == null) || (viewModels.Count == 0)) { return null; }

			System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink> links = new System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink>();
			foreach(var viewModel in viewModels)
			{
				links.Add((GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink)viewModel.Link);
			}

			return links;
		}

		//==========================================================
		// 静的メンバ関数
		//==========================================================
		/// <summary>
		/// 印刷目的設定情報の描画更新のイベントデリゲートを登録します。
		/// </summary>
		public static void InstallDelegates()
		{
			// No instance is created or updated for this type until these registrations run.
			GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
		}

		/// <summary>
		/// 印刷目的設定情報が生成された場合の処理.
		/// <br/>
		/// 印刷目的設定情報のインスタンスを生成します。
		/// </summary>
		/// <param name="data">印刷目的設定情報のコールバックデータ</param>
		private static void ConstructedCallback(System.IntPtr data)
		{
			var viewModel = new TORVOVIK.ViewModel.PrintPurposeSettingViewModel(data);
			// This is reset to true in DestructingCallback before Dispose.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// 印刷目的設定情報の消滅前に呼ばれた場合の処理.
		/// <br/>
		/// 印刷目的設定情報のインスタンスを解放します。
		/// </summary>
		/// <param name="data">印刷目的設定情報のコールバックデータ</param>
		private static void DestructingCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PrintPurposeSettingViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// 名前変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">印刷目的設定情報のコールバックデータ</param>
		private static void NameChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PrintPurposeSettingViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// This calls NameChanged rather than the Name setter, so a value that came from
				// the link is not written back to it.
				viewModel.NameChanged(((GALNENIA.ViewModel.PrintPurposeSettingPresentationModelLink)viewModel.Link).Name);
			}
		}
	};
}
