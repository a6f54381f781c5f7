/*
 * Builds the preview's right-click menu from the main window's command states and runs the command
 * of the item the user picks. Show replaces the whole item tree each time: it collects every new
 * item in items_ through Item, publishes the top-level list, ends the previous tree and only then
 * sets IsShow. Run is reached through SelectMenu, which hides the menu first.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The preview's right-click menu: the items that apply where it was opened (over a slot, the
    /// selected slots' commands; elsewhere, the page's), each enabled as the main window's command
    /// is, and each running that command.
    /// </summary>
    public partial class RightClickMenuPresentationModel
    {
        /// <summary>Every item of the menu shown, sub-items too, to end them when it is made again.</summary>
        private List<MenuItemPresentationModel> items_ = new List<MenuItemPresentationModel>();

        /// <summary>Shows the menu at a point of the preview (view units).</summary>
        internal void Show(double x, double y, bool overSlot)
        {
            // Each item's enabled state is read once, from the main window, as the menu is built,
            // so it stays as it was when the menu opened.
            var mainWindow = MainWindowPresentationModel.Of(this);
            // The old tree is set aside and a fresh list is put in items_ before any Item call, so
            // the new items don't mix with the ones to be ended.
            var old = items_;
            items_ = new List<MenuItemPresentationModel>();
            List<MenuItemPresentationModel> list;
            if (overSlot)
            {
                // Group entries pass false, so each is enabled only through its sub-items; for
                // example, if only CanRotateSlotLeft is true, Rotate is enabled and only its left
                // entry is.
                list = new List<MenuItemPresentationModel>
                {
                    Item(MenuItemPresentationModel.TypeDelete, mainWindow.CanDeleteSlot),
                    Item(MenuItemPresentationModel.TypeCopy, mainWindow.CanCopySlot),
                    Item(MenuItemPresentationModel.TypePaste, mainWindow.CanPasteSlot),
                    Item(MenuItemPresentationModel.TypeRotate, false,
                        Item(MenuItemPresentationModel.TypeRotateRight, mainWindow.CanRotateSlotRight),
                        Item(MenuItemPresentationModel.TypeRotateLeft, mainWindow.CanRotateSlotLeft)),
                    Item(MenuItemPresentationModel.TypeEditSlotOrder, false,
                        Item(MenuItemPresentationModel.TypeBringToFront, mainWindow.CanBingToFront),
                        Item(MenuItemPresentationModel.TypeSendToBack, mainWindow.CanSendToBack)),
                    Item(MenuItemPresentationModel.TypeLayoutAlignment, false,
                        Item(MenuItemPresentationModel.TypeLayoutAlignmentCenter, mainWindow.CanAlignSlotCenter),
                        Item(MenuItemPresentationModel.TypeLayoutAlignmentHCenter, mainWindow.CanAlignSlotHorizontalCenter),
                        Item(MenuItemPresentationModel.TypeLayoutAlignmentVCenter, mainWindow.CanAlignSlotVerticalCenter)),
                };
            }
            else
            {
                list = new List<MenuItemPresentationModel>
                {
                    Item(MenuItemPresentationModel.TypeCreateImageSlot, mainWindow.CanCreateImageSlot),
                    Item(MenuItemPresentationModel.TypePaste, mainWindow.CanPasteSlot),
                    Item(MenuItemPresentationModel.TypeArrange, mainWindow.CanAutoArrangeSlots),
                };
            }
            // The existing point is updated in place, so the ShowPosition_gunit setter and its
            // changed slot are not used here.
            ShowPosition_gunit.X = x;
            ShowPosition_gunit.Y = y;
            MenuList = list;
            // The old items are ended only after MenuList points at the new list, so the published
            // list never holds an ended item.
            PreviewDrawing.DestructAll(old);
            // Set last, so the list and the position are already in place when the menu is shown.
            IsShow = true;
        }

        /// <summary>An item; one with sub-items is enabled when one of them is.</summary>
        private MenuItemPresentationModel Item(int type, bool isEnabled, params MenuItemPresentationModel[] children)
        {
            // Sub-items are built first, as arguments, so they enter items_ before their parent;
            // for Rotate the order is right, left, then Rotate.
            var item = Construct(new MenuItemPresentationModel());
            item.Type = type;
            item.Children = new List<MenuItemPresentationModel>(children);
            // With no sub-items the params array is empty and Array.Exists gives false, so the
            // item takes isEnabled unchanged.
            item.IsEnabled = isEnabled || Array.Exists(children, c => c.IsEnabled);
            items_.Add(item);
            return item;
        }

        /// <summary>Runs the main window's command of a menu item; an item with sub-items runs none.</summary>
        private void Run(int type)
        {
            var mainWindow = MainWindowPresentationModel.Of(this);
            // An unknown type also matches no case and does nothing.
            switch (type)
            {
                case MenuItemPresentationModel.TypeCreateImageSlot: mainWindow.CreateImageSlot(); break;
                case MenuItemPresentationModel.TypeDelete: mainWindow.DeleteSlot(); break;
                case MenuItemPresentationModel.TypeCopy: mainWindow.CopySlot(); break;
                case MenuItemPresentationModel.TypePaste: mainWindow.PasteSlot(); break;
                case MenuItemPresentationModel.TypeRotateRight: mainWindow.RotateSlotRight(); break;
                case MenuItemPresentationModel.TypeRotateLeft: mainWindow.RotateSlotLeft(); break;
                case MenuItemPresentationModel.TypeBringToFront: mainWindow.BingToFront(); break;
                case MenuItemPresentationModel.TypeSendToBack: mainWindow.SendToBack(); break;
                case MenuItemPresentationModel.TypeArrange: mainWindow.AutoArrangeSlots(); break;
                case MenuItemPresentationModel.TypeLayoutAlignmentCenter: mainWindow.AlignSlotCenter(); break;
                case MenuItemPresentationModel.TypeLayoutAlignmentHCenter: mainWindow.AlignSlotHorizontalCenter(); break;
                case MenuItemPresentationModel.TypeLayoutAlignmentVCenter: mainWindow.AlignSlotVerticalCenter(); break;
            }
        }
    }
}
