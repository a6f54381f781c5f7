/*
 * Keeps a bindable copy of one favourite item held by a presentation model reached through a
 * native pointer, and keeps the two in step in both directions. Initialize copies every value from
 * the link into fields once. After that, the Name, Comment and IsSeparator setters store the
 * value, notify bindings and write it back to the link. In the other direction, the static
 * callbacks registered by InstallDelegates receive callback data, look up the matching view model
 * and pull the new value from the link into the matching XxxChanged method. ConstructedCallback
 * and DestructingCallback tie the view model's lifetime to the presentation model's, and none of
 * the callbacks can reach a view model until InstallDelegates has registered them.
 */
using System;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	///クイックメニュー情報を保持するクラス
	/// </summary>
	public class FavoriteInfoViewModel : ObjectViewModel
	{
		/// <summary>
		/// Lets the clearing and FreeCallbackData in Dispose run at most once, while base.Dispose
		/// is still reached on every call.
		/// </summary>
		private bool isDisposed_;

		public string Name
		{
			get { return name_; }
			set
			{
				// Skips both the notification and the write-back when the value is unchanged, so
				// assigning the same string twice sends nothing to the link the second time.
				if (!object.Equals(name_, value))
				{
					NameChanged(value);

					// Link is null once Dispose has run, so after disposal the null check below
					// limits a setter to updating the field and notifying.
					var model_link = (GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)Link;

					if (model_link != null)
					{
						model_link.Name = value;
					}
				}
			}
		}
		private string name_;
		/// <summary>
		/// Both directions share this method: the setter calls it for edits from the view, and
		/// NameChangedCallback calls it for changes from the link. It never writes to the link, so
		/// a change arriving from the link is not echoed back.
		/// </summary>
		public void NameChanged(string name)
		{
			name_ = name;
			RaisePropertyChanged("Name");
		}

		/// <summary>
		/// There is no setter, so this value changes only through ImageFileNameChanged, which is
		/// normally reached from ImageFileNameChangedCallback.
		/// </summary>
		public string ImageFileName
		{
			get { return imageFileName_; }
		}
		private string imageFileName_;
		public void ImageFileNameChanged(string imageFileName)
		{
			imageFileName_ = imageFileName;
			RaisePropertyChanged("ImageFileName");
		}
		/// <summary>
		/// Holds the DateTimeViewModel found for the link's PrintTime rather than the raw value,
		/// and it can be replaced only through PrintTimeChanged.
		/// </summary>
		public DateTimeViewModel PrintTime
		{
			get { return printTime_; }
		}
		private DateTimeViewModel printTime_;
		public void PrintTimeChanged(DateTimeViewModel printTime)
		{
			printTime_ = printTime;
			RaisePropertyChanged("PrintTime");
		}

		/// <summary>
		/// オブジェクト(メニューアイテム情報)へのコメント
		/// </summary>
		public string Comment
		{
			get { return comment_; }
			set
			{
				if (!object.Equals(comment_, value))
				{
					CommentChanged(value);

					var model_link = (GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)Link;

					if (model_link != null)
					{
						model_link.Comment = value;
					}
				}
			}
		}
		private string comment_;
		public void CommentChanged(string comment)
		{
			comment_ = comment;
			RaisePropertyChanged("Comment");
		}

		/// <summary>
		/// Follows the same store, notify and write-back pattern as Name and Comment, with the
		/// equality check comparing boxed bools.
		/// </summary>
		public bool IsSeparator
		{
			get { return isSeparator_; }
			set
			{
				if (!object.Equals(isSeparator_, value))
				{
					IsSeparatorChanged(value);

					var model_link = (GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)Link;

					if (model_link != null)
					{
						model_link.IsSeparator = value;
					}
				}
			}
		}
		private bool isSeparator_;
		public void IsSeparatorChanged(bool isSeparator)
		{
			isSeparator_ = isSeparator;
			RaisePropertyChanged("IsSeparator");
		}

		/// <summary>
		/// Read-only to the view, so enabling or disabling the item is driven from the link through
		/// IsEnabledChangedCallback.
		/// </summary>
		public bool IsEnabled
		{
			get { return isEnabled_; }
		}
		private bool isEnabled_;
		public void IsEnabledChanged(bool isEnabled)
		{
			isEnabled_ = isEnabled;
			RaisePropertyChanged("IsEnabled");
		}

		/// <summary>
		/// Wraps the native pointer in a new link object and binds this instance to it;
		/// ConstructedCallback creates instances this way.
		/// </summary>
		public FavoriteInfoViewModel(IntPtr presentationModel)
		{
			var model_link = new GALNENIA.ViewModel.FavoriteInfoPresentationModelLink(presentationModel);
			Initialize(model_link);
		}

		/// <summary>
		/// Link and the callback data are set before any value is read, so later callbacks carrying
		/// that data resolve back to this instance. Fields are assigned directly, so no property
		/// notifications are raised while the object is being constructed.
		/// </summary>
		private void Initialize(GALNENIA.ViewModel.FavoriteInfoPresentationModelLink link)
		{
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);

			name_ = link.Name;
			imageFileName_ = link.ImageFileName;
			// The PrintTime value from the link is turned into its view model through
			// DateTimeViewModel.ViewModelFrom, the same conversion PrintTimeChangedCallback uses.
			printTime_ = DateTimeViewModel.ViewModelFrom(link.PrintTime);
			comment_ = link.Comment;
			isSeparator_ = link.IsSeparator;
			isEnabled_ = link.IsEnabled;
		}

		/// <summary>
		/// Managed references are cleared only when disposing is true, while FreeCallbackData runs
		/// on both the disposing and the finalizer path.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				if (disposing)
				{
					// マネージ リソースを破棄する
					printTime_ = null;
					// --- 自身を指すViewModelへの参照を解放する（DataTemplateのBindingの場合）---
					selfPointer_ = null;
					// With Link cleared, the setters skip the write-back, and LinksFrom adds null
					// for this item.
					Link = null;
				}
				// ネイティブ リソースを破棄する
				FreeCallbackData();

				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Performs the reverse lookup through the CallbackData that Initialize stored on the link,
		/// and returns null for a null link without touching ObjectViewModel.
		/// </summary>
		public static FavoriteInfoViewModel ViewModelFrom(GALNENIA.ViewModel.FavoriteInfoPresentationModelLink link)
		{
			if (link == null)
			{
				return null;
			}
			return (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Returns a new empty collection for null or empty input, and drops links that resolve to
		/// no view model. For example, three links of which one has no view model give a collection
		/// of two, in input order.
		/// </summary>
		public static ObservableCollection<FavoriteInfoViewModel> ViewModelsFrom(ObservableCollection<GALNENIA.ViewModel.FavoriteInfoPresentationModelLink> links)
		{
			if (links == null || links.Count == 0)
			{
				return new ObservableCollection<FavoriteInfoViewModel>();
			}

			var view_models = new ObservableCollection<FavoriteInfoViewModel>();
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
		/// Unlike ViewModelsFrom, this returns null rather than an empty collection for null or
		/// empty input; otherwise it adds one link per view model, in order.
		/// </summary>
		public static ObservableCollection<GALNENIA.ViewModel.FavoriteInfoPresentationModelLink> LinksFrom(ObservableCollection<FavoriteInfoViewModel> viewModels)
		{
			if (viewModels == null || viewModels.Count == 0)
			{
				return null;
			}

			var models = new ObservableCollection<GALNENIA.ViewModel.FavoriteInfoPresentationModelLink>();
			foreach (var vm in viewModels)
			{
				models.Add((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)vm.Link);
			}
			return models;
		}

		/// <summary>
		/// デリゲートの設定
		/// </summary>
		public static void InstallDelegates()
		{
			// Registers each static callback below with the link type; until these calls run,
			// changes in the presentation model cannot reach any FavoriteInfoViewModel.
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallImageFileNameChangedDelegate(ImageFileNameChangedCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallPrintTimeChangedDelegate(PrintTimeChangedCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallCommentChangedDelegate(CommentChangedCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallIsSeparatorChangedDelegate(IsSeparatorChangedCallback);
			GALNENIA.ViewModel.FavoriteInfoPresentationModelLink.InstallIsEnabledChangedDelegate(IsEnabledChangedCallback);
		}
		/// <summary>
		/// The new instance is not stored anywhere in this method and is found later through the
		/// callback data alone. AcceptsGarbageCollection is set false until DestructingCallback
		/// sets it back.
		/// </summary>
		private static void ConstructedCallback(IntPtr data)
		{
			var view_model = new FavoriteInfoViewModel(data);
			view_model.AcceptsGarbageCollection = false;
		}
		/// <summary>
		/// Undoes ConstructedCallback by setting AcceptsGarbageCollection back to true and then
		/// disposing, which frees the callback data. If the data resolves to no view model, the
		/// call is ignored.
		/// </summary>
		private static void DestructingCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.AcceptsGarbageCollection = true;
				view_model.Dispose();
			}
		}
		/// <summary>
		/// Each change callback receives only the callback data and reads the current value from
		/// the link itself, then passes it to the XxxChanged method, which does not write back.
		/// </summary>
		private static void NameChangedCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.NameChanged(((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)view_model.Link).Name);
			}
		}
		private static void ImageFileNameChangedCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.ImageFileNameChanged(((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)view_model.Link).ImageFileName);
			}
		}
		private static void PrintTimeChangedCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				// The link's new PrintTime is converted to its DateTimeViewModel before it is
				// stored, which keeps the field type the same as in Initialize.
				view_model.PrintTimeChanged(DateTimeViewModel.ViewModelFrom(((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)view_model.Link).PrintTime));
			}
		}
		private static void CommentChangedCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.CommentChanged(((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)view_model.Link).Comment);
			}
		}
		private static void IsSeparatorChangedCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.IsSeparatorChanged(((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)view_model.Link).IsSeparator);
			}
		}
		private static void IsEnabledChangedCallback(IntPtr data)
		{
			var view_model = (FavoriteInfoViewModel)ObjectViewModel.ViewModelFrom(data);
			if (view_model != null)
			{
				view_model.IsEnabledChanged(((GALNENIA.ViewModel.FavoriteInfoPresentationModelLink)view_model.Link).IsEnabled);
			}
		}
	}
}
