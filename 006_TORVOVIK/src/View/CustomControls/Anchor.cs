/*
 * Holds an X/Y position and an image for drawing, and raises PropertyChanged with the property's
 * name so that bindings follow each change. Left and Top notify only when the value actually
 * differs, while ImageSource notifies on every assignment, even of the same image.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace TORVOVIK.View.CustomControls
{
  /// <summary>
  /// <para>View rendering anchor. Basic class.</para>
  /// </summary>
  public class Anchor : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;
    public Anchor() {}
    /// <summary>X coordinate</summary>
    public double Left
    {
      get
      {
        return left;
      }
      set
      {
        // An unchanged value raises no notification, so bound targets are not updated needlessly.
        if (left != value)
        {
          left = value;
          RaisePropertyChanged("Left");
        }
      }
    }
    /// <summary>Y coordinate</summary>
    public double Top
    {
      get
      {
        return top;
      }
      set
      {
        if (top != value)
        {
          top = value;
          RaisePropertyChanged("Top");
        }
      }
    }
    /// <summary>Image Source</summary>
    public ImageSource ImageSource
    {
      get
      {
        return _imageSource;
      }
      set
      {
        _imageSource = value;
        RaisePropertyChanged("ImageSource");
      }
    }
    /// <summary>プロパティ変更通知</summary>
    /// <param name="propertyName">変更する値のプロパティ名</param>
    private void RaisePropertyChanged(string propertyName)
    {
      // With no subscribers the event is null and nothing is raised.
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>Image 座標X</summary>
    private double left = 0.0d;
    /// <summary>Image 座標Y</summary>
    private double top = 0.0d;
    /// <summary>Image Source</summary>
    private ImageSource _imageSource = null;
  }
}
