using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Expander {
    /// <summary>
    /// The template must contain a ToggleButton with this name, or OnApplyTemplate throws.
    /// </summary>
    [TemplatePart(Name = "PART_HeaderToggleButton", Type = typeof(ToggleButton))]
    [TemplateVisualState(Name = "Collapsed", GroupName = "PresentationStates")]
    [TemplateVisualState(Name = "Expanded", GroupName = "PresentationStates")]
    public class ExpanderControl : ContentControl, INotifyPropertyChanged {
        // Events
        public event EventHandler<EventArgs> Expanded = delegate { };
        /// <summary>
        /// Starting each event with an empty delegate keeps it non-null, so it can be raised
        /// without a null check.
        /// </summary>
        public event EventHandler<EventArgs> Collapsed = delegate { };

        // Member Vars
        private ToggleButton _headerButton = null;

        public ExpanderControl() {
            // Specify key to type mapping in code (so we don't have to in Generic.xaml)
            this.DefaultStyleKey = typeof(ExpanderControl);
        }

        // INotifyPropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        // INotifyPropertyChanged Handler
        private void NotifyPropertyChanged(String info) {
            PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        //// Header
        public Object Header {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        /// <summary>
        /// The metadata gives no default value, so Header starts out null.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(Object),
            typeof(ExpanderControl), new PropertyMetadata(OnHeaderPropertyChanged));
        private static void OnHeaderPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // The cast guards against the callback being invoked for a different type of sender.
            ExpanderControl control = sender as ExpanderControl;
            if (control != null) {
                // Header changes made before the template is applied neither reach the button nor
                // raise PropertyChanged; OnApplyTemplate copies the current Header onto the button
                // afterwards.
                if (control._headerButton != null) {
                    // Change content of our button to our new header object
                    control._headerButton.Content = e.NewValue;
                    control.NotifyPropertyChanged("Header");
                }
            }
        }

        public override void OnApplyTemplate() {
            // Get our template parts from the template
            _headerButton = this.GetTemplateChild("PART_HeaderToggleButton") as ToggleButton;

            // Validate them!
            if (_headerButton == null)
                throw new NullReferenceException("Could not find templated PART: PART_HeaderToggleButton");

            // Set their content
            _headerButton.Content = this.Header;

            // Now hook up needed events from those items
            _headerButton.Checked += OnHeaderButtonChecked;
            _headerButton.Unchecked += OnHeaderButtonUnchecked;
        }

        private void OnHeaderButtonUnchecked(object sender, RoutedEventArgs e) {
            // Update States
            VisualStateManager.GoToState(this, "Collapsed", true);

            // Fire our collapsed event
            OnCollapsed();
        }

        /// <summary>
        /// Checking the button expands the control and unchecking it collapses it, so the visual
        /// state follows the button's IsChecked.
        /// </summary>
        private void OnHeaderButtonChecked(object sender, RoutedEventArgs e) {
            // Update States
            VisualStateManager.GoToState(this, "Expanded", true);

            // Fire our expanded event
            OnExpanded();
        }

        protected void OnExpanded() {
            // Notify our subscribers
            Expanded(this, EventArgs.Empty);
        }

        protected void OnCollapsed() {
            // Notify our subscribers
            Collapsed(this, EventArgs.Empty);
        }
    }
}
