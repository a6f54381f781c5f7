using System;
using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// A representation of the frame side effect model in the user interface.
	/// </summary>
	/// <remarks>
	/// End users should not create instances of view models directly unless they are creating
	/// data-bound controls.
	/// </remarks>
	public class GWFrameSideEffectInfoViewModel : ObjectViewModel
	{
		/// <summary>
		/// Guards Dispose so the callback data is freed only once, even if Dispose runs again from
		/// the destructing callback and from the base class.
		/// </summary>
		private bool isDisposed_ = false;
		private string name_ = "";

		public string Name { get { return name_; }}

		/// <summary>
		/// Called from the native name-change callback; it only mirrors the native value and raises
		/// the notification, and never writes back to the link.
		/// </summary>
		public void NameChanged( string name )
		{
			name_ = name;
			RaisePropertyChanged( "Name" );
		}

		// **********************************************************************
		// Constructors
		// **********************************************************************

		public GWFrameSideEffectInfoViewModel( IntPtr presentationModel ) : base( )
		{
			// The link wraps the native pointer handed in by the constructed callback; this view
			// model is then reachable from that pointer through the callback data.
			GWFrameSideEffectInfoPresentationModelLink link = new GWFrameSideEffectInfoPresentationModelLink( presentationModel );
			Initialize( link );
		}

		private void Initialize( GWFrameSideEffectInfoPresentationModelLink link )
		{
			Link = link;

			// Callback data must be set before any change callback can find this view model;
			// without it ViewModelFrom on the pointer would find nothing.
			link.CallbackData = AllocCallbackData( this, link );
			
			// Fields start from the link's current values so bindings show the native state before
			// any change callback arrives.
			name_ = link.Name;
		}
		
		// *********************************************************************
		// Protected Methods
		// *********************************************************************

		protected override void Dispose( bool disposing )
		{
			// don't dispose more than once
			if ( !isDisposed_ ) 
			{
				// if disposing, then get rid of owned resources
				if ( disposing ) 
				{
					// Dropping the link and self pointer here lets the pair be collected once the
					// native object is gone.
					selfPointer_ = null;
					Link = null;
				}

				// get rid of unmanaged resources
				FreeCallbackData( );

				isDisposed_ = true;
			}

			// always pass disposing to base class
			base.Dispose( disposing );
		}		

		// *****************************************************************************
		// Public Static Methods
		// *****************************************************************************

		/// <summary>
		/// Given the link return the associated view model object.
		/// </summary>
		public static GWFrameSideEffectInfoViewModel ViewModelFrom( GWFrameSideEffectInfoPresentationModelLink link )
		{
			if ( link == null )
				return null;
			
			return ((GWFrameSideEffectInfoViewModel)(ViewModelFrom( link.CallbackData )));
		}

		public static ObservableCollection<GWFrameSideEffectInfoViewModel> ViewModelsFrom( ObservableCollection<GWFrameSideEffectInfoPresentationModelLink> links )
		{
			// An empty result collection is returned rather than null, so bindings can always
			// enumerate it.
			if ( ( links == null ) || ( links.Count == 0) )
				return new ObservableCollection<GWFrameSideEffectInfoViewModel>( );
				
			ObservableCollection<GWFrameSideEffectInfoViewModel> viewModels = new ObservableCollection<GWFrameSideEffectInfoViewModel>( );
			
			foreach ( GWFrameSideEffectInfoPresentationModelLink link in links )
			{
				// Links without a registered view model are skipped, so the result may be shorter
				// than the input.
				GWFrameSideEffectInfoViewModel viewModel = ViewModelFrom( link );
				if ( viewModel != null )
					viewModels.Add( viewModel );
			}
			
			return viewModels;
		}

		public static ObservableCollection<GWFrameSideEffectInfoPresentationModelLink> LinksFrom( ObservableCollection<GWFrameSideEffectInfoViewModel> viewModels )
		{
			// Unlike ViewModelsFrom, an empty or null input gives null here, not an empty
			// collection.
			if ( ( viewModels == null ) || ( viewModels.Count == 0) )
				return null;
				
			ObservableCollection<GWFrameSideEffectInfoPresentationModelLink> links = new ObservableCollection<GWFrameSideEffectInfoPresentationModelLink>( );
			
			foreach ( GWFrameSideEffectInfoViewModel viewModel in viewModels )
				links.Add((GWFrameSideEffectInfoPresentationModelLink)(viewModel.Link));
				
			return links;
		}
 	
		// *****************************************************************************
		// Extend with delegate registration for customization code.  This is for code
		// that must run on this side.
		// *****************************************************************************		
		public static void InstallDelegates( )
		{
			// InstallDelegates must run before native objects are created, or no view model is
			// built for them.
			GWFrameSideEffectInfoPresentationModelLink.InstallConstructedDelegate( new ObjectPresentationModelLink.CallbackDelegate( ConstructedCallback ) );
			GWFrameSideEffectInfoPresentationModelLink.InstallDestructingDelegate( new ObjectPresentationModelLink.CallbackDelegate( DestructingCallback ) );

            GWFrameSideEffectInfoPresentationModelLink.InstallNameChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( NameChangedCallback ) );
		}
		

		// *****************************************************************************
		// Add a member for each callback.  This is the real meat now.
		// *****************************************************************************
		private static void ConstructedCallback( IntPtr data )
		{
			GWFrameSideEffectInfoViewModel viewModel = new GWFrameSideEffectInfoViewModel( data );
			// Keeps the view model alive while only native code refers to it; the destructing
			// callback clears this again.
			viewModel.AcceptsGarbageCollection = false;		
		}

		private static void DestructingCallback( IntPtr data )
		{
			GWFrameSideEffectInfoViewModel viewModel = ((GWFrameSideEffectInfoViewModel)(ViewModelFrom( data )));
			if ( viewModel != null ) 
			{
				// Collection is allowed again before Dispose so the view model can be released
				// once the native object is destroyed.
				viewModel.AcceptsGarbageCollection = true;		
				viewModel.Dispose( );
			}
		}

        static private void NameChangedCallback( IntPtr data )
        {
            GWFrameSideEffectInfoViewModel viewModel = ((GWFrameSideEffectInfoViewModel)(ViewModelFrom( data )));
            if ( viewModel != null )
                viewModel.NameChanged( ((GWFrameSideEffectInfoPresentationModelLink)(viewModel.Link)).Name );
        }
	} // end class GWFrameSideEffectInfoViewModel
} // end namespace TORVOVIK.ViewModel
