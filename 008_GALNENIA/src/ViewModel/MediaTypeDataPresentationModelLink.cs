/*
 * Finds the managed link paired with a native media-type presentation model and gives native code
 * function pointers for its creation, teardown, name and items callbacks. LinkFrom resolves a
 * pairing id read from the native object. Each Install method keeps its delegate in a static field
 * shared by all instances, then passes the pointer on.
 */
using GALNENIA.ViewModel;



namespace GALNENIA.ViewModel
{
	public partial class MediaTypeDataPresentationModelLink : ObjectPresentationModelLink
	{
		/// <summary>
		/// These fields keep each installed delegate reachable, so the garbage collector cannot
		/// free it while native code holds its pointer.
		/// </summary>
		private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate nameChangedDelegate_ = null;
		private static CallbackDelegate itemsChangedDelegate_ = null;

		public MediaTypeDataPresentationModelLink(System.IntPtr presentationModel)
			: base(presentationModel)
		{ }

		public static MediaTypeDataPresentationModelLink LinkFrom(System.IntPtr presentationModel)
		{
		    // The pointer is the model's GCHandle; its callback data leads back to the link.
		    return LinkOf<MediaTypeDataPresentationModelLink>(presentationModel);
		}

		public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
		{
			constructedDelegate_ = @delegate;
			InstallConstructedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}

		public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
		{
			destructingDelegate_ = @delegate;
			InstallDestructingDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
		{
			nameChangedDelegate_ = @delegate;
			InstallNameChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}
		public static unsafe void InstallItemsChangedDelegate(CallbackDelegate @delegate)
		{
			itemsChangedDelegate_ = @delegate;
			InstallItemsChangedDelegateNative(System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<CallbackDelegate>(@delegate).
				ToPointer());
		}

		private galnenia.view_model.MediaTypeDataPresentationModel MediaTypeDataModel
		{
			get { return ModelAs<galnenia.view_model.MediaTypeDataPresentationModel>(); }
		}

		public string Name
		{
			get { return MediaTypeDataModel.Name; }
			set { MediaTypeDataModel.Name = value; }
		}

		public System.Collections.ObjectModel.ObservableCollection<MediaTypeDataPresentationModelLink> Items
		{
			get
			{
				var links = new System.Collections.ObjectModel.ObservableCollection<MediaTypeDataPresentationModelLink>();
				foreach (var item in MediaTypeDataModel.Items)
				{
					links.Add(LinkOf<MediaTypeDataPresentationModelLink>(item));
				}
				return links;
			}
			set
			{
				var models = new System.Collections.Generic.List<galnenia.view_model.MediaTypeDataPresentationModel>();
				if (value != null)
				{
					foreach (var link in value)
					{
						models.Add(ModelOf<galnenia.view_model.MediaTypeDataPresentationModel>(link));
					}
				}
				MediaTypeDataModel.Items = models;
			}
		}
	}
}
