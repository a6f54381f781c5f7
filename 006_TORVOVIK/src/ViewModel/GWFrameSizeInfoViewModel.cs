/*
 * Mirrors one frame size entry held by a presentation model behind a native pointer, exposing
 * Name, IsSeparator and DisplayName for data binding. InstallDelegates must run first: the link's
 * constructed callback then builds a view model for each new presentation model, and each change
 * callback reads the new value from the link into the matching Changed method. The destructing
 * callback releases and disposes the view model. Initialize stores callback data on the link,
 * which is how the static ViewModelFrom lookups find the view model again. IsSeparator is the only
 * property with a setter, and that setter also writes to the link.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// A representation of the frame size model in the user interface.
	/// </summary>
	/// <remarks>
	/// End users should not create instances of view models directly unless they are creating
	/// data-bound controls.
	/// </remarks>
	public class GWFrameSizeInfoViewModel : ObjectViewModel
	{
		private bool isDisposed_ = false;
		/// <summary>
		/// Cached copies of the link's values, filled in Initialize and afterwards changed only
		/// through the Changed methods; the getters never read the link.
		/// </summary>
		private string name_ = "";
		private bool isSeparator_ = false;
		private string displayName_ = "";

		public string Name { get { return name_; }}

		/// <summary>
		/// NameChangedCallback calls this with the link's current name; it updates the cache and
		/// raises "Name" without comparing values, so a repeated value still notifies.
		/// </summary>
		public void NameChanged( string name )
		{
			name_ = name;
			RaisePropertyChanged( "Name" );
		}

		public bool IsSeparator 
		{ 
			get { return isSeparator_; }
			set 
			{ 
				// Skips writes that change nothing: setting true while already true does nothing,
				// while false to true updates the cache, raises "IsSeparator" and then writes the
				// link.
				if ( !object.Equals( isSeparator_, value ) )
				{
					// The cache and notification are updated before the link write, so bound
					// controls still see the new value when Link is null.
					IsSeparatorChanged( value );
					// Dispose(true) sets Link to null, and in that case only the local value
					// changes.
					GWFrameSizeInfoPresentationModelLink link = (GWFrameSizeInfoPresentationModelLink)Link;
					if ( link != null )
						link.IsSeparator = value;
				}
			}
		}

		public void IsSeparatorChanged( bool isSeparator )
		{
			isSeparator_ = isSeparator;
			RaisePropertyChanged( "IsSeparator" );
		}

		public string DisplayName { get { return displayName_; }}

		public void DisplayNameChanged( string displayName )
		{
			displayName_ = displayName;
			RaisePropertyChanged( "DisplayName" );
		}

		// **********************************************************************
		// Constructors
		// **********************************************************************

		public GWFrameSizeInfoViewModel( IntPtr presentationModel ) : base( )
		{
			// ConstructedCallback passes its native pointer here, and the pointer is wrapped in a
			// new link.
			GWFrameSizeInfoPresentationModelLink link = new GWFrameSizeInfoPresentationModelLink( presentationModel );
			Initialize( link );
		}

		private void Initialize( GWFrameSizeInfoPresentationModelLink link )
		{
			// Link is assigned before AllocCallbackData, which receives both this view model and
			// the link.
			Link = link;

			// The callback data is stored on the link so that ViewModelFrom(link) can later map
			// the link back to this instance.
			link.CallbackData = AllocCallbackData( this, link );
			
			// Initial values are copied from the link; later updates arrive through the change
			// callbacks.
			name_ = link.Name;
			isSeparator_ = link.IsSeparator;
			displayName_ = link.DisplayName;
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
					// Managed references are dropped only on explicit disposal, while
					// FreeCallbackData below runs on both paths.
					selfPointer_ = null;
					Link = null;
				}

				// get rid of unmanaged resources
				FreeCallbackData( );

				// Set after cleanup, so a second Dispose call goes straight to base.Dispose.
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
		public static GWFrameSizeInfoViewModel ViewModelFrom( GWFrameSizeInfoPresentationModelLink link )
		{
			if ( link == null )
				return null;
			
			// The base lookup resolves the link's callback data; if it returns a view model of
			// another type, the cast throws InvalidCastException.
			return ((GWFrameSizeInfoViewModel)(ViewModelFrom( link.CallbackData )));
		}

		public static ObservableCollection<GWFrameSizeInfoViewModel> ViewModelsFrom( ObservableCollection<GWFrameSizeInfoPresentationModelLink> links )
		{
			// A null or empty input gives a new empty collection rather than null, unlike
			// LinksFrom.
			if ( ( links == null ) || ( links.Count == 0) )
				return new ObservableCollection<GWFrameSizeInfoViewModel>( );
				
			ObservableCollection<GWFrameSizeInfoViewModel> viewModels = new ObservableCollection<GWFrameSizeInfoViewModel>( );
			
			foreach ( GWFrameSizeInfoPresentationModelLink link in links )
			{
				// Links without a matching view model are skipped, so three links where one has
				// none give two entries.
				GWFrameSizeInfoViewModel viewModel = ViewModelFrom( link );
				if ( viewModel != null )
					viewModels.Add( viewModel );
			}
			
			return viewModels;
		}

		public static ObservableCollection<GWFrameSizeInfoPresentationModelLink> LinksFrom( ObservableCollection<GWFrameSizeInfoViewModel> viewModels )
		{
			// A null or empty input returns null here, so callers must check for null before
			// iterating.
			if ( ( viewModels == null ) || ( viewModels.Count == 0) )
				return null;
				
			ObservableCollection<GWFrameSizeInfoPresentationModelLink> links = new ObservableCollection<GWFrameSizeInfoPresentationModelLink>( );
			
			// Nothing is filtered here: every element must be non-null, and the output keeps the
			// input order.
			foreach ( GWFrameSizeInfoViewModel viewModel in viewModels )
				links.Add((GWFrameSizeInfoPresentationModelLink)(viewModel.Link));
				
			return links;
		}
 	
		// *****************************************************************************
		// Extend with delegate registration for customization code.  This is for code
		// that must run on this side.
		// *****************************************************************************		
		public static void InstallDelegates( )
		{
			// The constructed and destructing delegates drive creation and disposal, and the three
			// change delegates keep the cached fields in step with the link.
			GWFrameSizeInfoPresentationModelLink.InstallConstructedDelegate( new ObjectPresentationModelLink.CallbackDelegate( ConstructedCallback ) );
			GWFrameSizeInfoPresentationModelLink.InstallDestructingDelegate( new ObjectPresentationModelLink.CallbackDelegate( DestructingCallback ) );

            GWFrameSizeInfoPresentationModelLink.InstallNameChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( NameChangedCallback ) );
            GWFrameSizeInfoPresentationModelLink.InstallIsSeparatorChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( IsSeparatorChangedCallback ) );
            GWFrameSizeInfoPresentationModelLink.InstallDisplayNameChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( DisplayNameChangedCallback ) );
		}
		

		// *****************************************************************************
		// Add a member for each callback.  This is the real meat now.
		// *****************************************************************************
		private static void ConstructedCallback( IntPtr data )
		{
			GWFrameSizeInfoViewModel viewModel = new GWFrameSizeInfoViewModel( data );
			// This method keeps no reference to the new instance; it marks it as not collectable,
			// and DestructingCallback is where the flag is set back.
			viewModel.AcceptsGarbageCollection = false;		
		}

		private static void DestructingCallback( IntPtr data )
		{
			GWFrameSizeInfoViewModel viewModel = ((GWFrameSizeInfoViewModel)(ViewModelFrom( data )));
			if ( viewModel != null ) 
			{
				// The flag is restored before Dispose; if the lookup finds no view model for the
				// pointer, the callback does nothing.
				viewModel.AcceptsGarbageCollection = true;		
				viewModel.Dispose( );
			}
		}

        static private void NameChangedCallback( IntPtr data )
        {
            GWFrameSizeInfoViewModel viewModel = ((GWFrameSizeInfoViewModel)(ViewModelFrom( data )));
            // The callback receives only a pointer, so the new name is read from the view model's
            // own link.
            if ( viewModel != null )
                viewModel.NameChanged( ((GWFrameSizeInfoPresentationModelLink)(viewModel.Link)).Name );
        }

        static private void IsSeparatorChangedCallback( IntPtr data )
        {
            GWFrameSizeInfoViewModel viewModel = ((GWFrameSizeInfoViewModel)(ViewModelFrom( data )));
            // Like the name callback, this copies the link's current IsSeparator into the cache
            // through IsSeparatorChanged and does not write it back to the link.
            if ( viewModel != null )
                viewModel.IsSeparatorChanged( ((GWFrameSizeInfoPresentationModelLink)(viewModel.Link)).IsSeparator );
        }

        static private void DisplayNameChangedCallback( IntPtr data )
        {
            GWFrameSizeInfoViewModel viewModel = ((GWFrameSizeInfoViewModel)(ViewModelFrom( data )));
            // The display name travels the same path: look up by pointer, read from the link, then
            // update the cache and notify.
            if ( viewModel != null )
                viewModel.DisplayNameChanged( ((GWFrameSizeInfoPresentationModelLink)(viewModel.Link)).DisplayName );
        }
	} // end class GWFrameSizeInfoViewModel
} // end namespace TORVOVIK.ViewModel
