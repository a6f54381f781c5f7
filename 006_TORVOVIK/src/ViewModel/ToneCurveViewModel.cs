/*
 * Mirrors a tone curve presentation model link as a bindable view model. Each property keeps a
 * local copy. Its setter compares, stores the value and raises PropertyChanged through the
 * matching Changed method, then pushes the value to the link. The static callbacks installed by
 * InstallDelegates go the other way: they read the link's value and call only the Changed method,
 * so a change from the link is never written back to it. Mouse, key and correction calls are
 * passed to the link unchanged. The constructor creates the link, stores callback data for this
 * instance on it and copies its starting values.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;
using GALNENIA.Utility;
using GALNENIA.ViewModel;
using TORVOVIK.ViewModel;

namespace TORVOVIK.ViewModel
{
	public class ToneCurveViewModel : ObjectViewModel
	{
		ObservableCollection<System.Windows.Point> anchors_;
		/// <summary>
		/// Compared by reference through object.Equals, because ObservableCollection does not
		/// override Equals. Editing the same collection in place and then assigning it again
		/// returns early, so it neither notifies nor reaches the link.
		/// </summary>
		public ObservableCollection<System.Windows.Point> Anchors
		{
			get { return anchors_; }
			set {
				if (object.Equals(anchors_, value))
					return;
				AnchorsChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.Anchors = value;
			}
		}
		/// <summary>
		/// Stores and notifies without touching the link. The link callback uses it so a value that
		/// came from the link is not written back. Because it is public, a caller can also update
		/// the binding alone.
		/// </summary>
		public void AnchorsChanged(ObservableCollection<System.Windows.Point> anchors)
		{
			anchors_ = anchors;
			RaisePropertyChanged(nameof(Anchors));
		}
		
		ObservableCollection<System.Windows.Point> displayAnchors_;
		public ObservableCollection<System.Windows.Point> DisplayAnchors
		{
			get { return displayAnchors_; }
			set {
				if (object.Equals(displayAnchors_, value))
					return;
				DisplayAnchorsChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.DisplayAnchors = value;
			}
		}
		public void DisplayAnchorsChanged(ObservableCollection<System.Windows.Point> displayAnchors)
		{
			displayAnchors_ = displayAnchors;
			RaisePropertyChanged(nameof(DisplayAnchors));
		}
		
		ObservableCollection<System.Windows.Point> displayCurve_;
		public ObservableCollection<System.Windows.Point> DisplayCurve
		{
			get { return displayCurve_; }
			set {
				if (object.Equals(displayCurve_, value))
					return;
				DisplayCurveChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.DisplayCurve = value;
			}
		}
		public void DisplayCurveChanged(ObservableCollection<System.Windows.Point> displayCurve)
		{
			displayCurve_ = displayCurve;
			RaisePropertyChanged(nameof(DisplayCurve));
		}
		
		RectDoubleViewModel movableDisplayArea_;
		public RectDoubleViewModel MovableDisplayArea
		{
			get { return movableDisplayArea_; }
			set {
				if (object.Equals(movableDisplayArea_, value))
					return;
				MovableDisplayAreaChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				// The view model is stored here, but the link receives the rectangle's own
				// RectDoublePresentationModelLink. A null value sends null to the link through the
				// ?. operator.
				if (toneCurveModelLink != null)
				    toneCurveModelLink.MovableDisplayArea = (RectDoublePresentationModelLink)value?.Link;
			}
		}
		public void MovableDisplayAreaChanged(RectDoubleViewModel movableDisplayArea)
		{
			movableDisplayArea_ = movableDisplayArea;
			RaisePropertyChanged(nameof(MovableDisplayArea));
		}
		
		int selectedAnchorIndex_;
		/// <summary>
		/// Stored and forwarded as given; nothing in this class checks it against the number of
		/// Anchors.
		/// </summary>
		public int SelectedAnchorIndex
		{
			get { return selectedAnchorIndex_; }
			set {
				if (selectedAnchorIndex_ == value)
					return;
				SelectedAnchorIndexChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.SelectedAnchorIndex = value;
			}
		}
		public void SelectedAnchorIndexChanged(int selectedAnchorIndex)
		{
			selectedAnchorIndex_ = selectedAnchorIndex;
			RaisePropertyChanged(nameof(SelectedAnchorIndex));
		}
		
		int input_;
		public int Input
		{
			get { return input_; }
			set {
				if (input_ == value)
					return;
				InputChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.Input = value;
			}
		}
		public void InputChanged(int input)
		{
			input_ = input;
			RaisePropertyChanged(nameof(Input));
		}
		
		int output_;
		public int Output
		{
			get { return output_; }
			set {
				if (output_ == value)
					return;
				OutputChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.Output = value;
			}
		}
		public void OutputChanged(int output)
		{
			output_ = output;
			RaisePropertyChanged(nameof(Output));
		}
		
		bool eventHandled_;
		public bool EventHandled
		{
			get { return eventHandled_; }
			set {
				if (eventHandled_ == value)
					return;
				EventHandledChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.EventHandled = value;
			}
		}
		public void EventHandledChanged(bool eventHandled)
		{
			eventHandled_ = eventHandled;
			RaisePropertyChanged(nameof(EventHandled));
		}
		
		int cursor_;
		public int Cursor
		{
			get { return cursor_; }
			set {
				if (cursor_ == value)
					return;
				CursorChanged(value);
				var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
				if (toneCurveModelLink != null)
				    toneCurveModelLink.Cursor = value;
			}
		}
		public void CursorChanged(int cursor)
		{
			cursor_ = cursor;
			RaisePropertyChanged(nameof(Cursor));
		}
		
		/// <summary>
		/// The input handlers do no work here. Each casts Link and forwards the event data, and
		/// does nothing once Link is null, as it is after Dispose.
		/// </summary>
		public void MouseEnter(GALNENIA.Utility.WinMouseEventData param)
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.MouseEnter(param);
		}
		
		public void MouseLeave(GALNENIA.Utility.WinMouseEventData param)
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.MouseLeave(param);
		}
		
		public void MouseLeftButtonDown(GALNENIA.Utility.WinMouseEventData param)
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.MouseLeftButtonDown(param);
		}
		
		public void MouseLeftButtonUp(GALNENIA.Utility.WinMouseEventData param)
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.MouseLeftButtonUp(param);
		}
		
		public void MouseMove(GALNENIA.Utility.WinMouseEventData param)
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.MouseMove(param);
		}
		
		public void KeyDown(System.Windows.Input.KeyEventArgs param)
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.KeyDown(param);
		}
		
		/// <summary>
		/// The correction happens in the link. Input and Output change here only through their
		/// setters, their Changed methods or the installed callbacks.
		/// </summary>
		public void CorrectInputAndOutputValues()
		{
			var toneCurveModelLink = (ToneCurvePresentationModelLink)Link;
			if (toneCurveModelLink != null)
				toneCurveModelLink.CorrectInputAndOutputValues();
		}
		
		/// <summary>
		/// Creates a new link for each instance; the link's values become this view model's
		/// starting state.
		/// </summary>
		public ToneCurveViewModel()
		{
			var link = new ToneCurvePresentationModelLink();
			Initialize(link);
		}
		void Initialize(ToneCurvePresentationModelLink link)
		{
			// Link is assigned first. Then the callback data pairing this instance with the link
			// is stored on the link, and ViewModelFrom resolves that data in every callback. The
			// fields are filled directly, so no PropertyChanged is raised for the starting values.
			Link = link;
			link.CallbackData = AllocCallbackData(this, link);
			anchors_ = link.Anchors;
			displayAnchors_ = link.DisplayAnchors;
			displayCurve_ = link.DisplayCurve;
			// The link holds a rectangle link, which is mapped back to the view model registered
			// for it.
			movableDisplayArea_ = RectDoubleViewModelBase.ViewModelFrom(link.MovableDisplayArea);
			selectedAnchorIndex_ = link.SelectedAnchorIndex;
			input_ = link.Input;
			output_ = link.Output;
			eventHandled_ = link.EventHandled;
			cursor_ = link.Cursor;
		}
		bool isDisposed_;
		/// <summary>
		/// Managed references are dropped only when disposing. FreeCallbackData runs on either
		/// path, but only once because of isDisposed_, while base.Dispose runs on every call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_) {
				if (disposing) {
					// Drops only this reference; the rectangle view model itself is not disposed
					// here.
					movableDisplayArea_ = null;
					
					selfPointer_ = null;	// share object with original link
					Link = null;	// may be deleted by other owner
				}
				FreeCallbackData();
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Returns the instance stored in the link's callback data; a null link gives null.
		/// </summary>
		public static ToneCurveViewModel ViewModelFrom(ToneCurvePresentationModelLink link)
		{
			if (link == null)
				return null;
			return (ToneCurveViewModel)ViewModelFrom(link.CallbackData);
		}
		/// <summary>
		/// Null or empty input yields an empty collection. Links that resolve to no view model are
		/// skipped, so the result can be shorter than the input.
		/// </summary>
		public static ObservableCollection<ToneCurveViewModel> ViewModelsFrom(ObservableCollection<ToneCurvePresentationModelLink> links)
		{
			if(links == null || links.Count == 0)
				return new ObservableCollection<ToneCurveViewModel>();
			
			var viewModels = new ObservableCollection<ToneCurveViewModel>();
			foreach(var link in links) {
				var viewModel = ViewModelFrom(link);
				if(viewModel != null)
					viewModels.Add(viewModel);
			}
			return viewModels;
		}
		/// <summary>
		/// Unlike ViewModelsFrom, null or empty input yields null rather than an empty collection.
		/// Each element's Link is added as it is, so a disposed view model contributes null.
		/// </summary>
		public static ObservableCollection<ToneCurvePresentationModelLink> LinksFrom(ObservableCollection<ToneCurveViewModel> viewModels)
		{
			if(viewModels == null || viewModels.Count == 0)
				return null;
			
			var links = new ObservableCollection<ToneCurvePresentationModelLink>();
			foreach(var viewModel in viewModels) {
				links.Add((ToneCurvePresentationModelLink)viewModel.Link);
			}
			return links;
		}
		/// <summary>
		/// Registers one static callback per property with the link type. The callbacks receive
		/// only the callback data pointer, so they are static and resolve the instance themselves.
		/// </summary>
		public static void InstallDelegates()
		{
			ToneCurvePresentationModelLink.InstallAnchorsChangedDelegate(AnchorsChangedCallback);
			ToneCurvePresentationModelLink.InstallDisplayAnchorsChangedDelegate(DisplayAnchorsChangedCallback);
			ToneCurvePresentationModelLink.InstallDisplayCurveChangedDelegate(DisplayCurveChangedCallback);
			ToneCurvePresentationModelLink.InstallMovableDisplayAreaChangedDelegate(MovableDisplayAreaChangedCallback);
			ToneCurvePresentationModelLink.InstallSelectedAnchorIndexChangedDelegate(SelectedAnchorIndexChangedCallback);
			ToneCurvePresentationModelLink.InstallInputChangedDelegate(InputChangedCallback);
			ToneCurvePresentationModelLink.InstallOutputChangedDelegate(OutputChangedCallback);
			ToneCurvePresentationModelLink.InstallEventHandledChangedDelegate(EventHandledChangedCallback);
			ToneCurvePresentationModelLink.InstallCursorChangedDelegate(CursorChangedCallback);
		}
		
		/// <summary>
		/// Resolves the view model from the pointer and does nothing if none is found. It then
		/// reads the current value from the link instead of receiving it, and applies it through
		/// AnchorsChanged so nothing is sent back. The other callbacks below follow the same
		/// pattern.
		/// </summary>
		static void AnchorsChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.AnchorsChanged(((ToneCurvePresentationModelLink)viewModel.Link).Anchors);
		}
		
		
		static void DisplayAnchorsChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.DisplayAnchorsChanged(((ToneCurvePresentationModelLink)viewModel.Link).DisplayAnchors);
		}
		
		
		static void DisplayCurveChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.DisplayCurveChanged(((ToneCurvePresentationModelLink)viewModel.Link).DisplayCurve);
		}
		
		
		/// <summary>
		/// The link reports a rectangle link, so it is mapped to its view model before being
		/// stored.
		/// </summary>
		static void MovableDisplayAreaChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.MovableDisplayAreaChanged(RectDoubleViewModelBase.ViewModelFrom(((ToneCurvePresentationModelLink)viewModel.Link).MovableDisplayArea));
		}
		
		
		static void SelectedAnchorIndexChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.SelectedAnchorIndexChanged(((ToneCurvePresentationModelLink)viewModel.Link).SelectedAnchorIndex);
		}
		
		
		static void InputChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.InputChanged(((ToneCurvePresentationModelLink)viewModel.Link).Input);
		}
		
		
		static void OutputChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.OutputChanged(((ToneCurvePresentationModelLink)viewModel.Link).Output);
		}
		
		
		static void EventHandledChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.EventHandledChanged(((ToneCurvePresentationModelLink)viewModel.Link).EventHandled);
		}
		
		
		static void CursorChangedCallback(IntPtr data)
		{
			var viewModel = (ToneCurveViewModel)ViewModelFrom(data);
			if (viewModel != null)
				viewModel.CursorChanged(((ToneCurvePresentationModelLink)viewModel.Link).Cursor);
		}
		
		
	}
}
