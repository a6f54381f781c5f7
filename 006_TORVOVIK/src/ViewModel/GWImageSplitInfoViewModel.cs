/*
 * Mirrors one image split entry held by a presentation model behind a native pointer, exposing
 * Name and IconName as read-only properties for data binding. After InstallDelegates runs, the
 * link's constructed callback builds a view model, and each change callback copies the link's new
 * value into the cache and raises PropertyChanged. The destructing callback makes the view model
 * collectable again and disposes it. Lookups from a link or pointer back to its view model rely on
 * the callback data that Initialize stores on the link.
 */
using System;
using System.Collections.ObjectModel;

using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// A representation of the image split model in the user interface.
	/// </summary>
	/// <remarks>
	/// End users should not create instances of view models directly unless they are creating
	/// data-bound controls.
	/// </remarks>
	public class GWImageSplitInfoViewModel : ObjectViewModel
	{
		private bool isDisposed_ = false;
		/// <summary>
		/// Cached from the link in Initialize and then updated only by NameChanged and
		/// IconNameChanged.
		/// </summary>
		private string name_ = "";
		private string iconName_ = "";

		public string Name { get { return name_; }}

		/// <summary>
		/// The name is overwritten and "Name" is raised on every call, with no equality check.
		/// </summary>
		public void NameChanged( string name )
		{
			name_ = name;
			RaisePropertyChanged( "Name" );
		}

		public string IconName { get { return iconName_; }}

		/// <summary>
		/// IconNameChangedCallback calls this with the link's value; it updates the cache and
		/// raises "IconName".
		/// </summary>
		public void IconNameChanged( string iconName )
		{
			iconName_ = iconName;
			RaisePropertyChanged( "IconName" );
		}

		// **********************************************************************
		// Constructors
		// **********************************************************************

		public GWImageSplitInfoViewModel( IntPtr presentationModel ) : base( )
		{
			// ConstructedCallback supplies the pointer, and the pointer is wrapped in a fresh
			// link.
			GWImageSplitInfoPresentationModelLink link = new GWImageSplitInfoPresentationModelLink( presentationModel );
			Initialize( link );
		}

		private void Initialize( GWImageSplitInfoPresentationModelLink link )
		{
			// Setting Link first matters because AllocCallbackData is handed this view model and
			// the link together.
			Link = link;

			// The link keeps the callback data so that ViewModelFrom(link) can find this instance.
			link.CallbackData = AllocCallbackData( this, link );
			
			// Both values are read once here; the change callbacks refresh them later.
			name_ = link.Name;
			iconName_ = link.IconName;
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
					// Cleared only on explicit disposal, while FreeCallbackData below runs on both
					// the disposing and finalizer paths.
					selfPointer_ = null;
					Link = null;
				}

				// get rid of unmanaged resources
				FreeCallbackData( );

				// After this flag is set, repeated Dispose calls skip cleanup and only call the
				// base.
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
		public static GWImageSplitInfoViewModel ViewModelFrom( GWImageSplitInfoPresentationModelLink link )
		{
			// Returns null for a null link before any lookup is tried.
			if ( link == null )
				return null;
			
			// A view model of another type behind the callback data makes this cast throw
			// InvalidCastException.
			return ((GWImageSplitInfoViewModel)(ViewModelFrom( link.CallbackData )));
		}

		public static ObservableCollection<GWImageSplitInfoViewModel> ViewModelsFrom( ObservableCollection<GWImageSplitInfoPresentationModelLink> links )
		{
			// Null or empty input gives an empty collection, never null.
			if ( ( links == null ) || ( links.Count == 0) )
				return new ObservableCollection<GWImageSplitInfoViewModel>( );
				
			ObservableCollection<GWImageSplitInfoViewModel> viewModels = new ObservableCollection<GWImageSplitInfoViewModel>( );
			
			foreach ( GWImageSplitInfoPresentationModelLink link in links )
			{
				// Unmatched links are dropped, so four links with one unmatched give three view
				// models.
				GWImageSplitInfoViewModel viewModel = ViewModelFrom( link );
				if ( viewModel != null )
					viewModels.Add( viewModel );
			}
			
			return viewModels;
		}

		public static ObservableCollection<GWImageSplitInfoPresentationModelLink> LinksFrom( ObservableCollection<GWImageSplitInfoViewModel> viewModels )
		{
			// Unlike ViewModelsFrom, null or empty input returns null.
			if ( ( viewModels == null ) || ( viewModels.Count == 0) )
				return null;
				
			ObservableCollection<GWImageSplitInfoPresentationModelLink> links = new ObservableCollection<GWImageSplitInfoPresentationModelLink>( );
			
			// Each element is dereferenced without a check, so the collection must contain no null
			// elements.
			foreach ( GWImageSplitInfoViewModel viewModel in viewModels )
				links.Add((GWImageSplitInfoPresentationModelLink)(viewModel.Link));
				
			return links;
		}
 	
		// *****************************************************************************
		// Extend with delegate registration for customization code.  This is for code
		// that must run on this side.
		// *****************************************************************************		
		public static void InstallDelegates( )
		{
			// Registers the lifetime callbacks first, then the two change callbacks below.
			GWImageSplitInfoPresentationModelLink.InstallConstructedDelegate( new ObjectPresentationModelLink.CallbackDelegate( ConstructedCallback ) );
			GWImageSplitInfoPresentationModelLink.InstallDestructingDelegate( new ObjectPresentationModelLink.CallbackDelegate( DestructingCallback ) );

            // One change delegate is registered for each cached property, Name and IconName.
            GWImageSplitInfoPresentationModelLink.InstallNameChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( NameChangedCallback ) );
            GWImageSplitInfoPresentationModelLink.InstallIconNameChangedDelegate( new ObjectPresentationModelLink.CallbackDelegate( IconNameChangedCallback ) );
		}
		

		// *****************************************************************************
		// Add a member for each callback.  This is the real meat now.
		// *****************************************************************************
		private static void ConstructedCallback( IntPtr data )
		{
			GWImageSplitInfoViewModel viewModel = new GWImageSplitInfoViewModel( data );
			// No reference is kept by this method; the instance stays marked as not collectable
			// until DestructingCallback resets the flag.
			viewModel.AcceptsGarbageCollection = false;		
		}

		private static void DestructingCallback( IntPtr data )
		{
			GWImageSplitInfoViewModel viewModel = ((GWImageSplitInfoViewModel)(ViewModelFrom( data )));
			if ( viewModel != null ) 
			{
				// Clears the flag before disposing; if the pointer resolves to no view model,
				// nothing is done.
				viewModel.AcceptsGarbageCollection = true;		
				viewModel.Dispose( );
			}
		}

        static private void NameChangedCallback( IntPtr data )
        {
            GWImageSplitInfoViewModel viewModel = ((GWImageSplitInfoViewModel)(ViewModelFrom( data )));
            // Only a pointer arrives, so the new name is read back from the view model's link.
            if ( viewModel != null )
                viewModel.NameChanged( ((GWImageSplitInfoPresentationModelLink)(viewModel.Link)).Name );
        }

        static private void IconNameChangedCallback( IntPtr data )
        {
            GWImageSplitInfoViewModel viewModel = ((GWImageSplitInfoViewModel)(ViewModelFrom( data )));
            // Reads the link's current icon name and passes it to IconNameChanged.
            if ( viewModel != null )
                viewModel.IconNameChanged( ((GWImageSplitInfoPresentationModelLink)(viewModel.Link)).IconName );
        }
	} // end class GWImageSplitInfoViewModel
} // end namespace TORVOVIK.ViewModel
