/*
 * Creates WPF windows and shows message boxes and Windows Forms open and save dialogs for callers
 * that may pass a WPF owner window. To create a window it asks the optional Delegate first and
 * falls back to a plain Window. It then applies the owner, title, a style looked up by key and the
 * view model as DataContext. When the view model implements IClosingHandler, its onClosing is
 * attached to Closing and removed again on Closed; the closingHandler_ field carries that delegate
 * from CreateWindow to Window_Closed. Both file dialogs go through one ShowDialog helper that
 * attaches the owner when one is given.
 */
using TORVOVIK.View.Service.Interface;
using TORVOVIK.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Windows.Forms;
namespace TORVOVIK.View.Service
{
    /// <summary>
    /// ウィンドウサービス
    /// </summary>
    public sealed class DefaultWindowService : IWindowService
    {
        public IWindowServiceDelegate Delegate { get; set; }

        public Window CreateWindow(Window owner, string windowType, string title, string styleKey, object viewModel, string frameAutoSaveName)
        {
            Window window = CreateWindow(windowType, frameAutoSaveName);
            window.Owner = owner;
            if (!string.IsNullOrEmpty(title))
            {
                window.Title = title;
            }
            if (!string.IsNullOrEmpty(styleKey))
            {
                // FindWindowStyle returns null when the key is not in the dictionary or loading
                // fails, so the window then gets a null Style.
                window.Style = FindWindowStyle(styleKey);
            }
            window.DataContext = viewModel;

            IClosingHandler _closingHandler = viewModel as IClosingHandler;
            if (_closingHandler != null)
            {
                // The delegate is kept in closingHandler_ so Window_Closed can detach the same
                // instance. Closed is only subscribed in this branch, so windows whose view model
                // is not an IClosingHandler get no cleanup hook.
                closingHandler_ = new CancelEventHandler(_closingHandler.onClosing);
                if (closingHandler_ != null)
                {
                    window.Closing += closingHandler_;
                    window.Closed += new EventHandler(Window_Closed);
                }
            }

            return window;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            Window window = sender as Window;
            if (window != null)
            {
                if (closingHandler_ != null)
                {
                    window.Closing -= closingHandler_;
                    closingHandler_ = null;
                }
                // A new delegate for the same method and target compares equal, so this removes
                // the subscription added in CreateWindow.
                window.Closed -= new EventHandler(Window_Closed);
            }
        }


        private Window CreateWindow(string windowType, string frameAutoSaveName)
        {
            if (Delegate != null)
            {
                Window window = Delegate.CreateWindow(windowType, frameAutoSaveName);
                if (window != null)
                {
                    return window;
                }
            }
            // Reached when there is no Delegate or it returned null, so CreateWindow never returns
            // null.
            return new Window();
        }

        private static Style FindWindowStyle(string styleKey)
        {
            if (string.IsNullOrEmpty(styleKey))
            {
                return null;
            }
            Style style = null;
            try
            {
                // The dictionary is loaded again on every call. Any exception from loading or from
                // the key lookup is swallowed, leaving style null.
                ResourceDictionary resourceDictionary = new ResourceDictionary
                {
                    Source = new Uri("/TORVOVIK;component/View/Styles/Window/WindowStyle.xaml", UriKind.RelativeOrAbsolute)
                };
                style = resourceDictionary[styleKey] as Style;
            }
            catch (Exception)
            {              
            }
            return style;
        }

        public MessageBoxResult ShowDialogMessage(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            string dialogCaption;
            if (!string.IsNullOrEmpty(caption))
            {
                dialogCaption = caption;
            }
            else
            {
                // An empty or null caption falls back to this fixed product caption.
                dialogCaption = "Professional Print & Layout";
            }
            // A null text is shown as an empty message, and a null owner gives an unowned message
            // box.
            string messageBoxText = text ?? string.Empty;
            if (owner != null)
            {
                return System.Windows.MessageBox.Show(owner, messageBoxText, dialogCaption, button, image, defaultResult);
            }
            return System.Windows.MessageBox.Show(messageBoxText, dialogCaption, button, image, defaultResult);
        }

        public bool ShowOpenFileDialog(Window owner, IList<string> files, string filter, ref int filterIndex, string initialDirectory, bool multiSelect)
        {
            // Cleared before showing, so the caller's list is empty whenever the dialog is
            // cancelled.
            files.Clear();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (!string.IsNullOrEmpty(filter))
            {
                openFileDialog.Filter = filter;
                // FilterIndex is 1-based in Windows Forms, so with filter "Text|*.txt|All|*.*" a
                // filterIndex of 2 preselects All. The index is only applied when a filter is
                // given.
                openFileDialog.FilterIndex = filterIndex;
            }
            if (!string.IsNullOrEmpty(initialDirectory))
            {
                openFileDialog.InitialDirectory = initialDirectory;
            }
            openFileDialog.Multiselect = multiSelect;
            if (ShowDialog(openFileDialog, owner) != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
            foreach (string item in openFileDialog.FileNames)
            {
                files.Add(item);
            }
            // Written back only on OK; on cancel the caller's filterIndex keeps its old value.
            filterIndex = openFileDialog.FilterIndex;
            return true;
        }

        public bool ShowSaveFileDialog(Window owner, ref string file, string filter, ref int filterIndex, string defaultFileName, string defaultExt)
        {
            // Reset first so it stays empty on cancel; on OK it takes the first selected name.
            file = string.Empty;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (!string.IsNullOrEmpty(filter))
            {
                saveFileDialog.Filter = filter;
                saveFileDialog.FilterIndex = filterIndex;
            }
            if (!string.IsNullOrEmpty(defaultFileName))
            {
                saveFileDialog.FileName = defaultFileName;
            }
            if (!string.IsNullOrEmpty(defaultExt))
            {
                saveFileDialog.DefaultExt = defaultExt;
            }
            if (ShowDialog(saveFileDialog, owner) != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
            if (saveFileDialog.FileNames.Length != 0)
            {
                file = saveFileDialog.FileNames[0];
            }
            filterIndex = saveFileDialog.FilterIndex;
            return true;
        }

        private DialogResult ShowDialog(System.Windows.Forms.CommonDialog dialog, Window owner)
        {
            if (owner == null)
            {
                return dialog.ShowDialog();
            }
            // The WPF owner is wrapped as an IWin32Window so the Windows Forms dialog's
            // ShowDialog(owner) overload can be used.
            IWin32Window win32Owner = new Win32Window(owner);
            return dialog.ShowDialog(win32Owner);
        }

        private CancelEventHandler closingHandler_;
    }
}
