/*
 * Derives display state for the custom print quality window from the base class's list and
 * selected index. When the list changes, the first five entries' IsEnabled values are copied into
 * the five level flags. When the index changes and is in range, the selected entry's name and a
 * one-based position are published.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace TORVOVIK.ViewModel.Windows
{
    public class CustomPrintQualityWindowViewModel : CustomPrintQualityWindowViewModelBase
    {
        private bool isDisposed_;
        public CustomPrintQualityWindowViewModel(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Only marks this level as disposed; all release work happens in the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A null list leaves the five level flags as they were; any other list turns all five off
        /// first, so a level it no longer holds is not left enabled.
        /// </summary>
        public override void CustomPrintQualitiesChanged(ObservableCollection<PrintQualityInfoViewModel> customPrintQualities)
        {
            // The base call runs first, so the new list is already stored and announced before the
            // flags are recomputed.
            base.CustomPrintQualitiesChanged(customPrintQualities);

            if (customPrintQualities == null)
            {
                return;
            }

            IsPrintQualityLevel1Enable = false;
            IsPrintQualityLevel2Enable = false;
            IsPrintQualityLevel3Enable = false;
            IsPrintQualityLevel4Enable = false;
            IsPrintQualityLevel5Enable = false;

            // Position decides the level. For example, three entries with IsEnabled true, false,
            // true give Level1 true, Level2 false and Level3 true, while Level4 and Level5 stay
            // false; entries after the fifth are ignored.
            for (int i = 0; i < customPrintQualities.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        IsPrintQualityLevel1Enable = customPrintQualities[i].IsEnabled;
                        break;
                    case 1:
                        IsPrintQualityLevel2Enable = customPrintQualities[i].IsEnabled;
                        break;
                    case 2:
                        IsPrintQualityLevel3Enable = customPrintQualities[i].IsEnabled;
                        break;
                    case 3:
                        IsPrintQualityLevel4Enable = customPrintQualities[i].IsEnabled;
                        break;
                    case 4:
                        IsPrintQualityLevel5Enable = customPrintQualities[i].IsEnabled;
                        break;
                    default:
                        break;
                }
            }
        }

        public override void CurrentCustomPrintQualityIndexChanged(int currentCustomPrintQualityIndex)
        {
            // The index is stored and announced even when the checks below reject it.
            base.CurrentCustomPrintQualityIndexChanged(currentCustomPrintQualityIndex);

            if (this.CustomPrintQualities.Count == 0)
            {
                return;
            }

            // An out-of-range index, such as the initial -1, leaves the name and item number as
            // they were.
            if (currentCustomPrintQualityIndex < 0 || currentCustomPrintQualityIndex >= this.CustomPrintQualities.Count)
            {
                return;
            }

            // 名称
            this.CurrentPrintQualityName = this.CustomPrintQualities[currentCustomPrintQualityIndex].Name;
            // One-based for display: index 2 gives item 3.
            this.CurrentCustomPrintQualityIndexItem = currentCustomPrintQualityIndex + 1;
        }

    }
}
