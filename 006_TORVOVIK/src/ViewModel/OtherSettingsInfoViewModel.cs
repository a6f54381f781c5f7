/*
 * Concrete other-settings view model that adds a parameterless way to run the colour matching
 * command and overrides the reference dialog command so that it turns a profile name into a
 * numeric index and hands it to the native link.
 */
using System;
using GALNENIA.ViewModel;

namespace TORVOVIK.ViewModel
{
    public class OtherSettingsInfoViewModel : OtherSettingsInfoViewModelBase, IDisposable
    {
        /// <summary>
        /// C++側オブジェクトを指定して OtherSettingsInfoViewModel クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public OtherSettingsInfoViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }
        #region IDisposable メンバー

        private bool isDisposed_;

        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        public void ColorMatchingChanged()
        {
            // Runs the base command's execute method with no parameter.
            ColorMatchingChangedExecute(null);
        }

        protected override void ShowReferenceDialogExecute(object param)
        {
            // A param that is not a string throws InvalidCastException here; a null string falls
            // through to the default case.
            string colorProfile = (string)param;
            int i = 0;

            // Names map to 0 through 4 in the order listed, for example "PSE" gives 2; any other
            // name keeps the initial 0, the same index as "DPP".
            switch (colorProfile)
            {
                case "DPP":
                    i = 0;
                    break;

                case "PS":
                    i = 1;
                    break;

                case "PSE":
                    i = 2;
                    break;

                case "PSLR":
                    i = 3;
                    break;

                case "PPL":
                    i = 4;
                    break;

                default:
                    {
                        var tmpMsg = string.Format(
                        "string(param) = {0} ",
                        colorProfile
                        );
                        break;
                    }
            }

            GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink link = (GALNENIA.ViewModel.OtherSettingsInfoPresentationModelLink)Link;
            // Without a link the index is computed but nothing is sent.
            if (link != null)
            {
                (link).ShowReferenceDialog(i);
            }
        }

    }
}
