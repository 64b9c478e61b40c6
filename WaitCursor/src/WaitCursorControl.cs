using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace WaitCursor
{
    /// <summary>
    /// These names must match the strings passed to GoToState and the state names in the control
    /// template.
    /// </summary>
    [TemplateVisualState(Name = "Collapsed", GroupName = "Common")]
    [TemplateVisualState(Name = "Visible", GroupName = "Common")]
    public class WaitCursorControl : Control, INotifyPropertyChanged
    {
        #region Members

        private Visibility _previousVisibility = Visibility.Visible;

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WaitCursorControl"/> class.
        /// </summary>
        public WaitCursorControl()
            : base()
        {
            // Ties the control to its default style, so the template that defines the Common
            // states is applied.
            this.DefaultStyleKey = typeof(WaitCursorControl);
            _previousVisibility = base.Visibility;

            // set the cursor
            base.Cursor = System.Windows.Input.Cursors.Wait;

            // handle the layoutupdated event to know when the visibility changes
            base.LayoutUpdated += OnControlLayoutUpdated;
        }

        #endregion // Constructors

        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region public properties

        #region Text Property

        /// <summary>
        /// The DependencyProperty that backs the Text property
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(WaitCursorControl),
                new PropertyMetadata(OnTextPropertyChanged));

        /// <summary>
        /// Gets or sets a string of text describing what is happening.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Text is also raised through INotifyPropertyChanged, so views that listen for
        /// PropertyChanged see every change, including ones set in code or by a binding.
        /// </summary>
        private static void OnTextPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            WaitCursorControl control = sender as WaitCursorControl;
            if (control != null)
                control.NotifyPropertyChanged("Text");
        }
        #endregion // Text Property

        #endregion

        #region event handlers
        /// <summary>
        /// Handles the LayoutUpdated event of the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnControlLayoutUpdated(object sender, EventArgs e)
        {
            // LayoutUpdated fires on many layout passes, so the stored visibility limits state
            // transitions to real changes.
            if (this._previousVisibility != base.Visibility)
            {
                // Any value other than Collapsed maps to the Visible state.
                if (base.Visibility == Visibility.Collapsed)
                    VisualStateManager.GoToState(this, "Collapsed", true);
                else
                    VisualStateManager.GoToState(this, "Visible", true);

                // Stored only after the transition, so later passes with the same visibility do
                // nothing.
                this._previousVisibility = base.Visibility;
            }
        }
        #endregion
    }
}
