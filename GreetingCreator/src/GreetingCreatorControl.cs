/*
 * Keeps a list of media elements and hands it to the template's PART_MediaElements list as its
 * items source, and maps IsReadOnly onto the Editable and ReadOnly visual states. AddMediaElement
 * fills the list, and OnApplyTemplate connects it. The list exists from construction, so elements
 * can be added before or after the template is applied. The visual state is set again whenever the
 * template is applied or IsReadOnly changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using GreetingCreator.GreetingServiceReference;

namespace GreetingCreator {
    /// <summary>
    /// Shows the greeting's media elements in its MediaElementListBox part. The template must contain
    /// that part, or OnApplyTemplate throws.
    /// </summary>
    [TemplatePart(Name = "PART_MediaElements", Type = typeof(MediaElementListBox))]
    [TemplateVisualState(Name = "Editable", GroupName = "EditStates")]
    [TemplateVisualState(Name = "ReadOnly", GroupName = "EditStates")]
    public class GreetingCreatorControl : Control {

        /// <summary>
        /// Created once and never replaced, so elements added before OnApplyTemplate are already in
        /// the collection when it becomes the ItemsSource.
        /// </summary>
        ObservableCollection<MediaElementData> _mediaElements = new ObservableCollection<MediaElementData>();
        MediaElementListBox _mediaElementList = null;

        public GreetingCreatorControl() {
            // Selects the Style in generic.xaml whose template must supply PART_MediaElements.
            DefaultStyleKey = typeof(GreetingCreatorControl);
        }

        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool),
            typeof(GreetingCreatorControl), new PropertyMetadata(OnIsReadOnlyPropertyChanged));
        private static void OnIsReadOnlyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            GreetingCreatorControl control = sender as GreetingCreatorControl;
            if (control != null) {
                // Before a template is applied there is no template root, so the state change has
                // no effect. OnApplyTemplate calls UpdateState again to catch up.
                control.UpdateState();
            }
        }

        public override void OnApplyTemplate() {
            _mediaElementList = GetTemplateChild("PART_MediaElements") as MediaElementListBox;
            if (_mediaElementList == null) {
                throw new NullReferenceException("Could not find templated PART: PART_MediaElements");
            }
            _mediaElementList.ItemsSource = _mediaElements;
            UpdateState();

            base.OnApplyTemplate();
        }

        private void UpdateState() {
            VisualStateManager.GoToState(this, IsReadOnly ? "ReadOnly" : "Editable", true);
        }

        /// <summary>
        /// Adds a media element that shows the value with the named template, and returns it so the
        /// caller can place it.
        /// </summary>
        public MediaElementData AddMediaElement(string value, string templateName) {
            MediaElementData element = new MediaElementData();
            element.Value = value;
            element.TemplateName = templateName;
            // The collection raises change notifications, so a list bound to it by OnApplyTemplate
            // shows the new element without further calls.
            _mediaElements.Add(element);
            return element;
        }
    }
}
