namespace galnenia.view_model
{
    /// <summary>The colour settings that each image carries (the colour area's part of the image).</summary>
    public partial class DocumentImage
    {
        private ColorSettings colorSettings_ = new ColorSettings();

        /// <summary>Changed in place by the colour area's changes; undo keeps a copy.</summary>
        public ColorSettings ColorSettings
        {
            get { return colorSettings_; }
        }

        partial void CloneParts(DocumentImage copy)
        {
            copy.colorSettings_ = colorSettings_.Clone();
        }
    }
}
