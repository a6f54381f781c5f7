using System.Collections.Generic;
using System.Linq;

using galnenia.view_model;
using TORVOVIK.ViewModel;
using TORVOVIK.ViewModel.Windows;
using Xunit;

namespace Tests.TORVOVIK
{
    /// <summary>
    /// A view model over its presentation model, joined as the application joins them: the view
    /// model's callbacks are installed, and the model announces itself through Constructed, which
    /// makes the view model. The media type view model holds no WPF type, so it runs under Mono.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class EditorViewModelTests
    {
        public EditorViewModelTests()
        {
            MediaTypeDataViewModel.InstallDelegates();
        }

        private static MediaTypeDataViewModel Announced(MediaTypeDataPresentationModel model)
        {
            model.Announce();
            return (MediaTypeDataViewModel)ObjectViewModel.ViewModelFrom(model.CallbackData);
        }

        [Fact]
        public void APropertySetOnAViewModelReachesItsModelAndAModelChangeComesBack()
        {
            var model = new MediaTypeDataPresentationModel { Name = "Glossy" };
            var viewModel = Announced(model);
            Assert.Equal("Glossy", viewModel.Name);

            viewModel.Name = "Matte";
            Assert.Equal("Matte", model.Name);

            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            model.Name = "Fine art";
            Assert.Equal("Fine art", viewModel.Name);
            Assert.Equal(new[] { "Name" }, changed);
        }

        [Fact]
        public void AModelsChildListArrivesAsViewModels()
        {
            var parent = Announced(new MediaTypeDataPresentationModel());
            var first = Announced(new MediaTypeDataPresentationModel { Name = "first" });
            var second = Announced(new MediaTypeDataPresentationModel { Name = "second" });
            var parentModel = ObjectPresentationModel.From<MediaTypeDataPresentationModel>(parent.Link.PresentationModel);

            parentModel.Items = new List<MediaTypeDataPresentationModel>
            {
                ObjectPresentationModel.From<MediaTypeDataPresentationModel>(first.Link.PresentationModel),
                ObjectPresentationModel.From<MediaTypeDataPresentationModel>(second.Link.PresentationModel)
            };

            Assert.Equal(new[] { first, second }, parent.Items.ToArray());
        }

        /// <summary>
        /// The index window's boxes show the counts that its model holds when its view model is made,
        /// as its Constructed callback makes it, and are told of a count that the model changes later.
        /// </summary>
        [Fact]
        public void TheIndexWindowsBoxesShowItsModelsCountsWhenItIsMade()
        {
            IndexLayoutSettingsWindowViewModel.InstallDelegates();
            var model = new IndexLayoutSettingsWindowPresentationModel { Columns = 3, Rows = 2 };
            using (var viewModel = new IndexLayoutSettingsWindowViewModel(model.Pointer))
            {
                Assert.Equal("3", viewModel.ColumnsStr);
                Assert.Equal("2", viewModel.RowsStr);

                var changed = new List<string>();
                viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
                model.Rows = 4;
                model.Columns = 5;
                Assert.Contains("RowsStr", changed);
                Assert.Contains("ColumnsStr", changed);
            }
        }

        [Fact]
        public void AViewModelIsReleasedByItsDestructingCallback()
        {
            var model = new MediaTypeDataPresentationModel();
            var viewModel = Announced(model);
            RectDoubleViewModel.InstallDelegates();
            var rectModel = new RectDoublePresentationModel();
            rectModel.Announce();
            var rect = (RectDoubleViewModel)ObjectViewModel.ViewModelFrom(rectModel.CallbackData);

            model.Destruct();
            rectModel.Destruct();

            Assert.Null(viewModel.Link);
            Assert.Null(rect.Link);
        }
    }
}
