using System.Collections.Generic;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>
    /// The layout register window edits a copy of the registered layouts: the current page's
    /// arrangement is added under a name, layouts are deleted; Ok keeps the copy in the
    /// preferences and the layout list shows it.
    /// </summary>
    public partial class LayoutRegisterWindowPresentationModel
    {
        public const byte NameMaxLength = 32;

        private readonly List<PageLayout> editing_;

        public LayoutRegisterWindowPresentationModel()
        {
            editing_ = PageLayout.LoadRegistered();
            editingRegisterLayoutItems_ = editing_.Select(l => l.Name).ToList();
            maxLengthOfName_ = NameMaxLength;
            deleteLayoutIndex_ = -1;
        }

        /// <summary>Adds the current page's arrangement; a blank or repeated name, or a page with no slot, is refused with a message.</summary>
        private void Register(string name)
        {
            name = (name ?? string.Empty).Trim();
            var document = MainWindowPresentationModel.Of(this).Document;
            var page = document.CurrentPage;
            if (name.Length == 0 || editing_.Any(l => l.Name == name))
            {
                Warn("IDS_MESSAGE_INFO_LAYOUTTE_NEEDNAME");
                return;
            }
            if (page == null || page.Slots.Count == 0)
            {
                Warn("IDS_MESSAGE_WARNING_TEMPLATE_NOT_SETTING");
                return;
            }
            editing_.Add(PageLayout.FromPage(name, page, ((LayoutSettingsAreaPresentationModel)Parent).LayoutArea()));
            EditingRegisterLayoutItems = editing_.Select(l => l.Name).ToList();
            RegisterlayoutName = string.Empty;
        }

        private void Delete(int index)
        {
            if (index >= 0 && index < editing_.Count)
            {
                editing_.RemoveAt(index);
                EditingRegisterLayoutItems = editing_.Select(l => l.Name).ToList();
                DeleteLayoutIndex = -1;
            }
        }

        /// <summary>Keeps the registered layouts, lists them and closes.</summary>
        private void Keep()
        {
            PageLayout.SaveRegistered(editing_);
            var area = (LayoutSettingsAreaPresentationModel)Parent;
            area.RefreshLayouts();
            area.CloseLayoutRegisterWindow();
        }

        private void Warn(string key)
        {
            Services.ShowMessageBox(this, Services.GetString("IDS_MAIN_APPNAME"), Services.GetString(key), MessageBox.Button.OK, MessageBox.Image.Warning, MessageBox.Result.OK);
        }
    }
}
