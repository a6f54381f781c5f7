/*
 * Keeps a point with two double coordinates in sync with its presentation model link in both
 * directions. The X and Y setters update the view model and then write the link, while change
 * callbacks installed by InstallDelegates copy link values back through XChanged and YChanged.
 * MakeAllPropertiesCallback pushes both current values to the link. Instances are created either
 * with a fresh link or around an existing presentation model pointer, and Dispose drops the link
 * and frees the callback data used to look them up.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
	public class PointDoubleViewModel : ObjectViewModel
	{
		bool isDisposed_	= false;
		double x_;
		double y_;
		
		public double X {
			get { return x_; }
			set {
				// Object.Equals on doubles treats NaN as equal to NaN, so assigning NaN twice in a
				// row notifies once; 0.0 and -0.0 also compare equal, so switching between them
				// changes nothing.
				if (!Equals(x_, value))
				{
					// The local value and its notification come first. The link is written only
					// while Link is still a point link, so after an explicit Dispose only the view
					// model changes.
					XChanged(value);
					var link	= Link as GALNENIA.ViewModel.PointDoublePresentationModelLink;
					if (link != null) {
						link.X	= value;
					}
				}
			}
		}

		public void XChanged(double x)
		{
			x_	= x;
			RaisePropertyChanged("X");
		}

		
		public double Y {
			get { return y_; }
			set {
				if (!Equals(y_, value))
				{
					YChanged(value);
					var link	= Link as GALNENIA.ViewModel.PointDoublePresentationModelLink;
					if (link != null) {
						link.Y	= value;
					}
				}
			}
		}

		public void YChanged(double y)
		{
			y_	= y;
			RaisePropertyChanged("Y");
		}


		/// <summary>
		/// Creates a link of its own instead of wrapping an existing presentation model pointer.
		/// </summary>
		public PointDoubleViewModel()
		{
			var link	= new GALNENIA.ViewModel.PointDoublePresentationModelLink();
			Initialize(link);
		}

		public PointDoubleViewModel(IntPtr presentationModel)
		{
			var link	= new GALNENIA.ViewModel.PointDoublePresentationModelLink(presentationModel);
			Initialize(link);
		}

		/// <summary>
		/// Link is stored before the callback data is allocated from this object and the link; X
		/// and Y are then read from the link without raising PropertyChanged.
		/// </summary>
		void Initialize(GALNENIA.ViewModel.PointDoublePresentationModelLink link)
		{
			Link		= link;
			link.CallbackData	= AllocCallbackData(this, link);
			x_			= link.X;
			y_			= link.Y;
		}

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


		public static PointDoubleViewModel ViewModelFrom(GALNENIA.ViewModel.PointDoublePresentationModelLink link)
		{
			if( link == null ) {
				return null;
			}

			return (PointDoubleViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}

		/// <summary>
		/// A null or empty input gives a new empty collection, while LinksFrom returns null for the
		/// same input; links without a view model are left out.
		/// </summary>
		public static ObservableCollection<PointDoubleViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.PointDoublePresentationModelLink> links)
		{
			if( links == null || links.Count == 0 ) {
				return new ObservableCollection<PointDoubleViewModel>();
			}

			var viewModels = new ObservableCollection<PointDoubleViewModel>();

			foreach( var link in links ) {
				var viewModel = ViewModelFrom(link);
				if( viewModel != null ) {
					viewModels.Add(viewModel);
				}
			}

			return viewModels;
		}

		public static ObservableCollection<GALNENIA.ViewModel.PointDoublePresentationModelLink> LinksFrom(ObservableCollection<PointDoubleViewModel> viewModels)
		{
			if( viewModels == null || viewModels.Count == 0 ) {
				return null;
			}

			var links	= new ObservableCollection<GALNENIA.ViewModel.PointDoublePresentationModelLink>();

			foreach( var viewModel in viewModels ) {
				links.Add((GALNENIA.ViewModel.PointDoublePresentationModelLink)viewModel.Link);
			}

			return links;
		}



		static public void InstallDelegates()
		{
			GALNENIA.ViewModel.PointDoublePresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.PointDoublePresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.PointDoublePresentationModelLink.InstallMakeAllPropertiesDelegate(MakeAllPropertiesCallback);
			GALNENIA.ViewModel.PointDoublePresentationModelLink.InstallXChangedDelegate(XChangedCallback);
			GALNENIA.ViewModel.PointDoublePresentationModelLink.InstallYChangedDelegate(YChangedCallback);
		}

		static void ConstructedCallback(IntPtr data)
		{
			var viewModel	= new PointDoubleViewModel(data);
			viewModel.AcceptsGarbageCollection	= false;
		}

		/// <summary>
		/// Makes the view model collectable again and disposes it, dropping the link and callback
		/// data.
		/// </summary>
		static void DestructingCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointDoubleViewModel;
			if( viewModel != null ) {
				viewModel.AcceptsGarbageCollection	= true;
				viewModel.Dispose();
			}
		}

		/// <summary>
		/// Works in the opposite direction to the change callbacks: copies the view model's current
		/// X and Y onto the link. It does nothing if the view model or its link cannot be found.
		/// </summary>
		static void MakeAllPropertiesCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointDoubleViewModel;
			if( viewModel != null ) {
				var link	= viewModel.Link as GALNENIA.ViewModel.PointDoublePresentationModelLink;
				if (link != null)
				{
					link.X	= viewModel.X;
					link.Y	= viewModel.Y;
				}
			}
		}

		static void XChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointDoubleViewModel;
			if( viewModel != null ) {
				viewModel.XChanged(((GALNENIA.ViewModel.PointDoublePresentationModelLink)viewModel.Link).X);
			}
		}

		static void YChangedCallback(IntPtr data)
		{
			var viewModel	= ViewModelFrom(data) as PointDoubleViewModel;
			if( viewModel != null ) {
				viewModel.YChanged(((GALNENIA.ViewModel.PointDoublePresentationModelLink)viewModel.Link).Y);
			}
		}
	}
}
