/*
 * Integer counterpart of the double point view model. The X and Y setters write the local field,
 * raise notification and forward the value to the link, while link-side change callbacks feed
 * values back through XChanged and YChanged without writing the link again.
 * MakeAllPropertiesCallback copies both values to the link, and InstallDelegates must run before
 * any of these callbacks are registered. Dispose drops the link, after which the setters change
 * only local state.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
	public class PointViewModel : ObjectViewModel
	{
		bool isDisposed_	= false;
		int x_;
		int y_;
		
		public int X {
			get { return x_; }
			set {
				// Ints compare exactly, so setting the current value neither notifies nor touches
				// the link; for example, setting X to 5 while X is 5 returns at once.
				if (!Equals(x_, value))
				{
					XChanged(value);
					var link	= Link as GALNENIA.ViewModel.PointPresentationModelLink;
					if (link != null) {
						link.X	= value;
					}
				}
			}
		}

		/// <summary>
		/// Callbacks call this directly, bypassing the setter, so a value reported by the link is
		/// not written back to it.
		/// </summary>
		public void XChanged(int x)
		{
			x_	= x;
			RaisePropertyChanged("X");
		}

		
		public int Y {
			get { return y_; }
			set {
				if (!Equals(y_, value))
				{
					YChanged(value);
					var link	= Link as GALNENIA.ViewModel.PointPresentationModelLink;
					if (link != null) {
						link.Y	= value;
					}
				}
			}
		}

		public void YChanged(int y)
		{
			y_	= y;
			RaisePropertyChanged("Y");
		}


		/// <summary>
		/// Starts from a link created here; the other constructor wraps an existing presentation
		/// model pointer instead.
		/// </summary>
		public PointViewModel()
		{
			var link	= new GALNENIA.ViewModel.PointPresentationModelLink();
			Initialize(link);
		}

		public PointViewModel(IntPtr presentationModel)
		{
			var link	= new GALNENIA.ViewModel.PointPresentationModelLink(presentationModel);
			Initialize(link);
		}

		void Initialize(GALNENIA.ViewModel.PointPresentationModelLink link)
		{
			Link		= link;
			link.CallbackData	= AllocCallbackData(this, link);
			x_			= link.X;
			y_			= link.Y;
		}

		/// <summary>
		/// Clears Link and selfPointer_ only on an explicit Dispose. FreeCallbackData and setting
		/// isDisposed_ happen once on either path, and base Dispose runs on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( !isDisposed_ ) {

				if( disposing ) {
					selfPointer_	= null;
					Link			= null;
				}

				FreeCallbackData();
				isDisposed_			= true;
			}
			base.Dispose(disposing);
		}


		public static PointViewModel ViewModelFrom(GALNENIA.ViewModel.PointPresentationModelLink link)
		{
			if( link == null ) {
				return null;
			}

			return (PointViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		public static ObservableCollection<PointViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.PointPresentationModelLink> links)
		{
			if( links == null || links.Count == 0 ) {
				return new ObservableCollection<PointViewModel>();
			}

			var viewModels = new ObservableCollection<PointViewModel>();

			foreach( var link in links ) {
				var viewModel = ViewModelFrom(link);
				if( viewModel != null ) {
					viewModels.Add(viewModel);
				}
			}

			return viewModels;
		}

		/// <summary>
		/// Returns null, not an empty collection, when given null or no items. Each entry is the
		/// view model's Link, which is null for a view model that was disposed explicitly.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.PointPresentationModelLink> LinksFrom(ObservableCollection<PointViewModel> viewModels)
		{
			if( viewModels == null || viewModels.Count == 0 ) {
				return null;
			}

			var links	= new ObservableCollection<GALNENIA.ViewModel.PointPresentationModelLink>();

			foreach( var viewModel in viewModels ) {
				links.Add((GALNENIA.ViewModel.PointPresentationModelLink)viewModel.Link);
			}

			return links;
		}



		static public void InstallDelegates()
		{
			GALNENIA.ViewModel.PointPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.PointPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.PointPresentationModelLink.InstallMakeAllPropertiesDelegate(MakeAllPropertiesCallback);
			GALNENIA.ViewModel.PointPresentationModelLink.InstallXChangedDelegate(XChangedCallback);
			GALNENIA.ViewModel.PointPresentationModelLink.InstallYChangedDelegate(YChangedCallback);
		}

		/// <summary>
		/// The new view model is neither returned nor stored here, and AcceptsGarbageCollection is
		/// set to false; DestructingCallback later sets it to true and disposes it.
		/// </summary>
		static void ConstructedCallback(IntPtr data)
		{
			var viewModel	= new PointViewModel(data);
			viewModel.AcceptsGarbageCollection	= false;
		}

		/// <summary>
		/// Makes the view model collectable again and disposes it, dropping the link and callback
		/// data.
		/// </summary>
		static void DestructingCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointViewModel;
			if( viewModel != null ) {
				viewModel.AcceptsGarbageCollection	= true;
				viewModel.Dispose();
			}
		}

		static void MakeAllPropertiesCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointViewModel;
			if( viewModel != null ) {
				var link	= viewModel.Link as GALNENIA.ViewModel.PointPresentationModelLink;
				if (link != null)
				{
					link.X	= viewModel.X;
					link.Y	= viewModel.Y;
				}
			}
		}

		static void XChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointViewModel;
			if( viewModel != null ) {
				viewModel.XChanged(((GALNENIA.ViewModel.PointPresentationModelLink)viewModel.Link).X);
			}
		}

		static void YChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointViewModel;
			if( viewModel != null ) {
				viewModel.YChanged(((GALNENIA.ViewModel.PointPresentationModelLink)viewModel.Link).Y);
			}
		}
	}
}
