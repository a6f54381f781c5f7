/*
 * Mirrors one preview-text drawing object from the presentation-model side into a bindable view
 * model. It holds text, z-order, destination rectangle, font, style flags, colour, alignment,
 * rotation and line limit. InstallDelegates registers static callbacks on
 * PreviewTextDrawPresentationModelLink, and the construction callback builds a
 * PreviewTextDrawViewModel whose constructor wraps the pointer in a link, registers callback data
 * on it and copies every value once. Each change callback finds the instance from its data, reads
 * the one changed value back from the link and hands it to the matching ...Changed method. No
 * property has a setter, so values flow only from the link into this class.
 */
namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// プレビューテキスト描画の描画更新.<br/>
	/// プレビューテキスト描画の操作要求.<br/>
	/// </summary>
	public abstract class PreviewTextDrawViewModelBase
		: ObjectViewModel
	{
		/// <summary>Dispose済みフラグ</summary>
		private bool isDisposed_ = false;

		/// <summary>
		/// テキスト.
		/// </summary>
		public string TextData
		{
			get
			{
				return this.textData_;
			}
		}
		/// <summary>テキスト</summary>
		private string textData_;

		/// <summary>
		/// テキスト変更の描画更新.
		/// </summary>
		/// <param name="textData">テキスト</param>
		public void TextDataChanged(string textData)
		{
			// Each ...Changed method stores the value and then raises the notification, with no
			// comparison against the old value, so a notification is raised even when the value is
			// the same. The string passed is the property's name, so renaming a property without
			// changing its string leaves the notification naming a property that no longer exists.
			this.textData_ = textData;
			RaisePropertyChanged("TextData");
		}

		/// <summary>
		/// 描画順序.
		/// </summary>
		public int ZIndex
		{
			get
			{
				return this.zIndex_;
			}
		}
		/// <summary>描画順序</summary>
		private int zIndex_;

		/// <summary>
		/// 描画順序変更の描画更新.
		/// </summary>
		/// <param name="zIndex">描画順序</param>
		public void ZIndexChanged(int zIndex)
		{
			this.zIndex_ = zIndex;
			RaisePropertyChanged("ZIndex");
		}

		/// <summary>
		/// 描画位置
		/// </summary>
		public RectDoubleViewModel DstRect
		{
			get
			{
				return this.dstRect_;
			}
		}
		/// <summary>描画位置</summary>
		private RectDoubleViewModel dstRect_;

		/// <summary>
		/// 描画位置変更の描画更新.
		/// </summary>
		/// <param name="dstRect">描画位置</param>
		public void DstRectChanged(RectDoubleViewModel dstRect)
		{
			// The field is pointed at whatever wrapped object is passed in; DstRectChangedCallback
			// does the wrapping before calling this.
			this.dstRect_ = dstRect;
			RaisePropertyChanged("DstRect");
		}

		/// <summary>
		/// フォント名.
		/// </summary>
		public string FontName
		{
			get
			{
				return this.fontName_;
			}
		}
		/// <summary>フォント名</summary>
		private string fontName_;

		/// <summary>
		/// フォント名変更の描画更新.
		/// </summary>
		/// <param name="fontName">フォント名</param>
		public void FontNameChanged(string fontName)
		{
			this.fontName_ = fontName;
			RaisePropertyChanged("FontName");
		}

		/// <summary>
		/// フォントサイズ.
		/// </summary>
		public double FontSize
		{
			get
			{
				return this.fontSize_;
			}
		}
		/// <summary>フォントサイズ</summary>
		private double fontSize_;

		/// <summary>
		/// フォントサイズ変更の描画更新.
		/// </summary>
		/// <param name="fontSize">フォントサイズ</param>
		public void FontSizeChanged(double fontSize)
		{
			this.fontSize_ = fontSize;
			RaisePropertyChanged("FontSize");
		}

		/// <summary>
		/// フォント属性の有効フラグ.
		/// </summary>
		public bool IsFontFamily
		{
			get
			{
				return this.isFontFamily_;
			}
		}
		/// <summary>フォント属性の有効フラグ</summary>
		private bool isFontFamily_;

		/// <summary>
		/// フォント属性の有効フラグ変更の描画更新.
		/// </summary>
		/// <param name="isFontFamily">フォント属性の有効フラグ</param>
		public void IsFontFamilyChanged(bool isFontFamily)
		{
			this.isFontFamily_ = isFontFamily;
			RaisePropertyChanged("IsFontFamily");
		}

		/// <summary>
		/// 太字.
		/// </summary>
		public bool IsBold
		{
			get
			{
				return this.isBold_;
			}
		}
		/// <summary>太字</summary>
		private bool isBold_;

		/// <summary>
		/// 太字変更の描画更新.
		/// </summary>
		/// <param name="isBold">太字</param>
		public void IsBoldChanged(bool isBold)
		{
			this.isBold_ = isBold;
			RaisePropertyChanged("IsBold");
		}

		/// <summary>
		/// 斜体.
		/// </summary>
		public bool IsItalic
		{
			get
			{
				return this.isItalic_;
			}
		}
		/// <summary>斜体</summary>
		private bool isItalic_;

		/// <summary>
		/// 斜体変更の描画更新.
		/// </summary>
		/// <param name="isItalic">斜体</param>
		public void IsItalicChanged(bool isItalic)
		{
			this.isItalic_ = isItalic;
			RaisePropertyChanged("IsItalic");
		}

		/// <summary>
		/// RGBAカラー.
		/// </summary>
		public RgbaColorViewModel Color
		{
			get
			{
				return this.color_;
			}
		}
		/// <summary>RGBAカラー</summary>
		private RgbaColorViewModel color_;

		/// <summary>
		/// RGBAカラー変更の描画更新.
		/// </summary>
		/// <param name="color">RGBAカラー</param>
		public void ColorChanged(RgbaColorViewModel color)
		{
			// As with DstRect, the caller supplies an already wrapped colour object, and this only
			// swaps the reference held in color_.
			this.color_ = color;
			RaisePropertyChanged("Color");
		}

		/// <summary>
		/// テキスト表示の左右揃え
		/// </summary>
		public int Alignment
		{
			get
			{
				return this.alignment_;
			}
		}
		/// <summary>テキスト表示の左右揃え</summary>
		private int alignment_;

		/// <summary>
		/// テキスト表示の左右揃え変更の描画更新.
		/// </summary>
		/// <param name="alignment">テキスト表示の左右揃え</param>
		public void AlignmentChanged(int alignment)
		{
			// Alignment is a plain int copied from the link; this class gives no meaning to its
			// values and passes any number through as received.
			this.alignment_ = alignment;
			RaisePropertyChanged("Alignment");
		}

		/// <summary>
		/// テキスト表示の回転角度[度]
		/// </summary>
		public int Rotate
		{
			get
			{
				return this.rotate_;
			}
		}
		/// <summary>テキスト表示の回転角度[度]</summary>
		private int rotate_;

		/// <summary>
		/// テキスト表示の回転角度[度]変更の描画更新.
		/// </summary>
		/// <param name="rotate">テキスト表示の回転角度[度]</param>
		public virtual void RotateChanged(int rotate)
		{
			// RotateChanged is virtual, and RotateChangedCallback calls it through the base type,
			// so an override in the derived class runs on every rotation notification; an override
			// that does not call this body leaves rotate_ and the notification untouched.
			this.rotate_ = rotate;
			RaisePropertyChanged("Rotate");
		}

		/// <summary>
		/// テキスト表示の行数制約
		/// </summary>
		public uint MaxLineCount
		{
			get
			{
				return this.maxLineCount_;
			}
		}
		/// <summary>テキスト表示の行数制約</summary>
		private uint maxLineCount_;

		/// <summary>
		/// テキスト表示の行数制約変更の描画更新.
		/// </summary>
		/// <param name="maxLineCount">テキスト表示の行数制約</param>
		public void MaxLineCountChanged(uint maxLineCount)
		{
			// The limit is a uint, so it can never hold a negative value; zero is stored like any
			// other number, with no special handling here.
			this.maxLineCount_ = maxLineCount;
			RaisePropertyChanged("MaxLineCount");
		}

		/// <summary>
		/// プレビューテキスト描画のコンストラクタ
		/// </summary>
		/// <param name="presentationModel">プレビューテキスト描画のプレゼンテーションモデルのポインタ</param>
		public PreviewTextDrawViewModelBase(System.IntPtr presentationModel)
		{
			// Each constructor call wraps the pointer in a new link object; Initialize then binds
			// that link to this instance.
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink link = new GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// プレビューテキスト描画を初期化します。
		/// </summary>
		/// <param name="link">プレビューテキスト描画リンク</param>
		private void Initialize(GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink link)
		{
			// Link and CallbackData are set before any value is read, because ViewModelFrom(link)
			// and every static callback find this instance by going through that callback data.
			this.Link = link;
			link.CallbackData = AllocCallbackData(this, link);

			// Values are written straight into the fields rather than through the ...Changed
			// methods, so construction raises no property notifications.
			this.textData_ = link.TextData;
			this.zIndex_ = link.ZIndex;
			// The rectangle and colour are wrapped through the same ViewModelFrom helpers that
			// DstRectChangedCallback and ColorChangedCallback use, so both paths produce the same
			// kind of object.
			this.dstRect_ = TORVOVIK.ViewModel.RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
			this.fontName_ = link.FontName;
			this.fontSize_ = link.FontSize;
			this.isFontFamily_ = link.IsFontFamily;
			this.isBold_ = link.IsBold;
			this.isItalic_ = link.IsItalic;
			this.color_ = TORVOVIK.ViewModel.RgbaColorViewModelBase.ViewModelFrom(link.Color);
			this.alignment_ = link.Alignment;
			this.rotate_ = link.Rotate;
			this.maxLineCount_ = link.MaxLineCount;
		}

		//==========================================================
		// オーバーライド void Dispose(bool disposing)
		//==========================================================
		/// <summary>
		/// プレビューテキスト描画のデストラクタ.
		/// </summary>
		/// <param name="disposing">trueを指定するとUI側のリソースは解放されます。<br/>
		/// UI側のGCから呼ばれた場合は、falseを指定してください。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// The flag makes a second call skip the clearing and FreeCallbackData, while
			// base.Dispose below still runs on every call.
			if (this.isDisposed_ == false)
			{
				// References are cleared only when disposing is true; FreeCallbackData runs in
				// both cases.
				if (disposing == true)
				{
					#region Remove you codes in the range.
					this.dstRect_		= null;
					this.color_			= null;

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

				// The flag is set only after FreeCallbackData returns, so if that call throws, the
				// instance is still marked as not disposed.
				this.isDisposed_ = true;
			}

			base.Dispose(disposing);
		}

		//==========================================================
		// ViewModelFrom
		//==========================================================
		/// <summary>
		/// (内部用)プレビューテキスト描画を、ビューモデル基本クラスに変換します。
		/// </summary>
		/// <param name="link">プレビューテキスト描画リンク</param>
		/// <returns>プレビューテキスト描画ビューモデル基本クラス</returns>
		public static TORVOVIK.ViewModel.PreviewTextDrawViewModel ViewModelFrom(GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink link)
		{
			// A null link gives null rather than throwing.
			if(link == null) { return null; }

			// The object registered for link.CallbackData is cast to the derived
			// PreviewTextDrawViewModel. A null lookup result passes through the cast as null,
			// while an object of any other type makes the cast throw InvalidCastException.
			return (TORVOVIK.ViewModel.PreviewTextDrawViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// (内部用)プレビューテキスト描画コレクションを、ビューモデル基本コレクションに変換します。
		/// </summary>
		/// <param name="links">プレビューテキスト描画リンクコレクション</param>
		/// <returns>プレビューテキスト描画ビューモデル基本クラスコレクション</returns>
		public static System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink> links)
		{
			// A null or empty input gives a new empty collection, never null.
			if((links == null) || (links.Count == 0))
			{
				return new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel>();
			}

			System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel> viewModels = new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel>();
			// Order is kept, and links that map to no view model are skipped, including null
			// entries. For example, three links of which one maps to null give a collection of
			// two.
			foreach(var link in links)
			{
				var viewModel = TORVOVIK.ViewModel.PreviewTextDrawViewModelBase.ViewModelFrom(link);
				if(viewModel != null)
				{
					viewModels.Add(viewModel);
				}
			}

			return viewModels;
		}

		/// <summary>
		/// (内部用)プレビューテキスト描画コレクションを、リンク基本CLASSコレクションに変換します。
		/// </summary>
		/// <param name="viewModels">プレビューテキスト描画ビューモデル基本クラスコレクション</param>
		/// <returns>プレビューテキスト描画リンクコレクション</returns>
		public static System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel> viewModels)
		{
			// Unlike ViewModelsFrom, a null or empty input gives null here, not an empty
			// collection.
			if((viewModels == null) || (viewModels.Count == 0)) { return null; }

			System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink> links = new System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink>();
			foreach(var viewModel in viewModels)
			{
				// Each element's Link is read without a null check, so every element must be
				// non-null; the stored link is returned as-is, cast to the concrete link type.
				links.Add((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link);
			}

			return links;
		}

		//==========================================================
		// 静的メンバ関数
		//==========================================================
		/// <summary>
		/// プレビューテキスト描画の描画更新/操作要求のイベントデリゲートを登録します。
		/// </summary>
		public static void InstallDelegates()
		{
			// Until this runs, no view model is created or updated for this type. Each line pairs
			// one link notification with one static callback below.
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallTextDataChangedDelegate(TextDataChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallDstRectChangedDelegate(DstRectChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallFontNameChangedDelegate(FontNameChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallFontSizeChangedDelegate(FontSizeChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallIsFontFamilyChangedDelegate(IsFontFamilyChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallIsBoldChangedDelegate(IsBoldChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallIsItalicChangedDelegate(IsItalicChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallColorChangedDelegate(ColorChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallAlignmentChangedDelegate(AlignmentChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallRotateChangedDelegate(RotateChangedCallback);
			GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink.InstallMaxLineCountChangedDelegate(MaxLineCountChangedCallback);
		}

		/// <summary>
		/// プレビューテキスト描画が生成された場合の処理.
		/// <br/>
		/// プレビューテキスト描画のインスタンスを生成します。
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void ConstructedCallback(System.IntPtr data)
		{
			// The new instance is not kept in any variable here; later callbacks reach it through
			// the callback data registered in its Initialize.
			var viewModel = new TORVOVIK.ViewModel.PreviewTextDrawViewModel(data);
			// This is set to false here and set back to true in DestructingCallback just before
			// Dispose.
			viewModel.AcceptsGarbageCollection = false;
		}

		/// <summary>
		/// プレビューテキスト描画の消滅前に呼ばれた場合の処理.
		/// <br/>
		/// プレビューテキスト描画のインスタンスを解放します。
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void DestructingCallback(System.IntPtr data)
		{
			// Data that maps to no view model yields null, and the callback then does nothing.
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The flag is restored before Dispose runs, undoing what ConstructedCallback set.
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// テキスト変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void TextDataChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// Change callbacks carry only the callback data, not the new value, so the value
				// is read back from the link and passed to the matching ...Changed method.
				viewModel.TextDataChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).TextData);
			}
		}

		/// <summary>
		/// 描画順序変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void ZIndexChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.ZIndexChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).ZIndex);
			}
		}

		/// <summary>
		/// 描画位置変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void DstRectChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The raw rectangle from the link is wrapped through
				// RectDoubleViewModelBase.ViewModelFrom before it reaches DstRectChanged.
				viewModel.DstRectChanged(TORVOVIK.ViewModel.RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).DstRect));
			}
		}

		/// <summary>
		/// フォント名変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void FontNameChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.FontNameChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).FontName);
			}
		}

		/// <summary>
		/// フォントサイズ変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void FontSizeChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.FontSizeChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).FontSize);
			}
		}

		/// <summary>
		/// フォント属性の有効フラグ変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void IsFontFamilyChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.IsFontFamilyChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).IsFontFamily);
			}
		}

		/// <summary>
		/// 太字変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void IsBoldChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.IsBoldChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).IsBold);
			}
		}

		/// <summary>
		/// 斜体変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void IsItalicChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.IsItalicChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).IsItalic);
			}
		}

		/// <summary>
		/// RGBAカラー変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void ColorChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The colour is wrapped the same way through RgbaColorViewModelBase.ViewModelFrom
				// before being stored.
				viewModel.ColorChanged(TORVOVIK.ViewModel.RgbaColorViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).Color));
			}
		}

		/// <summary>
		/// テキスト表示の左右揃え変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void AlignmentChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				viewModel.AlignmentChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).Alignment);
			}
		}

		/// <summary>
		/// テキスト表示の回転角度[度]変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void RotateChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// Because RotateChanged is virtual, an override in the derived class runs here
				// instead of the base body.
				viewModel.RotateChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).Rotate);
			}
		}

		/// <summary>
		/// テキスト表示の行数制約変更の描画更新が通知された場合の処理.
		/// </summary>
		/// <param name="data">プレビューテキスト描画のコールバックデータ</param>
		private static void MaxLineCountChangedCallback(System.IntPtr data)
		{
			var viewModel = (TORVOVIK.ViewModel.PreviewTextDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if(viewModel != null)
			{
				// The line limit follows the same pattern as the other callbacks: look up the
				// instance, read the value back from the link, and store it with a notification.
				viewModel.MaxLineCountChanged(((GALNENIA.ViewModel.PreviewTextDrawPresentationModelLink)viewModel.Link).MaxLineCount);
			}
		}
	};
}
