/*
 * Keeps the native callback pointers of the index layout window in static slots that every
 * instance shares. The set_…Delegate methods each store one raw pointer, and the Columns, Rows and
 * title setters pass theirs to Set. The base class reads the constructed and destructing pointers
 * through ConstructedSlot and DestructingSlot.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.IndexLayoutSettingsWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class IndexLayoutSettingsWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr columnsChangedCallback_;
        internal static IntPtr columnsTitleChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr rowsChangedCallback_;
        internal static IntPtr rowsTitleChangedCallback_;

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }

        /// <summary>
        /// Each setter only converts the pointer to IntPtr and overwrites its slot. Before it runs,
        /// the slot is IntPtr.Zero, and calling it again replaces the pointer for all windows,
        /// whether open or not.
        /// </summary>
        internal static unsafe void galnenia_IndexLayoutSettingsWindowPresentationModel_set_ColumnsChangedDelegate(void* callback)
        {
            columnsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_IndexLayoutSettingsWindowPresentationModel_set_ColumnsTitleChangedDelegate(void* callback)
        {
            columnsTitleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The constructed pointer set here is what ConstructedSlot returns from then on.
        /// </summary>
        internal static unsafe void galnenia_IndexLayoutSettingsWindowPresentationModel_set_ConstructedDelegate(void* callback)
        {
            constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_IndexLayoutSettingsWindowPresentationModel_set_DestructingDelegate(void* callback)
        {
            destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_IndexLayoutSettingsWindowPresentationModel_set_RowsChangedDelegate(void* callback)
        {
            rowsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void galnenia_IndexLayoutSettingsWindowPresentationModel_set_RowsTitleChangedDelegate(void* callback)
        {
            rowsTitleChangedCallback_ = (IntPtr)callback;
        }
    }
}
