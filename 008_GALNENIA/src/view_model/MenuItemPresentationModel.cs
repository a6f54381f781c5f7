/*
 * Describes one menu entry: its kind as an int Type taken from the Type constants, a Children list
 * of nested entries, and two flags, IsEnabled and IsVisibility. Each property passes Set its own
 * static changed-callback slot. The six slots are filled by installers in NativeMethods prefixed
 * with MenuItemPresentationModelLink_. A new item starts with Type -1, an empty Children list and
 * both flags true.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MenuItemPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MenuItemPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr childrenChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isEnabledChangedCallback_;
        internal static IntPtr isVisibilityChangedCallback_;
        internal static IntPtr typeChangedCallback_;

        /// <summary>The values of Type: the view's PresentWindowMenuConst numbers the items in this order.</summary>
        public const int TypeCreateImageSlot = 0;
        /// <summary>
        /// The constants run from 0 to 16 without gaps, seventeen kinds in all; Type itself is a
        /// plain int, so a value outside this range still reaches Set.
        /// </summary>
        public const int TypeImageArrangement = 1;
        public const int TypeCreateTextSlot = 2;
        public const int TypeDelete = 3;
        public const int TypeCopy = 4;
        public const int TypePaste = 5;
        public const int TypeRotate = 6;
        /// <summary>
        /// RotateRight and RotateLeft follow Rotate, and the three LayoutAlignment variants follow
        /// LayoutAlignment, so each group sits in a run of adjacent numbers.
        /// </summary>
        public const int TypeRotateRight = 7;
        public const int TypeRotateLeft = 8;
        public const int TypeEditSlotOrder = 9;
        public const int TypeBringToFront = 10;
        public const int TypeSendToBack = 11;
        public const int TypeArrange = 12;
        public const int TypeLayoutAlignment = 13;
        public const int TypeLayoutAlignmentCenter = 14;
        public const int TypeLayoutAlignmentHCenter = 15;
        public const int TypeLayoutAlignmentVCenter = 16;

        /// <summary>No type until the item is filled, so every type (TypeCreateImageSlot is 0 too) fires TypeChanged, where the view model makes the caption.</summary>
        private int type_ = -1;
        /// <summary>
        /// An empty list from the start, so Children is not null on a new item. Adding to the list
        /// does not pass through the setter; only assigning a new list does.
        /// </summary>
        private System.Collections.Generic.List<MenuItemPresentationModel> children_ = new System.Collections.Generic.List<MenuItemPresentationModel>();
        /// <summary>
        /// Both flags start true, so a fresh item is enabled and shown.
        /// </summary>
        private bool isEnabled_ = true;
        private bool isVisibility_ = true;

        public int Type
        {
            get { return type_; }
            set { Set(ref type_, value, typeChangedCallback_); }
        }

        public System.Collections.Generic.List<MenuItemPresentationModel> Children
        {
            get { return children_; }
            // Child items are MenuItemPresentationModel too, so a nested item has its own Type,
            // flags and Children.
            set { Set(ref children_, value, childrenChangedCallback_); }
        }

        public bool IsEnabled
        {
            get { return isEnabled_; }
            // IsEnabled and IsVisibility are independent, so an item may be hidden yet enabled, or
            // shown but disabled.
            set { Set(ref isEnabled_, value, isEnabledChangedCallback_); }
        }

        /// <summary>True when the item is shown (the link hands the view Visible), false when it is collapsed.</summary>
        public bool IsVisibility
        {
            get { return isVisibility_; }
            set { Set(ref isVisibility_, value, isVisibilityChangedCallback_); }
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
        /// NativeMethods also holds installers for other models; each method here writes only its
        /// own MenuItemPresentationModel slot.
        /// </summary>
        internal static unsafe void MenuItemPresentationModelLink_InstallChildrenChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.childrenChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallIsEnabledChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.isEnabledChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MenuItemPresentationModelLink_InstallIsVisibilityChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.isVisibilityChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Stores the pointer that Type's setter passes on; an item whose Type is set before this
        /// runs hands Set the slot's earlier value.
        /// </summary>
        internal static unsafe void MenuItemPresentationModelLink_InstallTypeChangedDelegate(void* callback)
        {
            galnenia.view_model.MenuItemPresentationModel.typeChangedCallback_ = (IntPtr)callback;
        }
    }
}
