/*
 * Shows an image picker whose template holds a list of predefined image names and an upload
 * button, and raises ImageSelected with the chosen name as a string. Pointer entry or a left click
 * moves it to the Opened visual state. Leaving it, picking a list item or closing the upload
 * dialog returns it to Thumbnailed. OnApplyTemplate fetches and wires both template parts, and
 * Show relies on the list it stores.
 */
namespace ImagePicker
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    [TemplatePart(Name = "PART_UploadButton", Type = typeof(System.Windows.Controls.Button))]
    [TemplatePart(Name = "PART_PredefinedImages", Type = typeof(System.Windows.Controls.ListBox))]
    [TemplateVisualState(Name = "Thumbnailed", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Opened", GroupName = "CommonStates")]
    public class ImagePickerControl : System.Windows.Controls.Control
    {
        public event EventHandler<StringEventArgs> ImageSelected;

        private ListBox _predefinedImages = null;
        private Button _uploadButton = null;

        public ImagePickerControl()
        {
            // Makes the control load its default style, and with it the template holding both
            // named parts, keyed by this type.
            this.DefaultStyleKey = typeof(ImagePickerControl);

            this.Initialize();
        }

        private void Initialize()
        {
            this.MouseLeftButtonDown += new MouseButtonEventHandler(OnMouseLeftButtonDown);
            this.MouseEnter += new MouseEventHandler(OnMouseEnter);
            this.MouseLeave += new MouseEventHandler(OnMouseLeave);
        }

        protected void OnImageSelected(StringEventArgs e)
        {
            if (this.ImageSelected != null)
                this.ImageSelected(this, e);
        }

        public override void OnApplyTemplate()
        {
            _predefinedImages = this.GetTemplateChild("PART_PredefinedImages") as ListBox;
            // The as cast gives null both when the part is absent and when it is not a ListBox, so
            // either case fails here.
            if (_predefinedImages == null)
                throw new NullReferenceException("Could not find templated PART: PART_PredefinedImages");

            _predefinedImages.SelectionChanged += new SelectionChangedEventHandler(OnPredefinedImagesSelectionChanged);

            _uploadButton = this.GetTemplateChild("PART_UploadButton") as Button;
            if (_uploadButton == null)
                throw new NullReferenceException("Could not find templated PART: PART_UploadButton");

            _uploadButton.Click += new RoutedEventHandler(OnUploadButtonClick);

            base.OnApplyTemplate();
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Show();
        }

        private void Show()
        {
            VisualStateManager.GoToState(this, "Opened", true);

            // Clearing the selection on every open lets the same item be picked again and still
            // raise SelectionChanged.
            _predefinedImages.SelectedIndex = -1;
            _predefinedImages.SelectedItem = null;
        }

        private void Hide()
        {
            VisualStateManager.GoToState(this, "Thumbnailed", true);
        }

        private void OnMouseEnter(object sender, MouseEventArgs e)
        {
            Show();
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            Hide();
        }

        private void OnPredefinedImagesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the selection in Show raises this handler with no selected item; this check
            // skips that case, so no empty pick is reported and the picker stays open.
            if (_predefinedImages.SelectedItem != null)
            {
                // The cast expects the list items to be strings; any other item type throws here.
                var img = (string)_predefinedImages.SelectedItem;

                var args = new StringEventArgs(img);
                this.OnImageSelected(args);

                Hide();
            }
        }

        protected void OnUploadButtonClick(object sender, RoutedEventArgs e)
        {
            // Upload reports the name of the image file the user chooses; a cancelled dialog reports nothing.
            var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg" };
            // ShowDialog returns a nullable bool, so a cancelled or dismissed dialog does not
            // equal true.
            if (dialog.ShowDialog() == true)
            {
                var args = new StringEventArgs(dialog.File.Name);
                this.OnImageSelected(args);
            }

            // Runs whether or not a file was chosen, so the picker closes either way.
            Hide();
        }
    }
}
