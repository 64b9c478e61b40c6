// Stand-in for the Silverlight runtime: transforms, geometry, images, shapes, animation and the
// visual tree helper. Nothing is drawn: a storyboard that is begun is only marked as running.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Markup;

namespace System.Windows.Media
{
    public abstract class Transform : DependencyObject { }

    public class RotateTransform : Transform
    {
        /// <summary>
        /// Angle, CenterX and CenterY are plain properties here, as are the other transforms'
        /// values; Silverlight's are dependency properties that a storyboard can animate and a
        /// binding can set.
        /// </summary>
        public double Angle { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
    }

    public class TranslateTransform : Transform
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class ScaleTransform : Transform
    {
        public double ScaleX { get; set; } = 1;
        public double ScaleY { get; set; } = 1;
    }

    [ContentProperty("Children")]
    public class TransformGroup : Transform
    {
        public Collection<Transform> Children { get; } = new Collection<Transform>();
    }

    public abstract class Geometry : DependencyObject { }

    public class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }

    public abstract class ImageSource : DependencyObject { }

    public static class VisualTreeHelper
    {
        public static int GetChildrenCount(DependencyObject reference) { return ((UIElement)reference).VisualChildren.Count(); }
        public static DependencyObject GetChild(DependencyObject reference, int childIndex) { return ((UIElement)reference).VisualChildren.ElementAt(childIndex); }
    }
}

namespace System.Windows.Media.Imaging
{
    /// <summary>An image named by its address; nothing is fetched, as nothing is drawn.</summary>
    public class BitmapImage : ImageSource
    {
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public abstract class Shape : FrameworkElement { }
    public class Path : Shape { }
    public class Rectangle : Shape { }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Silverlight's ClockState also has Filling, which a storyboard enters once its duration ends.
    /// Here Begin leaves a storyboard Active for good, since it never runs or ends.
    /// </summary>
    public enum ClockState { Active, Stopped }

    public struct RepeatBehavior
    {
        public static RepeatBehavior Forever { get { return new RepeatBehavior { IsForever = true }; } }
        public bool IsForever { get; private set; }
    }

    public abstract class Timeline : DependencyObject
    {
        RepeatBehavior repeatBehavior;

        public Duration Duration { get; set; }
        // As in Silverlight, a running storyboard must be stopped before it is changed.
        public RepeatBehavior RepeatBehavior
        {
            get { return repeatBehavior; }
            set
            {
                if ((this as Storyboard)?.GetCurrentState() == ClockState.Active)
                    throw new InvalidOperationException("Operation is not valid on an active Animation or Storyboard. Root Storyboard must be stopped first.");
                repeatBehavior = value;
            }
        }
    }

    public class DoubleAnimation : Timeline
    {
        public double? To { get; set; }
    }

    [ContentProperty("Children")]
    public class Storyboard : Timeline
    {
        static readonly DependencyProperty TargetProperty = DependencyProperty.RegisterAttached("Target", typeof(DependencyObject), typeof(Storyboard), null);
        static readonly DependencyProperty TargetPropertyProperty = DependencyProperty.RegisterAttached("TargetProperty", typeof(PropertyPath), typeof(Storyboard), null);
        ClockState state = ClockState.Stopped;

        public Collection<Timeline> Children { get; } = new Collection<Timeline>();

        public void Begin() { state = ClockState.Active; }
        public ClockState GetCurrentState() { return state; }

        public static void SetTarget(Timeline timeline, DependencyObject target) { timeline.SetValue(TargetProperty, target); }
        public static void SetTargetProperty(Timeline element, PropertyPath path) { element.SetValue(TargetPropertyProperty, path); }
        public static PropertyPath GetTargetProperty(Timeline element) { return (PropertyPath)element.GetValue(TargetPropertyProperty); }
    }
}
