/*
 * Keeps a layout type's display name tied to its type. When the type changes, the name is replaced
 * by the resource string mapped to that type, if there is one.
 */
using TORVOVIK.Common;
using System;
using System.Collections.Generic;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// レイアウト 名称、表示順、分類
    /// </summary>
    public class LayoutTypeInfoViewModel : LayoutTypeInfoViewModelBase, IDisposable
    {
        private bool isDisposed_ = false;

        /// <summary>
        /// レイアウトパターン(分類)と文字列IDの関連テーブル
        /// </summary>
        private static readonly IReadOnlyDictionary<WinLayoutType, string> LAYOUT_TYPE_RESOURCE_MAP =
            new Dictionary<WinLayoutType, string>
        {
            {WinLayoutType.CUSTOMIZING_LAYOUT, ResourceManager.GetString("IDS_PRINTSETTING_LAYOUT_CUSTOM")},
            {WinLayoutType.CREATE_INDEX_OPERATION, ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_INDEX_PATTERN_SETTINGS")},
            {WinLayoutType.SET_LAYOUT_OPERATION, ResourceManager.GetString("IDS_MAIN_PRINTSETTINGS_LAYOUT_MANAGEMENT")}
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="presentationModel">このビューモデルが使用するPresentationModelの核情報</param>
        public LayoutTypeInfoViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// レイアウト分類の変更時の処理
        /// </summary>
        /// <param name="type">レイアウト分類</param>
        public override void TypeChanged(int type)
        {
            // The base update runs first so that Type already holds the new value when
            // UpdateNameFromType reads it.
            base.TypeChanged(type);

            UpdateNameFromType();
        }

        /// <summary>
        /// レイアウト分類が変更されていたら、それに合わせて名前を更新
        /// </summary>
        private void UpdateNameFromType()
        {
            string name;
            // Any int casts to the enum without error; values missing from the map leave Name
            // unchanged.
            WinLayoutType layoutType = (WinLayoutType)Type;
            if (LAYOUT_TYPE_RESOURCE_MAP.TryGetValue(layoutType, out name))
            {
                Name = name;
            }
        }

        /// <summary>
        /// ビューモデルの破棄
        /// </summary>
        /// <param name="disposing">disposeメソッドからのコールか</param>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                // Nothing of its own to release; base.Dispose runs on every call.
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
    }
}
