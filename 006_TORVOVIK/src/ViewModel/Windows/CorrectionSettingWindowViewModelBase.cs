using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using TORVOVIK.View.Interactions.Commands;


namespace TORVOVIK.ViewModel.Windows
{
    /// <summary>
    /// Position: View
    /// Description: CorrectionSettingWindowViewModelBase class
    /// This  class  is  automatically  generated.  All  additions  you make should be made from the
    /// class that inherits from this one.
    /// </summary>
    public abstract class CorrectionSettingWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Set once the first Dispose pass has run, so references are not released twice and
        /// FreeCallbackData runs only once. base.Dispose below is still called on every Dispose
        /// call.
        /// </summary>
        private bool     isDisposed_;
        #region HrpPreviewWindowViewModel プロパティ
        /// <summary> hrpPreviewWindow_ プロパティ </summary>
        /// <value> hrpPreviewWindow_ プロパティ </value>
        private HrpPreviewWindowViewModel    hrpPreviewWindow_;

        /// <summary> HrpPreviewWindow プロパティ </summary>
        /// <value> HrpPreviewWindow プロパティ </value>
        public HrpPreviewWindowViewModel      HrpPreviewWindow
        {
            get { return hrpPreviewWindow_; }

            set
            {
                // Setting an equal value does nothing: no notification and no write to the link.
                if( !object.Equals( hrpPreviewWindow_, value ) )
                {
                    // The local field is stored and PropertyChanged raised before the value goes
                    // to the native layer. Native change callbacks call HrpPreviewWindowChanged
                    // directly rather than this setter, so a change that comes from the native
                    // side is never pushed back to it.
                    HrpPreviewWindowChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        // A null view model sends a null link, so clearing the property also
                        // clears it on the native side.
                        link.HrpPreviewWindow = (GALNENIA.ViewModel.Windows.HrpPreviewWindowPresentationModelLink)( value?.Link );
                    }
                }
            }
        }

        /// <summary> HrpPreviewWindowChanged メソッド </summary>
        /// <description>
        /// <p> HrpPreviewWindow プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="hrpPreviewWindow"> hrpPreviewWindow プロパティ </param>
        public virtual void     HrpPreviewWindowChanged( HrpPreviewWindowViewModel hrpPreviewWindow )
        {
            // This method is virtual, so a derived class may override it. Both this setter and the
            // native callback depend on the override still storing the field and raising
            // PropertyChanged.
            hrpPreviewWindow_ = hrpPreviewWindow;
            RaisePropertyChanged( nameof( HrpPreviewWindow ));
        }
        #endregion // HrpPreviewWindowViewModel プロパティ

        #region LrpPreviewWindowViewModel プロパティ
        /// <summary> lrpPreviewWindow_ プロパティ </summary>
        /// <value> lrpPreviewWindow_ プロパティ </value>
        private LrpPreviewWindowViewModel    lrpPreviewWindow_;

        /// <summary> LrpPreviewWindow プロパティ </summary>
        /// <value> LrpPreviewWindow プロパティ </value>
        public LrpPreviewWindowViewModel      LrpPreviewWindow
        {
            get { return lrpPreviewWindow_; }

            set
            {
                if( !object.Equals( lrpPreviewWindow_, value ) )
                {
                    // Same order as HrpPreviewWindow: store and notify locally first, then push to
                    // the link. The native callback calls LrpPreviewWindowChanged directly, which
                    // avoids an echo.
                    LrpPreviewWindowChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        // A null view model sends a null link to the native side.
                        link.LrpPreviewWindow = (GALNENIA.ViewModel.Windows.LrpPreviewWindowPresentationModelLink)( value?.Link );
                    }
                }
            }
        }

        /// <summary> LrpPreviewWindowChanged メソッド </summary>
        /// <description>
        /// <p> LrpPreviewWindow プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="lrpPreviewWindow"> lrpPreviewWindow プロパティ </param>
        public virtual void     LrpPreviewWindowChanged( LrpPreviewWindowViewModel lrpPreviewWindow )
        {
            lrpPreviewWindow_ = lrpPreviewWindow;
            RaisePropertyChanged( nameof( LrpPreviewWindow ));
        }
        #endregion // LrpPreviewWindowViewModel プロパティ

        #region ObservableCollection<CorrectionImageDataViewModel> プロパティ
        /// <summary> correctionDataList_ プロパティ </summary>
        /// <value> correctionDataList_ プロパティ </value>
        private ObservableCollection<CorrectionImageDataViewModel>    correctionDataList_;

        /// <summary> CorrectionDataList プロパティ </summary>
        /// <value> CorrectionDataList プロパティ </value>
        public ObservableCollection<CorrectionImageDataViewModel>      CorrectionDataList
        {
            get { return correctionDataList_; }

            set
            {
                // Equality here is reference equality on the collection. Adding to or removing
                // from the current collection does not pass through this setter and is not pushed.
                // Only assigning a different collection instance is pushed.
                if( !object.Equals( correctionDataList_, value ) )
                {
                    CorrectionDataListChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        // An empty collection is converted to null rather than an empty list, so
                        // the native side sees an empty list and a missing list the same way.
                        link.CorrectionDataList = CorrectionImageDataViewModel.LinksFrom( value );
                    }
                }
            }
        }

        /// <summary> CorrectionDataListChanged メソッド </summary>
        /// <description>
        /// <p> CorrectionDataList プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="correctionDataList"> correctionDataList プロパティ </param>
        public void     CorrectionDataListChanged( ObservableCollection<CorrectionImageDataViewModel> correctionDataList )
        {
            correctionDataList_ = correctionDataList;
            RaisePropertyChanged( nameof( CorrectionDataList ));
        }
        #endregion // ObservableCollection<CorrectionImageDataViewModel> プロパティ

        #region int プロパティ
        /// <summary> currentCorrectionDataIndex_ プロパティ </summary>
        /// <value> currentCorrectionDataIndex_ プロパティ </value>
        private int      currentCorrectionDataIndex_;

        /// <summary> CurrentCorrectionDataIndex プロパティ </summary>
        /// <value> CurrentCorrectionDataIndex プロパティ </value>
        public int       CurrentCorrectionDataIndex
        {
            get { return currentCorrectionDataIndex_; }

            set
            {
                // There is no range check against CorrectionDataList.Count. Any int, including -1
                // or a value past the end, is stored and passed to the native layer as given.
                if( !object.Equals( currentCorrectionDataIndex_, value ) )
                {
                    CurrentCorrectionDataIndexChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        link.CurrentCorrectionDataIndex = value;
                    }
                }
            }
        }

        /// <summary> CurrentCorrectionDataIndexChanged メソッド </summary>
        /// <description>
        /// <p> CurrentCorrectionDataIndex プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="currentCorrectionDataIndex"> currentCorrectionDataIndex プロパティ </param>
        public void     CurrentCorrectionDataIndexChanged( int      currentCorrectionDataIndex )
        {
            currentCorrectionDataIndex_ = currentCorrectionDataIndex;
            RaisePropertyChanged( nameof( CurrentCorrectionDataIndex ));
        }
        #endregion // int プロパティ

        #region System.Windows.Visibility プロパティ
        /// <summary> isLRPVisibility_ プロパティ </summary>
        /// <value> isLRPVisibility_ プロパティ </value>
        private System.Windows.Visibility     isLRPVisibility_ = System.Windows.Visibility.Collapsed;

        /// <summary> IsLRPVisibility プロパティ </summary>
        /// <value> IsLRPVisibility プロパティ </value>
        public System.Windows.Visibility       IsLRPVisibility => isLRPVisibility_;

        /// <summary> IsLRPVisibilityChanged メソッド </summary>
        /// <description>
        /// <p> IsLRPVisibility プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isLRPVisibility"> isLRPVisibility プロパティ </param>
        public void     IsLRPVisibilityChanged( System.Windows.Visibility    isLRPVisibility )
        {
            isLRPVisibility_ = isLRPVisibility;
            RaisePropertyChanged( nameof( IsLRPVisibility ));
        }
        #endregion // System.Windows.Visibility プロパティ

        #region bool プロパティ
        /// <summary> isLRP_ プロパティ </summary>
        /// <value> isLRP_ プロパティ </value>
        private bool     isLRP_;

        /// <summary> IsLRP プロパティ </summary>
        /// <value> IsLRP プロパティ </value>
        public bool       IsLRP
        {
            get { return isLRP_; }

            set
            {
                if( !object.Equals( isLRP_, value ) )
                {
                    IsLRPChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        link.IsLRP = value;
                    }
                }
            }
        }

        /// <summary> IsLRPChanged メソッド </summary>
        /// <description>
        /// <p> IsLRP プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isLRP"> isLRP プロパティ </param>
        public void     IsLRPChanged( bool     isLRP )
        {
            isLRP_ = isLRP;
            RaisePropertyChanged( nameof( IsLRP ));
        }
        #endregion // bool プロパティ

        #region bool プロパティ
        /// <summary> isLRPPreviewEnabled_ プロパティ </summary>
        /// <value> isLRPPreviewEnabled_ プロパティ </value>
        private bool     isLRPPreviewEnabled_;

        /// <summary> IsLRPPreviewEnabled プロパティ </summary>
        /// <value> IsLRPPreviewEnabled プロパティ </value>
        public bool       IsLRPPreviewEnabled => isLRPPreviewEnabled_;

        /// <summary> IsLRPPreviewEnabledChanged メソッド </summary>
        /// <description>
        /// <p> IsLRPPreviewEnabled プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isLRPPreviewEnabled"> isLRPPreviewEnabled プロパティ </param>
        public void     IsLRPPreviewEnabledChanged( bool     isLRPPreviewEnabled )
        {
            isLRPPreviewEnabled_ = isLRPPreviewEnabled;
            RaisePropertyChanged( nameof( IsLRPPreviewEnabled ));
        }
        #endregion // bool プロパティ

        #region bool プロパティ
        /// <summary> isNormalLrpSettingID_ プロパティ </summary>
        /// <value> isNormalLrpSettingID_ プロパティ </value>
        private bool     isNormalLrpSettingID_;

        /// <summary> IsNormalLrpSettingID プロパティ </summary>
        /// <value> IsNormalLrpSettingID プロパティ </value>
        public bool       IsNormalLrpSettingID
        {
            get { return isNormalLrpSettingID_; }

            set
            {
                // The Normal, Middle and High flags are three independent bools here. Nothing in
                // this class keeps exactly one of them true; each setter pushes only its own flag.
                if( !object.Equals( isNormalLrpSettingID_, value ) )
                {
                    IsNormalLrpSettingIDChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        link.IsNormalLrpSettingID = value;
                    }
                }
            }
        }

        /// <summary> IsNormalLrpSettingIDChanged メソッド </summary>
        /// <description>
        /// <p> IsNormalLrpSettingID プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isNormalLrpSettingID"> isNormalLrpSettingID プロパティ </param>
        public void     IsNormalLrpSettingIDChanged( bool     isNormalLrpSettingID )
        {
            isNormalLrpSettingID_ = isNormalLrpSettingID;
            RaisePropertyChanged( nameof( IsNormalLrpSettingID ));
        }
        #endregion // bool プロパティ

        #region bool プロパティ
        /// <summary> isMiddleLrpSettingID_ プロパティ </summary>
        /// <value> isMiddleLrpSettingID_ プロパティ </value>
        private bool     isMiddleLrpSettingID_;

        /// <summary> IsMiddleLrpSettingID プロパティ </summary>
        /// <value> IsMiddleLrpSettingID プロパティ </value>
        public bool       IsMiddleLrpSettingID
        {
            get { return isMiddleLrpSettingID_; }

            set
            {
                if( !object.Equals( isMiddleLrpSettingID_, value ) )
                {
                    IsMiddleLrpSettingIDChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        link.IsMiddleLrpSettingID = value;
                    }
                }
            }
        }

        /// <summary> IsMiddleLrpSettingIDChanged メソッド </summary>
        /// <description>
        /// <p> IsMiddleLrpSettingID プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isMiddleLrpSettingID"> isMiddleLrpSettingID プロパティ </param>
        public void     IsMiddleLrpSettingIDChanged( bool     isMiddleLrpSettingID )
        {
            isMiddleLrpSettingID_ = isMiddleLrpSettingID;
            RaisePropertyChanged( nameof( IsMiddleLrpSettingID ));
        }
        #endregion // bool プロパティ

        #region bool プロパティ
        /// <summary> isHighLrpSettingID_ プロパティ </summary>
        /// <value> isHighLrpSettingID_ プロパティ </value>
        private bool     isHighLrpSettingID_;

        /// <summary> IsHighLrpSettingID プロパティ </summary>
        /// <value> IsHighLrpSettingID プロパティ </value>
        public bool       IsHighLrpSettingID
        {
            get { return isHighLrpSettingID_; }

            set
            {
                if( !object.Equals( isHighLrpSettingID_, value ) )
                {
                    IsHighLrpSettingIDChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        link.IsHighLrpSettingID = value;
                    }
                }
            }
        }

        /// <summary> IsHighLrpSettingIDChanged メソッド </summary>
        /// <description>
        /// <p> IsHighLrpSettingID プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isHighLrpSettingID"> isHighLrpSettingID プロパティ </param>
        public void     IsHighLrpSettingIDChanged( bool     isHighLrpSettingID )
        {
            isHighLrpSettingID_ = isHighLrpSettingID;
            RaisePropertyChanged( nameof( IsHighLrpSettingID ));
        }
        #endregion // bool プロパティ

        #region bool プロパティ
        /// <summary> isUpdateSettingEnabled_ プロパティ </summary>
        /// <value> isUpdateSettingEnabled_ プロパティ </value>
        private bool     isUpdateSettingEnabled_;

        /// <summary> IsUpdateSettingEnabled プロパティ </summary>
        /// <value> IsUpdateSettingEnabled プロパティ </value>
        public bool       IsUpdateSettingEnabled => isUpdateSettingEnabled_;

        /// <summary> IsUpdateSettingEnabledChanged メソッド </summary>
        /// <description>
        /// <p> IsUpdateSettingEnabled プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="isUpdateSettingEnabled"> isUpdateSettingEnabled プロパティ </param>
        public void     IsUpdateSettingEnabledChanged( bool     isUpdateSettingEnabled )
        {
            isUpdateSettingEnabled_ = isUpdateSettingEnabled;
            RaisePropertyChanged( nameof( IsUpdateSettingEnabled ));
        }
        #endregion // bool プロパティ

        #region string プロパティ
        /// <summary> detailLRPLabel_ プロパティ </summary>
        /// <value> detailLRPLabel_ プロパティ </value>
        private string    detailLRPLabel_;

        /// <summary> DetailLRPLabel プロパティ </summary>
        /// <value> DetailLRPLabel プロパティ </value>
        public string      DetailLRPLabel => detailLRPLabel_;

        /// <summary> DetailLRPLabelChanged メソッド </summary>
        /// <description>
        /// <p> DetailLRPLabel プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="detailLRPLabel"> detailLRPLabel プロパティ </param>
        public void     DetailLRPLabelChanged( string    detailLRPLabel )
        {
            detailLRPLabel_ = detailLRPLabel;
            RaisePropertyChanged( nameof( DetailLRPLabel ));
        }
        #endregion // string プロパティ

        #region string プロパティ
        /// <summary> correctionLabel_ プロパティ </summary>
        /// <value> correctionLabel_ プロパティ </value>
        private string    correctionLabel_;

        /// <summary> CorrectionLabel プロパティ </summary>
        /// <value> CorrectionLabel プロパティ </value>
        public string      CorrectionLabel => correctionLabel_;

        /// <summary> CorrectionLabelChanged メソッド </summary>
        /// <description>
        /// <p> CorrectionLabel プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="correctionLabel"> correctionLabel プロパティ </param>
        public void     CorrectionLabelChanged( string    correctionLabel )
        {
            correctionLabel_ = correctionLabel;
            RaisePropertyChanged( nameof( CorrectionLabel ));
        }
        #endregion // string プロパティ

        #region string プロパティ
        /// <summary> correctionTypeLabel_ プロパティ </summary>
        /// <value> correctionTypeLabel_ プロパティ </value>
        private string    correctionTypeLabel_;

        /// <summary> CorrectionTypeLabel プロパティ </summary>
        /// <value> CorrectionTypeLabel プロパティ </value>
        public string      CorrectionTypeLabel => correctionTypeLabel_;

        /// <summary> CorrectionTypeLabelChanged メソッド </summary>
        /// <description>
        /// <p> CorrectionTypeLabel プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="correctionTypeLabel"> correctionTypeLabel プロパティ </param>
        public void     CorrectionTypeLabelChanged( string    correctionTypeLabel )
        {
            correctionTypeLabel_ = correctionTypeLabel;
            RaisePropertyChanged( nameof( CorrectionTypeLabel ));
        }
        #endregion // string プロパティ

        #region bool プロパティ
        /// <summary> taskState_ プロパティ </summary>
        /// <value> taskState_ プロパティ </value>
        private bool     taskState_;

        /// <summary> TaskState プロパティ </summary>
        /// <value> TaskState プロパティ </value>
        public bool       TaskState
        {
            get { return taskState_; }

            set
            {
                // Setting TaskState from the view is pushed to the native side, and native changes
                // arrive through TaskStateChangedCallback.
                if( !object.Equals( taskState_, value ) )
                {
                    TaskStateChanged( value );
                    var link = (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link );

                    if( link != null )
                    {
                        link.TaskState = value;
                    }
                }
            }
        }

        /// <summary> TaskStateChanged メソッド </summary>
        /// <description>
        /// <p> TaskState プロパティの値が変更された時に、通知を受け取るメソッドです。 </p>
        /// </summary>
        /// <param name="taskState"> taskState プロパティ </param>
        public void     TaskStateChanged( bool     taskState )
        {
            taskState_ = taskState;
            RaisePropertyChanged( nameof( TaskState ));
        }
        #endregion // bool プロパティ

        #region  SetCorrectionSettingCommand( 補正設定ボタンを押下時に実行するコマンド) プロパティ
        /// <summary> setCorrectionSettingCommand_ メンバー変数 </summary>
        /// <value> 補正設定ボタンを押下時に実行するコマンド メンバー変数 </value>
        private RelayCommand            setCorrectionSettingCommand_;

        /// <summary>
        /// SetCorrectionSettingCommand プロパティ
        /// </summary>
        /// <value> SetCorrectionSettingCommand プロパティ </value>
        public RelayCommand             SetCorrectionSettingCommand
        {
            get
            {
                // Created lazily on first access, and the same instance is returned after that, so
                // bindings keep one command object until Dispose. After Dispose this getter
                // creates a new command.
                if( setCorrectionSettingCommand_ == null)
                {
                    setCorrectionSettingCommand_ = new RelayCommand(SetCorrectionSettingExecute);
                }

                return setCorrectionSettingCommand_;
            }
        }

        /// <summary>
        /// 補正設定ボタンを押下時に実行するコマンド の実行メソッド
        /// </summary>
        /// <param name="param"> 補正設定ボタンを押下時に実行するコマンドで渡されるパラメータ </param>
        protected void SetCorrectionSettingExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.SetCorrectionSetting();
        }
        #endregion // RelayCommand プロパティ

        #region  CancelCorrectionSettingCommand( 補正設定終了通知時に実行するコマンド) プロパティ
        /// <summary> cancelCorrectionSettingCommand_ メンバー変数 </summary>
        /// <value> 補正設定終了通知時に実行するコマンド メンバー変数 </value>
        private RelayCommand            cancelCorrectionSettingCommand_;

        /// <summary>
        /// CancelCorrectionSettingCommand プロパティ
        /// </summary>
        /// <value> CancelCorrectionSettingCommand プロパティ </value>
        public RelayCommand             CancelCorrectionSettingCommand
        {
            get
            {
                if( cancelCorrectionSettingCommand_ == null)
                {
                    cancelCorrectionSettingCommand_ = new RelayCommand(CancelCorrectionSettingExecute);
                }

                return cancelCorrectionSettingCommand_;
            }
        }

        /// <summary>
        /// 補正設定終了通知時に実行するコマンド の実行メソッド
        /// </summary>
        /// <param name="param"> 補正設定終了通知時に実行するコマンドで渡されるパラメータ </param>
        protected void CancelCorrectionSettingExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.CancelCorrectionSetting();
        }
        #endregion // RelayCommand プロパティ

        #region  ShowPreviewCommand( プレビュー ボタン押下時) プロパティ
        /// <summary> showPreviewCommand_ メンバー変数 </summary>
        /// <value> プレビュー ボタン押下時 メンバー変数 </value>
        private RelayCommand            showPreviewCommand_;

        /// <summary>
        /// ShowPreviewCommand プロパティ
        /// </summary>
        /// <value> ShowPreviewCommand プロパティ </value>
        public RelayCommand             ShowPreviewCommand
        {
            get
            {
                if( showPreviewCommand_ == null)
                {
                    showPreviewCommand_ = new RelayCommand(ShowPreviewExecute);
                }

                return showPreviewCommand_;
            }
        }

        /// <summary>
        /// プレビュー ボタン押下時 の実行メソッド
        /// </summary>
        /// <param name="param"> プレビュー ボタン押下時で渡されるパラメータ </param>
        protected void ShowPreviewExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.ShowPreview();
        }
        #endregion // RelayCommand プロパティ

        #region  UpdateCheckCommand( チェック update 時) プロパティ
        /// <summary> updateCheckCommand_ メンバー変数 </summary>
        /// <value> チェック update 時 メンバー変数 </value>
        private RelayCommand            updateCheckCommand_;

        /// <summary>
        /// UpdateCheckCommand プロパティ
        /// </summary>
        /// <value> UpdateCheckCommand プロパティ </value>
        public RelayCommand             UpdateCheckCommand
        {
            get
            {
                if( updateCheckCommand_ == null)
                {
                    updateCheckCommand_ = new RelayCommand(UpdateCheckExecute);
                }

                return updateCheckCommand_;
            }
        }

        /// <summary>
        /// チェック update 時 の実行メソッド
        /// </summary>
        /// <param name="param"> チェック update 時で渡されるパラメータ </param>
        protected void UpdateCheckExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.UpdateCheck();
        }
        #endregion // RelayCommand プロパティ

        #region  SystemDidChangeMonitorProfileCommand( Windows プロファイル変更通知時に実行するコマンド) プロパティ
        /// <summary> systemDidChangeMonitorProfileCommand_ メンバー変数 </summary>
        /// <value> Windows プロファイル変更通知時に実行するコマンド メンバー変数 </value>
        private RelayCommand            systemDidChangeMonitorProfileCommand_;

        /// <summary>
        /// SystemDidChangeMonitorProfileCommand プロパティ
        /// </summary>
        /// <value> SystemDidChangeMonitorProfileCommand プロパティ </value>
        public RelayCommand             SystemDidChangeMonitorProfileCommand
        {
            get
            {
                if( systemDidChangeMonitorProfileCommand_ == null)
                {
                    systemDidChangeMonitorProfileCommand_ = new RelayCommand(SystemDidChangeMonitorProfileExecute);
                }

                return systemDidChangeMonitorProfileCommand_;
            }
        }

        /// <summary>
        /// Windows プロファイル変更通知時に実行するコマンド の実行メソッド
        /// </summary>
        /// <param name="param"> Windows プロファイル変更通知時に実行するコマンドで渡されるパラメータ </param>
        protected void SystemDidChangeMonitorProfileExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.SystemDidChangeMonitorProfile();
        }
        #endregion // RelayCommand プロパティ

        /// <summary> CheckTaskState メソッド </summary>
        /// <description>
        /// <p> タスク終了通知時、タスク終了通知をPresentationModelに通知します。 </p>
        /// </summary>
        public void CheckTaskState()
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.CheckTaskState();
        }

        /// <summary>
        /// modalで画面が停止していた場合にwindowを閉じるコマンド
        /// </summary>
        public void CancelImageTask()
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.CancelImageTask();
        }

        #region  OpenHrpPreviewWindowCommand プロパティ
        /// <summary> openHrpPreviewWindowCommand_ メンバー変数 </summary>
        /// <value> OpenHrpPreviewWindowCommand メンバー変数 </value>
        private RelayCommand            openHrpPreviewWindowCommand_;

        /// <summary>
        /// OpenHrpPreviewWindowCommand プロパティ
        /// </summary>
        /// <value> OpenHrpPreviewWindowCommand プロパティ </value>
        public RelayCommand             OpenHrpPreviewWindowCommand
        {
            get
            {
                if( openHrpPreviewWindowCommand_ == null)
                {
                    openHrpPreviewWindowCommand_ = new RelayCommand(OpenHrpPreviewWindowExecute);
                }

                return openHrpPreviewWindowCommand_;
            }
        }

        /// <summary>
        /// OpenHrpPreviewWindowCommand の実行メソッド
        /// </summary>
        /// <param name="param"> OpenHrpPreviewWindowCommandで渡されるパラメータ </param>
        protected void OpenHrpPreviewWindowExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.OpenHrpPreviewWindow();
        }
        #endregion // RelayCommand プロパティ

        #region  OpenLrpPreviewWindowCommand プロパティ
        /// <summary> openLrpPreviewWindowCommand_ メンバー変数 </summary>
        /// <value> OpenLrpPreviewWindowCommand メンバー変数 </value>
        private RelayCommand            openLrpPreviewWindowCommand_;

        /// <summary>
        /// OpenLrpPreviewWindowCommand プロパティ
        /// </summary>
        /// <value> OpenLrpPreviewWindowCommand プロパティ </value>
        public RelayCommand             OpenLrpPreviewWindowCommand
        {
            get
            {
                if( openLrpPreviewWindowCommand_ == null)
                {
                    openLrpPreviewWindowCommand_ = new RelayCommand(OpenLrpPreviewWindowExecute);
                }

                return openLrpPreviewWindowCommand_;
            }
        }

        /// <summary>
        /// OpenLrpPreviewWindowCommand の実行メソッド
        /// </summary>
        /// <param name="param"> OpenLrpPreviewWindowCommandで渡されるパラメータ </param>
        protected void OpenLrpPreviewWindowExecute( object param)
        {
            ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( Link ))
                ?.OpenLrpPreviewWindow();
        }
        #endregion // RelayCommand プロパティ

        /// <summary> CorrectionSettingWindowViewModel 構築メソッド </summary>
        /// <remarks>
        /// <p>引数 presentationModel に指定した CorrectionSettingWindowPresentationModelLink オブジェクトに紐づく ViewModel を構築します。</p>
        /// </remarks>
        /// <param name="presentationModel"> CorrectionSettingWindowPresentationModelLink オブジェクト ポインタ </param>
        public CorrectionSettingWindowViewModelBase( IntPtr     presentationModel )
        {
            // Wraps the native presentation-model pointer. This view model does not own or free
            // the pointer itself; only the callback data is released in Dispose.
            var link = new GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink( presentationModel );

            // Runs before any binding exists, so Initialize fills the fields without raising
            // PropertyChanged.
            Initialize( link );
        }

        /// <summary> 初期化 メソッド </summary>
        /// <remarks> インスタンスを構築したとき最初に 1 度呼ばれます。</remarks>
        /// <param name="link"> PresentationModelLink 静的リンクオブジェクト </param>
        private void    Initialize( GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink     link )
        {
            // Link must be set before AllocCallbackData and before any read, because every setter,
            // command and callback reaches the native side through Link.
            Link = link;

            // Registers this instance as the callback data, which lets the static native callbacks
            // and ViewModelFrom find it again. It is done before the fields are read so that a
            // change callback raised during reading can already resolve this object.
            link.CallbackData = AllocCallbackData( this, link );

            // Fields are assigned directly, not through the setters. Going through the setters
            // would write each value straight back to the native layer it was just read from.
            hrpPreviewWindow_ = HrpPreviewWindowViewModelBase.ViewModelFrom( link.HrpPreviewWindow );
            lrpPreviewWindow_ = LrpPreviewWindowViewModelBase.ViewModelFrom( link.LrpPreviewWindow );
            // ViewModelsFrom turns a null or empty native list into an empty collection, so
            // CorrectionDataList starts non-null.
            correctionDataList_ = CorrectionImageDataViewModel.ViewModelsFrom( link.CorrectionDataList );
            currentCorrectionDataIndex_ = link.CurrentCorrectionDataIndex;
            isLRPVisibility_ = link.IsLRPVisibility;
            isLRP_ = link.IsLRP;
            isLRPPreviewEnabled_ = link.IsLRPPreviewEnabled;
            isNormalLrpSettingID_ = link.IsNormalLrpSettingID;
            isMiddleLrpSettingID_ = link.IsMiddleLrpSettingID;
            isHighLrpSettingID_ = link.IsHighLrpSettingID;
            isUpdateSettingEnabled_ = link.IsUpdateSettingEnabled;
            detailLRPLabel_ = link.DetailLRPLabel;
            correctionLabel_ = link.CorrectionLabel;
            correctionTypeLabel_ = link.CorrectionTypeLabel;
            taskState_ = link.TaskState;
        }
        /// <summary> リソースを解放 メソッド </summary>
        /// <param name="disposing">
        /// <c>true</c> の場合、マネージ リソースとアンマネージ リソースの両方を
        /// 解放します。<c>false</c> の場合、アンマネージ リソースだけを解放します。
        /// </param>
        protected override void Dispose( bool disposing )
        {
            // The guard makes repeated Dispose calls harmless. Only the first call releases
            // references and callback data.
            if( !isDisposed_ )
            {
                // Managed references and commands are released only on an explicit Dispose. A
                // finalizer path skips them and goes straight to FreeCallbackData.
                if( disposing )
                {
                    // 他のオブジェクトへの参照を解放
                    hrpPreviewWindow_ = null;
                    lrpPreviewWindow_ = null;
                    correctionDataList_ = null;
                    // 他の Disposable オブジェクトの解放
                    if( setCorrectionSettingCommand_ != null )
                    {
                        // Each command is disposed and then nulled, so a later getter access
                        // creates a new command instead of returning a disposed one.
                        setCorrectionSettingCommand_.Dispose();
                        setCorrectionSettingCommand_ = null;
                    }
                    if( cancelCorrectionSettingCommand_ != null )
                    {
                        cancelCorrectionSettingCommand_.Dispose();
                        cancelCorrectionSettingCommand_ = null;
                    }
                    if( showPreviewCommand_ != null )
                    {
                        showPreviewCommand_.Dispose();
                        showPreviewCommand_ = null;
                    }
                    if( updateCheckCommand_ != null )
                    {
                        updateCheckCommand_.Dispose();
                        updateCheckCommand_ = null;
                    }
                    if( systemDidChangeMonitorProfileCommand_ != null )
                    {
                        systemDidChangeMonitorProfileCommand_.Dispose();
                        systemDidChangeMonitorProfileCommand_ = null;
                    }
                    if( openHrpPreviewWindowCommand_ != null )
                    {
                        openHrpPreviewWindowCommand_.Dispose();
                        openHrpPreviewWindowCommand_ = null;
                    }
                    if( openLrpPreviewWindowCommand_ != null )
                    {
                        openLrpPreviewWindowCommand_.Dispose();
                        openLrpPreviewWindowCommand_ = null;
                    }
                    // Clearing Link makes every command handler and CheckTaskState a no-op from
                    // here on.
                    selfPointer_ = null;
                    Link = null;
                }

                // Runs for both disposing true and false, so the native side never keeps callback
                // data that points at a collected object.
                FreeCallbackData();
                isDisposed_ = true;
            }

            // Called even when this class was already disposed; the base class does its own
            // guarding.
            base.Dispose( disposing );
        }
        
        /// <summary> PresentationModelLink から ViewModel オブジェクト取得 </summary>
        /// <remarks> 紐づく CorrectionSettingWindowViewModel オブジェクトを返します。 </remarks>
        /// <param name="link"> PresentationModelLink オブジェクト </param>
        /// <returns> CorrectionSettingWindowViewModel オブジェクト, 未作成時は null</returns>
        public static CorrectionSettingWindowViewModel ViewModelFrom( GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink link)
        {
            // A null link gives null rather than an exception, so callers can pass an unset native
            // reference through.
            if( link == null ) { return null; }

            // The lookup goes through the callback data stored in Initialize. For a link whose
            // view model was never constructed or has been freed, this returns null.
            return (CorrectionSettingWindowViewModel)ObjectViewModel.ViewModelFrom( link.CallbackData);
        }

        /// <summary> リスト型PresentationModelLinkからリスト型ViewModelの取得 </summary>
        /// <param name="links"> リスト型PresentationModelLinkオブジェクト </param>
        /// <returns> リスト型ViewModelオブジェクト </returns>
        public static ObservableCollection<CorrectionSettingWindowViewModel> ViewModelsFrom
        (
            ObservableCollection<GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink>    links
        )
        {
            // Null and empty input both give a new empty collection, never null. LinksFrom works
            // the other way and returns null for empty input.
            if( links == null || links.Count == 0 )
            {
                return new ObservableCollection<CorrectionSettingWindowViewModel>();
            }

            var viewModels = new ObservableCollection<CorrectionSettingWindowViewModel>();

            foreach( var link in links)
            {
                CorrectionSettingWindowViewModel viewModel = ViewModelFrom( link);

                // Links without a live view model are dropped, so the result can be shorter than
                // the input. For example, 3 links with 1 freed give 2 view models.
                if( viewModel != null )
                {
                    viewModels.Add( viewModel);
                }
            }

            return viewModels;
        }

        /// <summary> リスト型ViewModelからリスト型PresentationModelLinkの取得 </summary>
        /// <param name="viewModels"> リスト型ViewModelオブジェクト </param>
        /// <returns> リスト型PresentationModelLinkオブジェクト </returns>
        public static ObservableCollection<GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink> LinksFrom
        (
            ObservableCollection<CorrectionSettingWindowViewModel>   viewModels
        )
        {
            // Empty input gives null, not an empty collection. For example, 0 view models give
            // null, and 2 view models give 2 links in the same order.
            if( viewModels == null || viewModels.Count == 0 )
            {
                return null;
            }

            var links = new ObservableCollection<GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink>();

            foreach( var viewModel in viewModels)
            {
                // Each element is assumed non-null with a live Link. Order is kept one-to-one.
                links.Add( (GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)viewModel.Link );
            }

            return links;
        }
        #region クラスに対するコールバック デリゲート へのデリゲート(関数ポインタ)登録
        /// <summary>
        /// クラスに対するコールバック デリゲート へのデリゲート(関数ポインタ)登録
        /// </summary>
        public static void InstallDelegates()
        {
            // コンストラクタのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallConstructedDelegate
                                                                       ( ConstructedCallback );

            // デストラクタのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallDestructingDelegate
                                                                       ( DestructingCallback );

            // HrpPreviewWindow_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallHrpPreviewWindowChangedDelegate
                                                                       ( HrpPreviewWindowChangedCallback );

            // LrpPreviewWindow_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallLrpPreviewWindowChangedDelegate
                                                                       ( LrpPreviewWindowChangedCallback );

            // CorrectionDataList_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallCorrectionDataListChangedDelegate
                                                                       ( CorrectionDataListChangedCallback );

            // CurrentCorrectionDataIndex_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallCurrentCorrectionDataIndexChangedDelegate
                                                                       ( CurrentCorrectionDataIndexChangedCallback );

            // IsLRPVisibility_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsLRPVisibilityChangedDelegate
                                                                       ( IsLRPVisibilityChangedCallback );

            // IsLRP_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsLRPChangedDelegate
                                                                       ( IsLRPChangedCallback );

            // IsLRPPreviewEnabled_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsLRPPreviewEnabledChangedDelegate
                                                                       ( IsLRPPreviewEnabledChangedCallback );

            // IsNormalLrpSettingID_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsNormalLrpSettingIDChangedDelegate
                                                                       ( IsNormalLrpSettingIDChangedCallback );

            // IsMiddleLrpSettingID_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsMiddleLrpSettingIDChangedDelegate
                                                                       ( IsMiddleLrpSettingIDChangedCallback );

            // IsHighLrpSettingID_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsHighLrpSettingIDChangedDelegate
                                                                       ( IsHighLrpSettingIDChangedCallback );

            // IsUpdateSettingEnabled_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallIsUpdateSettingEnabledChangedDelegate
                                                                       ( IsUpdateSettingEnabledChangedCallback );

            // DetailLRPLabel_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallDetailLRPLabelChangedDelegate
                                                                       ( DetailLRPLabelChangedCallback );

            // CorrectionLabel_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallCorrectionLabelChangedDelegate
                                                                       ( CorrectionLabelChangedCallback );

            // CorrectionTypeLabel_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallCorrectionTypeLabelChangedDelegate
                                                                       ( CorrectionTypeLabelChangedCallback );

            // TaskState_ 変更通知ハンドラのデリゲート生成と登録
            GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink.InstallTaskStateChangedDelegate
                                                                       ( TaskStateChangedCallback );

        }
        #endregion
        /// <summary>
        /// コンストラクタのコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    ConstructedCallback( IntPtr data )
        {
            // Called from the native side when its presentation model is built. The data pointer
            // is handed to the constructor, which allocates the callback data.
            var viewModel = new CorrectionSettingWindowViewModel(data);

            // インスタンスを構築したとき最初に 1 度呼ばれるので
            viewModel.AcceptsGarbageCollection = false;
        }
        /// <summary>
        /// デストラクタのコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    DestructingCallback( IntPtr data )
        {
            // Returns null if the callback data is already gone, in which case there is nothing to
            // dispose.
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data );

            if( viewModel != null )
            {
                // Released for collection first, then disposed, so that after the native object is
                // destroyed the view model is no longer pinned.
                viewModel.AcceptsGarbageCollection = true;

                viewModel.Dispose();
            }
        }

        /// <summary>
        /// HrpPreviewWindow_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    HrpPreviewWindowChangedCallback( IntPtr data)
        {
            // Handlers are static and shared by all instances. The instance is found from the data
            // pointer each time.
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                // The new value is read back from the link rather than passed in the callback. The
                // Changed method is called directly and not the setter, so the value is not
                // written back to the native side.
                viewModel.HrpPreviewWindowChanged(
                    HrpPreviewWindowViewModelBase.ViewModelFrom( ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).HrpPreviewWindow ) );
            }
        }
        /// <summary>
        /// LrpPreviewWindow_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    LrpPreviewWindowChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.LrpPreviewWindowChanged(
                    LrpPreviewWindowViewModelBase.ViewModelFrom( ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).LrpPreviewWindow ) );
            }
        }
        /// <summary>
        /// CorrectionDataList_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    CorrectionDataListChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                // A fresh view model collection is built on every list change. Bindings receive a
                // new collection instance, not item-level change notices.
                viewModel.CorrectionDataListChanged(
                    CorrectionImageDataViewModel.ViewModelsFrom( ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).CorrectionDataList ) );
            }
        }
        /// <summary>
        /// CurrentCorrectionDataIndex_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    CurrentCorrectionDataIndexChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                // The index is taken as given, with the same lack of range check as in the setter.
                viewModel.CurrentCorrectionDataIndexChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).CurrentCorrectionDataIndex);
            }
        }
        /// <summary>
        /// IsLRPVisibility_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsLRPVisibilityChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                // The read-only properties can change only through callbacks like this one.
                viewModel.IsLRPVisibilityChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsLRPVisibility);
            }
        }
        /// <summary>
        /// IsLRP_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsLRPChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.IsLRPChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsLRP);
            }
        }
        /// <summary>
        /// IsLRPPreviewEnabled_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsLRPPreviewEnabledChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.IsLRPPreviewEnabledChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsLRPPreviewEnabled);
            }
        }
        /// <summary>
        /// IsNormalLrpSettingID_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsNormalLrpSettingIDChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.IsNormalLrpSettingIDChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsNormalLrpSettingID);
            }
        }
        /// <summary>
        /// IsMiddleLrpSettingID_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsMiddleLrpSettingIDChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.IsMiddleLrpSettingIDChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsMiddleLrpSettingID);
            }
        }
        /// <summary>
        /// IsHighLrpSettingID_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsHighLrpSettingIDChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.IsHighLrpSettingIDChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsHighLrpSettingID);
            }
        }
        /// <summary>
        /// IsUpdateSettingEnabled_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    IsUpdateSettingEnabledChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.IsUpdateSettingEnabledChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).IsUpdateSettingEnabled);
            }
        }
        /// <summary>
        /// DetailLRPLabel_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    DetailLRPLabelChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.DetailLRPLabelChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).DetailLRPLabel);
            }
        }
        /// <summary>
        /// CorrectionLabel_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    CorrectionLabelChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.CorrectionLabelChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).CorrectionLabel);
            }
        }
        /// <summary>
        /// CorrectionTypeLabel_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    CorrectionTypeLabelChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.CorrectionTypeLabelChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).CorrectionTypeLabel);
            }
        }
        /// <summary>
        /// TaskState_ が変更された時に呼び出されるコールバック関数
        /// </summary>
        /// <param name="data"> AllocCallbackData したデータポインタ</param>
        private static void    TaskStateChangedCallback( IntPtr data)
        {
            var viewModel = (CorrectionSettingWindowViewModelBase)ObjectViewModel.ViewModelFrom( data);

            if( viewModel != null )
            {
                viewModel.TaskStateChanged(
                    ((GALNENIA.ViewModel.Windows.CorrectionSettingWindowPresentationModelLink)( viewModel.Link )).TaskState);
            }
        }
    }

}
