/*
 * Keeps one int Id, set through the inherited Set with the idChangedCallback_ slot.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class ImageIDPresentationModel
    {
        private int id_;

        public int Id
        {
            get { return id_; }
            set { Set(ref id_, value, idChangedCallback_); }
        }
    }
}
