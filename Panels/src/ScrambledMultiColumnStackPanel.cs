/*
 * Lays out children in a fixed number of equal-width columns, row by row, and tilts each child by
 * a random angle on every arrange pass. MinAngle and MaxAngle bound the angle, and changes to
 * either are passed on through the base class's NotifyPropertyChanged. ArrangeOverride places each
 * child and then gets a RotateTransform for it from GetRotateTransform. That helper reuses a
 * rotation the child already has, or attaches a new one. Children are positioned from their
 * DesiredSize, so they must have been measured before arranging.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Panels
{
    public class ScrambledMultiColumnStackPanel : MultiColumnStackPanel
    {
        /// <summary>
        /// Defaults give a tilt between -20 and 19 degrees, because the upper bound of Random.Next
        /// is exclusive.
        /// </summary>
        public ScrambledMultiColumnStackPanel()
        {
            this.MinAngle = -20;
            this.MaxAngle = 20;
        }

        public int MinAngle
        {
            get { return (int) GetValue(MinAngleProperty); }
            set { SetValue(MinAngleProperty, value); }
        }

        public static readonly DependencyProperty MinAngleProperty =
            DependencyProperty.Register("MinAngle", typeof(int), typeof(ScrambledMultiColumnStackPanel), new PropertyMetadata(OnMinAnglePropertyChanged));

        /// <summary>
        /// Raises the base class's property-changed notification, so listeners bound to MinAngle
        /// hear about changes made through the dependency property.
        /// </summary>
        private static void OnMinAnglePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ScrambledMultiColumnStackPanel target = sender as ScrambledMultiColumnStackPanel;

            if (target != null)
            {
                target.NotifyPropertyChanged("MinAngle");
            }
        }

        public int MaxAngle
        {
            get { return (int) GetValue(MaxAngleProperty); }
            set { SetValue(MaxAngleProperty, value); }
        }

        public static readonly DependencyProperty MaxAngleProperty =
            DependencyProperty.Register("MaxAngle", typeof(int), typeof(ScrambledMultiColumnStackPanel), new PropertyMetadata(OnMaxAnglePropertyChanged));

        private static void OnMaxAnglePropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ScrambledMultiColumnStackPanel target = sender as ScrambledMultiColumnStackPanel;

            if (target != null)
            {
                target.NotifyPropertyChanged("MaxAngle");
            }
        }

        /// <summary>
        /// One shared generator per panel, so successive children get different angles within a
        /// single arrange pass.
        /// </summary>
        private Random random = new Random();

        /// <summary>
        /// Every child gets the same width, finalSize.Width / Columns, and keeps its desired
        /// height; each row is as tall as its tallest child. For example, with width 300 and
        /// Columns 3, children are 100 wide, and the fourth child starts at X = 0 below the tallest
        /// of the first three.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            int subPanelIndex = 0;
            Point nextPosition = new Point(0, 0);

            Size subPanelSize = new Size();
            subPanelSize.Width = finalSize.Width / Columns;

            foreach (UIElement element in this.Children)
            {
                Size elementSize = element.DesiredSize;
                elementSize.Width = subPanelSize.Width;

                element.Arrange(new Rect(nextPosition.X, nextPosition.Y, elementSize.Width, elementSize.Height));
                RotateTransform rotateTransform = this.GetRotateTransform(element);
                // A new angle is drawn on every arrange pass, so children tilt differently after
                // each re-layout. Random.Next throws if MinAngle is greater than MaxAngle.
                rotateTransform.Angle = random.Next(this.MinAngle, this.MaxAngle);

                nextPosition.X += elementSize.Width;

                subPanelSize.Height = Math.Max(elementSize.Height, subPanelSize.Height);

                // After Columns children, the row is closed: Y moves down by the row's tallest
                // height, and X and the running height restart for the next row.
                if (++subPanelIndex >= this.Columns)
                {
                    nextPosition.Y += subPanelSize.Height;
                    nextPosition.X = 0;
                    subPanelSize.Height = 0;
                    subPanelIndex = 0;
                }
            }

            return finalSize;
        }

        /// <summary>
        /// Returns the first RotateTransform found directly in RenderTransform or among a
        /// TransformGroup's children. If there is none, it adds a new one to the group. Otherwise
        /// it replaces RenderTransform outright and centres the origin so the child spins about its
        /// middle; a group's origin is left as it is.
        /// </summary>
        private RotateTransform GetRotateTransform(UIElement element)
        {
            RotateTransform rotateTransform = null;

            rotateTransform = element.RenderTransform as RotateTransform;

            if (rotateTransform != null)
            {
                return rotateTransform;
            }

            TransformGroup transformGroup = element.RenderTransform as TransformGroup;

            if(transformGroup != null)
            {
                foreach (Transform transform in transformGroup.Children)
                {
                    rotateTransform = transform as RotateTransform;

                    if (rotateTransform != null)
                    {
                        return rotateTransform;
                    }
                }

                rotateTransform = new RotateTransform();
                transformGroup.Children.Add(rotateTransform);
                return rotateTransform;
            }
            else
            {
                rotateTransform = new RotateTransform();
                element.RenderTransform = rotateTransform;
                element.RenderTransformOrigin = new Point(0.5,0.5);
                return rotateTransform;
            }
        }
    }
}
