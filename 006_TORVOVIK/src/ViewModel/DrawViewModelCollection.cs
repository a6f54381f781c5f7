/*
 * Builds one observable list out of several drawing groups that are owned elsewhere: image,
 * rectangle, auxiliary rectangle, icon, text, line, auxiliary line and progress image collections,
 * plus one menu view model. Each setter removes the members of the group's previously stored
 * collection, keeps the new reference and appends its members. Each item gets its destination
 * point recomputed from the stored MatrixTransform when it is added. UpdateAffineTransform stores
 * a new transform and pushes it through some of the stored groups. The list only takes a snapshot
 * of each group when its setter runs; it does not follow later changes to the source collections.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace TORVOVIK.ViewModel {
    /// <summary>
    /// 描画アイテムビューモデルコレクションクラス
    /// </summary>
    public class
    DrawViewModelCollection : System.Collections.ObjectModel.ObservableCollection<IDrawViewModel> {
        /// <summary>
        /// 画像描画データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<IImageDrawViewModel> imageDatas_;
        /// <summary>
        /// テキスト描画データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<ITextDrawViewModel> textDatas_;
        /// <summary>
        /// 矩形描画データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<IRectDrawViewModel> rectDatas_;
        /// <summary>
        /// 補助データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<RectDrawDoubleViewModel> auxiliaryDatas_;
        /// <summary>
        /// ツールボタン描画データ
        /// </summary>
        private PreviewFloatingMenuViewModel leftMenu_;
        /// <summary>
        /// アイコン描画データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<IconDrawViewModel> iconDatas_;

        /// <summary>
        /// 直線描画データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<ILineDrawViewModel> lineDatas_;
        /// <summary>
        /// 補助直線描画データコレクション
        /// </summary>
        private System.Collections.Generic.IEnumerable<LineDrawDoubleViewModel> auxiliaryLineDatas_;

        /// <summary>
        /// プログレス画像描画データ
        /// </summary>
        private System.Collections.Generic.IEnumerable<ProgressImageDrawViewModel> progressDatas_;

        /// <summary>
        /// 変換行列
        /// </summary>
        MatrixTransform transform_;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected
        DrawViewModelCollection()
        : base() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imageDatas">画像描画データコレクション</param>
        /// <param name="textDatas">テキスト描画データコレクション</param>
        /// <param name="rectDatas">矩形描画データコレクション</param>
        /// <param name="auxiliaryDatas">補助データコレクション</param>
        /// <param name="iconDatas">アイコン描画データコレクション</param>
        /// <param name="leftMenu">メニュー描画データ</param>
        /// <param name="lineDatas">直線描画データコレクション</param>
        /// <param name="auxiliaryLineDatas">補助直線描画データコレクション</param>
        public
        DrawViewModelCollection(
            ObservableCollection<IImageDrawViewModel> imageDatas,
            ObservableCollection<ITextDrawViewModel> textDatas,
            ObservableCollection<IRectDrawViewModel> rectDatas,
            ObservableCollection<RectDrawDoubleViewModel> auxiliaryDatas,
            ObservableCollection<IconDrawViewModel> iconDatas,
            PreviewFloatingMenuViewModel leftMenu,
            ObservableCollection<ILineDrawViewModel> lineDatas,
            ObservableCollection<LineDrawDoubleViewModel> auxiliaryLineDatas)
                {
            // The menu goes in first, so it sits at index 0 of a new list, and the groups follow
            // in this order. Progress images are not taken here and are only appended by
            // SetProgressDatas. transform_ is still null at this point, so every item added here
            // receives a null transform in UpdateDstPoint.
            SetLeftMenu(leftMenu);
            SetImageDatas(imageDatas);
            SetRectDatas(rectDatas);
            SetAuxiliaryDatas(auxiliaryDatas);
            SetIconDatas(iconDatas);
            SetTextDatas(textDatas);
            SetLineDatas(lineDatas);
            SetAuxiliaryLineDatas(auxiliaryLineDatas);
        }

        /// <summary>
        /// 画像描画データコレクションを再設定する
        /// </summary>
        /// <param name="imageDatas">画像描画データコレクション</param>
        public void
        SetImageDatas(
            ObservableCollection<IImageDrawViewModel> imageDatas) {
            // Removal uses the previously stored reference, so it takes out whatever that
            // collection holds now, which may differ from what was added. On the first call the
            // field is null and nothing is removed.
            RemoveItems(imageDatas_);
            imageDatas_ = imageDatas;
            // New members are appended at the end of the list, so calling a setter moves that
            // group behind all others. Passing null empties the group, because AddItems ignores
            // null.
            AddItems(imageDatas);
        }
        /// <summary>
        /// 矩形描画データコレクションを再設定する
        /// </summary>
        /// <param name="rectDatas">矩形描画データコレクション</param>
        public void
        SetRectDatas(
            ObservableCollection<IRectDrawViewModel> rectDatas) {
            RemoveItems(rectDatas_);
            rectDatas_ = rectDatas;
            // Every other setter follows the same remove, store and add steps, so the same
            // ordering and snapshot rules hold for them.
            AddItems(rectDatas);
        }
        /// <summary>
        /// テキスト描画データコレクションを再設定する
        /// </summary>
        /// <param name="textDatas">テキスト描画データコレクション</param>
        public void
        SetTextDatas(
            ObservableCollection<ITextDrawViewModel> textDatas) {
            RemoveItems(textDatas_);
            textDatas_ = textDatas;
            AddItems(textDatas);
        }
        /// <summary>
        /// 補助データコレクションを再設定する
        /// </summary>
        /// <param name="auxiliaryDatas">補助データコレクション</param>
        public void
        SetAuxiliaryDatas(
            ObservableCollection<RectDrawDoubleViewModel> auxiliaryDatas) {
            RemoveItems(auxiliaryDatas_);
            auxiliaryDatas_ = auxiliaryDatas;
            // Auxiliary rectangles only get the transform that is current when they are added;
            // UpdateAffineTransform does not revisit this group.
            AddItems(auxiliaryDatas);
        }
        /// <summary>
        /// アイコン描画データコレクションを再設定する
        /// </summary>
        /// <param name="iconDatas">アイコン描画データコレクション</param>
        public void
        SetIconDatas(
            ObservableCollection<IconDrawViewModel> iconDatas) {
            RemoveItems(iconDatas_);
            iconDatas_ = iconDatas;
            // Icons only get the transform that is current when they are added;
            // UpdateAffineTransform does not revisit this group.
            AddItems(iconDatas);
        }
        /// <summary>
        /// 直線描画データコレクションを再設定する
        /// </summary>
        /// <param name="lineDatas">直線描画データコレクション</param>
        public void
        SetLineDatas(
            ObservableCollection<ILineDrawViewModel> lineDatas) {
            RemoveItems(lineDatas_);
            lineDatas_ = lineDatas;
            AddItems(lineDatas);
        }
        /// <summary>
        /// 補助直線描画データコレクションを再設定する
        /// </summary>
        /// <param name="auxiliaryLineDatas">補助直線描画データコレクション</param>
        public void
        SetAuxiliaryLineDatas(
            ObservableCollection<LineDrawDoubleViewModel> auxiliaryLineDatas) {
            RemoveItems(auxiliaryLineDatas_);
            auxiliaryLineDatas_ = auxiliaryLineDatas;
            // Auxiliary lines only get the transform that is current when they are added;
            // UpdateAffineTransform does not revisit this group.
            AddItems(auxiliaryLineDatas);
        }
        /// <summary>
        /// プログレス画像描画データコレクションを再設定する
        /// </summary>
        /// <param name="progressDatas">プログレス画像描画データコレクション</param>
        public void
        SetProgressDatas(
            ObservableCollection<ProgressImageDrawViewModel> progressDatas) {
            // This is the only way progress images enter the list. They get the transform at add
            // time, and UpdateAffineTransform does not revisit them.
            RemoveItems(progressDatas_);
            progressDatas_ = progressDatas;
            AddItems(progressDatas);
        }
        /// <summary>
        /// ツールボタン描画データを再設定する
        /// </summary>
        /// <param name="leftMenu">ツールボタン描画データ</param>
        private void
        SetLeftMenu(
            PreviewFloatingMenuViewModel leftMenu) {
            // Private, so the menu can only be placed by the constructor. RemoveItem returns false
            // at once for the initial null field.
            RemoveItem(leftMenu_);
            leftMenu_ = leftMenu;
            AddItem(leftMenu);
        }
        /// <summary>
        /// メニュー描画データを返す
        /// </summary>
        /// <returns>メニュー描画データ</returns>
        public PreviewFloatingMenuViewModel
        GetLeftMenu() {
            // Returns the menu passed to the constructor, which may be null.
            return leftMenu_;
        }

        /// <summary>
        /// 変換行列が変わった時、内部のビューモデルの変換行列を更新する
        /// </summary>
        /// <param name="transform">変換行列</param>
        public void
        UpdateAffineTransform(MatrixTransform transform) {
            // Store the transform first, because AddItem reads transform_ for every item added
            // afterwards. Only the image, rectangle, menu, line and text groups are recomputed
            // here. The other groups keep the points they got when they were added until their
            // setter runs again.
            transform_ = transform;
            if (imageDatas_ != null) {
                UpdateConvertedDstPoint(imageDatas_);
            }
            if (rectDatas_ != null) {
                UpdateConvertedDstPoint(rectDatas_);
            }
            if (leftMenu_ != null) {
                // The cast selects the single-item overload for the menu.
                UpdateConvertedDstPoint((IDrawViewModel)leftMenu_);
            }
            if (lineDatas_ != null) {
                UpdateConvertedDstPoint(lineDatas_);
            }
            if(textDatas_ != null) {
				UpdateConvertedDstPoint(textDatas_);
			}
        }
        /// <summary>
        /// 変換行列が変わった時、個別のビューモデルで座標を更新する
        /// </summary>
        /// <param name="drawViewModel">描画ビューモデル</param>
        private void
        UpdateConvertedDstPoint(IDrawViewModel drawViewModel) {
            if (drawViewModel != null) {
                // The transform is passed as stored, including null before the first
                // UpdateAffineTransform. What the item does with null is up to the item.
                drawViewModel.UpdateDstPoint(transform_);
            }
        }
        /// <summary>
        /// 変換行列が変わった時、コレクションのビューモデルで座標を更新する
        /// </summary>
        /// <param name="items">描画ビューモデルのコレクション</param>
        private void
        UpdateConvertedDstPoint(System.Collections.Generic.IEnumerable<IDrawViewModel> items) {
            // Groups that were never set, or were set to null, are skipped.
            if (items == null) {
                return;
            }

            foreach (var item in items) {
                UpdateConvertedDstPoint(item);
            }
        }
        /// <summary>
        /// ビューモデルをコレクションに追加
        /// </summary>
        /// <param name="item">描画ビューモデル</param>
        protected void
        AddItem(IDrawViewModel item) {
            // Null entries in a source collection are skipped, so the list can hold fewer items
            // than the groups contain.
            if (item == null) {
                return;
            }

            // The item enters the list and raises CollectionChanged before its destination point
            // is computed.
            Add(item);
            UpdateConvertedDstPoint(item);
        }
        /// <summary>
        /// ビューモデルのコレクションをコレクションに追加
        /// </summary>
        /// <param name="items">描画ビューモデルのコレクション</param>
        protected void
        AddItems(System.Collections.Generic.IEnumerable<IDrawViewModel> items) {
            // The typed group collections are accepted here through IEnumerable<T> covariance,
            // since their element types are IDrawViewModel references.
            if (items == null) {
                return;
            }

            foreach(var item in items) {
                AddItem(item);
            }
        }
        /// <summary>
        /// ビューモデルをコレクションから削除
        /// </summary>
        /// <param name="item">描画ビューモデル</param>
        protected bool
        RemoveItem(IDrawViewModel item) {
            if (item == null) {
                return false;
            }

            // Collection.Remove takes out only the first equal occurrence. If the same item is in
            // two groups, it appears twice in the list, and resetting one group removes one copy.
            return Remove(item);
        }
        /// <summary>
        /// ビューモデルのコレクションをコレクションから削除
        /// </summary>
        /// <param name="items">描画ビューモデルのコレクション</param>
        protected void
        RemoveItems(System.Collections.Generic.IEnumerable<IDrawViewModel> items) {
            if (items == null) {
                return;
            }

            foreach (var item in items) {
                RemoveItem(item);
            }
        }
    }
}
