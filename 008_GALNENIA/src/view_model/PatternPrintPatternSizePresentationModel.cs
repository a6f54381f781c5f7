/*
 * A choice for how many patterns fill one side of the grid, whose only state is a Name set through
 * Set with nameChangedCallback_. The panel's constructor makes three of these, and its GridSize
 * property maps the chosen one's list index to 7, 5 or 3. For example, the large model chosen at
 * first has index 2, which gives 3 patterns a side.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PatternPrintPatternSizePresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PatternPrintPatternSizePresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr nameChangedCallback_;

        private string name_;

        /// <summary>
        /// Display text only. The panel's Choose ignores any instance that is not in its own list,
        /// so a model built elsewhere with the same Name is never taken.
        /// </summary>
        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class cli
    {
        /// <summary>
        /// Stores the pointer in the static slot; calling it again overwrites the slot for every
        /// instance.
        /// </summary>
        internal static unsafe void PatternPrintPatternSizePresentationModelLink_installConstructedCallback(void* callback)
        {
            galnenia.view_model.PatternPrintPatternSizePresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternPrintPatternSizePresentationModelLink_installDestructingCallback(void* callback)
        {
            galnenia.view_model.PatternPrintPatternSizePresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PatternPrintPatternSizePresentationModelLink_installNameChangedCallback(void* callback)
        {
            galnenia.view_model.PatternPrintPatternSizePresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
