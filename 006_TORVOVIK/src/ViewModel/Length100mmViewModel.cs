/*
 * Holds one editable text value of a presentation model reached through a native pointer, used
 * when a length is entered from a menu, and keeps it in step in both directions. Initialize copies
 * Text from the link. The Text setter stores the value, notifies bindings and writes it back to
 * the link, while TextChangedCallback, registered by InstallDelegates, pulls changes from the link
 * into TextChanged without writing back. The constructed and destructing callbacks create and
 * dispose the view model along with its presentation model.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// メニューにて被覆長を指定する際に使用する文字列情報を保持するクラス
	/// </summary>
	public class Length100mmViewModel : ObjectViewModel
	{
		/// <summary>
		/// Lets the clearing and FreeCallbackData run at most once, even if Dispose is called
		/// again.
		/// </summary>
		private bool isDisposed_;

		public string Text
		{
			get { return text_; }
			set
			{
				// If the string is unchanged, both the notification and the write-back are
				// skipped. Once Dispose has cleared Link, only the local field is updated.
				if (!object.Equals(text_, value))
				{
					TextChanged(value);

					var model_link = (GALNENIA.ViewModel.Length100mmPresentationModelLink)Link;

					if (model_link != null)
					{
						model_link.Text = value;
					}
				}
			}
		}
		private string text_;
		/// <summary>
		/// This is shared by the setter and TextChangedCallback. It never touches the link, so a
		/// value that came from the link is not sent back to it.
		/// </summary>
		public void TextChanged(string text)
		{
			text_ = text;
			RaisePropertyChanged("Text");
		}
		public Length100mmViewModel(IntPtr presentationModel)
		{
			var model_link = new GALNENIA.ViewModel.Length100mmPresentationModelLink(presentationModel);
			Initialize(model_link);
		}

		/// <summary>
		/// The callback data is allocated before Text is read, so later callbacks resolve to this
		/// instance; the field is set directly, without a notification.
		/// </summary>
		private void Initialize(GALNENIA.ViewModel.Length100mmPresentationModelLink link)
		{
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			text_ = link.Text;
		}

		/// <summary>
		/// Clears the link only when disposing is true, and frees the callback data on both paths
		/// before the base class runs.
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
		/// Returns null for a null link; otherwise it finds the view model through the link's
		/// CallbackData.
		/// </summary>
		public static Length100mmViewModel ViewModelFrom(GALNENIA.ViewModel.Length100mmPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			return (Length100mmViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Returns an empty collection for null or empty input and leaves out links that resolve to
		/// no view model.
		/// </summary>
		public static ObservableCollection<Length100mmViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.Length100mmPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				return new ObservableCollection<Length100mmViewModel>();
			}

			var view_models = new ObservableCollection<Length100mmViewModel>();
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
		/// Returns null, not an empty collection, for null or empty input, and adds one link per
		/// view model in order.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.Length100mmPresentationModelLink> LinksFrom(ObservableCollection<Length100mmViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				return null;
			}

			var models = new ObservableCollection<GALNENIA.ViewModel.Length100mmPresentationModelLink>();
			foreach (var vm in viewModels)
			{
				models.Add((GALNENIA.ViewModel.Length100mmPresentationModelLink)vm.Link);
			}
			return models;
		}

		/// <summary>
		/// デリゲートの設定
		/// </summary>
		#region デリゲートの設定

		public static void InstallDelegates()
		{
			GALNENIA.ViewModel.Length100mmPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.Length100mmPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.Length100mmPresentationModelLink.InstallTextChangedDelegate(TextChangedCallback);
		}
		/// <summary>
		/// The instance is kept reachable only through its callback data, with
		/// AcceptsGarbageCollection false until the destructing callback resets it.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			var view_model = new Length100mmViewModel(data);
			view_model.AcceptsGarbageCollection = false;
		}
		/// <summary>
		/// Sets AcceptsGarbageCollection back to true and then disposes, which frees the callback
		/// data.
		/// </summary>
		private static void DestructingCallback(IntPtr data)
		{
			var view_model = (Length100mmViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.AcceptsGarbageCollection = true;
				view_model.Dispose();
			}
		}
		/// <summary>
		/// Reads the current Text from the link and passes it to TextChanged, which updates the
		/// field and notifies without echoing the value back.
		/// </summary>
		private static void TextChangedCallback(IntPtr data)
		{
			var view_model = (Length100mmViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.TextChanged(((GALNENIA.ViewModel.Length100mmPresentationModelLink)view_model.Link).Text);
			}
		}
		#endregion
	}
}
