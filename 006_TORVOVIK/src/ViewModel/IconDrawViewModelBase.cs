/*
 * Holds the drawing values of one icon from a presentation model: image, destination rectangle,
 * alpha and z-order, plus an Opacity that exists only on the view side. Initialize copies the
 * linked values once. After that they change only when the static callbacks registered by
 * InstallDelegates read the link and call the matching XxxChanged method, and nothing is written
 * back to the link. ConstructedCallback creates the derived IconDrawViewModel, which is why
 * ViewModelFrom casts to that type while the other callbacks work through the base type.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Interactivity;
using GALNENIA.ViewModel;
using System.Windows.Media.Imaging;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// IconDrawInfo情報を保持するクラス
	/// </summary>
	public abstract class IconDrawViewModelBase : ObjectViewModel
	{
		/// <summary>
		/// Lets the clearing and FreeCallbackData run at most once, even when Dispose is called
		/// again through the derived class.
		/// </summary>
		private bool isDisposed_;

		public BitmapSource ImageData
		{
			get { return imageData_; }
		}
		private BitmapSource imageData_;
		public void ImageDataChanged(BitmapSource imageData)
		{
			imageData_ = imageData;
			RaisePropertyChanged("ImageData");
		}
		public RectDoubleViewModel DstRect_gunit
		{
			get { return dstRect_gunit_; }
		}
		private RectDoubleViewModel dstRect_gunit_;
		/// <summary>
		/// This is virtual so that subclasses can react to a new rectangle; an override must call
		/// this base method, or the field and the notification are lost.
		/// </summary>
		public virtual void DstRect_gunitChanged(RectDoubleViewModel dstRect_gunit)
		{
			dstRect_gunit_ = dstRect_gunit;
			RaisePropertyChanged("DstRect_gunit");
		}

		public int Alpha
		{
			get { return alpha_; }
		}
		private int alpha_;
		public virtual void AlphaChanged(int alpha)
		{
			alpha_ = alpha;
			RaisePropertyChanged("Alpha");
		}
		public int ZIndex
		{
			get { return zIndex_; }
		}
		private int zIndex_;
		public void ZIndexChanged(int zIndex)
		{
			zIndex_ = zIndex;
			RaisePropertyChanged("ZIndex");
		}
		/// <summary>
		/// Opacity is never read from or written to the link, and Initialize does not set it, so it
		/// starts at 0.0 until the view assigns a value.
		/// </summary>
		public double Opacity
		{
			get { return opacity_; }
			set
			{
				// object.Equals compares the boxed doubles with Double.Equals, which treats NaN as
				// equal to NaN. Setting NaN twice therefore raises the notification only once.
				if (!object.Equals(opacity_, value))
				{
					OpacityChanged(value);
				}
			}
		}
		private double opacity_;
		public void OpacityChanged(double opacity)
		{
			opacity_ = opacity;
			RaisePropertyChanged("Opacity");
		}

		/// <summary>
		/// Wraps the native pointer in a new link object and binds to it; derived classes reach
		/// this through their base constructor call.
		/// </summary>
		public IconDrawViewModelBase(IntPtr presentationModel)
		{
			var model_link = new GALNENIA.ViewModel.IconDrawPresentationModelLink(presentationModel);
			Initialize(model_link);
		}

		/// <summary>
		/// The callback data is allocated before the values are read, so callbacks for this link
		/// resolve to this instance.
		/// </summary>
		private void Initialize(GALNENIA.ViewModel.IconDrawPresentationModelLink link)
		{
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			imageData_ = link.ImageData;
			// The rectangle is stored as the view model that RectDoubleViewModelBase.ViewModelFrom
			// returns for the link's value, the same conversion DstRect_gunitChangedCallback uses.
			dstRect_gunit_ = RectDoubleViewModelBase.ViewModelFrom(link.DstRect_gunit);
			alpha_ = link.Alpha;
			zIndex_ = link.ZIndex;
		}

		/// <summary>
		/// Managed references are cleared only when disposing is true, while FreeCallbackData runs
		/// on both paths before control passes to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					// マネージ リソースを破棄する
					imageData_ = null;
					dstRect_gunit_ = null;

					// --- 自身を指すViewModelへの参照を解放する（DataTemplateのBindingの場合）---
					selfPointer_ = null;
					Link = null;

				}
				// ネイティブ リソースを破棄する
				FreeCallbackData();

				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns null for a null link; otherwise the object found through the link's CallbackData
		/// is cast to the derived IconDrawViewModel.
		/// </summary>
		public static IconDrawViewModel ViewModelFrom(GALNENIA.ViewModel.IconDrawPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			return (IconDrawViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Returns an empty collection for null or empty input and skips links that have no view
		/// model, so the result can be shorter than the input.
		/// </summary>
		public static ObservableCollection<IconDrawViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.IconDrawPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				return new ObservableCollection<IconDrawViewModel>();
			}

			var view_models = new ObservableCollection<IconDrawViewModel>();
			foreach (var link in links)
			{
				var view_model = ViewModelFrom(link);
				if (view_model != null)
				{
					view_models.Add(view_model);
				}
			}
			return view_models;
		}

		/// <summary>
		/// Returns null, not an empty collection, for null or empty input, and adds one link per
		/// view model in order, including null for any disposed one.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.IconDrawPresentationModelLink> LinksFrom(ObservableCollection<IconDrawViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				return null;
			}

			var models = new ObservableCollection<GALNENIA.ViewModel.IconDrawPresentationModelLink>();
			foreach (var vm in viewModels)
			{
				models.Add((GALNENIA.ViewModel.IconDrawPresentationModelLink)vm.Link);
			}
			return models;
		}

		#region デリゲートの設定

		/// <summary>
		/// デリゲートの設定
		/// </summary>
		public static void InstallDelegates()
		{
			GALNENIA.ViewModel.IconDrawPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.IconDrawPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.IconDrawPresentationModelLink.InstallImageDataChangedDelegate(ImageDataChangedCallback);
			GALNENIA.ViewModel.IconDrawPresentationModelLink.InstallDstRect_gunitChangedDelegate(DstRect_gunitChangedCallback);
			GALNENIA.ViewModel.IconDrawPresentationModelLink.InstallAlphaChangedDelegate(AlphaChangedCallback);
			GALNENIA.ViewModel.IconDrawPresentationModelLink.InstallZIndexChangedDelegate(ZIndexChangedCallback);
		}

		/// <summary>
		/// Constructs the derived IconDrawViewModel, not this abstract type, so every instance
		/// created from the link has ConvertedDstPoint.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			var view_model = new IconDrawViewModel(data);
			view_model.AcceptsGarbageCollection = false;
		}
		/// <summary>
		/// Casts to the base type because releasing the instance needs only members defined here;
		/// data that resolves to nothing is ignored.
		/// </summary>
		private static void DestructingCallback(IntPtr data)
		{
			var view_model = (IconDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.AcceptsGarbageCollection = true;
				view_model.Dispose();
			}
		}
		private static void ImageDataChangedCallback(IntPtr data)
		{
			var view_model = (IconDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.ImageDataChanged(((GALNENIA.ViewModel.IconDrawPresentationModelLink)view_model.Link).ImageData);
			}
		}
		/// <summary>
		/// The link's new rectangle is converted before the virtual DstRect_gunitChanged is called,
		/// so an override sees the view model, not the raw value.
		/// </summary>
		private static void DstRect_gunitChangedCallback(IntPtr data)
		{
			var view_model = (IconDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.DstRect_gunitChanged(RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.IconDrawPresentationModelLink)view_model.Link).DstRect_gunit));
			}
		}
		private static void AlphaChangedCallback(IntPtr data)
		{
			var view_model = (IconDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.AlphaChanged(((GALNENIA.ViewModel.IconDrawPresentationModelLink)view_model.Link).Alpha);
			}
		}
		private static void ZIndexChangedCallback(IntPtr data)
		{
			var view_model = (IconDrawViewModelBase)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.ZIndexChanged(((GALNENIA.ViewModel.IconDrawPresentationModelLink)view_model.Link).ZIndex);
			}
		}
		#endregion
	}
}
