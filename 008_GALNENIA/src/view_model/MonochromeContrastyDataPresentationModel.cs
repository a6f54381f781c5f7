/*
 * Holds an integer Id and a Name, each passed to Set by reference together with its own static
 * changed-callback slot. The setter reads that slot at the moment of the write. The four slots are
 * filled by the MonochromeContrastyDataPresentationModelLink_ installers in NativeMethods. The
 * lifecycle pair reaches the base type through ConstructedSlot and DestructingSlot.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MonochromeContrastyDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MonochromeContrastyDataPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Static, so a single install covers all instances, including ones built before it.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        private int id_;
        private string name_;

        public int Id
        {
            get { return id_; }
            // Setting Id reads idChangedCallback_ at that moment; if its installer has not run
            // yet, Set receives IntPtr.Zero.
            set { Set(ref id_, value, idChangedCallback_); }
        }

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
    internal static partial class NativeMethods
    {
        internal static unsafe void MonochromeContrastyDataPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MonochromeContrastyDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MonochromeContrastyDataPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MonochromeContrastyDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MonochromeContrastyDataPresentationModelLink_InstallIdChangedDelegate(void* callback)
        {
            galnenia.view_model.MonochromeContrastyDataPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The last writer wins for nameChangedCallback_, and nothing restores an earlier pointer.
        /// </summary>
        internal static unsafe void MonochromeContrastyDataPresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.MonochromeContrastyDataPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
