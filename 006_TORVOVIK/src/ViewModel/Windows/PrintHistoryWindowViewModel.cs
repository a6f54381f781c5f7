/*
 * Backs the print history window by adding focus tracking and drop handling to a base view model
 * over a presentation-model handle. Four routed-event handlers switch IsPrintHistoryFocused and
 * IsFavoriteFocused on and off. A drop copies the current Favorites back to the link and then runs
 * CorrectFavoriteCommand.
 */
using System;
using System.Windows;
using TORVOVIK.ViewModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    // <summary>
    // PrintHistoryWindowクラス
    // </summary>
    public class PrintHistoryWindowViewModel : PrintHistoryWindowViewModelBase, IDisposable
    {
        #region フィールド /////////////////////////////////
        private Boolean isDisposed_ = false;                                    // 既に破棄されたかどうかを示すフラグ


        #endregion /////// フィールド ///////


        #region プロパティ /////////////////////////////////
        #endregion ////// プロパティ ///////


        #region コマンド ///////////////////////////////////
        #endregion /////// コマンド ///////


        #region 構築/削除 /////////////////////////////////
        public PrintHistoryWindowViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// This only marks the instance as disposed, and the base class does the cleanup.
        /// base.Dispose runs on every call, including repeated ones.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }

            // 基底クラスの破棄処理
            // ・Mediatorに登録されたコールバクは、基底クラスで削除・処理を行う。
            // ・Mediatorへの登録の削除（取消）方法は単純な RemoveCallback() しかないので
            //    　delegate を引数に持つ RemoveCallback() を呼ぶべき派生クラスのインスタンスへの参照を
            //      　持つ基底クラスも破棄処理を呼ぶ必要がある。
            base.Dispose(disposing);
        }
        #endregion ////// 構築/削除 ///////


        #region コールバック ///////////////////////////////
        /// <summary>
        /// These handlers set the focus flags from GotFocus/LostFocus routed events. Each pair
        /// writes true on gain and false on loss, and ignores sender and arguments.
        /// </summary>
        public void GotFocusPrintHistory(Object sender, RoutedEventArgs eventArgs)
        {
            IsPrintHistoryFocused = true;
        }
        public void LostFocusPrintHistory(Object sender, RoutedEventArgs eventArgs)
        {
            IsPrintHistoryFocused = false;
        }
        public void GotFocusFavorite(Object sender, RoutedEventArgs eventArgs)
        {
            IsFavoriteFocused = true;
        }
        public void LostFocusFavorite(Object sender, RoutedEventArgs eventArgs)
        {
            IsFavoriteFocused = false;
        }
        #endregion ////// コールバック ///////


        #region オーバーライド /////////////////////////////
        /// <summary>
        /// If Link is not a PrintHistoryWindowPresentationModelLink, the favorites copy is skipped
        /// but CorrectFavoriteCommand still runs with a null parameter.
        /// </summary>
        protected override void DropExecute(object param)
        {
            var link = Link as PrintHistoryWindowPresentationModelLink;
            if (link != null)
                link.Favorites = FavoriteInfoViewModel.LinksFrom(Favorites);
            CorrectFavoriteCommand.Execute(null);
        }
        #endregion ////// オーバーライド ///////

    }
}
