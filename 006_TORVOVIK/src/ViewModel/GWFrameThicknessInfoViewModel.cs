/*
 * Mirrors one frame thickness entry held by a presentation model behind a native pointer, exposing
 * DisplayName and IsCustom as read-only properties for data binding. InstallDelegates registers
 * the callbacks that create a view model when the presentation model is constructed, refresh a
 * cached value when the link reports a change, and dispose the view model when the presentation
 * model is destroyed. The view model and its link find each other through the callback data that
 * Initialize stores on the link. Values move only from the link to the view model; nothing here
 * writes back.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// A representation of the frame thickness model in the user interface.
	/// </summary>
	/// <remarks>
	/// End users should not create instances of view models directly unless they are creating
	/// data-bound controls.
	/// </remarks>
	public class GWFrameThicknessInfoViewModel : ObjectViewModel
	{
		private bool isDisposed_ = false;
		/// <summary>
		/// Caches filled in Initialize and later replaced only by DisplayNameChanged and
		/// IsCustomChanged.
		/// </summary>
		private string displayName_ = "";
		private bool isCustom_ = false;

		public string DisplayName { get { return displayName_; }}

		/// <summary>
		/// Called from DisplayNameChangedCallback; it always raises "DisplayName", even when the
		/// value is unchanged.
		/// </summary>
		public void DisplayNameChanged( string displayName )
		{
			displayName_ = displayName;
			RaisePropertyChanged( "DisplayName" );
		}

		public bool IsCustom { get { return isCustom_; }}

		/// <summary>
		/// Called from IsCustomChangedCallback with the link's value; it overwrites the cache and
		/// raises "IsCustom" unconditionally.
		/// </summary>
		public void IsCustomChanged( bool isCustom )
		{
			isCustom_ = isCustom;
			RaisePropertyChanged( "IsCustom" );
		}

		// **********************************************************************
		// Constructors
		// **********************************************************************

		public GWFrameThicknessInfoViewModel( IntPtr presentationModel ) : base( )
		{
			// The pointer comes from ConstructedCallback and is wrapped in a new link owned by
			// this view model.
			GWFrameThicknessInfoPresentationModelLink link = new GWFrameThicknessInfoPresentationModelLink( presentationModel );
			Initialize( link );
		}

		private void Initialize( GWFrameThicknessInfoPresentationModelLink link )
		{
			// Link has to be set before the callback data is allocated, because AllocCallbackData
			// takes both objects.
			Link = link;

			// Storing the callback data on the link lets ViewModelFrom(link) resolve back to this
			// instance.
			link.CallbackData = AllocCallbackData( this, link );
			
			// A one-time snapshot of the link; the change callbacks keep it current afterwards.
			displayName_ = link.DisplayName;
			isCustom_ = link.IsCustom;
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
					// References are cleared only when disposing is true; FreeCallbackData below
					// runs in either case.
					selfPointer_ = null;
					Link = null;
				}

				// get rid of unmanaged resources
				FreeCallbackData( );

				// Marks cleanup as done, so later calls only reach base.Dispose.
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
		public static GWFrameThicknessInfoViewModel ViewModelFrom( GWFrameThicknessInfoPresentationModelLink link )
		{
			// A null link gives null instead of reaching the base lookup.
			if ( link == null )
				return null;
			
			// The cast throws InvalidCastException if the callback data maps to a view model of
			// another type.
			return ((GWFrameThicknessInfoViewModel)(ViewModelFrom( link.CallbackData )));
		}

		public static ObservableCollection<GWFrameThicknessInfoViewModel> ViewModelsFrom( ObservableCollection<GWFrameThicknessInfoPresentationModelLink> links )
		{
			// Returns a new empty collection for null or empty input, whereas LinksFrom returns
			// null.
			if ( ( links == null ) || ( links.Count == 0) )
				return new ObservableCollection<GWFrameThicknessInfoViewModel>( );
				
			ObservableCollection<GWFrameThicknessInfoViewModel> viewModels = new ObservableCollection<GWFrameThicknessInfoViewModel>( );
			
			foreach ( GWFrameThicknessInfoPresentationModelLink link in links )
			{
				// Links with no view model are left out, so the result can hold fewer entries than
				// the input.
				GWFrameThicknessInfoViewModel viewModel = ViewModelFrom( link );
				if ( viewModel != null )
					viewModels.Add( viewModel );
			}
			
			return viewModels;
		}

		public static ObservableCollection<GWFrameThicknessInfoPresentationModelLink> LinksFrom( ObservableCollection<GWFrameThicknessInfoViewModel> viewModels )
		{
			// A null or empty input returns null, not an empty collection.
			if ( ( viewModels == null ) || ( viewModels.Count == 0) )
				return null;
				
			ObservableCollection<GWFrameThicknessInfoPresentationModelLink> links = new ObservableCollection<GWFrameThicknessInfoPresentationModelLink>( );
			
			// Every element must be non-null, since each one's Link is read without a check.
			foreach ( GWFrameThicknessInfoViewModel viewModel in viewModels )
				links.Add((GWFrameThicknessInfoPresentationModelLink)(viewModel.Link));
				
			return links;
		}
 	
		// *****************************************************************************
		// Extend with delegate registration for customization code.  This is for code
		// that must run on this side.
		// *****************************************************************************		
		public static void InstallDelegates( )
		{
			// The constructed and destructing delegates manage the view model's lifetime and are
			// registered before the change delegates.
			GWFrameThicknessInfoPresentationModelLink.InstallConstructedDelegate( new ObjectPresentationModelLink.CallbackDelegate( ConstructedCallback ) );
			GWFrameThicknessInfoPresentationModelLink.InstallDestructingDelegate( new ObjectPresentationModelLink.CallbackDelegate( DestructingCallback ) );

            // One change delegate is registered for each of the two cached properties.
            GWFrameThicknessInfoPresentationModelLink.InstallDisplayNameChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( DisplayNameChangedCallback ) );
            GWFrameThicknessInfoPresentationModelLink.InstallIsCustomChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( IsCustomChangedCallback ) );
		}
		

		// *****************************************************************************
		// Add a member for each callback.  This is the real meat now.
		// *****************************************************************************
		private static void ConstructedCallback( IntPtr data )
		{
			GWFrameThicknessInfoViewModel viewModel = new GWFrameThicknessInfoViewModel( data );
			// The new instance is not stored here; it is marked as not collectable until
			// DestructingCallback clears the flag.
			viewModel.AcceptsGarbageCollection = false;		
		}

		private static void DestructingCallback( IntPtr data )
		{
			GWFrameThicknessInfoViewModel viewModel = ((GWFrameThicknessInfoViewModel)(ViewModelFrom( data )));
			if ( viewModel != null ) 
			{
				// Makes the instance collectable again and disposes it; if the pointer maps to no
				// view model, nothing happens.
				viewModel.AcceptsGarbageCollection = true;		
				viewModel.Dispose( );
			}
		}

        static private void DisplayNameChangedCallback( IntPtr data )
        {
            GWFrameThicknessInfoViewModel viewModel = ((GWFrameThicknessInfoViewModel)(ViewModelFrom( data )));
            // The callback carries only a pointer, so the new display name is read back from the
            // view model's link.
            if ( viewModel != null )
                viewModel.DisplayNameChanged( ((GWFrameThicknessInfoPresentationModelLink)(viewModel.Link)).DisplayName );
        }

        static private void IsCustomChangedCallback( IntPtr data )
        {
            // Copies the link's current IsCustom into the cache through IsCustomChanged.
            GWFrameThicknessInfoViewModel viewModel = ((GWFrameThicknessInfoViewModel)(ViewModelFrom( data )));
            if ( viewModel != null )
                viewModel.IsCustomChanged( ((GWFrameThicknessInfoPresentationModelLink)(viewModel.Link)).IsCustom );
        }
	} // end class GWFrameThicknessInfoViewModel
} // end namespace TORVOVIK.ViewModel
