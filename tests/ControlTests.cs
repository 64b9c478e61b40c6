/*
 * Drives the expander, image picker, item picker, transform item and wait cursor with host mouse
 * calls and checks them through their named template parts and their current visual state. Part,
 * State and Click are shared with SampleTests, and Part and State both read the control's first
 * visual child, the root of its applied template, so each test lays the control out or applies its
 * template before reading parts. Every test builds its own control; the only static value touched
 * is the file chosen in the open file dialog, which the image picker test resets.
 */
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
        /// <summary>
        /// Looks the name up on the template root; the as-cast gives null both for a missing name
        /// and for a part of another type, so a wrong T shows up only at the part's first use.
        /// </summary>
        internal static T Part<T>(Control control, string name) where T : class
        {
            return ((FrameworkElement)VisualTreeHelper.GetChild(control, 0)).FindName(name) as T;
        }

        /// <summary>
        /// Only the first visual state group on the template root is read, and its CurrentState
        /// stays null until the control has gone to a state in that group, which the wait cursor
        /// test relies on.
        /// </summary>
        internal static string State(Control control)
        {
            var root = (FrameworkElement)VisualTreeHelper.GetChild(control, 0);
            return ((VisualStateGroup)VisualStateManager.GetVisualStateGroups(root)[0]).CurrentState?.Name;
        }

        /// <summary>
        /// A press and a release at the same point inside the element, which the toggle and push
        /// buttons in these templates take as one click.
        /// </summary>
        internal static void Click(UIElement element)
        {
            element.MouseLeftButtonDownFromHost(new Point(1, 1));
            element.MouseLeftButtonUpFromHost(new Point(1, 1));
        }

        [Fact]
        public void ExpanderShowsHeaderAndExpandsAndCollapses()
        {
            // The header is set in the initializer, before the handlers are attached, so it adds
            // nothing to the recorded events.
            var expander = new Expander.ExpanderControl { Header = "Greeting" };
            var events = new List<string>();
            expander.Expanded += (s, e) => events.Add("Expanded");
            expander.Collapsed += (s, e) => events.Add("Collapsed");
            expander.PropertyChanged += (s, e) => events.Add(e.PropertyName);
            expander.UpdateLayout();
            var button = Part<ToggleButton>(expander, "PART_HeaderToggleButton");
            Assert.Equal("Greeting", button.Content);

            // The first click expands and the second collapses, each moving to the visual state of
            // the same name.
            Click(button);
            Assert.Equal("Expanded", State(expander));
            Click(button);
            Assert.Equal("Collapsed", State(expander));
            expander.Header = "Card";
            Assert.Equal("Card", button.Content);
            // Expanding and collapsing raise their own events but no PropertyChanged; the only
            // property name recorded is Header, from the change above.
            Assert.Equal(new[] { "Expanded", "Collapsed", "Header" }, events);
        }

        [Fact]
        public void ExpanderTemplateWithoutTheButtonThrows()
        {
            var expander = new Expander.ExpanderControl { Template = new ControlTemplate { VisualTree = new Grid() } };
            // ApplyTemplate needs PART_HeaderToggleButton in the template; a bare Grid lacks it,
            // and the control throws instead of skipping the part.
            Assert.Throws<NullReferenceException>(() => expander.ApplyTemplate());
        }

        [Fact]
        public void ImagePickerOpensPicksUploadsAndCloses()
        {
            var picker = new ImagePicker.ImagePickerControl();
            var picked = new List<string>();
            picker.ImageSelected += (s, e) => picked.Add(e.Value);
            picker.UpdateLayout();
            var list = Part<ListBox>(picker, "PART_PredefinedImages");
            // The first image is preselected and whatever that raised is discarded, so the check
            // after opening shows that opening clears the selection.
            list.SelectedIndex = 0;
            picked.Clear();

            picker.MouseEnterFromHost(new Point(5, 5));
            Assert.Equal("Opened", State(picker));
            Assert.Equal(-1, list.SelectedIndex);
            ((UIElement)VisualTreeHelper.GetChild(list, 1)).MouseLeftButtonDownFromHost(new Point(1, 1));
            // Pressing the second item container picks images/flowers.png and closes the picker
            // back to Thumbnailed.
            Assert.Equal(new[] { "images/flowers.png" }, picked);
            Assert.Equal("Thumbnailed", State(picker));

            // A press on the closed picker opens it again.
            picker.MouseLeftButtonDownFromHost(new Point(5, 5));
            Assert.Equal("Opened", State(picker));
            // With a chosen path the upload reports only its file name, card.png; after the reset
            // to null the second click adds nothing.
            OpenFileDialog.FileChosenByUser = "/home/user/card.png";
            Click(Part<Button>(picker, "PART_UploadButton"));
            OpenFileDialog.FileChosenByUser = null;
            Click(Part<Button>(picker, "PART_UploadButton"));
            Assert.Equal(new[] { "images/flowers.png", "card.png" }, picked);

            // Entering and then leaving to a point outside the picker closes it with no pick.
            picker.MouseEnterFromHost(new Point(5, 5));
            picker.MouseLeaveFromHost(new Point(500, 5));
            Assert.Equal("Thumbnailed", State(picker));
        }

        [Fact]
        public void ItemPickerOpensPicksAndCloses()
        {
            var picker = new ItemPicker.ItemPickerControl();
            var picked = new List<string>();
            picker.ItemSelected += (s, e) => picked.Add(e.Value);
            picker.UpdateLayout();
            var list = Part<ListBox>(picker, "PART_PredefinedItems");

            // A press opens the picker, and setting the selection both reports the item and closes
            // it.
            picker.MouseLeftButtonDownFromHost(new Point(5, 5));
            Assert.Equal("Opened", State(picker));
            list.SelectedItem = "Best wishes";
            Assert.Equal("Thumbnailed", State(picker));
            // Entering clears the selection, so choosing the same item again is a new change and
            // is reported a second time, as the expected list shows.
            picker.MouseEnterFromHost(new Point(5, 5));
            Assert.Null(list.SelectedItem);
            list.SelectedItem = "Best wishes";
            picker.MouseLeaveFromHost(new Point(500, 5));
            Assert.Equal(new[] { "Best wishes", "Best wishes" }, picked);
            Assert.Equal("Thumbnailed", State(picker));
        }

        [Fact]
        public void TransformItemMovesTurnsAndFollowsItsSize()
        {
            // The rotation centre is half the size: 100 by 50 gives (50, 25).
            var item = new TransformItem.TransformItemControl { Width = 100, Height = 50 };
            item.UpdateLayout();
            var rotation = Part<RotateTransform>(item, "PART_Rotation");
            var translation = Part<TranslateTransform>(item, "PART_Translation");
            Assert.Equal(50, rotation.CenterX);
            Assert.Equal(25, rotation.CenterY);

            // Pressing the translate handle at (10, 10) and moving to (30, 25) moves the item by
            // (20, 15); the move after the release is ignored, so the offset stays.
            Part<Panel>(item, "PART_TranslateControls").MouseLeftButtonDownFromHost(new Point(10, 10));
            item.MouseMoveFromHost(new Point(30, 25));
            item.MouseLeftButtonUpFromHost(new Point(30, 25));
            item.MouseMoveFromHost(new Point(90, 90));
            Assert.Equal(20, translation.X);
            Assert.Equal(15, translation.Y);

            // The centre now sits at (70, 40): a quarter turn around it is about 90 degrees.
            Part<Panel>(item, "PART_RotateControls").MouseLeftButtonDownFromHost(new Point(170, 40));
            // Relative to the centre the pointer goes from (100, 0) to (0, 100); with y growing
            // downward that is a clockwise quarter turn.
            item.MouseMoveFromHost(new Point(70, 140));
            item.MouseLeftButtonUpFromHost(new Point(70, 140));
            Assert.Equal(90, rotation.Angle, 2);
            // Rotating leaves the translation unchanged.
            Assert.Equal(20, translation.X);

            item.Width = 200;
            item.UpdateLayout();
            // Doubling the width moves the centre to 100 once layout runs again.
            Assert.Equal(100, rotation.CenterX);
        }

        [Fact]
        public void WaitCursorFollowsVisibilityOnTheNextLayoutUpdate()
        {
            var cursor = new WaitCursor.WaitCursorControl();
            var changed = new List<string>();
            cursor.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            // The wait cursor is already set on a new control, before any layout.
            Assert.Same(System.Windows.Input.Cursors.Wait, cursor.Cursor);
            cursor.UpdateLayout();
            Assert.Null(State(cursor));

            // Setting Visibility alone changes no state; the state catches up on the next
            // UpdateLayout.
            cursor.Visibility = Visibility.Collapsed;
            Assert.Null(State(cursor));
            cursor.UpdateLayout();
            Assert.Equal("Collapsed", State(cursor));
            cursor.Visibility = Visibility.Visible;
            cursor.UpdateLayout();
            Assert.Equal("Visible", State(cursor));

            cursor.Text = "Saving";
            // Only Text raises PropertyChanged; the Visibility changes above added nothing to the
            // list.
            Assert.Equal(new[] { "Text" }, changed);
        }
    }
}
