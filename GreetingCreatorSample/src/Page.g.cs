namespace GreetingCreatorSample {
    
    
    public partial class Page : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::ImagePicker.ImagePickerControl imagePicker;
        
        internal global::GreetingCreator.GreetingCreatorControl greetingCreator;
        
        internal global::System.Windows.Controls.ListBox wordListBox;
        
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
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/GreetingCreatorSample;component/Page.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.imagePicker = ((global::ImagePicker.ImagePickerControl)(this.FindName("imagePicker")));
            this.greetingCreator = ((global::GreetingCreator.GreetingCreatorControl)(this.FindName("greetingCreator")));
            this.wordListBox = ((global::System.Windows.Controls.ListBox)(this.FindName("wordListBox")));
        }
    }
}
