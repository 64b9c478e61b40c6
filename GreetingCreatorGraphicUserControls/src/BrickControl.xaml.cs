/*
 * Loads the brick drawing's XAML into this UserControl when it is constructed, and exposes the
 * drawing's named grid, canvases, paths and rectangle as fields that code can reach.
 */
namespace GreetingCreatorGraphicUserControls {
    public class BrickControl : global::System.Windows.Controls.UserControl {
        internal global::System.Windows.Controls.Grid LayoutRoot;
        internal global::System.Windows.Controls.Canvas Brick;
        internal global::System.Windows.Controls.Canvas Group;
        internal global::System.Windows.Shapes.Path Path;
        internal global::System.Windows.Shapes.Path Path_0;
        internal global::System.Windows.Shapes.Rectangle Rectangle;
        internal global::System.Windows.Shapes.Path Path_1;
        internal global::System.Windows.Shapes.Path Path_2;
        bool _contentLoaded;
        /// <summary>
        /// Construction only loads the markup, so every named field is set once the constructor
        /// returns.
        /// </summary>
        public BrickControl() {
            this.InitializeComponent();
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorGraphicUserControls;component/BrickControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.Brick = ((global::System.Windows.Controls.Canvas)(this.FindName("Brick")));
            this.Group = ((global::System.Windows.Controls.Canvas)(this.FindName("Group")));
            this.Path = ((global::System.Windows.Shapes.Path)(this.FindName("Path")));
            this.Path_0 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_0")));
            this.Rectangle = ((global::System.Windows.Shapes.Rectangle)(this.FindName("Rectangle")));
            this.Path_1 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_1")));
            this.Path_2 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_2")));
        }
    }
}
