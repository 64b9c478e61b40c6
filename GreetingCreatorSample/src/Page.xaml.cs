/*
 * Configures the greeting page and feeds picked images and words into the greeting creator. Once
 * the page loads, a preset IsReadOnly value is copied to the creator, but only when the HTML
 * bridge is available. Each chosen image or word is added under its own template, and words get a
 * random tilt and offset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;

namespace GreetingCreatorSample
{
    public partial class Page : UserControl
    {
        private Random random = new Random();
        public Page()
        {
            InitializeComponent();

            // Waiting for Loaded lets an IsReadOnly value set after construction still reach the
            // creator.
            this.Loaded += OnLoaded;
        }

        void OnLoaded(Object sender, RoutedEventArgs e)
        {
            if (HtmlPage.IsEnabled)
            {
                if (IsReadOnly.HasValue)
                {
                    this.greetingCreator.IsReadOnly = IsReadOnly.Value;
                }
            }
        }

        /// <summary>
        /// Null means unset, so the creator keeps its own read-only setting.
        /// </summary>
        private Nullable<bool> _isReadOnly = null;
        public Nullable<bool> IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        private void OnImageSelected(object sender, ImagePicker.StringEventArgs e)
        {
            greetingCreator.AddMediaElement(e.Value, "ImageTemplate");            
        }

        private void OnWordSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var element = greetingCreator.AddMediaElement((string)this.wordListBox.SelectedItem, "WordTemplate");

            // NextDouble gives 0 up to 1, so the tilt runs from -45 up to 45 degrees; 0.5 gives 0.
            element.Angle = random.NextDouble() * 90 - 45;
            // The upper bound of Next is exclusive, so each offset falls between -50 and 49.
            element.PositionX = random.Next(-50, 50);
            element.PositionY = random.Next(-50, 50);
        }
    }
}
