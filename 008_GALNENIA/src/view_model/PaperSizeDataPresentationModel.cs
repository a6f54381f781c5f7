/*
 * Holds one entry of a paper size list as properties: id, name, display name, separator flag, item
 * type, custom flag and a fixed-form size in 1/100 mm. Each setter hands its field, the new value
 * and the matching static callback pointer to the base class's Set. The link class's install
 * methods store pointers handed in as void* into those static fields, so one installed callback
 * serves every instance. A setter that runs before its install passes IntPtr.Zero, and the two
 * slot properties give the construction and destruction pointers to the base class.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PaperSizeDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PaperSizeDataPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Static, so shared by all instances; each install replaces the earlier pointer for every
        /// model at once.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayNameChangedCallback_;
        internal static IntPtr fixedFormPaperSize_100mmChangedCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr isCustomChangedCallback_;
        internal static IntPtr isSeparatorChangedCallback_;
        internal static IntPtr itemTypeChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        private string id_;
        private string name_;
        private string displayName_;
        private bool isSeparator_;
        private int itemType_;
        private bool isCustom_;
        private Size100mmPresentationModel fixedFormPaperSize_100mm_;

        public PaperSizeDataPresentationModel()
        {
            // Each instance gets its own size model through Construct. Assigning through the
            // property rather than the field sends the change through Set with the fixed-form size
            // callback.
            FixedFormPaperSize_100mm = Construct(new Size100mmPresentationModel());
        }

        public string Id
        {
            get { return id_; }
            set { Set(ref id_, value, idChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public string DisplayName
        {
            get { return displayName_; }
            set { Set(ref displayName_, value, displayNameChangedCallback_); }
        }

        public bool IsSeparator
        {
            get { return isSeparator_; }
            set { Set(ref isSeparator_, value, isSeparatorChangedCallback_); }
        }

        public int ItemType
        {
            get { return itemType_; }
            set { Set(ref itemType_, value, itemTypeChangedCallback_); }
        }

        public bool IsCustom
        {
            get { return isCustom_; }
            set { Set(ref isCustom_, value, isCustomChangedCallback_); }
        }

        /// <summary>
        /// Only replacing the size model itself passes the fixed-form size callback to Set.
        /// </summary>
        public Size100mmPresentationModel FixedFormPaperSize_100mm
        {
            get { return fixedFormPaperSize_100mm_; }
            set { Set(ref fixedFormPaperSize_100mm_, value, fixedFormPaperSize_100mmChangedCallback_); }
        }

        /// <summary>
        /// The getter reads the static field on each access, so a callback installed after this
        /// model was built is still the one the base class gets.
        /// </summary>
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
    partial class PaperSizeDataPresentationModelLink
    {
        /// <summary>
        /// Stores the raw pointer as it comes; a later call with another pointer overwrites it.
        /// </summary>
        private static unsafe void install_constructionhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_destructionhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_displaynamechangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.displayNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_fixedformpapersize_100mmchangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.fixedFormPaperSize_100mmChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_idchangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_iscustomchangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.isCustomChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_isseparatorchangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.isSeparatorChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_itemtypechangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.itemTypeChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void install_namechangedhandler_(void* callback)
        {
            galnenia.view_model.PaperSizeDataPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
