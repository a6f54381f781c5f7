namespace GALNENIA.ViewModel
{
    public unsafe partial class RectDoublePresentationModelLink
    {
        private bool ownsModel_;

        /// <summary>Ends the model the link made itself; on finalization without its callbacks.</summary>
        protected override void Dispose(bool disposing)
        {
            if (ownsModel_)
            {
                ownsModel_ = false;
                EndOwnedModel(presentationModel_.ToInt64(), disposing);
            }
            base.Dispose(disposing);
        }
    }
}
