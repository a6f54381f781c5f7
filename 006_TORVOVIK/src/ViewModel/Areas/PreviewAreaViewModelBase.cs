/*
 * Mirrors a preview-area presentation model, reached through a native pointer wrapped in
 * PreviewAreaPresentationModelLink, as bindable properties. Construction copies each value from
 * the link, turning nested links into view models through each type's ViewModelFrom or
 * ViewModelsFrom, and stores callback data on the link for this instance. Changes flow both ways:
 * static callbacks registered by InstallDelegates re-read one property from the link and hand it
 * to the matching ...Changed method, which stores it and raises PropertyChanged. The writable
 * properties store and notify first, then write the new value back to the link. Mouse and drag
 * input goes to the link unchanged, and disposal drops the references and frees the callback data
 * once.
 */
#pragma warning disable 1591

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
// ReSharper disable UnusedMember.Global
// ReSharper disable ArrangeThisQualifier
// ReSharper disable RedundantUsingDirective

namespace TORVOVIK.ViewModel.Areas
{   public abstract class PreviewAreaViewModelBase : TORVOVIK.ViewModel.ViewViewModel
    {   public PreviewAreaViewModelBase(System.IntPtr presentationModel)
        {   var link = new GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink(presentationModel);
            // ConstructedCallback below is the path shown here that creates an instance from a raw
            // pointer. Initialize fills every backing field from the link before the constructor
            // returns, so bindings never see the defaults.
            Initialize(link);
        }

    //--protected-------------------------------------------------------------------------------

        private void Initialize(GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink link)
        {   Link = link;
            // Link is assigned first because the setters, the input methods and the static
            // callbacks all reach the presentation model only through Link. The static
            // ViewModelFrom passes link.CallbackData to ObjectViewModel.ViewModelFrom, so the
            // value stored here is what later lookups from this link receive.
            link.CallbackData = AllocCallbackData(this, link);
            // Single nested objects are converted with ViewModelFrom and lists with
            // ViewModelsFrom. The same conversion is repeated in the matching changed callback
            // further down, so changing one of these lines needs the same change there.
            affine_MtoV_ = TORVOVIK.ViewModel.AffineTransformViewModelBase.ViewModelFrom(link.Affine_MtoV);
            // Each list property holds its own ObservableCollection built from the link's current
            // list; later changes replace the whole collection rather than editing it.
            previewImageDraws_mm_ = TORVOVIK.ViewModel.PreviewImageDrawViewModelBase.ViewModelsFrom(link.PreviewImageDraws_mm);
            previewTextDraws_mm_ = TORVOVIK.ViewModel.PreviewTextDrawViewModelBase.ViewModelsFrom(link.PreviewTextDraws_mm);
            previewRectDraws_mm_ = TORVOVIK.ViewModel.PreviewRectDrawViewModelBase.ViewModelsFrom(link.PreviewRectDraws_mm);
            auxiliaryDraws_gunit_ = TORVOVIK.ViewModel.RectDrawDoubleViewModelBase.ViewModelsFrom(link.AuxiliaryDraws_gunit);
            iconDraws_gunit_ = TORVOVIK.ViewModel.IconDrawViewModelBase.ViewModelsFrom(link.IconDraws_gunit);
            drawArea_gunit_ = TORVOVIK.ViewModel.RectDoubleViewModelBase.ViewModelFrom(link.DrawArea_gunit);
            displayArea_gunit_ = TORVOVIK.ViewModel.RectDoubleViewModelBase.ViewModelFrom(link.DisplayArea_gunit);
            menuController_ = TORVOVIK.ViewModel.MenuControllerViewModelBase.ViewModelFrom(link.MenuController);
            previewLineDraws_mm_ = TORVOVIK.ViewModel.PreviewLineDrawViewModelBase.ViewModelsFrom(link.PreviewLineDraws_mm);
            // Plain values such as the cursor type and the two preview flags are copied as they
            // are, with no conversion.
            mouseCursorType_ = link.MouseCursorType;
            auxiliaryLineDraws_gunit_ = TORVOVIK.ViewModel.LineDrawDoubleViewModelBase.ViewModelsFrom(link.AuxiliaryLineDraws_gunit);
            // Overwrites the Collapsed default given in the field declaration with the link's
            // value.
            isGWPreviewTypeSwitchVisibility_ = link.IsGWPreviewTypeSwitchVisibility;
            isGWWholePreview_ = link.IsGWWholePreview;
            isGWPrintPreview_ = link.IsGWPrintPreview;
	  		// InformationArea is resolved through the concrete PreviewInformationAreaViewModel
	  		// rather than a ...Base class, unlike the other nested objects.
	  		informationArea_ = TORVOVIK.ViewModel.Areas.PreviewInformationAreaViewModel.ViewModelFrom(link.InformationArea);
            backgroundColor_ = TORVOVIK.ViewModel.RgbaColorViewModelBase.ViewModelFrom(link.BackgroundColor);
            progressDraws_gunit_ = TORVOVIK.ViewModel.ProgressImageDrawViewModelBase.ViewModelsFrom(link.ProgressDraws_gunit);
        }

        /// <summary>
        /// The body runs once, guarded by isDisposed_. Fields are cleared only when disposing is
        /// true, but the callback data is freed on either path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {   if (!isDisposed_)
            {   if (disposing)
                {   affine_MtoV_ = null;
                    // Dropping these references leaves the nested view models to whatever else
                    // still holds them; this class does not dispose them.
                    previewImageDraws_mm_ = null;
                    previewTextDraws_mm_ = null;
                    previewRectDraws_mm_ = null;
                    auxiliaryDraws_gunit_ = null;
                    iconDraws_gunit_ = null;
                    drawArea_gunit_ = null;
                    displayArea_gunit_ = null;
                    menuController_ = null;
                    previewLineDraws_mm_ = null;
                    auxiliaryLineDraws_gunit_ = null;
		    		informationArea_ = null;
                    backgroundColor_ = null;
                    progressDraws_gunit_ = null;
                    selfPointer_ = null;
                    // With Link null, each setter skips its write-back and each mouse or drag
                    // method becomes a no-op, since they cast Link with as and then test for null
                    // or use the null-conditional call.
                    Link = null;
                }
                // This call sits outside the disposing branch, so the data allocated by
                // AllocCallbackData in Initialize is released whether Dispose arrives with
                // disposing true or false.
                FreeCallbackData();
                // Set after freeing, so a second Dispose skips both the clearing and
                // FreeCallbackData but still reaches base.Dispose.
                isDisposed_ = true;
            }
            base.Dispose(disposing); // always call the base class Dispose() after the derived class
        }

    //------------------------------------------------------------------------------------------

        bool isDisposed_;

        /// <summary>
        /// Read-only from outside; it changes only through Affine_MtoVChanged, normally reached
        /// from the link's callback.
        /// </summary>
        private TORVOVIK.ViewModel.AffineTransformViewModel affine_MtoV_;

        public  TORVOVIK.ViewModel.AffineTransformViewModel Affine_MtoV
        {   get { return affine_MtoV_; }
        }

        /// <summary>
        /// Stores and notifies but never writes to the link, so calling it directly changes the
        /// view-model side alone. It is virtual so a derived class can react; an override that
        /// skips this base method leaves both the field and the notification unchanged.
        /// </summary>
        public virtual void Affine_MtoVChanged(TORVOVIK.ViewModel.AffineTransformViewModel affine_MtoV)
        {   affine_MtoV_ = affine_MtoV;
            RaisePropertyChanged("Affine_MtoV");
        }

        /// <summary>
        /// The draw lists have getters only; they change when the link's callback hands a freshly
        /// built collection to the matching ...Changed method.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewImageDrawViewModel> previewImageDraws_mm_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewImageDrawViewModel> PreviewImageDraws_mm
        {   get { return previewImageDraws_mm_; }
        }

        public virtual void PreviewImageDraws_mmChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewImageDrawViewModel> previewImageDraws_mm)
        {   previewImageDraws_mm_ = previewImageDraws_mm;
            // The string must match the property name exactly; renaming a property without
            // updating its string leaves bound views showing the old value.
            RaisePropertyChanged("PreviewImageDraws_mm");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel> previewTextDraws_mm_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel> PreviewTextDraws_mm
        {   get { return previewTextDraws_mm_; }
        }

        public virtual void PreviewTextDraws_mmChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewTextDrawViewModel> previewTextDraws_mm)
        {   previewTextDraws_mm_ = previewTextDraws_mm;
            RaisePropertyChanged("PreviewTextDraws_mm");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewRectDrawViewModel> previewRectDraws_mm_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewRectDrawViewModel> PreviewRectDraws_mm
        {   get { return previewRectDraws_mm_; }
        }

        public virtual void PreviewRectDraws_mmChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewRectDrawViewModel> previewRectDraws_mm)
        {   previewRectDraws_mm_ = previewRectDraws_mm;
            RaisePropertyChanged("PreviewRectDraws_mm");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.RectDrawDoubleViewModel> auxiliaryDraws_gunit_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.RectDrawDoubleViewModel> AuxiliaryDraws_gunit
        {   get { return auxiliaryDraws_gunit_; }
        }

        public virtual void AuxiliaryDraws_gunitChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.RectDrawDoubleViewModel> auxiliaryDraws_gunit)
        {   auxiliaryDraws_gunit_ = auxiliaryDraws_gunit;
            RaisePropertyChanged("AuxiliaryDraws_gunit");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.IconDrawViewModel> iconDraws_gunit_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.IconDrawViewModel> IconDraws_gunit
        {   get { return iconDraws_gunit_; }
        }

        public virtual void IconDraws_gunitChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.IconDrawViewModel> iconDraws_gunit)
        {   iconDraws_gunit_ = iconDraws_gunit;
            RaisePropertyChanged("IconDraws_gunit");
        }

        /// <summary>
        /// Like the other getter-only values, it follows the link and is never written back from
        /// here.
        /// </summary>
        private TORVOVIK.ViewModel.RectDoubleViewModel drawArea_gunit_;

        public  TORVOVIK.ViewModel.RectDoubleViewModel DrawArea_gunit
        {   get { return drawArea_gunit_; }
        }

        public virtual void DrawArea_gunitChanged(TORVOVIK.ViewModel.RectDoubleViewModel drawArea_gunit)
        {   drawArea_gunit_ = drawArea_gunit;
            RaisePropertyChanged("DrawArea_gunit");
        }

        private TORVOVIK.ViewModel.RectDoubleViewModel displayArea_gunit_;

        public  TORVOVIK.ViewModel.RectDoubleViewModel DisplayArea_gunit
        {   get { return displayArea_gunit_; }
            // object.Equals treats two nulls as equal and otherwise defers to the value's Equals,
            // so assigning the current rectangle neither notifies nor writes to the link.
            set { if (!object.Equals(displayArea_gunit_, value))
                  {   DisplayArea_gunitChanged(value);
                      // If Link is not a PreviewAreaPresentationModelLink, as after Dispose, the
                      // write-back is skipped but the field and notification have already changed.
                      var link = Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink;
                      if (link != null)
                      {   link.DisplayArea_gunit = value == null ? null : (GALNENIA.ViewModel.RectDoublePresentationModelLink)value.Link;
                      }
                  }
            }
        }

        /// <summary>
        /// Not virtual, unlike the list handlers; DisplayArea_gunitChangedCallback calls this
        /// method and not the setter, so a change coming from the link is never echoed back to it.
        /// </summary>
        public void DisplayArea_gunitChanged(TORVOVIK.ViewModel.RectDoubleViewModel displayArea_gunit)
        {   displayArea_gunit_ = displayArea_gunit;
            RaisePropertyChanged("DisplayArea_gunit");
        }

        private TORVOVIK.ViewModel.MenuControllerViewModel menuController_;

        public  TORVOVIK.ViewModel.MenuControllerViewModel MenuController
        {   get { return menuController_; }
        }

        public void MenuControllerChanged(TORVOVIK.ViewModel.MenuControllerViewModel menuController)
        {   menuController_ = menuController;
            RaisePropertyChanged("MenuController");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewLineDrawViewModel> previewLineDraws_mm_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewLineDrawViewModel> PreviewLineDraws_mm
        {   get { return previewLineDraws_mm_; }
        }

        public virtual void PreviewLineDraws_mmChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.PreviewLineDrawViewModel> previewLineDraws_mm)
        {   previewLineDraws_mm_ = previewLineDraws_mm;
            RaisePropertyChanged("PreviewLineDraws_mm");
        }

        /// <summary>
        /// Kept as a plain int; this class assigns no meaning to its values.
        /// </summary>
        private int mouseCursorType_;

        public  int MouseCursorType
        {   get { return mouseCursorType_; }
            // Both ints are boxed and compared by value, so setting 3 when the field already holds
            // 3 does nothing, while 3 to 4 updates, notifies and writes 4 to the link.
            set { if (!object.Equals(mouseCursorType_, value))
                  {   MouseCursorTypeChanged(value);
                      var link = Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink;
                      if (link != null)
                      {   link.MouseCursorType = value;
                      }
                  }
            }
        }

        public void MouseCursorTypeChanged(int mouseCursorType)
        {   mouseCursorType_ = mouseCursorType;
            RaisePropertyChanged("MouseCursorType");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.LineDrawDoubleViewModel> auxiliaryLineDraws_gunit_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.LineDrawDoubleViewModel> AuxiliaryLineDraws_gunit
        {   get { return auxiliaryLineDraws_gunit_; }
        }

        public virtual void AuxiliaryLineDraws_gunitChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.LineDrawDoubleViewModel> auxiliaryLineDraws_gunit)
        {   auxiliaryLineDraws_gunit_ = auxiliaryLineDraws_gunit;
            RaisePropertyChanged("AuxiliaryLineDraws_gunit");
        }

        /// <summary>
        /// Getter-only on the view-model side; it changes only through
        /// IsGWPreviewTypeSwitchVisibilityChanged.
        /// </summary>
        private System.Windows.Visibility isGWPreviewTypeSwitchVisibility_ = System.Windows.Visibility.Collapsed;

        public  System.Windows.Visibility IsGWPreviewTypeSwitchVisibility
        {   get { return isGWPreviewTypeSwitchVisibility_; }
        }

        public  void IsGWPreviewTypeSwitchVisibilityChanged(System.Windows.Visibility isGWPreviewTypeSwitchVisibility)
        {   isGWPreviewTypeSwitchVisibility_ = isGWPreviewTypeSwitchVisibility;
            RaisePropertyChanged("IsGWPreviewTypeSwitchVisibility");
        }

        private bool isGWWholePreview_;

        public  bool IsGWWholePreview
        {   get { return isGWWholePreview_; }
            // Same order as the other setters: store and notify locally, then push to the link
            // when Link is present.
            set { if (!object.Equals(isGWWholePreview_, value))
                {   IsGWWholePreviewChanged(value);
                    var link = Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink;
                    if (link != null)
                    {   link.IsGWWholePreview = value;
                    }
                }
            }
        }

        public  void IsGWWholePreviewChanged(bool isGWWholePreview)
        {   isGWWholePreview_ = isGWWholePreview;
            RaisePropertyChanged("IsGWWholePreview");
        }

        /// <summary>
        /// Nothing in this class ties IsGWPrintPreview to IsGWWholePreview; setting one leaves the
        /// other untouched here.
        /// </summary>
        private bool isGWPrintPreview_;

        public  bool IsGWPrintPreview
        {   get { return isGWPrintPreview_; }
            set { if (!object.Equals(isGWPrintPreview_, value))
                {   IsGWPrintPreviewChanged(value);
                    var link = Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink;
                    if (link != null)
                    {   link.IsGWPrintPreview = value;
                    }
                }
            }
        }

        public  void IsGWPrintPreviewChanged(bool isGWPrintPreview)
        {   isGWPrintPreview_ = isGWPrintPreview;
            RaisePropertyChanged("IsGWPrintPreview");
        }

        private TORVOVIK.ViewModel.Areas.PreviewInformationAreaViewModel informationArea_;

        public  TORVOVIK.ViewModel.Areas.PreviewInformationAreaViewModel InformationArea
        {   get { return informationArea_; }
            // A non-null value's Link must be a PreviewInformationAreaPresentationModelLink,
            // because the explicit cast below throws InvalidCastException otherwise; null clears
            // the link's information area.
            set { if (!object.Equals(informationArea_, value))
                  {   InformationAreaChanged(value);
                      var link = Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink;
                      if (link != null)
                      {   link.InformationArea = value == null ? null : (GALNENIA.ViewModel.Areas.PreviewInformationAreaPresentationModelLink)value.Link;
                      }
                  }
            }
        }

        public  void InformationAreaChanged(TORVOVIK.ViewModel.Areas.PreviewInformationAreaViewModel informationArea)
        {   informationArea_ = informationArea;
            RaisePropertyChanged("InformationArea");
        }

        private TORVOVIK.ViewModel.RgbaColorViewModel backgroundColor_;

        public  TORVOVIK.ViewModel.RgbaColorViewModel BackgroundColor
        {   get { return backgroundColor_; }
            // This setter updates and notifies the local value, then writes it to the link.
            set { if (!object.Equals(backgroundColor_, value))
                  {   BackgroundColorChanged(value);
                      // The cast to RgbaColorPresentationModelLink throws for a color view model
                      // whose Link is another type; a null value is passed through as null.
                      var link = Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink;
                      if (link != null)
                      {   link.BackgroundColor = value == null ? null : (GALNENIA.ViewModel.RgbaColorPresentationModelLink)value.Link;
                      }
                  }
            }
        }

        public  void BackgroundColorChanged(TORVOVIK.ViewModel.RgbaColorViewModel backgroundColor)
        {   backgroundColor_ = backgroundColor;
            RaisePropertyChanged("BackgroundColor");
        }

        private System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.ProgressImageDrawViewModel> progressDraws_gunit_;

        public  System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.ProgressImageDrawViewModel> ProgressDraws_gunit
        {   get { return progressDraws_gunit_; }
        }

        /// <summary>
        /// Like the other list handlers, it replaces the whole collection, so one PropertyChanged
        /// covers every item added or removed.
        /// </summary>
        public virtual void ProgressDraws_gunitChanged(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.ProgressImageDrawViewModel> progressDraws_gunit)
        {   progressDraws_gunit_ = progressDraws_gunit;
            RaisePropertyChanged("ProgressDraws_gunit");
        }

        /// <summary>
        /// The input methods keep no local state; each forwards its event data to the link and
        /// silently does nothing once Link is null.
        /// </summary>
        public  void MouseClick(GALNENIA.Utility.WinMouseEventData param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.MouseClick(param);
        }

        public  void MouseDrag(GALNENIA.Utility.WinMouseEventData param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.MouseDrag(param);
        }

        public  void MouseUp(GALNENIA.Utility.WinMouseEventData param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.MouseUp(param);
        }

        public  void MouseDragEnd(GALNENIA.Utility.WinMouseEventData param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.MouseDragEnd(param);
        }

        public  void MouseLeave(GALNENIA.Utility.WinMouseEventData param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.MouseLeave(param);
        }

        public  void MouseEnter(GALNENIA.Utility.WinMouseEventData param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.MouseEnter(param);
        }

        /// <summary>
        /// The drag view model is unwrapped to its DragEventDataPresentationModelLink before
        /// forwarding; a null argument is forwarded as null.
        /// </summary>
        public  void DraggingOver(TORVOVIK.ViewModel.DragEventDataViewModel param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.DraggingOver(param == null ? null : (GALNENIA.ViewModel.DragEventDataPresentationModelLink)param.Link);
        }

        /// <summary>
        /// Uses the same unwrapping as DraggingOver, so the link sees the drag data's own link, not
        /// the view model.
        /// </summary>
        public  void AcceptDrop(TORVOVIK.ViewModel.DragEventDataViewModel param)
        {   (Link as GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)?.AcceptDrop(param == null ? null : (GALNENIA.ViewModel.DragEventDataPresentationModelLink)param.Link);
        }

        /// <summary>
        /// Resolves the instance that owns a link from its CallbackData; a null link gives null.
        /// The cast requires the registered object to be a PreviewAreaViewModel, which is the type
        /// ConstructedCallback creates.
        /// </summary>
        public static TORVOVIK.ViewModel.Areas.PreviewAreaViewModel ViewModelFrom(GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink link)
        {   if (link == null) return null;
            return (TORVOVIK.ViewModel.Areas.PreviewAreaViewModel)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Always returns a collection, empty for null or empty input, and leaves out links that
        /// resolve to no view model, so three links with one unresolved give two view models.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.Areas.PreviewAreaViewModel> ViewModelsFrom(System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink> links)
        {   if (links == null || links.Count == 0)
            {   return new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.Areas.PreviewAreaViewModel>();
            }
            var viewModels = new System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.Areas.PreviewAreaViewModel>();
            foreach (var link in links)
            {   var viewModel = ViewModelFrom(link);
                // An unresolved link is skipped rather than added as null, so indexes in the
                // result need not match indexes in the input.
                if (viewModel != null)
                {   viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input gives null, not an empty collection. Every
        /// element must be non-null, because its Link is read directly, and each Link must be a
        /// PreviewAreaPresentationModelLink for the cast.
        /// </summary>
        public static System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink> LinksFrom(System.Collections.ObjectModel.ObservableCollection<TORVOVIK.ViewModel.Areas.PreviewAreaViewModel> viewModels)
        {   if (viewModels == null || viewModels.Count == 0)
            {   return null;
            }
            var links = new System.Collections.ObjectModel.ObservableCollection<GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink>();
            foreach (var viewModel in viewModels)
            {   links.Add((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        /// <summary>
        /// Registers the static handlers below on the link type. Until this runs none of them is
        /// registered, so no view models are created, updated or disposed through the link's
        /// callbacks. Being static, each handler must find its instance from the pointer on every
        /// call.
        /// </summary>
        public static void InstallDelegates()
        {   GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallConstructedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ConstructedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallDestructingDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DestructingCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallAffine_MtoVChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(Affine_MtoVChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallPreviewImageDraws_mmChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(PreviewImageDraws_mmChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallPreviewTextDraws_mmChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(PreviewTextDraws_mmChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallPreviewRectDraws_mmChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(PreviewRectDraws_mmChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallAuxiliaryDraws_gunitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(AuxiliaryDraws_gunitChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallIconDraws_gunitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IconDraws_gunitChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallDrawArea_gunitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DrawArea_gunitChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallDisplayArea_gunitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(DisplayArea_gunitChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallMenuControllerChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MenuControllerChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallPreviewLineDraws_mmChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(PreviewLineDraws_mmChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallMouseCursorTypeChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(MouseCursorTypeChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallAuxiliaryLineDraws_gunitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(AuxiliaryLineDraws_gunitChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallIsGWPreviewTypeSwitchVisibilityChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsGWPreviewTypeSwitchVisibilityChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallIsGWWholePreviewChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsGWWholePreviewChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallIsGWPrintPreviewChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(IsGWPrintPreviewChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallInformationAreaChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(InformationAreaChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallBackgroundColorChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(BackgroundColorChangedCallback));
            GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink.InstallProgressDraws_gunitChangedDelegate(new GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate(ProgressDraws_gunitChangedCallback));
        }

        /// <summary>
        /// The new instance is not kept here; its constructor stores callback data on the link,
        /// which is how later callbacks and ViewModelFrom find it again.
        /// </summary>
        private static void ConstructedCallback(System.IntPtr data)
        {   var viewModel = new TORVOVIK.ViewModel.Areas.PreviewAreaViewModel(data);
            // Set false while the presentation model exists; DestructingCallback sets it true
            // again just before disposing.
            viewModel.AcceptsGarbageCollection = false;
        }

        /// <summary>
        /// Looks up the instance from the pointer, re-enables AcceptsGarbageCollection and disposes
        /// it, which clears Link and frees the callback data. A pointer that resolves to no view
        /// model is ignored.
        /// </summary>
        private static void DestructingCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        /// <summary>
        /// Each changed callback follows the same steps: resolve the instance from the pointer, do
        /// nothing if none, read the new value from viewModel.Link rather than from the pointer,
        /// convert it and pass it to the matching ...Changed method.
        /// </summary>
        private static void Affine_MtoVChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.Affine_MtoVChanged(TORVOVIK.ViewModel.AffineTransformViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).Affine_MtoV));
            }
        }

        /// <summary>
        /// Builds a new collection from the link's current list and replaces the old one; items
        /// already held by views in the old collection are not reused here.
        /// </summary>
        private static void PreviewImageDraws_mmChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.PreviewImageDraws_mmChanged(TORVOVIK.ViewModel.PreviewImageDrawViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).PreviewImageDraws_mm));
            }
        }

        private static void PreviewTextDraws_mmChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.PreviewTextDraws_mmChanged(TORVOVIK.ViewModel.PreviewTextDrawViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).PreviewTextDraws_mm));
            }
        }

        private static void PreviewRectDraws_mmChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.PreviewRectDraws_mmChanged(TORVOVIK.ViewModel.PreviewRectDrawViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).PreviewRectDraws_mm));
            }
        }

        private static void AuxiliaryDraws_gunitChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.AuxiliaryDraws_gunitChanged(TORVOVIK.ViewModel.RectDrawDoubleViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).AuxiliaryDraws_gunit));
            }
        }

        private static void IconDraws_gunitChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.IconDraws_gunitChanged(TORVOVIK.ViewModel.IconDrawViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).IconDraws_gunit));
            }
        }

        /// <summary>
        /// DrawArea_gunit has no setter, so this callback is the usual path by which it changes.
        /// </summary>
        private static void DrawArea_gunitChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.DrawArea_gunitChanged(TORVOVIK.ViewModel.RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).DrawArea_gunit));
            }
        }

        /// <summary>
        /// Calls DisplayArea_gunitChanged instead of the setter, so a value that came from the link
        /// is not written straight back to it.
        /// </summary>
        private static void DisplayArea_gunitChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.DisplayArea_gunitChanged(TORVOVIK.ViewModel.RectDoubleViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).DisplayArea_gunit));
            }
        }

        private static void MenuControllerChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.MenuControllerChanged(TORVOVIK.ViewModel.MenuControllerViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).MenuController));
            }
        }

        /// <summary>
        /// Same whole-list replacement as the other draw collections.
        /// </summary>
        private static void PreviewLineDraws_mmChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.PreviewLineDraws_mmChanged(TORVOVIK.ViewModel.PreviewLineDrawViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).PreviewLineDraws_mm));
            }
        }

        /// <summary>
        /// The int is taken from the link as it is and goes straight to MouseCursorTypeChanged,
        /// bypassing the setter and its write-back.
        /// </summary>
        private static void MouseCursorTypeChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.MouseCursorTypeChanged(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).MouseCursorType);
            }
        }

        private static void AuxiliaryLineDraws_gunitChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.AuxiliaryLineDraws_gunitChanged(TORVOVIK.ViewModel.LineDrawDoubleViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).AuxiliaryLineDraws_gunit));
            }
        }

        /// <summary>
        /// The Visibility value is read directly from the link; no conversion sits between the link
        /// and the property.
        /// </summary>
        private static void IsGWPreviewTypeSwitchVisibilityChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.IsGWPreviewTypeSwitchVisibilityChanged(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).IsGWPreviewTypeSwitchVisibility);
            }
        }

        /// <summary>
        /// Uses IsGWWholePreviewChanged rather than the setter, so the new value is not written
        /// back to the link.
        /// </summary>
        private static void IsGWWholePreviewChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.IsGWWholePreviewChanged(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).IsGWWholePreview);
            }
        }

        /// <summary>
        /// Same as the whole-preview callback; the two flags are delivered by separate callbacks
        /// and updated independently.
        /// </summary>
        private static void IsGWPrintPreviewChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.IsGWPrintPreviewChanged(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).IsGWPrintPreview);
            }
        }

        /// <summary>
        /// Resolves the nested area through PreviewInformationAreaViewModel.ViewModelFrom, matching
        /// the conversion in Initialize.
        /// </summary>
        private static void InformationAreaChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.InformationAreaChanged(TORVOVIK.ViewModel.Areas.PreviewInformationAreaViewModel.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).InformationArea));
            }
        }

        /// <summary>
        /// Goes through BackgroundColorChanged, so only the local field and notification change;
        /// the link already holds this value.
        /// </summary>
        private static void BackgroundColorChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.BackgroundColorChanged(TORVOVIK.ViewModel.RgbaColorViewModelBase.ViewModelFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).BackgroundColor));
            }
        }

        /// <summary>
        /// The list view models are rebuilt from the link's current progress list each time this
        /// fires.
        /// </summary>
        private static void ProgressDraws_gunitChangedCallback(System.IntPtr data)
        {   var viewModel = (TORVOVIK.ViewModel.Areas.PreviewAreaViewModelBase)TORVOVIK.ViewModel.ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null)
            {   viewModel.ProgressDraws_gunitChanged(TORVOVIK.ViewModel.ProgressImageDrawViewModelBase.ViewModelsFrom(((GALNENIA.ViewModel.Areas.PreviewAreaPresentationModelLink)viewModel.Link).ProgressDraws_gunit));
            }
        }
    } // PreviewAreaViewModelBase
} // TORVOVIK.ViewModel.Areas
