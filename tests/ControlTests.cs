using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Xunit;

namespace Tests
{
    public class ControlTests
    {
        internal static T Part<T>(Control control, string name) where T : class
        {
            return ((FrameworkElement)VisualTreeHelper.GetChild(control, 0)).FindName(name) as T;
        }

        internal static string State(Control control)
        {
            var root = (FrameworkElement)VisualTreeHelper.GetChild(control, 0);
            return ((VisualStateGroup)VisualStateManager.GetVisualStateGroups(root)[0]).CurrentState?.Name;
        }

        internal static void Click(UIElement element)
        {
            element.MouseLeftButtonDownFromHost(new Point(1, 1));
            element.MouseLeftButtonUpFromHost(new Point(1, 1));
        }

        [Fact]
        public void ExpanderShowsHeaderAndExpandsAndCollapses()
        {
            var expander = new Expander.ExpanderControl { Header = "Greeting" };
            var events = new List<string>();
            expander.Expanded += (s, e) => events.Add("Expanded");
            expander.Collapsed += (s, e) => events.Add("Collapsed");
            expander.PropertyChanged += (s, e) => events.Add(e.PropertyName);
            expander.UpdateLayout();
            var button = Part<ToggleButton>(expander, "PART_HeaderToggleButton");
            Assert.Equal("Greeting", button.Content);

            Click(button);
            Assert.Equal("Expanded", State(expander));
            Click(button);
            Assert.Equal("Collapsed", State(expander));
            expander.Header = "Card";
            Assert.Equal("Card", button.Content);
            Assert.Equal(new[] { "Expanded", "Collapsed", "Header" }, events);
        }
    }
}
