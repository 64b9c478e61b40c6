namespace GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl {
    using System;
    
    /// <summary>
    /// This class is to create a storyboard with animations.
    /// The storyboard is used to move items acrosss the screen with animations for transform and rotate.
    /// </summary>
    public class StoryboardFactory {
        
        /// <summary>
        /// Creates and adds an storyboard with animations to the grids resources.
        /// </summary>
        public global::System.Windows.Media.Animation.Storyboard CreateStoryboardAddItToGrid(global::System.Windows.Controls.UserControl item, global::System.Windows.Controls.Grid grid) {
            // Calculate how much we should animate for this item
            double yStopPosition = this.GetYStopPosition(grid);
            // Duration follows the travel distance, so taller grids give longer falls at a similar
            // pace. Example: height 400 gives a stop at 600, which is 6 s at 100 px/s and 10 s at
            // 60 px/s, so 6 to 9 s is picked.
            global::System.Windows.Duration duration = this.GetDuration(yStopPosition);
            // Both animations share one duration, so the fall and the turn end together.
            global::System.Windows.Media.Animation.DoubleAnimation doubleAnimationY = this.GetDoubleAnimationY(yStopPosition, duration); //the worker who moves it.
            // Neither animation sets From, so each starts at the property's current value.
            global::System.Windows.Media.Animation.DoubleAnimation doubleAnimationAngle = this.GetDoubleAnimationAngle(duration); //the worker who rotates it.
            // The property paths depend on where Rotate and Translate sit in the item's
            // TransformGroup.
            this.BuildStoryboardAnimation(doubleAnimationY, doubleAnimationAngle, item);
            // Create the storyboard that manages the animation
            global::System.Windows.Media.Animation.Storyboard storyboard = this.CreateStoryboardAndAddAnimation(duration, doubleAnimationY, doubleAnimationAngle);
            // item.Name is the resource key, and Resources.Add throws on a duplicate key. That is
            // why ItemFactory gives each item a new Guid as its name.
            this.SetStoryboardToGrid(item.Name, grid, storyboard); //The storyboard might be used for later modifications. Use it grid resources with item name as key.
            return storyboard;
        }
        
        /// <summary>
        /// Create a rotation animation for the item.
        /// </summary>
        private global::System.Windows.Media.Animation.DoubleAnimation GetDoubleAnimationAngle(global::System.Windows.Duration duration) {
            global::System.Windows.Media.Animation.DoubleAnimation animation = this.CreateDoubleAnimation(duration);
            // The end angle is a fresh random value, independent of the start angle ItemFactory
            // set.
            animation.To = GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl.RandomService.GetRandomAngle();
            return animation;
        }
        
        /// <summary>
        /// Create a item transform animation for the item.
        /// </summary>
        private global::System.Windows.Media.Animation.DoubleAnimation GetDoubleAnimationY(double yStopPosition, global::System.Windows.Duration duration) {
            global::System.Windows.Media.Animation.DoubleAnimation animation = this.CreateDoubleAnimation(duration);
            animation.To = yStopPosition;
            return animation;
        }
        
        /// <summary>
        /// Get the stop position for this object based on the grids height.
        /// </summary>
        /// <returns>Return the grids actual height plus 200.</returns>
        private double GetYStopPosition(global::System.Windows.Controls.Grid grid) {
            // The extra 200 moves items past the bottom of the grid, e.g. height 400 gives a stop
            // at 600.
            return grid.ActualHeight + 200d;
        }
        
        /// <summary>
        /// Get the duration for this object, based on the stop position (or height of the grid).
        /// </summary>
        /// <param name="yStopPosition">Position to stop.</param>
        /// <returns>Returns an random Duration from the calculated yStopPosition using the Settings MaxPixelSecund and MinPixelSecund</returns>
        private global::System.Windows.Duration GetDuration(double yStopPosition) {
            int maxPixelsPerSecund = GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl.Settings.MaxPixelSecund;
            int minPixelsPerSecund = GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl.Settings.MinPixelSecund;
            // Dividing by the higher speed gives the shorter time, so the maximum speed sets the
            // minimum duration.
            double minDuration = yStopPosition / maxPixelsPerSecund;
            double maxDuration = yStopPosition / minPixelsPerSecund;
            // A zero speed setting makes the division infinite, and Convert.ToInt32 then throws
            // OverflowException. MinPixelSecund above MaxPixelSecund crosses the bounds, and
            // Random.Next throws.
            return new System.Windows.Duration(System.TimeSpan.FromSeconds(RandomService.RandomDuration(minDuration, maxDuration)));
        }

        /// <summary>
        ///     Adds the storyboard animation to the grid.
        /// </summary>
        /// <param name="name">a name to identify it.</param>
        /// <param name="gridLayout">the grid to add it to.</param>
        /// <param name="storyboard">the storyboard to add.</param>
        private void SetStoryboardToGrid(string name, global::System.Windows.Controls.Grid gridLayout, global::System.Windows.Media.Animation.Storyboard storyboard) {
            // The grid keeps one storyboard entry per item, keyed by that item's name.
            gridLayout.Resources.Add(name, storyboard);
        }
        
        /// <summary>
        /// Create a animation
        /// </summary>
        /// <param name="duration"> A Duration object. See: System.Windows.Duration duration = new System.Windows.Duration(TimeSpan(duration)); </param>
        /// <returns>An initialized DoubleAnimation for transformation, rotation or size.</returns>
        private global::System.Windows.Media.Animation.DoubleAnimation CreateDoubleAnimation(System.Windows.Duration duration) {
            global::System.Windows.Media.Animation.DoubleAnimation animation = new global::System.Windows.Media.Animation.DoubleAnimation();
            // Configure the animation
            animation.Duration = duration; // Speed
            return animation;
        }
        
        /// <summary>
        ///     Adds the animations to the storyboard.
        /// </summary>
        /// <param name="duration">the total speed to animate.</param>
        /// <param name="doubleAnimationY">the animation on Y (transform) to add.</param>
        /// <param name="doubleAnimationAngle">the animation for the rotation to add.</param>
        private global::System.Windows.Media.Animation.Storyboard CreateStoryboardAndAddAnimation(System.Windows.Duration duration, System.Windows.Media.Animation.DoubleAnimation doubleAnimationY, System.Windows.Media.Animation.DoubleAnimation doubleAnimationAngle) {
            global::System.Windows.Media.Animation.Storyboard storyboard = new global::System.Windows.Media.Animation.Storyboard();
            // The storyboard lasts exactly as long as its children, so each repeat starts when
            // both animations finish.
            storyboard.Duration = duration;
            storyboard.Children.Add(doubleAnimationY);
            storyboard.Children.Add(doubleAnimationAngle);
            return storyboard;
        }
        
        /// <summary>
        ///     Builds the animation so that the storyboard can use the animations.
        /// </summary>
        /// <param name="doubleAnimationY">the animation (transform).</param>
        /// <param name="doubleAnimationAngle">the animation (rotation).</param>
        /// <param name="item">the UIElement to animate.</param>
        private void BuildStoryboardAnimation(global::System.Windows.Media.Animation.DoubleAnimation doubleAnimationY, global::System.Windows.Media.Animation.DoubleAnimation doubleAnimationAngle, global::System.Windows.Controls.UserControl item) {
            // Indexes are looked up by type instead of being fixed, so the paths follow
            // ItemFactory's order of Scale, Rotate, Translate, giving 1 and 2.
            int angleIndex = this.GetIndexOfTransformType(item, typeof(global::System.Windows.Media.RotateTransform));
            int translateYIndex = this.GetIndexOfTransformType(item, typeof(global::System.Windows.Media.TranslateTransform));
            // Example: with ItemFactory's group this yields
            // "(UIElement.RenderTransform).(TransformGroup.Children)[2].(TranslateTransform.Y)".
            string storyBoardPathForTransformY = "(UIElement.RenderTransform).(TransformGroup.Children)[" + translateYIndex + "].(TranslateTransform.Y)";
            string storyBoardPathForRotate = "(UIElement.RenderTransform).(TransformGroup.Children)[" + angleIndex + "].(RotateTransform.Angle)";
            global::System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimationY, item);
            global::System.Windows.Media.Animation.Storyboard.SetTarget(doubleAnimationAngle, item);
            global::System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimationY, new global::System.Windows.PropertyPath(storyBoardPathForTransformY));
            global::System.Windows.Media.Animation.Storyboard.SetTargetProperty(doubleAnimationAngle, new global::System.Windows.PropertyPath(storyBoardPathForRotate));
        }

        /// <summary>
        ///     Gets the index of a transform in the items TranformGroup.
        /// </summary>
        /// <param name="item">the item that includes a TransformGroup.</param>
        /// <param name="transform">the type of Transform we are looking for in the TransformGroup.</param>
        /// <returns>the index or -1 if not found.</returns>
        private int GetIndexOfTransformType(global::System.Windows.Controls.UserControl item, global::System.Type transform) {
            int i = 0;
            // Throws InvalidCastException if the item's RenderTransform is not a TransformGroup,
            // and NullReferenceException if it is null.
            foreach (global::System.Windows.Media.Transform trans in ((global::System.Windows.Media.TransformGroup)(item.RenderTransform)).Children) {
                // Matches the exact type only, and the first match wins.
                if (trans.GetType() == transform) {
                    return i;
                }
                i++;
            }
            return -1;
        }
    }
}
