/*
 * Exposes a paper-size editing presentation model, reached through a link built from a pointer, as
 * bindable properties and two commands. Construction wraps the pointer in a link, attaches
 * callback data and copies every link value into local fields. Name, Width and Height are
 * editable: their setters store the value, raise PropertyChanged and push it to the link. The
 * ranges, limits, decimal count, length limits, unit flag, unit and increment are read-only to the
 * view and change only when the link fires a callback registered by InstallDelegates. Each
 * callback looks up the view model, reads the value from the link and stores it through the
 * matching public Changed method without writing back. Ok and Cancel forward to the link, and
 * Dispose releases the commands, the callback data and the link reference.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK.View.Interactions.Commands;

namespace TORVOVIK.ViewModel.Windows
{
    public abstract class PaperSizeEditWindowViewModelBase : WindowViewModel
    {
        /// <summary>
        /// Private to this level, so it is independent of the subclass's flag of the same name.
        /// </summary>
        private bool isDisposed_;
        /// <summary>
        /// Name, Width and Height are the only values with setters; every field below them is
        /// filled only by Initialize or a Changed method.
        /// </summary>
        private string name_;
        /// <summary>
        /// Dimensions are held as text, so parsing and formatting happen outside this class.
        /// </summary>
        private string width_;
        private string height_;
        /// <summary>
        /// Range and min/max values are strings copied from the link as they are.
        /// </summary>
        private string widthRange_;
        private string heightRange_;
        private string minWidth_;
        private string maxWidth_;
        private string minHeight_;
        private string maxHeight_;
        /// <summary>
        /// These three are bytes, so each holds 0 to 255.
        /// </summary>
        private byte numberOfDecimals_;
        private byte maxLengthOfName_;
        private byte maxLengthOfLength_;
        private bool isMetric_;
        private string unit_;
        private string incrementConstant_;
        /// <summary>
        /// Both commands are created lazily and disposed with the view model.
        /// </summary>
        private RelayCommand okCommand_;
        private RelayCommand cancelCommand_;

        public string Name
        {
            get
            {
                return name_;
            }

            set
            {
                // Object.Equals on strings compares ordinally, so "a4" to "A4" counts as a change,
                // and so does null to empty.
                if (!Object.Equals(name_, value))
                {
                    // The local field and notification update first, so the view refreshes even if
                    // Link is already null.
                    NameChanged(value);
                    GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // The raw text goes to the link; trimming happens only in the subclass's
                        // OkExecute.
                        link.Name = value;
                    }
                }
            }
        }

        /// <summary>
        /// Public so NameChangedCallback can store a value coming from the link without the setter
        /// echoing it back.
        /// </summary>
        public void NameChanged(string name)
        {
            name_ = name;
            RaisePropertyChanged("Name");
        }

        public string Width
        {
            get
            {
                return width_;
            }

            set
            {
                // Text is compared as written, so "210" and "210.0" are different values and both
                // reach the link.
                if (!Object.Equals(width_, value))
                {
                    WidthChanged(value);
                    GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // Skipped once Dispose has cleared Link.
                        link.Width = value;
                    }
                }
            }
        }

        public void WidthChanged(string width)
        {
            width_ = width;
            RaisePropertyChanged("Width");
        }

        public string Height
        {
            get
            {
                return height_;
            }

            set
            {
                if (!Object.Equals(height_, value))
                {
                    HeightChanged(value);
                    GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link =
                        (GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)Link;
                    if (link != null)
                    {
                        // Same two-way flow as Width.
                        link.Height = value;
                    }
                }
            }
        }

        public void HeightChanged(string height)
        {
            height_ = height;
            RaisePropertyChanged("Height");
        }

        /// <summary>
        /// No setter: bindings can read it, but only WidthRangeChanged can replace it.
        /// </summary>
        public string WidthRange
        {
            get
            {
                return widthRange_;
            }
        }

        /// <summary>
        /// Called by WidthRangeChangedCallback; any caller updates only the local copy and
        /// notification, never the link.
        /// </summary>
        public void WidthRangeChanged(string widthRange)
        {
            widthRange_ = widthRange;
            RaisePropertyChanged("WidthRange");
        }

        public string HeightRange
        {
            get
            {
                return heightRange_;
            }
        }

        /// <summary>
        /// Filled from the link through HeightRangeChangedCallback.
        /// </summary>
        public void HeightRangeChanged(string heightRange)
        {
            heightRange_ = heightRange;
            RaisePropertyChanged("HeightRange");
        }

        /// <summary>
        /// Read-only text copied from the link; this class does not compare it with Width.
        /// </summary>
        public string MinWidth
        {
            get
            {
                return minWidth_;
            }
        }

        /// <summary>
        /// Only stores and notifies; no other property is recalculated here.
        /// </summary>
        public void MinWidthChanged(string minWidth)
        {
            minWidth_ = minWidth;
            RaisePropertyChanged("MinWidth");
        }

        public string MaxWidth
        {
            get
            {
                return maxWidth_;
            }
        }

        /// <summary>
        /// Same one-way update as MinWidthChanged.
        /// </summary>
        public void MaxWidthChanged(string maxWidth)
        {
            maxWidth_ = maxWidth;
            RaisePropertyChanged("MaxWidth");
        }

        public string MinHeight
        {
            get
            {
                return minHeight_;
            }
        }

        /// <summary>
        /// Called from MinHeightChangedCallback with the link's current value.
        /// </summary>
        public void MinHeightChanged(string minHeight)
        {
            minHeight_ = minHeight;
            RaisePropertyChanged("MinHeight");
        }

        public string MaxHeight
        {
            get
            {
                return maxHeight_;
            }
        }

        /// <summary>
        /// Updates only the local copy of the upper height value.
        /// </summary>
        public void MaxHeightChanged(string maxHeight)
        {
            maxHeight_ = maxHeight;
            RaisePropertyChanged("MaxHeight");
        }

        /// <summary>
        /// A byte, so 0 through 255; the value is taken from the link and not checked here.
        /// </summary>
        public byte NumberOfDecimals
        {
            get
            {
                return numberOfDecimals_;
            }
        }

        /// <summary>
        /// A repeated call with the same value still raises PropertyChanged, because no equality
        /// check is made here.
        /// </summary>
        public void NumberOfDecimalsChanged(byte numberOfDecimals)
        {
            numberOfDecimals_ = numberOfDecimals;
            RaisePropertyChanged("NumberOfDecimals");
        }

        public byte MaxLengthOfName
        {
            get
            {
                return maxLengthOfName_;
            }
        }

        /// <summary>
        /// Stores the link's byte value and notifies bindings.
        /// </summary>
        public void MaxLengthOfNameChanged(byte maxLengthOfName)
        {
            maxLengthOfName_ = maxLengthOfName;
            RaisePropertyChanged("MaxLengthOfName");
        }

        public byte MaxLengthOfLength
        {
            get
            {
                return maxLengthOfLength_;
            }
        }

        /// <summary>
        /// Same store-and-notify step for MaxLengthOfLength.
        /// </summary>
        public void MaxLengthOfLengthChanged(byte maxLengthOfLength)
        {
            maxLengthOfLength_ = maxLengthOfLength;
            RaisePropertyChanged("MaxLengthOfLength");
        }

        public bool IsMetric
        {
            get
            {
                return isMetric_;
            }
        }

        /// <summary>
        /// Unlike the setters above, no Object.Equals check and no write to the link.
        /// </summary>
        public void IsMetricChanged(bool isMetric)
        {
            isMetric_ = isMetric;
            RaisePropertyChanged("IsMetric");
        }

        public string Unit
        {
            get
            {
                return unit_;
            }
        }

        /// <summary>
        /// Updates the unit text from the link side only.
        /// </summary>
        public void UnitChanged(string unit)
        {
            unit_ = unit;
            RaisePropertyChanged("Unit");
        }

        public string IncrementConstant
        {
            get
            {
                return incrementConstant_;
            }
        }

        /// <summary>
        /// Last of the read-only values; stored and announced with no validation.
        /// </summary>
        public void IncrementConstantChanged(string incrementConstant)
        {
            incrementConstant_ = incrementConstant;
            RaisePropertyChanged("IncrementConstant");
        }

        public RelayCommand OkCommand
        {
            get
            {
                // OkExecute is virtual, so this lambda runs the subclass override, which trims
                // Name before the link's Ok.
                return okCommand_ ?? (okCommand_ = new RelayCommand(o => this.OkExecute(o)));
            }
        }

        /// <summary>
        /// Virtual so a subclass can adjust values before the link's Ok runs; it does nothing once
        /// Link is null.
        /// </summary>
        protected virtual void OkExecute(object param)
        {
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.Ok();
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                return cancelCommand_ ?? (cancelCommand_ = new RelayCommand(o => this.CancelExecute(o)));
            }
        }

        /// <summary>
        /// Not virtual, unlike OkExecute, so Cancel reaches the link with Name unchanged.
        /// </summary>
        protected void CancelExecute(object param)
        {
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link = (GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)Link;
            if (link != null)
            {
                link.Cancel();
            }
        }

        public PaperSizeEditWindowViewModelBase(IntPtr presentationModel)
        {
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link =
                new GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink(presentationModel);
            // All setup is done in Initialize.
            Initialize(link);
        }

        private void Initialize(GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link)
        {
            Link = link;
            // Callback data is attached before the fields are copied, so from here on the
            // callbacks can resolve this link back to this view model.
            link.CallbackData = AllocCallbackData(this, link);
            // Every value is copied straight into its field, so construction raises no
            // PropertyChanged and writes nothing back.
            name_ = link.Name;
            width_ = link.Width;
            height_ = link.Height;
            widthRange_ = link.WidthRange;
            heightRange_ = link.HeightRange;
            minWidth_ = link.MinWidth;
            maxWidth_ = link.MaxWidth;
            minHeight_ = link.MinHeight;
            maxHeight_ = link.MaxHeight;
            numberOfDecimals_ = link.NumberOfDecimals;
            maxLengthOfName_ = link.MaxLengthOfName;
            maxLengthOfLength_ = link.MaxLengthOfLength;
            isMetric_ = link.IsMetric;
            unit_ = link.Unit;
            incrementConstant_ = link.IncrementConstant;
        }

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                if (disposing)
                {
                    // Only the two commands and Link are released when disposing; the cached
                    // strings and numbers are left as they are.
                    if (okCommand_ != null)
                    {
                        okCommand_.Dispose();
                        okCommand_ = null;
                    }
                    if (cancelCommand_ != null)
                    {
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }

                    selfPointer_ = null;
                    // With Link cleared, the Name, Width and Height setters change only local
                    // fields, and Ok and Cancel do nothing.
                    Link = null;
                }

                // Runs on both the disposing and non-disposing paths, once, because of
                // isDisposed_.
                FreeCallbackData();

                isDisposed_ = true;
            }
            // Reached on every Dispose call, including repeated ones that skip the block above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns null for a null link; otherwise looks up the view model registered under the
        /// link's CallbackData and casts it to the concrete subclass.
        /// </summary>
        public static PaperSizeEditWindowViewModel ViewModelFrom(GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink link)
        {
            if (link == null)
            {
                return null;
            }

            return (PaperSizeEditWindowViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        public static ObservableCollection<PaperSizeEditWindowViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink> links)
        {
            // Null and empty input both give a new empty collection, never null.
            if (links == null || links.Count == 0)
            {
                return new ObservableCollection<PaperSizeEditWindowViewModel>();
            }

            ObservableCollection<PaperSizeEditWindowViewModel> viewModels = new ObservableCollection<PaperSizeEditWindowViewModel>();
            foreach (var link in links)
            {
                PaperSizeEditWindowViewModel viewModel = ViewModelFrom(link);
                // Unresolved links are skipped: four links with two unresolved give two view
                // models.
                if (viewModel != null)
                {
                    viewModels.Add(viewModel);
                }
            }

            return viewModels;
        }

        public static ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink> LinksFrom(ObservableCollection<PaperSizeEditWindowViewModel> viewModels)
        {
            // Null or empty input gives null here, unlike ViewModelsFrom, which gives an empty
            // collection.
            if (viewModels == null || viewModels.Count == 0)
            {
                return null;
            }

            ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink> links = new ObservableCollection<GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {
                // Order follows the input; each entry is the view model's current Link.
                links.Add((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link);
            }

            return links;
        }

        /// <summary>
        /// Registers seventeen delegates: construction, destruction and one per property, including
        /// Name, Width and Height, so changes made on the link side to those also reach the view.
        /// </summary>
        public static void InstallDelegates()
        {
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallNameChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(NameChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallWidthChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(WidthChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallHeightChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(HeightChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallWidthRangeChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(WidthRangeChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallHeightRangeChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(HeightRangeChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallMinWidthChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MinWidthChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallMaxWidthChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MaxWidthChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallMinHeightChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MinHeightChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallMaxHeightChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MaxHeightChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallNumberOfDecimalsChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(NumberOfDecimalsChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallMaxLengthOfNameChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MaxLengthOfNameChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallMaxLengthOfLengthChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MaxLengthOfLengthChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallIsMetricChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsMetricChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallUnitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(UnitChangedCallback));
            GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink.InstallIncrementConstantChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IncrementConstantChangedCallback));
        }

        private static void ConstructedCallback(IntPtr data)
        {
            // The pointer is the presentation model for the new instance; the other callbacks use
            // theirs to look up an existing view model.
            PaperSizeEditWindowViewModel viewModel = new PaperSizeEditWindowViewModel(data);
            // Nothing here keeps a reference; later callbacks find the instance through
            // ObjectViewModel.ViewModelFrom.
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            // A pointer with no registered view model is ignored.
            if (viewModel != null)
            {
                // Undoes the flag set at construction before disposing.
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void NameChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Goes through NameChanged rather than the setter, so an edit made on the link
                // side is stored and announced but not echoed back.
                viewModel.NameChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).Name);
            }
        }

        private static void WidthChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Width from the link replaces the local text even if the user is mid-edit; no
                // equality check is made.
                viewModel.WidthChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).Width);
            }
        }

        private static void HeightChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.HeightChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).Height);
            }
        }

        private static void WidthRangeChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The range text is read fresh from the link at each notification.
                viewModel.WidthRangeChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).WidthRange);
            }
        }

        private static void HeightRangeChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.HeightRangeChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).HeightRange);
            }
        }

        private static void MinWidthChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Lookup and update follow the same pattern as the other callbacks; only the link
                // property read differs.
                viewModel.MinWidthChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).MinWidth);
            }
        }

        private static void MaxWidthChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.MaxWidthChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).MaxWidth);
            }
        }

        private static void MinHeightChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.MinHeightChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).MinHeight);
            }
        }

        private static void MaxHeightChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.MaxHeightChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).MaxHeight);
            }
        }

        private static void NumberOfDecimalsChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The byte passes through unchanged.
                viewModel.NumberOfDecimalsChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).NumberOfDecimals);
            }
        }

        private static void MaxLengthOfNameChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                viewModel.MaxLengthOfNameChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).MaxLengthOfName);
            }
        }

        private static void MaxLengthOfLengthChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Reads MaxLengthOfLength from the link and stores it locally.
                viewModel.MaxLengthOfLengthChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).MaxLengthOfLength);
            }
        }

        private static void IsMetricChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // The flag is stored as given; Unit is refreshed only by its own callback.
                viewModel.IsMetricChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).IsMetric);
            }
        }

        private static void UnitChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Unit text arrives only through this callback.
                viewModel.UnitChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).Unit);
            }
        }

        private static void IncrementConstantChangedCallback(IntPtr data)
        {
            PaperSizeEditWindowViewModelBase viewModel = (PaperSizeEditWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {
                // Last registered callback; it refreshes IncrementConstant from the link.
                viewModel.IncrementConstantChanged(((GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink)viewModel.Link).IncrementConstant);
            }
        }
    }
}
