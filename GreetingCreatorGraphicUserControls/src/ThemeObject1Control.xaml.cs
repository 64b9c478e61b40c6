/*
 * The second falling background drawing, built from its XAML when constructed. ItemFactory creates
 * it when RandomNumber(0, 2) returns 1. With the 30 items that OnLoaded starts, roughly half are
 * of this kind. InitializeComponent binds its named root grid, its two canvases and its
 * twenty-three paths to fields, and each path is looked up by the name it has in the markup.
 */
namespace GreetingCreatorGraphicUserControls {
    
    /// <summary>
    /// This class is an UserControl used for background animation.
    /// </summary>
    public class ThemeObject1Control : global::System.Windows.Controls.UserControl {
        /// <summary>
        /// This is the drawing's own grid. It is not the BackgroundAnimationControl grid that the
        /// item is added to as a child.
        /// </summary>
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.Canvas ThemeObject1;
        
        internal global::System.Windows.Controls.Canvas Group;
        
        internal global::System.Windows.Shapes.Path Path;
        
        internal global::System.Windows.Shapes.Path Path_0;
        
        internal global::System.Windows.Shapes.Path Path_1;
        
        internal global::System.Windows.Shapes.Path Path_2;
        
        internal global::System.Windows.Shapes.Path Path_3;
        
        internal global::System.Windows.Shapes.Path Path_4;
        
        internal global::System.Windows.Shapes.Path Path_5;
        
        internal global::System.Windows.Shapes.Path Path_6;
        
        internal global::System.Windows.Shapes.Path Path_7;
        
        internal global::System.Windows.Shapes.Path Path_8;
        
        internal global::System.Windows.Shapes.Path Path_9;
        
        internal global::System.Windows.Shapes.Path Path_10;
        
        internal global::System.Windows.Shapes.Path Path_11;
        
        internal global::System.Windows.Shapes.Path Path_12;
        
        internal global::System.Windows.Shapes.Path Path_13;
        
        internal global::System.Windows.Shapes.Path Path_14;
        
        internal global::System.Windows.Shapes.Path Path_15;
        
        internal global::System.Windows.Shapes.Path Path_16;
        
        internal global::System.Windows.Shapes.Path Path_17;
        
        internal global::System.Windows.Shapes.Path Path_18;
        
        internal global::System.Windows.Shapes.Path Path_19;
        
        internal global::System.Windows.Shapes.Path Path_20;
        
        internal global::System.Windows.Shapes.Path Path_21;
        
        /// <summary>
        /// Set on the first load so that a repeated InitializeComponent call returns without
        /// loading the XAML again.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorGraphicUserControls;component/ThemeObject1Control.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.ThemeObject1 = ((global::System.Windows.Controls.Canvas)(this.FindName("ThemeObject1")));
            this.Group = ((global::System.Windows.Controls.Canvas)(this.FindName("Group")));
            this.Path = ((global::System.Windows.Shapes.Path)(this.FindName("Path")));
            this.Path_0 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_0")));
            this.Path_1 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_1")));
            this.Path_2 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_2")));
            this.Path_3 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_3")));
            this.Path_4 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_4")));
            this.Path_5 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_5")));
            this.Path_6 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_6")));
            this.Path_7 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_7")));
            this.Path_8 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_8")));
            this.Path_9 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_9")));
            this.Path_10 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_10")));
            this.Path_11 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_11")));
            this.Path_12 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_12")));
            this.Path_13 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_13")));
            this.Path_14 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_14")));
            this.Path_15 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_15")));
            this.Path_16 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_16")));
            this.Path_17 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_17")));
            this.Path_18 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_18")));
            this.Path_19 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_19")));
            this.Path_20 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_20")));
            this.Path_21 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_21")));
        }
        
        /// <summary>
        /// Construction runs before ItemFactory sets Name to a new GUID. StoryboardFactory later
        /// uses that GUID as the key of the item's storyboard in the host grid's resources, so a
        /// clash there would make Resources.Add throw.
        /// </summary>
        public ThemeObject1Control() {
            this.InitializeComponent();
        }
    }
}
