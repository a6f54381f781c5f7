/*
 * Stores the four values of a layout type entry. Each setter hands the field, the new value and
 * the property's own static change slot to the base class's Set, so the slot the installers filled
 * goes with every change.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class LayoutTypeInfoPresentationModel
    {
        private bool isOperation_;
        private bool isSeparator_;
        private string name_;
        private int type_;

        public bool IsOperation
        {
            get { return isOperation_; }
            set { Set(ref isOperation_, value, isOperationChangedCallback_); }
        }

        public bool IsSeparator
        {
            get { return isSeparator_; }
            set { Set(ref isSeparator_, value, isSeparatorChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public int Type
        {
            get { return type_; }
            set { Set(ref type_, value, typeChangedCallback_); }
        }
    }
}
