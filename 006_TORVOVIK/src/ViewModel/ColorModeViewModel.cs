/*
 * Exposes a native color mode presentation model's name as a bindable property and keeps the two
 * sides in step. The constructor wraps the pointer in a link, stores callback data on it and
 * caches the name. Native events reach the static callbacks registered by InstallDelegates, which
 * create a view model on construction, dispose it on destruction and refresh the cached name on
 * change. Static helpers map between links and view models through each link's callback data.
 */
#pragma warning disable 0108

using System;
using System.Collections.ObjectModel;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
public class ColorModeViewModel : ObjectViewModel
{
private bool isDisposed_;
private string name_;

#region Properties


public string Name
{
    get
    { return name_; }
    set
    {
        // object.Equals tolerates null on either side; equal values cause no notification and no
        // write to the link.
        if ( !object.Equals( name_, value ) )
        {
            NameChanged( value );

            ColorModePresentationModelLink link = (ColorModePresentationModelLink) Link;

            if ( link != null )
                link.Name = value;
        }
    }
}

#endregion

#region ChangedMethods

/// <summary>
/// Public so NameChangedCallback can refresh the cache and notify without writing the value back to
/// the link, as the Name setter would.
/// </summary>
public void NameChanged( string name )
{
    name_ = name;
    RaisePropertyChanged( "Name" );
}

#endregion

#region Constructor / Destructor / Helpers

public ColorModeViewModel( IntPtr presentationModel )
{
    ColorModePresentationModelLink link = new ColorModePresentationModelLink( presentationModel );

    Initialize( link );
}

private void Initialize( ColorModePresentationModelLink link )
{
    Link = link;
    // This callback data on the link is what ViewModelFrom later resolves back to this instance.
    link.CallbackData = AllocCallbackData( this, link );

    // Assigned to the field directly, so construction raises no property-changed event.
    name_ = link.Name;
}

protected override void Dispose( bool disposing )
{
    // The guard makes FreeCallbackData run once, while base.Dispose still runs on every call.
    if ( !isDisposed_ )
    {
        if ( disposing )
        {
            // References are dropped only on explicit disposal; callback data is freed in both
            // paths.
            selfPointer_ = null;
            Link = null;
        }

        FreeCallbackData();
        isDisposed_ = true;
    }
    base.Dispose( disposing );
}

public static ColorModeViewModel ViewModelFrom( ColorModePresentationModelLink link )
{
    if ( link == null )
        return null;

    return (ColorModeViewModel) ObjectViewModel.ViewModelFrom( link.CallbackData );
}

public static ObservableCollection<ColorModeViewModel> ViewModelsFrom
(
    ObservableCollection<ColorModePresentationModelLink> links
)
{
    // Empty or null input gives an empty collection here, whereas LinksFrom returns null.
    if ( links == null || links.Count == 0 )
        return new ObservableCollection<ColorModeViewModel>();

    ObservableCollection<ColorModeViewModel> viewModels
        = new ObservableCollection<ColorModeViewModel>();

    foreach ( ColorModePresentationModelLink link in links )
    {
        ColorModeViewModel viewModel = ViewModelFrom( link );

        // Links that resolve to no view model are skipped, so the result can be shorter than the
        // input.
        if ( viewModel != null )
            viewModels.Add( viewModel );
    }
    return viewModels;
}
public static ObservableCollection<ColorModePresentationModelLink> LinksFrom
(
    ObservableCollection<ColorModeViewModel> viewModels
)
{
    if ( viewModels == null || viewModels.Count == 0 )
        return null;

    ObservableCollection<ColorModePresentationModelLink> links
        = new ObservableCollection<ColorModePresentationModelLink>();

    foreach ( ColorModeViewModel viewModel in viewModels )
        links.Add( (ColorModePresentationModelLink) viewModel.Link );

    return links;
}

#endregion

#region Delegate Installment / Handlers

public static void InstallDelegates()
{
    ColorModePresentationModelLink.InstallConstructedDelegate
        ( new ObjectPresentationModelLink.CallbackDelegate( ConstructedCallback ) );
    ColorModePresentationModelLink.InstallDestructingDelegate
        ( new ObjectPresentationModelLink.CallbackDelegate( DestructingCallback ) );
    ColorModePresentationModelLink.InstallNameChangedDelegate
        ( new ObjectPresentationModelLink.CallbackDelegate( NameChangedCallback ) );    
}

private static void ConstructedCallback( IntPtr data )
{
    ColorModeViewModel model = new ColorModeViewModel( data );
    // Instances made for native objects stay exempt from collection until DestructingCallback
    // re-enables it.
    model.AcceptsGarbageCollection = false;
}

private static void DestructingCallback( IntPtr data )
{
    ColorModeViewModel model = (ColorModeViewModel) ObjectViewModel.ViewModelFrom( data );

    if ( model != null )
    {
        model.AcceptsGarbageCollection = true;
        model.Dispose();
    }
}

private static void NameChangedCallback( IntPtr data )
{
    ColorModeViewModel model = (ColorModeViewModel) ObjectViewModel.ViewModelFrom( data );

    if ( model != null )
        model.NameChanged( ( (ColorModePresentationModelLink) model.Link ).Name );
}

#endregion
}
}
