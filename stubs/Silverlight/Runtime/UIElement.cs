// Stand-in for the Silverlight runtime: elements, the layout pass and mouse input.
// A host or a test delivers mouse input through the Mouse*FromHost methods of UIElement.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows
{
    public class UIElement : DependencyObject
    {
        static UIElement captured;
        bool loaded;
        internal Point VisualOffset;
        internal UIElement VisualParent;

        public Visibility Visibility { get; set; }
        public Transform RenderTransform { get; set; }
        public Point RenderTransformOrigin { get; set; }
        public double Opacity { get; set; } = 1;
        public Geometry Clip { get; set; }
        public Size DesiredSize { get; private set; }
        internal Size RenderSize;
        internal Rect LayoutSlot;

        public event MouseEventHandler MouseEnter;
        public event MouseEventHandler MouseLeave;
        public event MouseEventHandler MouseMove;
        public event MouseButtonEventHandler MouseLeftButtonDown;
        public event MouseButtonEventHandler MouseLeftButtonUp;

        /// <summary>The element's children in the visual tree, in order.</summary>
        internal virtual IEnumerable<UIElement> VisualChildren { get { return Enumerable.Empty<UIElement>(); } }

        internal void AddVisualChild(UIElement child)
        {
            if (child != null)
                child.VisualParent = this;
        }

        public void Measure(Size availableSize)
        {
            DesiredSize = Visibility == Visibility.Collapsed ? new Size() : MeasureCore(availableSize);
        }

        public void Arrange(Rect finalRect)
        {
            VisualOffset = new Point(finalRect.X, finalRect.Y);
            LayoutSlot = finalRect;
            var old = RenderSize;
            RenderSize = Visibility == Visibility.Collapsed ? new Size() : ArrangeCore(finalRect);
            if (old.Width != RenderSize.Width || old.Height != RenderSize.Height)
                OnRenderSizeChanged(old, RenderSize);
        }

        internal virtual Size MeasureCore(Size availableSize) { return new Size(); }
        internal virtual Size ArrangeCore(Rect finalRect) { return new Size(finalRect.Width, finalRect.Height); }
        internal virtual void OnRenderSizeChanged(Size previous, Size current) { }
        internal virtual void OnLoaded() { }
        internal virtual void OnLayoutUpdated() { }

        /// <summary>
        /// Runs a layout pass over this element's tree, as the plug-in does before it renders:
        /// measure and arrange (against the element's own Width and Height when set), then Loaded
        /// for every element that has not had it (layout runs again for what its handlers added),
        /// then LayoutUpdated for every element.
        /// </summary>
        public void UpdateLayout()
        {
            bool anyLoaded = true;
            while (anyLoaded)
            {
                var fe = this as FrameworkElement;
                var size = new Size(fe != null && !double.IsNaN(fe.Width) ? fe.Width : double.PositiveInfinity,
                                    fe != null && !double.IsNaN(fe.Height) ? fe.Height : double.PositiveInfinity);
                Measure(size);
                Arrange(new Rect(LayoutSlot.X, LayoutSlot.Y, DesiredSize.Width, DesiredSize.Height));
                var fresh = Descendants().Where(e => !e.loaded).ToList();
                fresh.ForEach(e => e.loaded = true);
                fresh.ForEach(e => e.OnLoaded());
                anyLoaded = fresh.Count > 0;
            }
            foreach (var e in Descendants().ToList())
                e.OnLayoutUpdated();
        }

        internal IEnumerable<UIElement> Descendants()
        {
            yield return this;
            foreach (var child in VisualChildren.ToList())
                foreach (var d in child.Descendants())
                    yield return d;
        }

        /// <summary>The element's position in the coordinates of the tree's root, from the last layout pass.</summary>
        internal Point RootOffset()
        {
            double x = 0, y = 0;
            // Only the layout VisualOffset values are summed and RenderTransform is ignored,
            // whereas Silverlight's GetPosition takes render transforms into account.
            for (var e = this; e != null; e = e.VisualParent)
            {
                x += e.VisualOffset.X;
                y += e.VisualOffset.Y;
            }
            return new Point(x, y);
        }

        public bool CaptureMouse()
        {
            // Silverlight grants capture only while the left button is down and no other element
            // holds it; otherwise it returns false. It also raises LostMouseCapture. This stub
            // always returns true and silently takes capture from any holder.
            captured = this;
            return true;
        }

        public void ReleaseMouseCapture()
        {
            if (captured == this)
                captured = null;
        }

        // Mouse input from the host (or a test). The position is relative to this element; button
        // and move events go to the element that captured the mouse, if any, and bubble up the
        // visual tree as Silverlight's do; enter and leave do not bubble.
        public void MouseEnterFromHost(Point position) { MouseEnter?.Invoke(this, new MouseEventArgs(Origin(position))); }
        public void MouseLeaveFromHost(Point position) { MouseLeave?.Invoke(this, new MouseEventArgs(Origin(position))); }
        public void MouseMoveFromHost(Point position) { Bubble(position, (e, a) => e.MouseMove?.Invoke(e, a)); }
        public void MouseLeftButtonDownFromHost(Point position) { Bubble(position, (e, a) => { e.MouseLeftButtonDown?.Invoke(e, a); e.OnMouseLeftButtonDown(a); }); }
        public void MouseLeftButtonUpFromHost(Point position)
        {
            Bubble(position, (e, a) => { e.MouseLeftButtonUp?.Invoke(e, a); e.OnMouseLeftButtonUp(a); });
        }

        internal virtual void OnMouseLeftButtonDown(MouseButtonEventArgs e) { }
        internal virtual void OnMouseLeftButtonUp(MouseButtonEventArgs e) { }

        Point Origin(Point position)
        {
            var offset = RootOffset();
            return new Point(position.X + offset.X, position.Y + offset.Y);
        }

        void Bubble(Point position, Action<UIElement, MouseButtonEventArgs> raise)
        {
            var args = new MouseButtonEventArgs(Origin(position)) { OriginalSource = this };
            for (var e = captured ?? this; e != null && !args.Handled; e = e.VisualParent)
                raise(e, args);
        }
    }

    [RuntimeNameProperty("Name")]
    public class FrameworkElement : UIElement
    {
        ResourceDictionary resources;

        public string Name { get; set; }
        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public Thickness Margin { get; set; }
        public Cursor Cursor { get; set; }
        public double ActualWidth { get { return RenderSize.Width; } }
        public double ActualHeight { get { return RenderSize.Height; } }
        public ResourceDictionary Resources { get { return resources ?? (resources = new ResourceDictionary()); } set { resources = value; } }

        public event RoutedEventHandler Loaded;
        public event SizeChangedEventHandler SizeChanged;
        public event EventHandler LayoutUpdated;

        /// <summary>Finds a named element in the namescope that this element belongs to (its XAML file or template).</summary>
        public object FindName(string name)
        {
            for (UIElement e = this; e != null; e = e.VisualParent)
            {
                var owner = e.VisualParent as System.Windows.Controls.Control;
                var scope = e as INameScope ?? (owner != null && owner.TemplateRoot == e ? owner.Template : null);
                if (scope != null)
                    return scope.FindName(name);
            }
            return null;
        }

        protected virtual Size MeasureOverride(Size availableSize)
        {
            var size = new Size();
            foreach (var child in VisualChildren)
            {
                child.Measure(availableSize);
                size.Width = Math.Max(size.Width, child.DesiredSize.Width);
                size.Height = Math.Max(size.Height, child.DesiredSize.Height);
            }
            return size;
        }

        protected virtual Size ArrangeOverride(Size finalSize)
        {
            foreach (var child in VisualChildren)
                child.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
            return finalSize;
        }

        internal override Size MeasureCore(Size availableSize)
        {
            (this as System.Windows.Controls.Control)?.ApplyTemplate();
            var m = Margin;
            var inner = new Size(Constrain(Width, Math.Max(0, availableSize.Width - m.Left - m.Right)),
                                 Constrain(Height, Math.Max(0, availableSize.Height - m.Top - m.Bottom)));
            var desired = MeasureOverride(inner);
            return new Size(Constrain(Width, desired.Width) + m.Left + m.Right, Constrain(Height, desired.Height) + m.Top + m.Bottom);
        }

        /// <summary>
        /// Silverlight places an element in its slot by HorizontalAlignment and VerticalAlignment,
        /// and its default, Stretch, centres an element whose Width or Height is smaller than the
        /// slot. This stub has neither property, so an element always starts at the slot's top-left
        /// corner plus its margin.
        /// </summary>
        internal override Size ArrangeCore(Rect finalRect)
        {
            var m = Margin;
            VisualOffset = new Point(finalRect.X + m.Left, finalRect.Y + m.Top);
            return ArrangeOverride(new Size(Constrain(Width, Math.Max(0, finalRect.Width - m.Left - m.Right)),
                                            Constrain(Height, Math.Max(0, finalRect.Height - m.Top - m.Bottom))));
        }

        /// <summary>
        /// Silverlight also clamps sizes to MinWidth, MaxWidth, MinHeight and MaxHeight, which this
        /// stub does not have, so only Width and Height constrain a size here.
        /// </summary>
        static double Constrain(double own, double given) { return double.IsNaN(own) ? given : own; }

        internal override void OnRenderSizeChanged(Size previous, Size current) { SizeChanged?.Invoke(this, new SizeChangedEventArgs(previous, current)); }
        internal override void OnLoaded() { Loaded?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }
        /// <summary>
        /// Silverlight raises LayoutUpdated with a null sender; this stub passes the element
        /// itself.
        /// </summary>
        internal override void OnLayoutUpdated() { LayoutUpdated?.Invoke(this, EventArgs.Empty); }
    }
}

namespace System.Windows.Controls.Primitives
{
    public static class LayoutInformation
    {
        /// <summary>The rectangle that the element's parent gave it in the last layout pass.</summary>
        public static Rect GetLayoutSlot(FrameworkElement element) { return element.LayoutSlot; }
    }
}

namespace System.Windows.Input
{
    public class MouseEventArgs : RoutedEventArgs
    {
        readonly Point rootPosition;
        internal MouseEventArgs(Point rootPosition) { this.rootPosition = rootPosition; }

        /// <summary>The pointer's position relative to the given element (the root when null).</summary>
        public Point GetPosition(UIElement relativeTo)
        {
            var offset = relativeTo != null ? relativeTo.RootOffset() : new Point();
            return new Point(rootPosition.X - offset.X, rootPosition.Y - offset.Y);
        }
    }

    public class MouseButtonEventArgs : MouseEventArgs
    {
        internal MouseButtonEventArgs(Point rootPosition) : base(rootPosition) { }
        public bool Handled { get; set; }
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public sealed class Cursor
    {
        internal Cursor(string name) { Name = name; }
        internal string Name;
        public override string ToString() { return Name; }
    }

    public static class Cursors
    {
        /// <summary>
        /// Silverlight's Cursors also offers Arrow, Hand, IBeam and others; only Wait is defined
        /// here.
        /// </summary>
        public static readonly Cursor Wait = new Cursor("Wait");
    }
}
