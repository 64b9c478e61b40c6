/*
 * One of the two drawings used as falling background items. ItemFactory creates this one when
 * RandomService.RandomNumber(0, 2) returns 0. It then replaces the control's Name with a GUID and
 * sets its RenderTransform, Margin and Opacity, so any transform set in this control's own XAML is
 * replaced.
 */
namespace GreetingCreatorGraphicUserControls {
    public class ThemeObject0Control : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.Canvas ThemeObject0;
        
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
        
        /// <summary>
        /// Guards InitializeComponent so that the XAML is loaded into an instance no more than
        /// once.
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
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorGraphicUserControls;component/ThemeObject0Control.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.ThemeObject0 = ((global::System.Windows.Controls.Canvas)(this.FindName("ThemeObject0")));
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
        }
        
        /// <summary>
        /// Loads the markup first, so the named fields are already set when ItemFactory renames the
        /// control and gives it its transform.
        /// </summary>
        public ThemeObject0Control() {
            this.InitializeComponent();
        }
    }
}
