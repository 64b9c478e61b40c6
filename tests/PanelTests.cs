/*
 * Measures and arranges the three panels directly and checks their desired sizes and the layout
 * slots they give to fixed-size rectangles. Each case uses exact sizes, so the expected rows,
 * columns and wraps can be traced by hand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using Panels;
using Xunit;

namespace Tests
{
    public class PanelTests
    {
        static Rectangle Box(double width, double height) { return new Rectangle { Width = width, Height = height }; }

        /// <summary>
        /// The slot is the space the panel offered the child, which can be wider than the child, as
        /// the 150 wide column slots show.
        /// </summary>
        static Rect Slot(FrameworkElement element) { return LayoutInformation.GetLayoutSlot(element); }

        [Fact]
        public void MultiColumnStackPanelPlacesChildrenInColumns()
        {
            var panel = new MultiColumnStackPanel();
            var boxes = new[] { Box(80, 10), Box(60, 30), Box(40, 20), Box(40, 20), Box(50, 15) };
            foreach (var box in boxes)
                panel.Children.Add(box);

            panel.Measure(new Size(300, double.PositiveInfinity));
            // With the default two columns each row takes the tallest of its pair: 30, 20 and 15
            // add up to 65, and the width is twice the widest child, 80, giving 160.
            Assert.Equal(new Size(160, 65), panel.DesiredSize);
            panel.Arrange(new Rect(0, 0, 300, 65));
            // Arranged in 300, each column is 150 wide; the second box sits in the second column
            // of the first row, the third opens the second row at y 30, and the fifth the third
            // row at 30 plus 20.
            Assert.Equal(new Rect(150, 0, 150, 30), Slot(boxes[1]));
            Assert.Equal(new Rect(0, 30, 150, 20), Slot(boxes[2]));
            Assert.Equal(new Rect(0, 50, 150, 15), Slot(boxes[4]));
        }

        [Fact]
        public void ColumnsBelowOneBecomeOne()
        {
            var panel = new MultiColumnStackPanel();
            var changed = new List<string>();
            panel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // Zero is raised to one, and the change is still announced.
            panel.Columns = 0;
            Assert.Equal(1, panel.Columns);
            Assert.Contains("Columns", changed);
        }

        [Fact]
        public void ScrambledPanelTiltsEachChildWithinItsAngles()
        {
            var panel = new ScrambledMultiColumnStackPanel { MinAngle = 5, MaxAngle = 8 };
            var own = new RotateTransform();
            var group = new TransformGroup();
            group.Children.Add(new ScaleTransform());
            var boxes = new[] { Box(10, 10), Box(10, 10), Box(10, 10) };
            boxes[0].RenderTransform = own;
            boxes[1].RenderTransform = group;
            foreach (var box in boxes)
                panel.Children.Add(box);

            panel.Measure(new Size(100, 100));
            panel.Arrange(new Rect(0, 0, 100, 100));
            // A child's own RotateTransform is kept and given the angle, one inside a group gets a
            // RotateTransform appended after the scale, and a child without one gets a new one
            // turned about its centre.
            Assert.Same(own, boxes[0].RenderTransform);
            Assert.IsType<RotateTransform>(group.Children[1]);
            Assert.Equal(new Point(0.5, 0.5), boxes[2].RenderTransformOrigin);
            var angles = new[] { own.Angle, ((RotateTransform)group.Children[1]).Angle, ((RotateTransform)boxes[2].RenderTransform).Angle };
            // MinAngle 5 and MaxAngle 8 give angles that the test accepts from 5 to 7.
            Assert.All(angles, a => Assert.InRange(a, 5, 7));
        }

        [Fact]
        public void SimpleWrapPanelWrapsRowsAtItsWidth()
        {
            var panel = new SimpleWrapPanel { Width = 100 };
            var boxes = new[] { Box(60, 10), Box(50, 20), Box(30, 5) };
            foreach (var box in boxes)
                panel.Children.Add(box);
            panel.UpdateLayout();
            // 60 fills the first row; 50 more would reach 110, so the second box wraps to y 10,
            // and the third fits beside it at x 50 since 50 plus 30 is 80. The height is 10 plus
            // 20.
            Assert.Equal(new Size(100, 30), panel.DesiredSize);
            Assert.Equal(new Rect(0, 10, 50, 20), Slot(boxes[1]));
            Assert.Equal(new Rect(50, 10, 30, 5), Slot(boxes[2]));

            var unbounded = new SimpleWrapPanel();
            foreach (var box in boxes.Select(b => Box(b.Width, b.Height)))
                unbounded.Children.Add(box);
            unbounded.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            // With no width limit nothing wraps: one row 60 plus 50 plus 30 wide and as high as
            // its tallest box, 20.
            Assert.Equal(new Size(140, 20), unbounded.DesiredSize);
        }
    }
}
