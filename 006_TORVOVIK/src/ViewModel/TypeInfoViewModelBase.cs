/*
 * Binds a type info presentation model, given as a native pointer, to a view model that exposes
 * its Name. Its lifetime follows the presentation model. The constructed callback creates a
 * TypeInfoViewModel with garbage collection turned off, and the destructing callback turns it back
 * on and disposes the instance. Name changes flow both ways, and NameChanged updates the binding
 * without writing back to the link.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using GALNENIA.Utility;
using GALNENIA.ViewModel;
using TORVOVIK.ViewModel;

namespace TORVOVIK.ViewModel
{
	public abstract class TypeInfoViewModelBase : ObjectViewModel
	{
		string name_;
		public string Name
		{
			get { return name_; }
			set {
				// Strings compare by value, so setting the same text again does nothing.
				if (object.Equals(name_, value))
					return;
				NameChanged(value);
				var typeInfoModelLink = (TypeInfoPresentationModelLink)Link;
				if (typeInfoModelLink != null)
				    typeInfoModelLink.Name = value;
			}
		}
		public void NameChanged(string name)
		{
			name_ = name;
			RaisePropertyChanged(nameof(Name));
		}
		
		
		public TypeInfoViewModelBase(IntPtr presentationModel)
		{
			var link = new TypeInfoPresentationModelLink(presentationModel);
			Initialize(link);
		}
		void Initialize(TypeInfoPresentationModelLink link)
		{
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			name_ = link.Name;
		}
		bool isDisposed_;
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_) {
				if (disposing) {
					selfPointer_ = null;	// share object with original link
					Link = null;	// may be deleted by other owner
				}
				FreeCallbackData();
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		
		public static TypeInfoViewModel ViewModelFrom(TypeInfoPresentationModelLink link)
		{
			if (link == null)
				return null;
			return (TypeInfoViewModel)ViewModelFrom(link.CallbackData);
		}
		public static ObservableCollection<TypeInfoViewModel> ViewModelsFrom(ObservableCollection<TypeInfoPresentationModelLink> links)
		{
			if(links == null || links.Count == 0)
				return new ObservableCollection<TypeInfoViewModel>();
			
			var viewModels = new ObservableCollection<TypeInfoViewModel>();
			foreach(var link in links) {
				var viewModel = ViewModelFrom(link);
				if(viewModel != null)
					viewModels.Add(viewModel);
			}
			return viewModels;
		}
		/// <summary>
		/// Returns null, not an empty collection, for null or empty input.
		/// </summary>
		public static ObservableCollection<TypeInfoPresentationModelLink> LinksFrom(ObservableCollection<TypeInfoViewModel> viewModels)
		{
			if(viewModels == null || viewModels.Count == 0)
				return null;
			
			var links = new ObservableCollection<TypeInfoPresentationModelLink>();
			foreach(var viewModel in viewModels) {
				links.Add((TypeInfoPresentationModelLink)viewModel.Link);
			}
			return links;
		}
		public static void InstallDelegates()
		{
			TypeInfoPresentationModelLink.InstallConstructedDelegate(ConstructedCallback);
			TypeInfoPresentationModelLink.InstallDestructingDelegate(DestructingCallback);
			TypeInfoPresentationModelLink.InstallNameChangedDelegate(NameChangedCallback);
		}
		
		/// <summary>
		/// The new instance is not stored in any variable here. It is reached later only through
		/// the callback data registered in its constructor. AcceptsGarbageCollection stays cleared
		/// until DestructingCallback sets it again.
		/// </summary>
		static void ConstructedCallback(IntPtr data)
		{
			var viewModel = new TypeInfoViewModel(data);
			viewModel.AcceptsGarbageCollection = false;
		}
		
		
		/// <summary>
		/// Reverses ConstructedCallback: it restores AcceptsGarbageCollection, then disposes, which
		/// frees the callback data and drops Link.
		/// </summary>
		static void DestructingCallback(IntPtr data)
		{
			var viewModel = (TypeInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null) {
				viewModel.AcceptsGarbageCollection = true;
				viewModel.Dispose();
			}
		}
		
		
		static void NameChangedCallback(IntPtr data)
		{
			var viewModel = (TypeInfoViewModelBase)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.NameChanged(((TypeInfoPresentationModelLink)viewModel.Link).Name);
		}
		
		
	}
}
