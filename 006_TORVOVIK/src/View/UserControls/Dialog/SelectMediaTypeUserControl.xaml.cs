/*
 * Builds the media-type choice list in code when the control loads and writes the user's choice
 * back to the view model.
 */
using TORVOVIK.ViewModel;
using TORVOVIK.ViewModel.Windows;
using System;
using System.Windows.Controls;
using System.Windows;

namespace TORVOVIK.View.UserControls.Dialog
{
    /// <summary>
    /// SelectMediaTypeUserControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectMediaTypeUserControl : UserControl
    {
        public SelectMediaTypeUserControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, EventArgs e)
        {
            // DataContext must already be a SelectMediaTypeWindowViewModel when Loaded fires;
            // otherwise this cast throws.
            SelectMediaTypeWindowViewModel viewModel = (SelectMediaTypeWindowViewModel)DataContext;
            SelectMediaTypeWindowItemViewModel selectItem = viewModel.SelectedItem;

            foreach (SelectMediaTypeWindowItemViewModel item in viewModel.Items)
            {
                // Each item adds three children to ItemsStackPanel: this radio button at a left
                // margin of 20, then its media type and roll paper labels at 40 so they sit under
                // it. No GroupName is set, so WPF groups every button by their shared parent
                // panel.
                RadioButton radioButton = new RadioButton
                {
                    Content = item.InputBinName,
                    IsEnabled = item.IsEnabled,
                    IsChecked = (item == selectItem),
                    DataContext = item,
                    Margin = new Thickness(20.0, 5.0, 0.0, 0.0),
                };
                radioButton.Click += new RoutedEventHandler(radioButtons_Click);
                ItemsStackPanel.Children.Add(radioButton);

                Label mediaTypeLabel = new Label
                {
                    Content = item.MediaTypeName,
                    IsEnabled = item.IsEnabled,
                    Margin = new Thickness(40.0, 0.0, 0.0, 0.0),
                };
                ItemsStackPanel.Children.Add(mediaTypeLabel);

                // The roll paper label takes its visibility and enabled state from the item,
                // separately from the item's own IsEnabled.
                Label rollPaperNameLabel = new Label
                {
                    Content = item.RollPaperName,
                    Visibility = item.IsVisibleRollPaperName,
                    IsEnabled= item.IsEnabledRollPaperName,
                    Margin = new Thickness(40.0, 0.0, 0.0, 5.0),
                };
                ItemsStackPanel.Children.Add(rollPaperNameLabel);
            }
        }

        private void radioButtons_Click(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            // Only a click that leaves the button checked changes the selection; a null IsChecked
            // does not return here.
            if (button.IsChecked == false) {
                return;
            }

            SelectMediaTypeWindowViewModel viewModel = (SelectMediaTypeWindowViewModel)DataContext;
            // The item comes from the button's DataContext, which was set when the button was
            // built in UserControl_Loaded.
            viewModel.SelectedItem = (SelectMediaTypeWindowItemViewModel)button.DataContext;
        }
    }
}
