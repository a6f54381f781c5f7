/*
 * Concrete menu item view model that derives its display text from its menu type. Whenever
 * TypeChanged runs, whether from the Type setter or from the native type callback, the base stores
 * and announces the type first, and then the header is looked up in a static map from
 * PresentWindowMenuConst values to localized resource strings. Disposal adds only a local flag on
 * top of the base cleanup.
 */
using System;
using System.Collections.Generic;
using TORVOVIK.Common;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public class MenuItemViewModel : MenuItemViewModelBase, IDisposable
    {
        /// <summary>
        /// C++側オブジェクトを指定して MenuItemViewModel クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public MenuItemViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #region IDisposable メンバー

        private bool isDisposed_;

        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag is set once; the real cleanup happens in the base Dispose, called every
            // time.
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Static and read-only, built in the type initializer, so each ResourceManager.GetString
        /// call runs once and the headers keep the strings returned then.
        /// </summary>
        private static readonly IReadOnlyDictionary<int, string> MENU_RESOURCE_MAP = new Dictionary<int, string>
        {
            { (int)PresentWindowMenuConst.CREATE_IMAGESLOT, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_CREATE_IMAGE_SLOT") }
            , { (int)PresentWindowMenuConst.IMAGE_ARRANGEMENT, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_CREATE_IMAGE_SLOT") }
            , { (int)PresentWindowMenuConst.CREATE_TEXTSLOT, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_CREATE_TEXT_SLOT") }
            , { (int)PresentWindowMenuConst.DELETE, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_DELETE") }
            , { (int)PresentWindowMenuConst.COPY, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_COPY") }
            , { (int)PresentWindowMenuConst.PASTE, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_PASTE") }
            , { (int)PresentWindowMenuConst.ROTATE, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_ROTATE") }
            , { (int)PresentWindowMenuConst.ROTATE_RIGHT, ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ROTATE_RIGHT") }
            , { (int)PresentWindowMenuConst.ROTATE_LEFT, ResourceManager.GetString("IDS_TOOLTIP_TOOLS_ROTATE_LEFT") }
            , { (int)PresentWindowMenuConst.EDIT_SLOT_ORDER, ResourceManager.GetString("IDS_MAIN_MENU_EDIT_SLOT_ORDER") }
            , { (int)PresentWindowMenuConst.BRING_TO_FRONT, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_TO_FRONT") }
            , { (int)PresentWindowMenuConst.SEND_TO_BACK, ResourceManager.GetString("IDS_MAIN_RCLICKMENU_TO_BACK") }
            , { (int)PresentWindowMenuConst.ARRANGE, ResourceManager.GetString("IDS_MAIN_MENU_AUTOMATIC_ARRAY") }
            , { (int)PresentWindowMenuConst.LAYOUT_ALIGNMENT, ResourceManager.GetString("IDS_MAIN_MENU_ALIGN") }
            , { (int)PresentWindowMenuConst.LAYOUT_ALIGNMENT_CENTER, ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_CENTER") }
            , { (int)PresentWindowMenuConst.LAYOUT_ALIGNMENT_HCENTER, ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_HCENTER") }
            , { (int)PresentWindowMenuConst.LAYOUT_ALIGNMENT_VCENTER, ResourceManager.GetString("IDS_MAIN_LAYOUT_ALIGNMENT_VCENTER") }
        };

        public override void TypeChanged(int type)
        {
            // The base call runs first so Type is stored and announced before Header changes. The
            // base Initialize assigns the type field without calling this method, so Header stays
            // null until the first type change.
            base.TypeChanged(type);
            // TryGetValue leaves nextValue null for a type missing from the map, so such a type
            // clears any previous header. Header is set through its setter, which skips equal text
            // and never reaches the link.
            bool success = MENU_RESOURCE_MAP.TryGetValue(type, out var nextValue);
            Header = nextValue;
        }
    }
}
