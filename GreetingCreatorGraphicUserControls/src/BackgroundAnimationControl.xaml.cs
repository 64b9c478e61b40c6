namespace GreetingCreatorGraphicUserControls {
    
    
    /// <summary>
    /// A UserControl with background animation.
    /// </summary>
    public class BackgroundAnimationControl : global::System.Windows.Controls.UserControl {
        /// <summary>
        /// The maximum number of items showed.
        /// </summary>
        private int _maxAnimatedItems;
        
        /// <summary>
        /// Indicates if the items are created.
        /// </summary>
        private bool itemCreated = false;
        
        /// <summary>
        /// Holds every animated item and, in its resources, each item's storyboard. Its clip keeps
        /// items that start above the panel or fall below it from drawing outside it.
        /// </summary>
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// A new instance.
        /// </summary>
        public BackgroundAnimationControl() {
            this.InitializeComponent();
            // Items are sized and placed from LayoutRoot's actual width and height. These are only
            // known after layout, so creation waits for Loaded instead of running in the
            // constructor.
            this.Loaded += OnLoaded;
        }
        
        /// <summary>
        /// This must be called for the animation to occur.
        /// </summary>
        /// <param name="maxAnimatedItems">The number of items to be shown.</param>
        public void StartAnimation(int maxAnimatedItems) {
            // The count is stored even when items already exist. A later call with another number
            // adds or removes nothing and only refreshes the clip.
            _maxAnimatedItems = maxAnimatedItems;
            this.SetClipToLayoutRootGrid();
            // Without this guard, each call would add another full set of items and another set of
            // storyboard resources.
            if (!itemCreated) {
                this.CreateAllItemsAddItToGridAndStartAnimation(_maxAnimatedItems);
            }
        }
        
        /// <summary>
        /// Handles the total control loaded event.
        /// Sets the eventhandler on size changes on the layout grid.
        /// Starts the animation.
        /// </summary>
        private void OnLoaded(object sender, global::System.Windows.RoutedEventArgs e) {
            // The clip is a fixed rectangle. It must be rebuilt on every resize, or items would be
            // cut at the old size.
            this.LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;
            // Creates 30 items on load. If StartAnimation already ran, this only stores 30 and
            // refreshes the clip.
            this.StartAnimation(30);

        }
        
        /// <summary>
        /// Handles the size changed, to set the clip of new size for the layoutgrid (LayoutRoot) in this control.
        /// LayoutRoot cannot be null.
        /// </summary>
        private void LayoutRoot_SizeChanged(object sender, global::System.Windows.SizeChangedEventArgs e) {
            this.SetClipToLayoutRootGrid();
        }
        
        /// <summary>
        /// Sets the clip to the layout grid.
        /// </summary>
        private void SetClipToLayoutRootGrid() {
            this.LayoutRoot.Clip = this.BuildRectangleGeometry();
        }
        
        /// <summary>
        /// Build a geometry shape for the whole size of the ActualWidth and ActualHeight of the grid.
        /// Used to clip the controls within the parrent control.
        /// </summary>
        private global::System.Windows.Media.Geometry BuildRectangleGeometry() {
            global::System.Windows.Media.RectangleGeometry geometry = new global::System.Windows.Media.RectangleGeometry();
            // Actual sizes are 0 before layout, which gives an empty clip that hides everything
            // until SizeChanged rebuilds it.
            geometry.Rect = new global::System.Windows.Rect(0, 0, this.LayoutRoot.ActualWidth, this.LayoutRoot.ActualHeight);
            return geometry;
        }
        
        /// <summary>
        /// Creates all items, adds it to the grid, and start the animation for each item.
        /// </summary>
        /// <param name="maxAnimatedItems">min value for max animated items is "1".</param>
        private void CreateAllItemsAddItToGridAndStartAnimation(int maxAnimatedItems) {
            // A count of zero or less creates nothing but still marks the items as created.
            for (int i = 0; i < maxAnimatedItems; i++) {
                global::System.Windows.Controls.UserControl item = this.CreateItem();
                this.AddItemToGrid(item);
                this.StartAnimationForItem(item);
            }
            itemCreated = true;
        }
        
        /// <summary>
        /// Create an item.
        /// </summary>
        /// <returns>Retruns an UserControl used for arbitrary controls.</returns>
        private global::System.Windows.Controls.UserControl CreateItem() {
            // A new factory is made per item; all randomness comes from the shared static
            // generator in RandomService.
            return new global::GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl.ItemFactory().CreateItem(LayoutRoot);
        }
        
        /// <summary>
        /// Start an animation for the item.
        /// </summary>
        private void StartAnimationForItem(global::System.Windows.Controls.UserControl item) {
            global::GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl.StoryboardFactory storyboardFactory = new global::GreetingCreatorGraphicUserControls.BackgroundAnimationCustomControl.StoryboardFactory();
            global::System.Windows.Media.Animation.Storyboard storyboard = storyboardFactory.CreateStoryboardAddItToGrid(item, LayoutRoot);
            BeginAnimationAndLoopForEver(storyboard);
        }
        
        /// <summary>
        /// Start the animation on the storyboard and set the animation to repeat forever.
        /// </summary>
        private void BeginAnimationAndLoopForEver(global::System.Windows.Media.Animation.Storyboard storyboard) {
            storyboard.RepeatBehavior = global::System.Windows.Media.Animation.RepeatBehavior.Forever;
            storyboard.Begin();
        }
        
        /// <summary>
        /// Add an UIElement to the grid.
        /// </summary>
        /// <param name="item">An UIElement to be added to the grid.</param>
        private void AddItemToGrid(global::System.Windows.UIElement item) {
            this.LayoutRoot.Children.Add(item);
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorGraphicUserControls;component/BackgroundAnimationCustomControl/BackgroundAnimationControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
        }
    }
}
