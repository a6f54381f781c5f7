/*
 * Mirrors one print-history entry from the presentation-model side into a bindable view model:
 * name, result code, image file name and print time. InstallDelegates registers static callbacks
 * on PrintHistoryInfoPresentationModelLink. The construction callback creates an instance that
 * binds itself to a link and copies the four values, each change callback reads one value back
 * from that link and passes it to the matching ...Changed method, and the destructing callback
 * disposes the instance. All properties are read-only, so values only flow from the link into this
 * class.
 */
namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// 印刷条件情報の描画更新.<br/>
	/// </summary>
	public class PrintHistoryInfoViewModel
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
			// Each ...Changed method stores the value and raises the notification without
			// comparing against the old value; the string must match the property name.
			RaisePropertyChanged("Name");
		}

		/// <summary>
		/// 印刷結果.
		/// </summary>
		public int Result
		{
			get
			{
				return this.result_;
			}
		}
		/// <summary>印刷結果</summary>
		private int result_;

		/// <summary>
		/// 印刷結果変更の描画更新.
		/// </summary>
		/// <param name="result">印刷結果</param>
		public virtual void ResultChanged(int result)
		{
			// ResultChanged is virtual and ResultChangedCallback calls it, so a derived override
			// runs on every result notification; the int is passed through with no interpretation
			// here.
			this.result_ = result;
			RaisePropertyChanged("Result");
		}

		/// <summary>
		/// 表示用画像ファイル名.
		/// </summary>
		public string ImageFileName
		{
			get
			{
				return this.imageFileName_;
			}
		}
		/// <summary>表示用画像ファイル名</summary>
		private string imageFileName_;

		/// <summary>
		/// 表示用画像ファイル名変更の描画更新.
		/// </summary>
		/// <param name="imageFileName">表示用画像ファイル名</param>
		public void ImageFileNameChanged(string imageFileName)
		{
			this.imageFileName_ = imageFileName;
			RaisePropertyChanged("ImageFileName");
		}

		/// <summary>
		/// 印刷日時.
		/// </summary>
		public TORVOVIK.ViewModel.DateTimeViewModel PrintTime
		{
			get
			{
				return this.printTime_;
			}
		}
		/// <summary>印刷日時</summary>
		private TORVOVIK.ViewModel.DateTimeViewModel printTime_;

		/// <summary>
		/// 印刷日時変更の描画更新.
		/// </summary>
		/// <param name="printTime">印刷日時</param>
		public void PrintTimeChanged(DateTimeViewModel printTime)
		{
			// PrintTimeChanged receives an already wrapped DateTimeViewModel; the wrapping happens
			// in Initialize and in PrintTimeChangedCallback.
			this.printTime_ = printTime;
			RaisePropertyChanged("PrintTime");
		}

		/// <summary>
		/// 印刷条件情報のコンストラクタ
		/// </summary>
		/// <param name="presentationModel">印刷条件情報のプレゼンテーションモデルのポインタ</param>
		public PrintHistoryInfoViewModel(System.IntPtr presentationModel)
		{
			// Each constructor call wraps the pointer in a new link before binding this instance
			// to it.
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink link = new GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// 印刷条件情報を初期化します。
		/// </summary>
		/// <param name="link">印刷条件情報リンク</param>
		private void Initialize(GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink link)
		{
			// Link and CallbackData come first, because ViewModelFrom(link) and the static
			// callbacks locate this instance through that callback data.
			this.Link = link;
			link.CallbackData = AllocCallbackData(this, link);

			// The fields are assigned directly, so no notifications are raised during
			// construction.
			this.name_ = link.Name;
			this.result_ = link.Result;
			this.imageFileName_ = link.ImageFileName;
			// The print time is wrapped through DateTimeViewModel.ViewModelFrom, the same helper
			// PrintTimeChangedCallback uses.
			this.printTime_ = TORVOVIK.ViewModel.DateTimeViewModel.ViewModelFrom(link.PrintTime);
		}

		//==========================================================
		// オーバーライド void Dispose(bool disposing)
		//==========================================================
		/// <summary>
		/// 印刷条件情報のデストラクタ.
		/// </summary>
		/// <param name="disposing">trueを指定するとUI側のリソースは解放されます。<br/>
		/// UI側のGCから呼ばれた場合は、falseを指定してください。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Repeat calls skip the clearing and FreeCallbackData but still reach base.Dispose.
			if (this.isDisposed_ == false)
			{
				// printTime_, selfPointer_ and Link are cleared only when disposing is true;
				// FreeCallbackData below runs in either case.
				if (disposing == true)
				{
					#region Remove you codes in the range.
					//----------------------
					// オブジェクト解放
					//----------------------
					this.printTime_		= null;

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
		/// (内部用)印刷条件情報を、ビューモデル基本クラスに変換します。
		/// </summary>
		/// <param name="link">印刷条件情報リンク</param>
		/// <returns>印刷条件情報ビューモデル基本クラス</returns>
		public static TORVOVIK.ViewModel.PrintHistoryInfoViewModel ViewModelFrom(GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink link)
		{
			if(link == null) { return null; }

			// A null link returns null above; otherwise the registered object is cast, with null
			// passing through and any other type throwing InvalidCastException.
			return (TORVOVIK.ViewModel.PrintHistoryInfoViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// (内部用)印刷条件情報コレクションを、ビューモデル基本コレクションに変換します。
		/// </summary>
		/// <param name="links">印刷条件情報リンクコレクション</param>
		/// <returns>印刷条件情報ビューモデル基本クラスコレクション</returns>
		public static System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintHistoryInfoViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink> links)
		{
			if((links == null) || (links.Count == 0))
			{
				// A null or empty input yields a fresh empty collection, never null.
				return new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintHistoryInfoViewModel>();
			}

			System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintHistoryInfoViewModel> viewModels = new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintHistoryInfoViewModel>();
			// Order is kept and entries with no view model are dropped, so four links with one
			// unmatched give three view models.
			foreach(var link in links)
			{
				var viewModel = TORVOVIK.ViewModel.PrintHistoryInfoViewModel.ViewModelFrom(link);
				if(viewModel != null)
				{
					viewModels.Add(viewModel);
				}
			}

			return viewModels;
		}

		/// <summary>
		/// (内部用)印刷条件情報コレクションを、リンク基本CLASSコレクションに変換します。
		/// </summary>
		/// <param name="viewModels">印刷条件情報ビューモデル基本クラスコレクション</param>
		/// <returns>印刷条件情報リンクコレクション</returns>
		public static System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PrintHistoryInfoViewModel> viewModels)
		{
			// A null or empty input yields null here, unlike ViewModelsFrom.
			if((viewModels == null) || (viewModels.Count == 0)) { return null; }

			System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink> links = new System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink>();
			foreach(var viewModel in viewModels)
			{
				// Every element must be non-null, since its Link is read without a check.
				links.Add((GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink)viewModel.Link);
			}

			return links;
		}

		//==========================================================
		// 静的メンバ関数
		//==========================================================
		/// <summary>
		/// 印刷条件情報の描画更新のイベントデリゲートを登録します。
		/// </summary>
		public static void InstallDelegates()
		{
			// No instance is created or updated for this type until these registrations have run.
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink.InstallResultChangedDelegate(ResultChangedCallback);
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink.InstallImageFileNameChangedDelegate(ImageFileNameChangedCallback);
			GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink.InstallPrintTimeChangedDelegate(PrintTimeChangedCallback);
		}

		/// <summary>
		/// 印刷条件情報が生成された場合の処理.
		/// <br/>
		/// 印刷条件情報のインスタンスを生成します。
		/// </summary>
		/// <param name="data">印刷条件情報のコールバックデータ</param>
		private static void ConstructedCallback(System.IntPtr data)
		{
			// The instance is not held in a variable here; later callbacks find it through the
			// callback data registered in Initialize.
			var viewModel = new TORVOVIK.ViewModel.PrintHistoryInfoViewModel(data);
			// This is reversed in DestructingCallback just before Dispose.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// 印刷条件情報の消滅前に呼ばれた場合の処理.
		/// <br/>
		/// 印刷条件情報のインスタンスを解放します。
		/// </summary>
		/// <param name="data">印刷条件情報のコールバックデータ</param>
		private static void DestructingCallback(System.IntPtr data)
		{
			// Unknown data gives null, and the callback then does nothing.
			var viewModel = (TORVOVIK.ViewModel.PrintHistoryInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// 名前変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">印刷条件情報のコールバックデータ</param>
		private static void NameChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PrintHistoryInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The notification carries no value, so the name is read back from the link.
				viewModel.NameChanged(((GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink)viewModel.Link).Name);
			}
		}

		/// <summary>
		/// 印刷結果変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">印刷条件情報のコールバックデータ</param>
		private static void ResultChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PrintHistoryInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.ResultChanged(((GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink)viewModel.Link).Result);
			}
		}

		/// <summary>
		/// 表示用画像ファイル名変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">印刷条件情報のコールバックデータ</param>
		private static void ImageFileNameChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PrintHistoryInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.ImageFileNameChanged(((GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink)viewModel.Link).ImageFileName);
			}
		}

		/// <summary>
		/// 印刷日時変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">印刷条件情報のコールバックデータ</param>
		private static void PrintTimeChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PrintHistoryInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The raw print time from the link is wrapped before PrintTimeChanged stores it.
				viewModel.PrintTimeChanged(TORVOVIK.ViewModel.DateTimeViewModel.ViewModelFrom(((GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink)viewModel.Link).PrintTime));
			}
		}
	};
}
