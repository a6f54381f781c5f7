/*
 * A check box that starts indeterminate. With IsThreeState, clicks turn false into true and
 * anything else into false, never back to null. Without IsThreeState, clicks change nothing.
 */
using System.Windows.Controls;

namespace TORVOVIK.View.CustomControls
{
    //  前提として、IsChecked の値はnullにする
    public class ThreeStateCheckBox : CheckBox
    {
        public ThreeStateCheckBox()
            : base()
        {
            this.IsChecked = null;
        }

        protected override void OnToggle()
        {
            if (this.IsThreeState)
            {
                if (this.IsChecked == false)
                {
                    this.IsChecked = true;
                }
                else {
                    this.IsChecked = false;
                }
            }
        }
    }
}
