/*
 * Holds the bindable fields of one favorite row: name, comment, image file, the enabled and
 * separator flags, and a print time model. Of, in the Favorites part, fills these fields from a
 * FavoriteEntry.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class FavoriteInfoPresentationModel
    {
        private string comment_;
        private string imageFileName_;
        private bool isEnabled_;
        /// <summary>
        /// Of never sets this flag, so rows made from entries keep false.
        /// </summary>
        private bool isSeparator_;
        private string name_;
        private DateTimePresentationModel printTime_;

        public FavoriteInfoPresentationModel()
        {
            // Built here so that Of can write entry.DisplayTime into PrintTime.DateTime right
            // after creating the model; without it, that write would reach a null PrintTime.
            PrintTime = Construct(new DateTimePresentationModel());
        }

        public string Comment
        {
            get { return comment_; }
            set { Set(ref comment_, value, commentChangedCallback_); }
        }

        public string ImageFileName
        {
            get { return imageFileName_; }
            set { Set(ref imageFileName_, value, imageFileNameChangedCallback_); }
        }

        public bool IsEnabled
        {
            get { return isEnabled_; }
            set { Set(ref isEnabled_, value, isEnabledChangedCallback_); }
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

        public DateTimePresentationModel PrintTime
        {
            get { return printTime_; }
            set { Set(ref printTime_, value, printTimeChangedCallback_); }
        }
    }
}
