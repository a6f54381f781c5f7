/*
 * Wraps a presentation-model pointer by passing it to the base constructor; it adds no members.
 */
using System;

namespace GALNENIA.ViewModel
{
    public class PrintHistoryInfoManagerPresentationModelLink : ObjectPresentationModelLink
    {
        public PrintHistoryInfoManagerPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }
    }
}
