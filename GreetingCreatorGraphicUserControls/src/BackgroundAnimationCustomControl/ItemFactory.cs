namespace GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl {
    using System;
    
    /// <summary>
    /// This class is to create UIElements with transformations that should be moved and rotated over a grid.
    /// </summary>
    public class ItemFactory {
        
        /// <summary>
        /// Creates and sets a randomw position for the UIElement relative the grid.
        /// </summary>
        /// <param name="grid">The grid is used as a reference for the UIElements position on the screen.</param>
        /// <returns>Returns an UIElement with transformations.</returns>
        /// <exception cref="ArgumentNullException">
        /// Thrown when input parameter grid is null.
        /// </exception>
        public global::System.Windows.Controls.UserControl CreateItem(global::System.Windows.Controls.Grid grid) {
            if (grid == null) {
                throw new global::System.ArgumentNullException("Input parameter grid cannot be null!");
            }
            global::System.Windows.Controls.UserControl item = this.InternalCreateItem();
            // The Guid name is unique, and StoryboardFactory uses it as the resource key; a
            // repeated name would make Resources.Add throw.
            item.Name = System.Guid.NewGuid().ToString();
            // StoryboardFactory relies on this group to hold a RotateTransform and a
            // TranslateTransform.
            item.RenderTransform = this.CreateTransformGroupForItem();
            this.SetRandomItemStartPosition(item, grid.ActualWidth);
            // Next(3, 9) gives 3 to 8, so opacity runs from 0.3 to 0.8 in steps of 0.1. Invariant
            // culture keeps the decimal point valid in any locale.
            item.Opacity = double.Parse("0." + RandomService.RandomNumber(3, 9), System.Globalization.CultureInfo.InvariantCulture);
            return item;
        }
        
        /// <summary>
        ///     Select randomly an diffrent number of UIElements to create.
        /// </summary>
        /// <returns>A UIElement.</returns>
        private global::System.Windows.Controls.UserControl InternalCreateItem() {
            // The upper bound is exclusive, giving 0 or 1 and an even split between the two
            // decorations.
            int result = RandomService.RandomNumber(0, 2);
            if (result == 0) {
                return new ThemeObject0Control();
            }
            else {
                return new ThemeObject1Control();
            }
        }
        
        /// <summary>
        /// Create a transform group with transformations.
        /// </summary>
        /// <returns>A TransformGroup with Scale, Rotaion and Translate settings for an UIElement.</returns>
        private global::System.Windows.Media.TransformGroup CreateTransformGroupForItem() {
            double sizeRatio = RandomService.GetValidRandomObjectScaleSize();
            global::System.Windows.Media.TransformGroup transformGroup = new global::System.Windows.Media.TransformGroup();
            // A scale of 0.06 to 0.199 shrinks the drawing to a small decoration.
            transformGroup.Children.Add(new global::System.Windows.Media.ScaleTransform {
                        ScaleX = sizeRatio, 
                        ScaleY = sizeRatio});
            transformGroup.Children.Add(new global::System.Windows.Media.RotateTransform {
                        // CenterX is 0 to 79 and CenterY stays 0, so the item turns about a point
                        // on its top edge.
                        CenterX = RandomService.GetRandomCenterX(), 
                        Angle = RandomService.GetRandomAngle()});
            // Starts at zero; StoryboardFactory animates its Y.
            transformGroup.Children.Add(new global::System.Windows.Media.TranslateTransform());
            return transformGroup;
        }
        
        /// <summary>
        ///     Sets the UIElements position on the screen. 
        /// It will however change the Margin of the UIElement.
        /// </summary>
        /// <param name="item">The UIElement to set the position on.</param>
        /// <param name="gridWidth">The grids width used as reference for how wide the UIElement can move.</param>
        private void SetRandomItemStartPosition(global::System.Windows.Controls.UserControl item, double gridWidth) {
            // Random.Next needs ints, so the width is rounded to a whole number. A width of 0, as
            // before layout, puts every item at left margin 0.
            int convertedWidth = System.Convert.ToInt32(gridWidth); //Some stupid converting has to be done.
            int rangeMinimum = 0;
            int yMaxMinValue = -150;
            // The left margin is 0 to width minus 1 and the top margin is -150 to -1, so items
            // start at or above the top edge.
            item.Margin = new global::System.Windows.Thickness(RandomService.RandomNumber(rangeMinimum, convertedWidth), RandomService.RandomNumber(yMaxMinValue, 0), rangeMinimum, rangeMinimum);
        }
    }
}
