/*
 * Holds a date and time as text for binding, stored through Set with its changed callback.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class DateTimePresentationModel
    {
        private string dateTime_;

        public string DateTime
        {
            get { return dateTime_; }
            set { Set(ref dateTime_, value, dateTimeChangedCallback_); }
        }
    }
}
