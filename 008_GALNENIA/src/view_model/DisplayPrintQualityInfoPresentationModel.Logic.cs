/*
 * Holds the name and integer type of a displayed print quality. Each setter stores its value
 * through Set, together with that property's changed callback.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class DisplayPrintQualityInfoPresentationModel
    {
        private string name_;
        private int type_;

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
