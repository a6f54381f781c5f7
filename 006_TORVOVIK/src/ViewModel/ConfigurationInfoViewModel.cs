/*
 * Concrete configuration-info view model that hands the native presentation model pointer to its
 * base and adds a disposal flag.
 */
#pragma warning disable 0108

using System;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
public class ConfigurationInfoViewModel : ConfigurationInfoViewModelBase, IDisposable
{
private bool isDisposed_;

#region Constructor / Destructor / Helpers

public ConfigurationInfoViewModel( IntPtr presentationModel )
    : base ( presentationModel )
{
}

/// <summary>
/// The flag records first disposal but guards no work of its own.
/// </summary>
protected override void Dispose( bool disposing )
{
    if ( !isDisposed_ )
    {
        isDisposed_ = true;
    }
    base.Dispose( disposing );
}

#endregion
}
}
