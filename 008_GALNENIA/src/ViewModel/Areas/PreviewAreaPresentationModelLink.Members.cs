/*
 * Exposes the preview area model to WPF binding by forwarding every property and every mouse or
 * drag command to the model that PreviewAreaModel returns. Model-typed values go out through
 * LinkOf and come back through ModelOf, so the view handles only link objects, while bool and int
 * values pass through unchanged. Each collection property projects the model's list with LinkOf
 * into a new ObservableCollection on every read. None of the collection properties has a setter,
 * so the drawing lists can be changed only inside the model.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using galnenia.view_model;

namespace GALNENIA.ViewModel.Areas
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PreviewAreaPresentationModel"/>).</summary>
    public partial class PreviewAreaPresentationModelLink
    {
        /// <summary>
        /// Resolves the model through ModelAs on every access, and this part keeps no reference of
        /// its own, so each property below reads the model's current state.
        /// </summary>
        private PreviewAreaPresentationModel PreviewAreaModel
        {
            get { return ModelAs<PreviewAreaPresentationModel>(); }
        }

        public AffineTransformPresentationModelLink Affine_MtoV
        {
            get { return LinkOf<AffineTransformPresentationModelLink>(PreviewAreaModel.Affine_MtoV); }
        }

        public ObservableCollection<RectDrawDoublePresentationModelLink> AuxiliaryDraws_gunit
        {
            // A fresh collection is built on each read. Items added to or removed from the
            // returned collection never reach the model. A binding that holds an earlier
            // collection keeps the earlier items until it reads the property again.
            get { return new ObservableCollection<RectDrawDoublePresentationModelLink>(PreviewAreaModel.AuxiliaryDraws_gunit.Select(LinkOf<RectDrawDoublePresentationModelLink>)); }
        }

        public ObservableCollection<LineDrawDoublePresentationModelLink> AuxiliaryLineDraws_gunit
        {
            get { return new ObservableCollection<LineDrawDoublePresentationModelLink>(PreviewAreaModel.AuxiliaryLineDraws_gunit.Select(LinkOf<LineDrawDoublePresentationModelLink>)); }
        }

        public RgbaColorPresentationModelLink BackgroundColor
        {
            get { return LinkOf<RgbaColorPresentationModelLink>(PreviewAreaModel.BackgroundColor); }
            // ModelOf unwraps the assigned link into its RgbaColorPresentationModel before the
            // model stores it.
            set { PreviewAreaModel.BackgroundColor = ModelOf<RgbaColorPresentationModel>(value); }
        }

        public RectDoublePresentationModelLink DisplayArea_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewAreaModel.DisplayArea_gunit); }
            set { PreviewAreaModel.DisplayArea_gunit = ModelOf<RectDoublePresentationModel>(value); }
        }

        public RectDoublePresentationModelLink DrawArea_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PreviewAreaModel.DrawArea_gunit); }
        }

        public ObservableCollection<IconDrawPresentationModelLink> IconDraws_gunit
        {
            get { return new ObservableCollection<IconDrawPresentationModelLink>(PreviewAreaModel.IconDraws_gunit.Select(LinkOf<IconDrawPresentationModelLink>)); }
        }

        public PreviewInformationAreaPresentationModelLink InformationArea
        {
            get { return LinkOf<PreviewInformationAreaPresentationModelLink>(PreviewAreaModel.InformationArea); }
            set { PreviewAreaModel.InformationArea = ModelOf<PreviewInformationAreaPresentationModel>(value); }
        }

        /// <summary>
        /// Read-only. The model holds an int that is cast to the WPF Visibility enum, so 0 reads as
        /// Visible, 1 as Hidden and 2 as Collapsed.
        /// </summary>
        public Visibility IsGWPreviewTypeSwitchVisibility
        {
            get { return (Visibility)PreviewAreaModel.IsGWPreviewTypeSwitchVisibility; }
        }

        public bool IsGWPrintPreview
        {
            get { return PreviewAreaModel.IsGWPrintPreview; }
            set { PreviewAreaModel.IsGWPrintPreview = value; }
        }

        public bool IsGWWholePreview
        {
            get { return PreviewAreaModel.IsGWWholePreview; }
            set { PreviewAreaModel.IsGWWholePreview = value; }
        }

        public MenuControllerPresentationModelLink MenuController
        {
            get { return LinkOf<MenuControllerPresentationModelLink>(PreviewAreaModel.MenuController); }
        }

        /// <summary>
        /// Passed through as a plain int; this part gives its values no meaning and does no range
        /// check.
        /// </summary>
        public int MouseCursorType
        {
            get { return PreviewAreaModel.MouseCursorType; }
            set { PreviewAreaModel.MouseCursorType = value; }
        }

        public ObservableCollection<PreviewImageDrawPresentationModelLink> PreviewImageDraws_mm
        {
            get { return new ObservableCollection<PreviewImageDrawPresentationModelLink>(PreviewAreaModel.PreviewImageDraws_mm.Select(LinkOf<PreviewImageDrawPresentationModelLink>)); }
        }

        public ObservableCollection<PreviewLineDrawPresentationModelLink> PreviewLineDraws_mm
        {
            get { return new ObservableCollection<PreviewLineDrawPresentationModelLink>(PreviewAreaModel.PreviewLineDraws_mm.Select(LinkOf<PreviewLineDrawPresentationModelLink>)); }
        }

        public ObservableCollection<PreviewRectDrawPresentationModelLink> PreviewRectDraws_mm
        {
            get { return new ObservableCollection<PreviewRectDrawPresentationModelLink>(PreviewAreaModel.PreviewRectDraws_mm.Select(LinkOf<PreviewRectDrawPresentationModelLink>)); }
        }

        public ObservableCollection<PreviewTextDrawPresentationModelLink> PreviewTextDraws_mm
        {
            get { return new ObservableCollection<PreviewTextDrawPresentationModelLink>(PreviewAreaModel.PreviewTextDraws_mm.Select(LinkOf<PreviewTextDrawPresentationModelLink>)); }
        }

        public ObservableCollection<ProgressImageDrawPresentationModelLink> ProgressDraws_gunit
        {
            get { return new ObservableCollection<ProgressImageDrawPresentationModelLink>(PreviewAreaModel.ProgressDraws_gunit.Select(LinkOf<ProgressImageDrawPresentationModelLink>)); }
        }

        /// <summary>
        /// The six mouse handlers hand the WinMouseEventData to the model without conversion,
        /// unlike the drag handlers at the end.
        /// </summary>
        public void MouseClick(GALNENIA.Utility.WinMouseEventData param)
        {
            PreviewAreaModel.MouseClick(param);
        }

        public void MouseDrag(GALNENIA.Utility.WinMouseEventData param)
        {
            PreviewAreaModel.MouseDrag(param);
        }

        public void MouseUp(GALNENIA.Utility.WinMouseEventData param)
        {
            PreviewAreaModel.MouseUp(param);
        }

        public void MouseDragEnd(GALNENIA.Utility.WinMouseEventData param)
        {
            PreviewAreaModel.MouseDragEnd(param);
        }

        public void MouseLeave(GALNENIA.Utility.WinMouseEventData param)
        {
            PreviewAreaModel.MouseLeave(param);
        }

        public void MouseEnter(GALNENIA.Utility.WinMouseEventData param)
        {
            PreviewAreaModel.MouseEnter(param);
        }

        /// <summary>
        /// Drag data arrives as a link, so ModelOf unwraps it into the
        /// DragEventDataPresentationModel that the model method takes.
        /// </summary>
        public void DraggingOver(DragEventDataPresentationModelLink param)
        {
            PreviewAreaModel.DraggingOver(ModelOf<DragEventDataPresentationModel>(param));
        }

        /// <summary>
        /// Does the same unwrapping as DraggingOver; the two differ only in which model method
        /// receives the data.
        /// </summary>
        public void AcceptDrop(DragEventDataPresentationModelLink param)
        {
            PreviewAreaModel.AcceptDrop(ModelOf<DragEventDataPresentationModel>(param));
        }
    }
}
