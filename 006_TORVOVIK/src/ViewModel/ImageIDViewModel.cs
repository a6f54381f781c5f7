/*
 * Mirrors the single integer Id of an image presentation model reached through a native pointer.
 * The value is copied from the link in Initialize and afterwards changes only when
 * IdChangedCallback, registered by InstallDelegates, reads the link and calls IdChanged; nothing
 * is written back. The constructed and destructing callbacks create the view model for a new
 * presentation model and dispose it when that model goes away.
 */
using GALNENIA.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// 画像のIDを保持するクラス
	/// </summary>
	public class ImageIDViewModel : ObjectViewModel
	{
		/// <summary>
		/// Lets the clearing and FreeCallbackData run at most once, while base.Dispose is still
		/// reached on every call.
		/// </summary>
		private bool isDisposed_;

		public int Id
		{
			get { return id_; }
		}
		private int id_;
		public void IdChanged(int id)
		{
			id_ = id;
			RaisePropertyChanged("Id");
		}
		/// <summary>
		/// Builds a new link around the native pointer, and Initialize then binds this instance to
		/// it.
		/// </summary>
		public ImageIDViewModel(IntPtr presentationModel)
		{
			var model_link = new GALNENIA.ViewModel.ImageIDPresentationModelLink(presentationModel);
			Initialize(model_link);
		}

		/// <summary>
		/// The callback data is allocated before Id is read, so callbacks carrying it resolve to
		/// this instance; no notification is raised here.
		/// </summary>
		private void Initialize(GALNENIA.ViewModel.ImageIDPresentationModelLink link)
		{
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			id_ = link.Id;
		}

		/// <summary>
		/// Clears the link only when disposing is true, and frees the callback data on both paths.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					// マネージ リソースを破棄する
					// --- 自身を指すViewModelへの参照を解放する（DataTemplateのBindingの場合）---
					selfPointer_ = null;
					Link = null;

				}
				// ネイティブ リソースを破棄する
				FreeCallbackData();

				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns null for a null link; otherwise it finds the view model through the CallbackData
		/// set in Initialize.
		/// </summary>
		public static ImageIDViewModel ViewModelFrom(GALNENIA.ViewModel.ImageIDPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			return (ImageIDViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Returns an empty collection for null or empty input and drops links without a view
		/// model.
		/// </summary>
		public static ObservableCollection<ImageIDViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.ImageIDPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				return new ObservableCollection<ImageIDViewModel>();
			}

			var view_models = new ObservableCollection<ImageIDViewModel>();
			foreach (var link in links)
			{
				var view_model = ViewModelFrom(link);
				if (view_model != null)
				{
					view_models.Add(view_model);
				}
			}
			return view_models;
		}

		/// <summary>
		/// Returns null for null or empty input; otherwise it adds one link per view model, in
		/// order.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.ImageIDPresentationModelLink> LinksFrom(ObservableCollection<ImageIDViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				return null;
			}

			var models = new ObservableCollection<GALNENIA.ViewModel.ImageIDPresentationModelLink>();
			foreach (var vm in viewModels)
			{
				models.Add((GALNENIA.ViewModel.ImageIDPresentationModelLink)vm.Link);
			}
			return models;
		}


		/// <summary>
		/// デリゲートの設定
		/// </summary>
		#region デリゲートの設定

		public static void InstallDelegates()
		{
			GALNENIA.ViewModel.ImageIDPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.ImageIDPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.ImageIDPresentationModelLink.InstallIdChangedDelegate(IdChangedCallback);
		}
		/// <summary>
		/// The new instance is reachable afterwards only through its callback data, and
		/// AcceptsGarbageCollection stays false until the destructing callback.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			var view_model = new ImageIDViewModel(data);
			view_model.AcceptsGarbageCollection = false;
		}
		/// <summary>
		/// Sets AcceptsGarbageCollection back to true before disposing; if the data resolves to no
		/// view model, nothing happens.
		/// </summary>
		private static void DestructingCallback(IntPtr data)
		{
			var view_model = (ImageIDViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.AcceptsGarbageCollection = true;
				view_model.Dispose();
			}
		}
		/// <summary>
		/// Reads the current Id from the link rather than receiving it as an argument.
		/// </summary>
		private static void IdChangedCallback(IntPtr data)
		{
			var view_model = (ImageIDViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.IdChanged(((GALNENIA.ViewModel.ImageIDPresentationModelLink)view_model.Link).Id);
			}
		}
		#endregion
	}
}
