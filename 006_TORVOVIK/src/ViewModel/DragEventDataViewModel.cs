/*
 * Turns a WPF drag event into a DragEventDataViewModel. CreateFromDragEventArgs records the
 * pointer position relative to the sender, the dropped file paths and the allowed and current drop
 * effects as ints, and always marks the source as another application. The nested enum names the
 * two source kinds, and Dispose only sets a flag before deferring to the base class.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// ドラッグイベント情報ビューモデルクラス
    /// </summary>
    public class DragEventDataViewModel : DragEventDataViewModelBase, IDisposable
    {
        /// <summary>
        /// ドラッグされたデータの送信元種別
        /// </summary>
        public enum DragSourceType
        {
            /// <summary>
            /// 外部アプリケーション
            /// </summary>
            OtherApplication = 0,
            /// <summary>
            /// サムネイル領域
            /// </summary>
            ThumbnailArea,
        }

        private bool isDisposed_ = false; // ドラッグイベント情報のdisposedフラグ

        /// <summary>
        /// ドラッグイベント情報ビューモデルを生成する
        /// </summary>
        /// <param name="sender">ドラッグイベントのsender</param>
        /// <param name="e">ドラッグイベントのイベント情報</param>
        /// <returns>ドラッグイベント情報ビューモデル</returns>
        public static DragEventDataViewModel CreateFromDragEventArgs(object sender, DragEventArgs e)
        {
            // The position is taken relative to the sender, cast to IInputElement with as.
            Point mousePoint = e.GetPosition(sender as IInputElement);

            PointDoubleViewModel position = new PointDoubleViewModel();
            position.X = mousePoint.X;
            position.Y = mousePoint.Y;

            ObservableCollection<string> files = new ObservableCollection<string>();
            // GetData returns object; the as cast gives null when no FileDrop string array is
            // present, which leaves files empty rather than null.
            string[] fileList = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileList != null)
            {
                // ドラッグファイル情報がある場合(タスクトレイからのドラッグ引き込み時は無い)
                foreach (var file in fileList)
                {
                    files.Add(file);
                }
            }

            // SourceType is always OtherApplication here, and the DragDropEffects flags are stored
            // as ints, so for example Copy combined with Move becomes 3.
            DragEventDataViewModel viewModel = new DragEventDataViewModel()
            {
                SourceType = (int)DragSourceType.OtherApplication,
                Position = position,
                Files = files,
                AllowedEffects = (int)e.AllowedEffects,
                Effects = (int)e.Effects,
            };

            return viewModel;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DragEventDataViewModel()
        {
        }

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing">falseならばファイナライザから呼ばれている</param>
        override protected void Dispose(bool disposing)
        {
            // Only the flag is set; nothing is released here, and the base class is called on
            // every call.
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
    }
}
