/*
 * Opens and closes a window driven by the bound ViewModel. Setting ViewModel to a non-null value
 * creates a window through WindowService and shows it, modally or not according to IsModal, and
 * setting it to null closes that window. While the window exists, its Loaded, ContentRendered,
 * Closing and Closed events are forwarded to public view model methods found by name through
 * reflection, when present. A GCHandle to the window is stored as user data on the view model
 * while it is open. The Closed handler frees the handle, clears that data and resets the state, so
 * a later view model can open a new window.
 */
namespace TORVOVIK.View.Interactions.Behaviors
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Interactivity;
    using TORVOVIK.Utility;
    using TORVOVIK.View.Service;
    using System.ComponentModel;

    /// <summary>
    /// Open a Dialog or a Window.
    /// </summary>
    public class OpenWindowBehavior : Behavior<DependencyObject>
    {
        /// <summary>
        /// Changes run OnViewModelChanged, which is what opens or closes the window; the other
        /// properties are only read at the moment the window is created.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
          DependencyProperty.Register(
            "ViewModel",
            typeof(object),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(null, OnViewModelChanged));

        /// <summary>
        /// False by default, which shows the window without blocking; true uses ShowDialog, so
        /// OpenWindow returns only after the window has closed.
        /// </summary>
        public static readonly DependencyProperty IsModalProperty =
          DependencyProperty.Register(
            "IsModal",
            typeof(bool),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(false));

        public static readonly DependencyProperty TitleProperty =
          DependencyProperty.Register(
            "Title",
            typeof(string),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(null));

        /// <summary>
        /// Names a public property on the view model whose value becomes the title; it takes
        /// precedence over Title when that property is found.
        /// </summary>
        public static readonly DependencyProperty TitlePropertyNameProperty =
          DependencyProperty.Register(
            "TitlePropertyName",
            typeof(string),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(null));

        public static readonly DependencyProperty WindowTypeProperty =
          DependencyProperty.Register(
            "WindowType",
            typeof(string),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(null));

        public static readonly DependencyProperty StyleKeyProperty =
          DependencyProperty.Register(
            "StyleKey",
            typeof(string),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(null));

        public static readonly DependencyProperty FrameAutosaveNameProperty =
          DependencyProperty.Register(
            "FrameAutosaveName",
            typeof(string),
            typeof(OpenWindowBehavior),
            new PropertyMetadata(null));

        /// <summary>
        /// The one window this behaviour manages; while it is non-null, further non-null view
        /// models do not open another window.
        /// </summary>
        private Window window_;
        /// <summary>
        /// Handle that references window_; its pointer form is what gets stored as the view model's
        /// user data.
        /// </summary>
        private GCHandle windowData_;
        /// <summary>
        /// The view model whose user data was set, kept so Closed resets that same object even if
        /// ViewModel has changed since.
        /// </summary>
        private object windowDataViewModel_;
        /// <summary>
        /// View model to notify with WindowClosed, kept separately because closing through a null
        /// ViewModel means this.ViewModel is already null when Closed fires.
        /// </summary>
        private object viewModelToClose_;

        public object ViewModel
        {
            get
            {
                return this.GetValue(ViewModelProperty);
            }

            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }

        public bool IsModal
        {
            get
            {
                return (bool)this.GetValue(IsModalProperty);
            }

            set
            {
                this.SetValue(IsModalProperty, value);
            }
        }

        public string Title
        {
            get
            {
                return (string)this.GetValue(TitleProperty);
            }

            set
            {
                this.SetValue(TitleProperty, value);
            }
        }

        public string TitlePropertyName
        {
            get
            {
                return (string)this.GetValue(TitlePropertyNameProperty);
            }

            set
            {
                this.SetValue(TitlePropertyNameProperty, value);
            }
        }

        public string WindowType
        {
            get
            {
                return (string)this.GetValue(WindowTypeProperty);
            }

            set
            {
                this.SetValue(WindowTypeProperty, value);
            }
        }

        public string StyleKey
        {
            get
            {
                return (string)this.GetValue(StyleKeyProperty);
            }

            set
            {
                this.SetValue(StyleKeyProperty, value);
            }
        }

        public string FrameAutosaveName
        {
            get
            {
                return (string)this.GetValue(FrameAutosaveNameProperty);
            }

            set
            {
                this.SetValue(FrameAutosaveNameProperty, value);
            }
        }

        /// <summary>
        /// Called when [view model changed].
        /// </summary>
        /// <param name="d">The source of the event.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OpenWindowBehavior behavior = d as OpenWindowBehavior;

            if (behavior == null)
            {
                return;
            }

            if (behavior.ViewModel != null)
            {
                behavior.OpenWindow();
            }
            else
            {
                behavior.CloseWindow();
            }
        }

        /// <summary>
        /// Opens the window.
        /// </summary>
        private void OpenWindow()
        {
            // Recorded before the early return, so replacing the view model while a window is open
            // makes the newer model the one that receives WindowClosed.
            viewModelToClose_ = this.ViewModel;

            if (window_ != null)
            {
                return;
            }

            Window parentWindow = ViewModelUserDataUtility.GetParentWindowForViewModel(this.ViewModel);

            window_ = WindowService.Current.CreateWindow(parentWindow, this.WindowType,
              this.DetermineTitle(this.ViewModel, this.TitlePropertyName, this.Title), this.StyleKey, this.ViewModel, this.FrameAutosaveName);
            window_.Loaded += new RoutedEventHandler(Window_Loaded);
            window_.ContentRendered += new EventHandler(Window_ContentRendered);
            window_.Closing += new CancelEventHandler(Window_Closing);
            window_.Closed += new EventHandler(Window_Closed);
            // GCHandle.Alloc with the default type keeps the window reachable until Free is called
            // in Window_Closed; the handle's IntPtr form is stored on the view model.
            windowData_ = GCHandle.Alloc(window_);
            windowDataViewModel_ = this.ViewModel;
            ViewModelUserDataUtility.SetUserDataForViewModel(windowDataViewModel_, GCHandle.ToIntPtr(windowData_));

            // ShowDialog blocks here until the window closes, so Window_Closed has already run and
            // window_ is null again by the time this method returns.
            if (this.IsModal)
            {
                window_.ShowDialog();
            }
            else
            {
                window_.Show();
            }
        }

        private void CloseWindow()
        {
            if (window_ != null)
            {
                // Detaching the Closing handler first means the view model's WindowClosing cannot
                // cancel a close requested by clearing ViewModel; Closed still runs the cleanup.
                window_.Closing -= new CancelEventHandler(Window_Closing);
                window_.Close();
            }
        }

        /// <summary>
        /// Determines the title.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="title">The title.</param>
        /// <returns>System.String.</returns>
        private string DetermineTitle(object model, string propertyName, string title)
        {
            // Example: with TitlePropertyName "Caption" and a model whose public Caption property
            // returns "Settings", the title is "Settings". If the name is empty or no such public
            // property exists, Title is returned instead, which may be null.
            if (model != null && !string.IsNullOrEmpty(propertyName))
            {
                Type modelType = model.GetType();
                PropertyInfo titleProperty = modelType.GetProperty(propertyName);

                if (titleProperty != null)
                {
                    // The property value is cast to string, so the named property must hold a
                    // string or null.
                    return (string)titleProperty.GetValue(model);
                }
            }

            return title;
        }

        /// <summary>
        /// Handles the Loaded event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Type modelType = this.ViewModel.GetType();
            // GetMethod by name finds a public method, which is invoked with no arguments, so
            // WindowLoaded is expected to take none; models without it are skipped.
            MethodInfo method = modelType.GetMethod("WindowLoaded");

            if (method != null)
            {
                method.Invoke(this.ViewModel, null);
            }
        }

        /// <summary>
        /// Handles the Rendered event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            Type modelType = this.ViewModel.GetType();
            // Same lookup as Window_Loaded, made when the window's content is first rendered.
            MethodInfo method = modelType.GetMethod("WindowContentRendered");

            if (method != null)
            {
                method.Invoke(this.ViewModel, null);
            }
        }

        /// <summary>
        /// Handles the Closing event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Type modelType = this.ViewModel.GetType();
            MethodInfo method = modelType.GetMethod("WindowClosing");

            if (method != null)
            {
                // WindowClosing must return a bool. True cancels the close, and |= keeps a cancel
                // already set by another handler.
                e.Cancel |= (bool)method.Invoke(this.ViewModel, null);
            }
        }

        /// <summary>
        /// Handles the Closed event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (window_ != null)
            {
                // Unsubscribing and clearing window_ lets the next non-null ViewModel create a new
                // window.
                window_.Loaded -= new RoutedEventHandler(Window_Loaded);
                window_.ContentRendered -= new EventHandler(Window_ContentRendered);
                window_.Closing -= new CancelEventHandler(Window_Closing);
                window_.Closed -= new EventHandler(Window_Closed);

                window_ = null;
            }

            if (viewModelToClose_ != null)
            {
                Type modelType = viewModelToClose_.GetType();
                MethodInfo method = modelType.GetMethod("WindowClosed");

                if (method != null)
                {
                    // Notifies the view model captured when the window was opened, not
                    // this.ViewModel.
                    method.Invoke(viewModelToClose_, null);
                }

                viewModelToClose_ = null;
            }

            if (windowDataViewModel_ != null)
            {
                ViewModelUserDataUtility.SetUserDataForViewModel(windowDataViewModel_, IntPtr.Zero);
                windowDataViewModel_ = null;
            }

            // IsAllocated guards against freeing a handle twice or one never allocated; a default
            // GCHandle is not allocated.
            if (windowData_.IsAllocated)
            {
                windowData_.Free();
            }
        }
    }
}
