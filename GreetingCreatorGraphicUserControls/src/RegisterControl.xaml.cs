/*
 * Loads the register drawing's XAML when constructed and keeps its root grid, its canvas, two
 * rectangles, one text block and thirteen paths as fields named after their XAML names.
 */
namespace GreetingCreatorGraphicUserControls {
    public class RegisterControl : global::System.Windows.Controls.UserControl {
        internal global::System.Windows.Controls.Grid LayoutRoot;
        internal global::System.Windows.Controls.Canvas Register;
        internal global::System.Windows.Shapes.Rectangle Rectangle;
        internal global::System.Windows.Shapes.Rectangle Rectangle_0;
        internal global::System.Windows.Controls.TextBlock TextBlock;
        internal global::System.Windows.Shapes.Path Path;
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
        /// <summary>
        /// Set on the first InitializeComponent call so that any later call returns at once and the
        /// markup is never loaded twice into the same instance.
        /// </summary>
        bool _contentLoaded;
        public RegisterControl() {
            this.InitializeComponent();
        }
        /// <summary>
        /// LoadComponent resolves the relative component URI inside this assembly. FindName then
        /// looks up each element by its name, and the cast requires the element in the XAML to have
        /// the field's type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorGraphicUserControls;component/RegisterControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.Register = ((global::System.Windows.Controls.Canvas)(this.FindName("Register")));
            this.Rectangle = ((global::System.Windows.Shapes.Rectangle)(this.FindName("Rectangle")));
            this.Rectangle_0 = ((global::System.Windows.Shapes.Rectangle)(this.FindName("Rectangle_0")));
            this.TextBlock = ((global::System.Windows.Controls.TextBlock)(this.FindName("TextBlock")));
            this.Path = ((global::System.Windows.Shapes.Path)(this.FindName("Path")));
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
        }
    }
}
