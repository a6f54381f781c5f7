/*
 * Represents a monochrome tone entry as an integer Id and a Name. Each property hands Set its
 * backing field by reference, together with its own static changed-callback slot. The four slots
 * are shared by all instances and filled by installers in NativeMethods. ConstructedSlot and
 * DestructingSlot return the lifecycle slots to the base type.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MonochroToneDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MonochroToneDataPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        /// <summary>
        /// There is no constructor or initializer, so Id starts at 0 and Name at null.
        /// </summary>
        private int id_;
        private string name_;

        public int Id
        {
            get { return id_; }
            set { Set(ref id_, value, idChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            // Name takes any string, null included, and hands it to Set with nameChangedCallback_.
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
    internal static partial class NativeMethods
    {
        /// <summary>
        /// Overwrites the constructed slot for every instance at once; the pointer is stored, not
        /// called.
        /// </summary>
        internal static unsafe void MonochroToneDataPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MonochroToneDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MonochroToneDataPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MonochroToneDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MonochroToneDataPresentationModelLink_InstallIdChangedDelegate(void* callback)
        {
            galnenia.view_model.MonochroToneDataPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MonochroToneDataPresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.MonochroToneDataPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
