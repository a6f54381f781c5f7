/*
 * Presents a selector whose items appear in a context menu that drops down below the control, with
 * the chosen item's display text shown in a template TextBlock. The menu is rebuilt from
 * ItemsSource when the template is applied, when the items source changes, and on a load after an
 * unload. Each rebuild first removes the previous menu's click handler and toggle binding, which
 * IsRelation tracks. A menu item click sets SelectedItem, whose property change raises
 * SelectionChanged, which then refreshes the displayed text.
 */
using TORVOVIK.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace TORVOVIK.View.CustomControls
{
    public class GroupListSelector : Selector
    {
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GroupListSelector),
                new FrameworkPropertyMetadata(null));

        static GroupListSelector()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupListSelector),
                new FrameworkPropertyMetadata(typeof(GroupListSelector)));
        }

        public GroupListSelector()
        {
            Unloaded += OnUnloaded;
            Loaded += OnLoaded;
        }

        ~GroupListSelector()
        {
            RemoveRelation();
        }

        public object SelectedItem
        {
            // SelectedItem is registered here as its own dependency property, separate from
            // Selector's. The setter skips SetValue when the reference is unchanged, but bindings
            // and styles bypass the setter entirely.
            get { return (object)GetValue(SelectedItemProperty); }
            set
            {
                if (value != SelectedItem)
                {
                    SetValue(SelectedItemProperty, value);
                }
            }
        }
        private TextBlock SelectedItemName { get; set; }

        private ToggleButton OpenCloseToggleButton { get; set; }

        private ContextMenu DropDownControl { get; set; }

        /// <summary>
        /// Holds OnItemSelected as a single delegate so the same instance can be passed to
        /// AddHandler and later to RemoveHandler.
        /// </summary>
        private event RoutedEventHandler MenuItemClick;

        /// <summary>
        /// True while the current menu has its click handler and toggle binding in place.
        /// CreateContextMenu sets it and RemoveRelation clears it.
        /// </summary>
        private bool IsRelation { get; set; }

        /// <summary>
        /// ぶら下がった状態にさせない為、登録を解除する
        /// </summary>
        private void RemoveRelation()
        {
            if (DropDownControl != null && IsRelation)
            {
                // The routed handler is removed before the unsubscribe, because after the
                // unsubscribe MenuItemClick would be null and RemoveHandler rejects a null
                // handler.
                DropDownControl.RemoveHandler(MenuItem.ClickEvent, MenuItemClick);
                MenuItemClick -= OnItemSelected;
                // The finalizer also calls this method, on a thread other than the dispatcher's.
                // Clearing a binding there would break the control's thread affinity, so that step
                // runs only on the UI thread.
                if (OpenCloseToggleButton != null && Dispatcher.Thread.Equals(Thread.CurrentThread))
                {
                    BindingOperations.ClearBinding(OpenCloseToggleButton, System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty);
                }
                IsRelation = false;
            }
        }
        private void CreateContextMenu()
        {
            RemoveRelation();
            // When ItemsSource is null, no menu exists afterwards and clicking the control opens
            // nothing.
            DropDownControl = null;

            if (ItemsSource == null)
            {
                return;
            }
            DropDownControl = new ContextMenu()
            {
                ItemContainerStyle = ItemContainerStyle,
                ItemsSource = ItemsSource,
                DisplayMemberPath = DisplayMemberPath,
            };
            try
            {
                ResourceDictionary resource = new ResourceDictionary() { Source = new Uri("/TORVOVIK;component/View/Styles/GroupListSelector/GroupListSelectorStyle.xaml", UriKind.RelativeOrAbsolute) };
                // If the dictionary fails to load, the exception is swallowed. If it lacks
                // ContextMenuStyle, the as-cast gives null. Either way the menu has no explicit
                // style.
                DropDownControl.Style = resource["ContextMenuStyle"] as Style;
            }
            catch (System.Exception)
            { }

            MenuItemClick += OnItemSelected;
             DropDownControl.AddHandler(MenuItem.ClickEvent, MenuItemClick);

            // Binds the toggle's IsChecked to the menu's IsOpen. IsChecked binds two-way by
            // default, so the button both reflects and can change whether the menu is open.
            Binding binding = new Binding(System.Windows.Controls.ContextMenu.IsOpenProperty.Name)
            {
                Source = DropDownControl,
            };

            // OpenCloseToggleButton is only set in OnApplyTemplate; if ItemsSource changes before
            // the template is applied, the binding is made from OnApplyTemplate instead.
            if (OpenCloseToggleButton != null)
            {
                BindingOperations.SetBinding(OpenCloseToggleButton, System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
                    binding);
            }
            IsRelation = true;
        }

        private void OnItemSelected(object sender, RoutedEventArgs e)
        {
            if (!(e.OriginalSource is MenuItem menuItem))
            {
                return;
            }

            // A container generated for an item has that data item as its DataContext, so the
            // source object itself becomes SelectedItem.
            SelectedItem = menuItem.DataContext;
        }
        private T GetTemplateChild<T>(string childName) where T : DependencyObject
        {
            return base.GetTemplateChild(childName) as T;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Rebuilds only if an unload removed the relation, so the first load after
            // OnApplyTemplate does not create a second menu. Unloaded is removed before it is
            // added so it is never subscribed twice.
            if (!IsRelation)
            {
                CreateContextMenu();
            }
            Unloaded -= OnUnloaded;
            Unloaded += OnUnloaded;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            RemoveRelation();
            this.Unloaded -= OnUnloaded;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (DropDownControl != null)
            {
                DropDownControl.Placement = PlacementMode.Bottom;
                DropDownControl.PlacementTarget = this;
                DropDownControl.IsOpen = true;
            }
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            CreateContextMenu();
            base.OnItemsSourceChanged(oldValue, newValue);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItemName != null)
            {
                SelectedItemName.Text = PropertyAccessor.GetValue<string>(SelectedItem, DisplayMemberPath);
            }
        }
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property.Equals(GroupListSelector.SelectedItemProperty))
            {
                // SelectionChangedEventArgs needs non-null lists, so a null side becomes an empty
                // list. For example, going from item A to null raises removed [A] and added [].
                List<object> addedItems = e.NewValue != null ? new List<object> { e.NewValue } : new List<object> { };
                List<object> removedItems = e.OldValue != null ? new List<object> { e.OldValue } : new List<object> { };
                OnSelectionChanged(new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removedItems, addedItems));
            }
        }
        public override void OnApplyTemplate()
        {
            SelectedItemName = this.GetTemplateChild<TextBlock>("GroupListSelectedItemName");
            OpenCloseToggleButton = this.GetTemplateChild<ToggleButton>("ToggleButton");
            // Applying the template raises no selection change, so the text for a SelectedItem
            // that is already set is filled in here.
            if (SelectedItemName != null && SelectedItem != null)
            {
                SelectedItemName.Text = PropertyAccessor.GetValue<string>(SelectedItem, DisplayMemberPath);
            }
            CreateContextMenu();

            base.OnApplyTemplate();
        }
    }
}
