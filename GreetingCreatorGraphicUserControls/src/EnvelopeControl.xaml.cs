/*
 * Builds the envelope drawing from its XAML resource when constructed and binds each named
 * element, from the root grid down to the single paths, to the field of the same name.
 */
namespace GreetingCreatorGraphicUserControls {
    public class EnvelopeControl : global::System.Windows.Controls.UserControl {
        internal global::System.Windows.Controls.Grid LayoutRoot;
        internal global::System.Windows.Controls.Canvas Envelope;
        internal global::System.Windows.Controls.Canvas Group;
        internal global::System.Windows.Shapes.Path Path;
        internal global::System.Windows.Shapes.Path Path_0;
        internal global::System.Windows.Shapes.Path Path_1;
        internal global::System.Windows.Shapes.Path Path_2;
        internal global::System.Windows.Shapes.Path Path_3;
        internal global::System.Windows.Shapes.Path Path_4;
        internal global::System.Windows.Shapes.Path Line;
        internal global::System.Windows.Shapes.Path Line_5;
        internal global::System.Windows.Shapes.Path Path_6;
        bool _contentLoaded;
        public EnvelopeControl() {
            this.InitializeComponent();
        }
        /// <summary>
        /// Each FindName result is cast to the field's declared type, so an element retyped in the
        /// XAML makes the cast throw, and one renamed leaves its field null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorGraphicUserControls;component/EnvelopeControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.Envelope = ((global::System.Windows.Controls.Canvas)(this.FindName("Envelope")));
            this.Group = ((global::System.Windows.Controls.Canvas)(this.FindName("Group")));
            this.Path = ((global::System.Windows.Shapes.Path)(this.FindName("Path")));
            this.Path_0 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_0")));
            this.Path_1 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_1")));
            this.Path_2 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_2")));
            this.Path_3 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_3")));
            this.Path_4 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_4")));
            this.Line = ((global::System.Windows.Shapes.Path)(this.FindName("Line")));
            this.Line_5 = ((global::System.Windows.Shapes.Path)(this.FindName("Line_5")));
            this.Path_6 = ((global::System.Windows.Shapes.Path)(this.FindName("Path_6")));
        }
    }
}
