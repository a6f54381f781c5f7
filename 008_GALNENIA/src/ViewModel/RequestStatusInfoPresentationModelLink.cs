/*
 * Passes a presentation-model pointer straight to the ObjectPresentationModelLink base and defines
 * nothing else.
 */
using System;

namespace GALNENIA.ViewModel
{
    public class RequestStatusInfoPresentationModelLink : ObjectPresentationModelLink
    {
        public RequestStatusInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }
    }
}
