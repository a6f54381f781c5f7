/*
 * Wraps one unmanaged date-time presentation model for WPF binding, keeping a copy of the model's
 * DateTime string and refreshing it when the unmanaged side reports a change. InstallDelegates
 * registers three callbacks, and the unmanaged side uses them to create the wrapper, push new
 * DateTime values into it and dispose it. Initialize writes callback data into the link, and
 * ViewModelFrom(link) reads that data back to find the wrapper again, so a link maps to its
 * wrapper only after Initialize has run.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public class DateTimeViewModel : ObjectViewModel
    {
        #region Constructor & Destructor

        public DateTimeViewModel(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.DateTimePresentationModelLink link =
                new GALNENIA.ViewModel.DateTimePresentationModelLink(presentationModel);

            Initialize(link);
        }

        /// <summary>
        /// Storing the AllocCallbackData result on the link lets ViewModelFrom(link) map the link
        /// back to this instance. The DateTime string is copied once here and afterwards changes
        /// only through DateTimeChanged.
        /// </summary>
        private void Initialize(GALNENIA.ViewModel.DateTimePresentationModelLink link)
        {
            Link = link;
            link.CallbackData = this.AllocCallbackData(this, link);

            dateTime_ = link.DateTime;
        }

        /// <summary>
        /// The guarded body runs only once, but base.Dispose is called every time. selfPointer_ and
        /// Link are cleared only when disposing is true, while FreeCallbackData runs either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // オーナーシップがマネージド側にある
                    // 必要な子オブジェクトをDisposeする

                    // オーナーシップがアンマネージド側にある
                    // 自身への参照をクリアする
                    selfPointer_ = null;

                    // アンマネージドオブジェクトへの参照を取りはずす
                    Link = default(GALNENIA.ViewModel.DateTimePresentationModelLink);
                }

                FreeCallbackData();

                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 他の型からDateTimeViewModelを生成する
        /// </summary>
        public static DateTimeViewModel ViewModelFrom(GALNENIA.ViewModel.DateTimePresentationModelLink link)
        {
            if (link == null)
                return null;

            // Passes the callback data written in Initialize to the other ViewModelFrom overload
            // and casts the result; a null lookup stays null.
            return (DateTimeViewModel)DateTimeViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// 他の型からDateTimeViewModelのコレクションを生成する
        /// </summary>
        public static ObservableCollection<DateTimeViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.DateTimePresentationModelLink> links)
        {
            // Never returns null. Null or empty input gives a new empty collection, and links with
            // no wrapper are skipped, so the result can be shorter than the input.
            if (links == null || links.Count == 0)
                return new ObservableCollection<DateTimeViewModel>();

            ObservableCollection<DateTimeViewModel> viewModels = new ObservableCollection<DateTimeViewModel>();
            foreach (GALNENIA.ViewModel.DateTimePresentationModelLink link in links)
            {
                DateTimeViewModel viewModel = DateTimeViewModel.ViewModelFrom(link);
                if (viewModel != null)
                    viewModels.Add(viewModel);
            }

            return viewModels;
        }

        /// <summary>
        /// DateTimeViewModelから他の型を生成する
        /// </summary>
        public static ObservableCollection<GALNENIA.ViewModel.DateTimePresentationModelLink> LinksFrom(ObservableCollection<DateTimeViewModel> viewModels)
        {
            // Unlike ViewModelsFrom, null or empty input returns null here, so callers must check
            // the result.
            if (viewModels == null || viewModels.Count == 0)
                return null;

            ObservableCollection<GALNENIA.ViewModel.DateTimePresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.DateTimePresentationModelLink>();
            foreach (DateTimeViewModel viewModel in viewModels)
                links.Add((GALNENIA.ViewModel.DateTimePresentationModelLink)viewModel.Link);

            return links;
        }

        #endregion

        #region Initialize UnmanagedDelegate

        /// <summary>
        /// アンマネージド側からのデータ変更通知を受け取るデリゲートを登録する
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.DateTimePresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
            GALNENIA.ViewModel.DateTimePresentationModelLink.InstallDestructingDelegate(DestructingCallback);
            GALNENIA.ViewModel.DateTimePresentationModelLink.InstallDateTimeChangedDelegate(DateTimeChangedCallback);
        }

        #endregion

        #region Member Delegates

        /// <summary>
        /// 外側(アンマネージド)から生成された際、その参照をラップするDateTimeをあらかじめ用意する
        /// 用意にはDateTimeのコンストラクタが呼ばれる
        /// </summary>
        private static void ConstructedCallback(IntPtr data)
        {
            // No reference to the wrapper is kept here; later callbacks look it up with
            // ViewModelFrom(data). AcceptsGarbageCollection stays false until DestructingCallback
            // sets it back.
            DateTimeViewModel viewModel = new DateTimeViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// 外側(アンマネージド)から消されようとする際、ラップしているDateTimeを解除する
        /// </summary>
        private static void DestructingCallback(IntPtr data)
        {
            // An unknown pointer gives null and nothing happens. Otherwise the flag set to false
            // at construction is turned back to true before Dispose.
            DateTimeViewModel viewModel = (DateTimeViewModel)DateTimeViewModel.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void DateTimeChangedCallback(IntPtr data)
        {
            DateTimeViewModel viewModel = (DateTimeViewModel)ObjectViewModel.ViewModelFrom(data);
            
            if (viewModel != null)
            {
                viewModel.DateTimeChanged(((GALNENIA.ViewModel.DateTimePresentationModelLink)viewModel.Link).DateTime);
            }
        }

        #endregion

        #region Properties

        private bool isDisposed_;
        
        private string dateTime_;
		public string DateTime
        {
            get
            {
                return dateTime_;
            }
        }
		/// <summary>
		/// Public and unconditional: it overwrites the cached string and raises DateTime even when
		/// the value is unchanged.
		/// </summary>
		public void DateTimeChanged(string dateTime)
        {
            this.dateTime_ = dateTime;
            RaisePropertyChanged("DateTime");
        }

        #endregion
    }
}
