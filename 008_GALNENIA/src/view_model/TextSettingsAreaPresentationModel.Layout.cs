/*
 * Gives a new text settings area its starting state. It also copies the area's print settings into
 * the document of the main window that owns it, then tells the document it changed.
 */
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>The text settings: what each page prints besides its images (header, footer, photo information, print settings).</summary>
    public partial class TextSettingsAreaPresentationModel
    {
        public const uint TextMaxLength = 100;

        /// <summary>
        /// Fields are assigned directly, so no change callback fires for these starting values. The
        /// position items come from Services.GetString, so before a lookup is installed they are
        /// the keys themselves.
        /// </summary>
        public TextSettingsAreaPresentationModel()
        {
            isEnabledPrintPhotoInfo_ = true;
            isEnabledPrintPrintSettings_ = true;
            isEnabledPrintHeaderSettings_ = true;
            isEnabledPrintFooterSettings_ = true;
            isEnabledHeaderFooterPositionSettings_ = true;
            isEnabledAlignPhotoInfoWithHFPosition_ = true;
            headerTextMaxLength_ = TextMaxLength;
            footerTextMaxLength_ = TextMaxLength;
            headerFooterPositionItems_ = new List<string>
            {
                Services.GetString("IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION_SHORTEDGE"),
                Services.GetString("IDS_MAIN_LAYOUT_FONT_HEADER_FOOTER_POSITION_LONGEDGE"),
            };
        }

        /// <summary>A text setting was changed: the document's pages print the settings from now on.</summary>
        private void ApplyTextSettings()
        {
            // With no owning window, nothing is written and the document is not notified.
            var window = MainWindowPresentationModel.Of(this);
            if (window == null)
            {
                return;
            }
            var extras = window.Document.Extras;
            extras.IsPrintPhotoInfo = isPrintPhotoInfo_;
            extras.IsPrintPrintSettings = isPrintPrintSettings_;
            extras.IsPrintHeader = isPrintHeaderSettings_;
            extras.HeaderText = headerText_;
            extras.IsPrintFooter = isPrintFooterSettings_;
            extras.FooterText = footerText_;
            // Only an index equal to PageExtras.LongEdge selects the long edge; every other index
            // selects the short edge.
            extras.HeaderFooterPosition = currentHeaderFooterPositionIndex_ == PageExtras.LongEdge ? PageExtras.LongEdge : PageExtras.ShortEdge;
            extras.IsAlignPhotoInfoWithHFPosition = isAlignPhotoInfoWithHFPosition_;
            // Notified once, after all eight values have been written.
            window.Document.NotifyChanged();
        }
    }
}
