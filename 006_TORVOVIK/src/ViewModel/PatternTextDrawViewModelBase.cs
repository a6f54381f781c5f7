/*
 * Mirrors a text-drawing presentation model as a bindable view model. Initialize copies every
 * property from the link once. After that, values flow only one way: the link's change callbacks
 * pass each new value into the matching Changed method, which stores it and raises
 * PropertyChanged. InstallDelegates registers those static callbacks, and each callback turns its
 * data pointer back into a view model, doing nothing when none is found. Dispose clears references
 * and frees the callback data that this lookup depends on.
 */
using System;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
	public abstract class PatternTextDrawViewModelBase : ObjectViewModel
	{
		/// <summary>
		/// Guards Dispose so that the field clearing and FreeCallbackData run only once, even when
		/// Dispose is called repeatedly.
		/// </summary>
		bool isDisposed_                        = false;
		string textData_;
		int zIndex_;
		/// <summary>
		/// DstRect and Color are held as view models built from the link's values by their own
		/// ViewModelFrom lookups, and both are set to null on an explicit dispose.
		/// </summary>
		RectDoubleViewModel dstRect_;
		string fontName_;
		double fontSize_;
		bool isFontFamily_;
		bool isBold_;
		bool isItalic_;
		RgbaColorViewModel color_;
		int alignment_;
		int rotate_;
		
		/// <summary>
		/// Read-only to bindings: after Initialize, the value changes only through TextDataChanged,
		/// which the matching link callback calls.
		/// </summary>
		public string TextData {
			get { return textData_; }
		}

		/// <summary>
		/// There is no equality check, so every call reaches RaisePropertyChanged, even with an
		/// unchanged value; the other Changed methods below behave the same way.
		/// </summary>
		public void TextDataChanged(string textData)
		{
			textData_	= textData;
			RaisePropertyChanged("TextData");
		}


		public int ZIndex {
			get { return zIndex_; }
		}

		public void ZIndexChanged(int zIndex)
		{
			zIndex_	= zIndex;
			RaisePropertyChanged("ZIndex");
		}


		public RectDoubleViewModel DstRect {
			get { return dstRect_; }
		}

		public void DstRectChanged(RectDoubleViewModel dstRect)
		{
			dstRect_	= dstRect;
			RaisePropertyChanged("DstRect");
		}


		public string FontName {
			get { return fontName_; }
		}

		public void FontNameChanged(string fontName)
		{
			fontName_	= fontName;
			RaisePropertyChanged("FontName");
		}


		public double FontSize {
			get { return fontSize_; }
		}

		public void FontSizeChanged(double fontSize)
		{
			fontSize_	= fontSize;
			RaisePropertyChanged("FontSize");
		}


		public bool IsFontFamily {
			get { return isFontFamily_; }
		}

		public void IsFontFamilyChanged(bool isFontFamily)
		{
			isFontFamily_	= isFontFamily;
			RaisePropertyChanged("IsFontFamily");
		}


		public bool IsBold {
			get { return isBold_; }
		}

		public void IsBoldChanged(bool isBold)
		{
			isBold_	= isBold;
			RaisePropertyChanged("IsBold");
		}


		public bool IsItalic {
			get { return isItalic_; }
		}

		public void IsItalicChanged(bool isItalic)
		{
			isItalic_	= isItalic;
			RaisePropertyChanged("IsItalic");
		}


		public RgbaColorViewModel Color {
			get { return color_; }
		}

		public void ColorChanged(RgbaColorViewModel color)
		{
			color_	= color;
			RaisePropertyChanged("Color");
		}


		public int Alignment {
			get { return alignment_; }
		}

		public void AlignmentChanged(int alignment)
		{
			alignment_	= alignment;
			RaisePropertyChanged("Alignment");
		}


		public int Rotate {
			get { return rotate_; }
		}

		/// <summary>
		/// This is the only virtual Changed method here, so RotateChangedCallback reaches any
		/// override in a derived class.
		/// </summary>
		public virtual void RotateChanged(int rotate)
		{
			rotate_	= rotate;
			RaisePropertyChanged("Rotate");
		}


		/// <summary>
		/// The class is abstract and has only this constructor, so every instance starts from an
		/// existing presentation model pointer wrapped in a new link.
		/// </summary>
		public PatternTextDrawViewModelBase(IntPtr presentationModel)
		{
			var link	= new GALNENIA.ViewModel.PatternTextDrawPresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// Link is assigned first, then callback data built from this object and the link is stored
		/// on the link; ViewModelFrom(link) later reads that callback data to find this view model
		/// again.
		/// </summary>
		void Initialize(GALNENIA.ViewModel.PatternTextDrawPresentationModelLink link)
		{
			Link	= link;
			link.CallbackData	= AllocCallbackData(this, link);
			// Fields are written directly rather than through the Changed methods, so this initial
			// snapshot raises no PropertyChanged.
			textData_			= link.TextData;
			zIndex_				= link.ZIndex;
			dstRect_			= RectDoubleViewModelBase.ViewModelFrom(link.DstRect);
			fontName_			= link.FontName;
			fontSize_			= link.FontSize;
			isFontFamily_		= link.IsFontFamily;
			isBold_				= link.IsBold;
			isItalic_			= link.IsItalic;
			color_				= RgbaColorViewModelBase.ViewModelFrom(link.Color);
			alignment_			= link.Alignment;
			rotate_				= link.Rotate;
		}



		protected override void Dispose(bool disposing)
		{
			if( !isDisposed_ ) {

				// Managed references are dropped only when disposing is true, while
				// FreeCallbackData runs on both paths; base Dispose still runs on every call.
				if( disposing ) {
					dstRect_        = null;
					color_          = null;

					selfPointer_	= null;
					Link			= null;
				}

				FreeCallbackData();
				isDisposed_			= true;
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Returns null for a null link; otherwise the object found through the link's callback
		/// data is cast directly to PatternTextDrawViewModel.
		/// </summary>
		public static PatternTextDrawViewModel ViewModelFrom(GALNENIA.ViewModel.PatternTextDrawPresentationModelLink link)
		{
			if( link == null ) {
				return null;
			}

			return (PatternTextDrawViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// Never returns null: a null or empty input gives a new empty collection, and links whose
		/// lookup yields null are skipped. For example, three links where one has no view model
		/// give two entries.
		/// </summary>
		public static ObservableCollection<PatternTextDrawViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.PatternTextDrawPresentationModelLink> links)
		{
			if( links == null || links.Count == 0 ) {
				return new ObservableCollection<PatternTextDrawViewModel>();
			}

			var viewModels = new ObservableCollection<PatternTextDrawViewModel>();

			foreach( var link in links ) {
				var viewModel = ViewModelFrom(link);
				if( viewModel != null ) {
					viewModels.Add(viewModel);
				}
			}

			return viewModels;
		}

		/// <summary>
		/// Unlike ViewModelsFrom, a null or empty input returns null rather than an empty
		/// collection. Each entry is the view model's current Link, so a view model disposed with
		/// disposing true contributes a null entry.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.PatternTextDrawPresentationModelLink> LinksFrom(ObservableCollection<PatternTextDrawViewModel> viewModels)
		{
			if( viewModels == null || viewModels.Count == 0 ) {
				return null;
			}

			var links	= new ObservableCollection<GALNENIA.ViewModel.PatternTextDrawPresentationModelLink>();

			foreach( var viewModel in viewModels ) {
				links.Add((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link);
			}

			return links;
		}



		/// <summary>
		/// Registers the static callbacks on the link type; until this has run, no view model is
		/// created, updated or disposed through these handlers.
		/// </summary>
		static public void InstallDelegates()
		{
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallTextDataChangedDelegate(TextDataChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallDstRectChangedDelegate(DstRectChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallFontNameChangedDelegate(FontNameChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallFontSizeChangedDelegate(FontSizeChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallIsFontFamilyChangedDelegate(IsFontFamilyChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallIsBoldChangedDelegate(IsBoldChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallIsItalicChangedDelegate(IsItalicChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallColorChangedDelegate(ColorChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallAlignmentChangedDelegate(AlignmentChangedCallback);
			GALNENIA.ViewModel.PatternTextDrawPresentationModelLink.InstallRotateChangedDelegate(RotateChangedCallback);
		}

		/// <summary>
		/// Builds the view model for the data pointer and sets AcceptsGarbageCollection to false.
		/// The instance is not kept here; later callbacks find it again through
		/// ViewModelFrom(data), and DestructingCallback sets the flag back to true.
		/// </summary>
		static void ConstructedCallback(IntPtr data)
		{
			var viewModel	= new PatternTextDrawViewModel(data);
			viewModel.AcceptsGarbageCollection	= false;
		}

		/// <summary>
		/// Sets AcceptsGarbageCollection back to true before Dispose, reversing
		/// ConstructedCallback; a pointer that resolves to no view model of this type is ignored.
		/// </summary>
		static void DestructingCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.AcceptsGarbageCollection	= true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Each change callback reads the new value from the view model's own Link, not from data,
		/// and passes it to the matching Changed method.
		/// </summary>
		static void TextDataChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.TextDataChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).TextData);
			}
		}

		static void ZIndexChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.ZIndexChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).ZIndex);
			}
		}

		/// <summary>
		/// As in Initialize, DstRect and Color are converted to view models through their own
		/// ViewModelFrom before being stored.
		/// </summary>
		static void DstRectChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.DstRectChanged(RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).DstRect));
			}
		}

		static void FontNameChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.FontNameChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).FontName);
			}
		}

		static void FontSizeChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.FontSizeChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).FontSize);
			}
		}

		static void IsFontFamilyChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.IsFontFamilyChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).IsFontFamily);
			}
		}

		static void IsBoldChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.IsBoldChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).IsBold);
			}
		}

		static void IsItalicChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.IsItalicChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).IsItalic);
			}
		}

		static void ColorChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.ColorChanged(RgbaColorViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).Color));
			}
		}

		static void AlignmentChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.AlignmentChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).Alignment);
			}
		}

		static void RotateChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PatternTextDrawViewModelBase;
			if( viewModel != null ) {
				viewModel.RotateChanged(((GALNENIA.ViewModel.PatternTextDrawPresentationModelLink)viewModel.Link).Rotate);
			}
		}
	}
}
