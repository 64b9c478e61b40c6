/*
 * Checks the generated background animation, the vector user controls and the random helpers
 * behind them. The animation test lays out a 400 by 300 control and inspects each of the thirty
 * items together with the storyboard stored under the item's name in the root's resources, then
 * resizes and starts it again. The vector test uses reflection to match each element field with
 * the element's own name, and the last test samples the random ranges five hundred times.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using GreetingCreatorGraphicUserControls;
using GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl;
using Xunit;

namespace Tests
{
    public class GraphicControlTests
    {
        [Fact]
        public void BackgroundAnimationMakesThirtyRunningItemsOnLoad()
        {
            var control = new BackgroundAnimationControl { Width = 400, Height = 300 };
            control.UpdateLayout();
            var root = (Grid)control.FindName("LayoutRoot");
            Assert.Equal(30, root.Children.Count);
            foreach (UserControl item in root.Children)
            {
                Assert.True(item is ThemeObject0Control || item is ThemeObject1Control);
                var group = (TransformGroup)item.RenderTransform;
                // The order matters: the storyboard paths below address the rotation as child 1
                // and the translation as child 2 of this group.
                Assert.Equal(new[] { typeof(ScaleTransform), typeof(RotateTransform), typeof(TranslateTransform) }, group.Children.Select(t => t.GetType()));
                // Items start somewhere across the 400 width and above the top edge, at most 150
                // above it.
                Assert.InRange(item.Margin.Left, 0, 399);
                Assert.InRange(item.Margin.Top, -150, -1);
                Assert.InRange(item.Opacity, 0.3, 0.8);

                var storyboard = (Storyboard)root.Resources[item.Name];
                Assert.Equal(ClockState.Active, storyboard.GetCurrentState());
                Assert.True(storyboard.RepeatBehavior.IsForever);
                var fall = (DoubleAnimation)storyboard.Children[0];
                var turn = (DoubleAnimation)storyboard.Children[1];
                // Items fall to Y 500, past the 300 height, where the clip hides them.
                Assert.Equal(500, fall.To);
                Assert.Equal("(UIElement.RenderTransform).(TransformGroup.Children)[2].(TranslateTransform.Y)", Storyboard.GetTargetProperty(fall).Path);
                Assert.Equal("(UIElement.RenderTransform).(TransformGroup.Children)[1].(RotateTransform.Angle)", Storyboard.GetTargetProperty(turn).Path);
                var seconds = fall.Duration.TimeSpan.TotalSeconds;
                Assert.InRange(seconds, 5, 7);
                // Durations are whole seconds from 5 to 7, and turning takes exactly as long as
                // falling.
                Assert.Equal(Math.Floor(seconds), seconds);
                Assert.Equal(seconds, turn.Duration.TimeSpan.TotalSeconds);
            }
            // The clip matches the control's size and follows it when the width changes.
            Assert.Equal(new Rect(0, 0, 400, 300), ((RectangleGeometry)root.Clip).Rect);

            control.Width = 500;
            control.UpdateLayout();
            Assert.Equal(new Rect(0, 0, 500, 300), ((RectangleGeometry)root.Clip).Rect);
            // Starting again with 10 still leaves thirty children, so the new run does not add
            // items to the existing ones.
            control.StartAnimation(10);
            Assert.Equal(30, root.Children.Count);
        }

        [Fact]
        public void VectorControlsBindEveryNamedField()
        {
            foreach (var type in new[] { typeof(BrickControl), typeof(EnvelopeControl), typeof(RegisterControl), typeof(ThemeObject0Control), typeof(ThemeObject1Control) })
            {
                var control = Activator.CreateInstance(type);
                // Element fields declared on the type itself, private or internal; each must hold
                // the element whose Name equals the field name, and there must be at least eight
                // of them.
                var fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => typeof(UIElement).IsAssignableFrom(f.FieldType)).ToList();
                Assert.True(fields.Count >= 8);
                Assert.All(fields, f => Assert.Equal(f.Name, ((FrameworkElement)f.GetValue(control)).Name));
            }
        }

        [Fact]
        public void RandomServiceStaysInItsRangesAndItemFactoryNeedsAGrid()
        {
            for (int i = 0; i < 500; i++)
            {
                Assert.InRange(RandomService.GetValidRandomObjectScaleSize(), 0.06, 0.199);
                Assert.InRange(RandomService.GetRandomCenterX(), 0, 79);
                Assert.InRange(RandomService.GetRandomAngle(), 5, 819);
                var duration = RandomService.RandomDuration(4.3, 7.17);
                // For 4.3 to 7.17 only the whole values 4, 5 and 6 are accepted, so a result can
                // fall below the lower bound but never reaches 7.
                Assert.Contains(duration, new[] { 4.0, 5.0, 6.0 });
            }
            // CreateItem rejects a null grid with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new ItemFactory().CreateItem(null));
        }
    }
}
