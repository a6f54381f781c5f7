/*
 * Extends the base line view model with values the view can bind to directly: a WPF dash array
 * rebuilt whenever the dash length or gap changes, a geometry for the excluded areas rebuilt when
 * they change, and a ConvertedDstPoint. Each override calls the base method first, so the rebuilt
 * value is computed from the newly stored field.
 */
using System;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Media;

namespace TORVOVIK.ViewModel
{
	/// <summary>
	/// LineDrawInfo情報を保持するクラス
	/// </summary>
	public class LineDrawDoubleViewModel : LineDrawDoubleViewModelBase, IDisposable, IDrawViewModel
	{
		private bool isDisposed_;
		private Point convertedDstPoint_;

		public LineDrawDoubleViewModel(IntPtr presentationModel)
			: base(presentationModel)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (!isDisposed_)
			{
				isDisposed_ = true;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Both dash overrides rebuild the whole array from the current length and gap, so a change
		/// to either one replaces StrokeDashArray.
		/// </summary>
		public override void DashLength_gunitChanged(double dashLength_gunit)
		{
			base.DashLength_gunitChanged(dashLength_gunit);
			UpdateStrokeDashArray();
		}
		public override void DashSpace_gunitChanged(double dashSpace_gunit)
		{
			base.DashSpace_gunitChanged(dashSpace_gunit);
			UpdateStrokeDashArray();
		}
		public Point ConvertedDstPoint
		{
			get { return convertedDstPoint_; }
			set
			{
				convertedDstPoint_ = value;
				RaisePropertyChanged("ConvertedDstPoint");
			}
		}
		/// <summary>
		/// This sets (0, 0) whatever transform and the line's points are. If StartPoint_gunit is
		/// null, ConvertedDstPoint keeps its previous value.
		/// </summary>
		public void UpdateDstPoint(MatrixTransform transform)
		{
			if (StartPoint_gunit == null)
			{
				return;
			}
			ConvertedDstPoint = new Point(0, 0);
		}

		DoubleCollection strokeDashArray_;
		public DoubleCollection StrokeDashArray
		{
			get { return strokeDashArray_; }
			set
			{
				strokeDashArray_ = value;
				RaisePropertyChanged("StrokeDashArray");
			}
		}
		/// <summary>
		/// A length of 4 and a gap of 2 give the array {4, 2}; WPF reads these entries as multiples
		/// of the stroke thickness.
		/// </summary>
		private void UpdateStrokeDashArray()
		{
			var dash_pattern = new double[] { DashLength_gunit, DashSpace_gunit };
			StrokeDashArray = new DoubleCollection(dash_pattern);
		}

		private Geometry excludeGeometry_;
		public Geometry ExcludeGeometry
		{
			get { return excludeGeometry_; }
			private set { SetProperty<Geometry>(ref excludeGeometry_, value, "ExcludeGeometry"); }
		}

		/// <summary>
		/// When either the excluded areas or StartPoint_gunit is null, ExcludeGeometry keeps its
		/// previous value. The as cast yields null if GetGeometry returns anything other than a
		/// CombinedGeometry.
		/// </summary>
		public override void ExcludeAreas_gunitChanged(ExcludeAreaInfoViewModel excludeAreas_gunit)
		{
			base.ExcludeAreas_gunitChanged(excludeAreas_gunit);
			if (ExcludeAreas_gunit == null || StartPoint_gunit == null)
			{
				return;
			}

			ExcludeGeometry = ExcludeAreas_gunit.GetGeometry(StartPoint_gunit, EndPoint_gunit, StrokeThickness, false) as CombinedGeometry;
		}
	}
}
