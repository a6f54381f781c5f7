/*
 * Managed link for the native preferences presentation model; adds only a constructor over
 * ObjectPresentationModelLink.
 */
namespace GALNENIA.ViewModel
{
    using GALNENIA.Common;
    using System;
    using System.Runtime.CompilerServices;

    public class PreferencesPresentationModelLink : ObjectPresentationModelLink
    {
        public PreferencesPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }
    }
}
