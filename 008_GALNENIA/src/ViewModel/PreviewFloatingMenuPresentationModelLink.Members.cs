/*
 * Gives bindings access to a floating-menu model. Each property goes through the private accessor,
 * which calls ModelAs on every use and keeps no field of its own. Plain values pass through
 * unchanged. Nested objects are wrapped with LinkOf on read and unwrapped with ModelOf on write.
 * Integer visibility codes are cast to the WPF Visibility enumeration, and the paper-size list is
 * copied in both directions. The parameterless methods pass each command straight to the model, so
 * any change they make shows up on the next property read.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using galnenia.view_model;
using GALNENIA.ViewModel.Windows;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewFloatingMenuPresentationModel"/>).</summary>
    public partial class PreviewFloatingMenuPresentationModelLink
    {
        private PreviewFloatingMenuPresentationModel PreviewFloatingMenuModel
        {
            get { return ModelAs<PreviewFloatingMenuPresentationModel>(); }
        }

        /// <summary>
        /// Returned as the model's raw integer with no cast, unlike the two Visibility properties
        /// below, so a binding to it receives a number rather than a Visibility value.
        /// </summary>
        public int AddImageSlotVisibility
        {
            get { return PreviewFloatingMenuModel.AddImageSlotVisibility; }
        }

        public bool CanRotate
        {
            get { return PreviewFloatingMenuModel.CanRotate; }
            set { PreviewFloatingMenuModel.CanRotate = value; }
        }

        public bool CanSetImageSlotSize
        {
            get { return PreviewFloatingMenuModel.CanSetImageSlotSize; }
            set { PreviewFloatingMenuModel.CanSetImageSlotSize = value; }
        }

        public bool CanSwitchInscribe
        {
            get { return PreviewFloatingMenuModel.CanSwitchInscribe; }
            set { PreviewFloatingMenuModel.CanSwitchInscribe = value; }
        }

        public bool CanTrim
        {
            get { return PreviewFloatingMenuModel.CanTrim; }
            set { PreviewFloatingMenuModel.CanTrim = value; }
        }

        /// <summary>
        /// Reads wrap the model's rectangle in a link, and writes unwrap the given link back to its
        /// model, so the model only stores model objects. The same pattern holds for every
        /// link-typed property in this class.
        /// </summary>
        public RectDoublePresentationModelLink DisplayAreaRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewFloatingMenuModel.DisplayAreaRect); }
            set { PreviewFloatingMenuModel.DisplayAreaRect = ModelOf<RectDoublePresentationModel>(value); }
        }

        public RectDoublePresentationModelLink DstRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewFloatingMenuModel.DstRect); }
            set { PreviewFloatingMenuModel.DstRect = ModelOf<RectDoublePresentationModel>(value); }
        }

        public GWImageEditWindowPresentationModelLink GwImageEditWindow
        {
            get { return LinkOf<GWImageEditWindowPresentationModelLink>(PreviewFloatingMenuModel.GwImageEditWindow); }
            set { PreviewFloatingMenuModel.GwImageEditWindow = ModelOf<GWImageEditWindowPresentationModel>(value); }
        }

        public bool IsInscribe
        {
            get { return PreviewFloatingMenuModel.IsInscribe; }
            set { PreviewFloatingMenuModel.IsInscribe = value; }
        }

        public bool IsVisible
        {
            get { return PreviewFloatingMenuModel.IsVisible; }
            set { PreviewFloatingMenuModel.IsVisible = value; }
        }

        /// <summary>
        /// Each read builds a new collection from the model's items in their order, so adding to or
        /// removing from the returned collection does not reach the model; a change must be written
        /// back through the setter. Example: with three sizes in the model, the getter yields three
        /// links in the same order, and assigning null stores an empty list, so the model never
        /// receives null.
        /// </summary>
        public ObservableCollection<PaperSizeDataPresentationModelLink> PaperSizeItems
        {
            get { return new ObservableCollection<PaperSizeDataPresentationModelLink>(PreviewFloatingMenuModel.PaperSizeItems.Select(LinkOf<PaperSizeDataPresentationModelLink>)); }
            set { PreviewFloatingMenuModel.PaperSizeItems = value == null ? new List<PaperSizeDataPresentationModel>() : value.Select(ModelOf<PaperSizeDataPresentationModel>).ToList(); }
        }

        public PaperSizeSettingWindowPresentationModelLink PaperSizeSettingWindow
        {
            get { return LinkOf<PaperSizeSettingWindowPresentationModelLink>(PreviewFloatingMenuModel.PaperSizeSettingWindow); }
            set { PreviewFloatingMenuModel.PaperSizeSettingWindow = ModelOf<PaperSizeSettingWindowPresentationModel>(value); }
        }

        public PaperSizeDataPresentationModelLink SelectedPaperSize
        {
            get { return LinkOf<PaperSizeDataPresentationModelLink>(PreviewFloatingMenuModel.SelectedPaperSize); }
            set { PreviewFloatingMenuModel.SelectedPaperSize = ModelOf<PaperSizeDataPresentationModel>(value); }
        }

        public Visibility SlotSizeSettingVisibility
        {
            // The cast relies on the model's number following the Visibility numbering, where 0 is
            // Visible, 1 is Hidden and 2 is Collapsed. A model value of 2 therefore hides the
            // slot-size setting without reserving layout space.
            get { return (Visibility)PreviewFloatingMenuModel.SlotSizeSettingVisibility; }
        }

        public Visibility SwitchInscribeVisibility
        {
            get { return (Visibility)PreviewFloatingMenuModel.SwitchInscribeVisibility; }
        }

        public TrimSettingWindowPresentationModelLink TrimSettingWindow
        {
            get { return LinkOf<TrimSettingWindowPresentationModelLink>(PreviewFloatingMenuModel.TrimSettingWindow); }
            set { PreviewFloatingMenuModel.TrimSettingWindow = ModelOf<TrimSettingWindowPresentationModel>(value); }
        }

        public int TurnDirection
        {
            get { return PreviewFloatingMenuModel.TurnDirection; }
            set { PreviewFloatingMenuModel.TurnDirection = value; }
        }

        /// <summary>
        /// The commands take no arguments and return nothing; whatever they change is read back
        /// through the properties above.
        /// </summary>
        public void OpenGwImageEditWindow()
        {
            PreviewFloatingMenuModel.OpenGwImageEditWindow();
        }

        public void OpenPaperSizeSettingWindow()
        {
            PreviewFloatingMenuModel.OpenPaperSizeSettingWindow();
        }

        public void OpenTrimSettingWindow()
        {
            PreviewFloatingMenuModel.OpenTrimSettingWindow();
        }

        public void Rotate()
        {
            PreviewFloatingMenuModel.Rotate();
        }

        public void SetImageSlotContent()
        {
            PreviewFloatingMenuModel.SetImageSlotContent();
        }

        public void SetImageSlotSize()
        {
            PreviewFloatingMenuModel.SetImageSlotSize();
        }

        public void Trim()
        {
            PreviewFloatingMenuModel.Trim();
        }
    }
}
