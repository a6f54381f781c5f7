/*
 * Exposes the register window's state as properties and its commands as public entry points. Each
 * setter passes its field and a static callback slot to Set. Two setters also derive an enable
 * flag when Set returns true. The commands forward to Register, Delete, Keep and the parent's
 * close.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class LayoutRegisterWindowPresentationModel
    {
        private int deleteLayoutIndex_;
        private List<string> editingRegisterLayoutItems_ = new List<string>();
        private bool isDeleteEnable_;
        private bool isRegisterEnabled_;
        private byte maxLengthOfName_;
        private string registerlayoutName_;

        public int DeleteLayoutIndex
        {
            get { return deleteLayoutIndex_; }
            // Enabled only for an index inside the listed names: with three names, 2 enables and 3
            // or -1 disables.
            set { if (Set(ref deleteLayoutIndex_, value, deleteLayoutIndexChangedCallback_)) { IsDeleteEnable = value >= 0 && value < editingRegisterLayoutItems_.Count; } }
        }

        public List<string> EditingRegisterLayoutItems
        {
            get { return editingRegisterLayoutItems_; }
            set { Set(ref editingRegisterLayoutItems_, value, editingRegisterLayoutItemsChangedCallback_); }
        }

        public bool IsDeleteEnable
        {
            get { return isDeleteEnable_; }
            set { Set(ref isDeleteEnable_, value, isDeleteEnableChangedCallback_); }
        }

        public bool IsRegisterEnabled
        {
            get { return isRegisterEnabled_; }
            set { Set(ref isRegisterEnabled_, value, isRegisterEnabledChangedCallback_); }
        }

        public byte MaxLengthOfName
        {
            get { return maxLengthOfName_; }
            set { Set(ref maxLengthOfName_, value, maxLengthOfNameChangedCallback_); }
        }

        public string RegisterlayoutName
        {
            get { return registerlayoutName_; }
            // A name of spaces only leaves registering disabled; Register trims and refuses such a
            // name as well.
            set { if (Set(ref registerlayoutName_, value, registerlayoutNameChangedCallback_)) { IsRegisterEnabled = !string.IsNullOrWhiteSpace(value); } }
        }

        public void Ok()
        {
            Keep();
        }

        /// <summary>
        /// Closes without SaveRegistered, so additions and deletions made to the edited copy are
        /// dropped.
        /// </summary>
        public void Cancel()
        {
            ((LayoutSettingsAreaPresentationModel)Parent).CloseLayoutRegisterWindow();
        }

        public void RegisterLayout(string name)
        {
            Register(name);
        }

        public void DeleteLayout(int index)
        {
            Delete(index);
        }
    }
}
