using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Panels
{
    /// <summary>
    /// Lays out children left to right in rows of Columns items, starting a new row after each full
    /// row, with rows stacked top to bottom.
    /// </summary>
    public class MultiColumnStackPanel : Panel, INotifyPropertyChanged
    {
        public static readonly DependencyProperty ColumnsProperty =
            DependencyProperty.Register("Columns", typeof(int), typeof(MultiColumnStackPanel),
                new PropertyMetadata(new PropertyChangedCallback(OnColumnsPropertyChanged)));

        /// <summary>
        /// Backing event that the public PropertyChanged accessors forward to;
        /// NotifyPropertyChanged raises it.
        /// </summary>
        private event PropertyChangedEventHandler PropertyChangedInternal;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedInternal += value; }
            remove { PropertyChangedInternal -= value; }
        }

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChangedInternal != null)
            {
                PropertyChangedInternal(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public MultiColumnStackPanel()
        {
            // The registered metadata gives no default value, so Columns would be 0 until it is
            // set here.
            Columns = 2;
        } 
        public int Columns
        {
            get { return (int)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        private static void OnColumnsPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            MultiColumnStackPanel m = sender as MultiColumnStackPanel;

            if (m != null)
            {
                // Values below 1 are replaced by 1, and that assignment re-enters this callback
                // with 1, keeping the layout passes working with at least one column.
                if ((int)e.NewValue < 1)
                {
                    m.Columns = 1;
                }
                m.NotifyPropertyChanged("Columns");
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            double maxWidth = 0;
            double maxHeight = 0;
            Size maxSize = new Size();
            int count = 0;

            // Each child is measured against the panel's whole available size, not one column's
            // share.
            foreach (UIElement child in Children)
            {
                // Perform the measure on the child.
                child.Measure(availableSize);
                Size childDesiredSize = child.DesiredSize;
                maxSize.Height = Math.Max(childDesiredSize.Height, maxSize.Height);
                maxWidth = Math.Max(childDesiredSize.Width, maxWidth);
                count++;

                // A row's height is its tallest child; for example, Columns 2 with child heights
                // 10, 20, 30, 5, 15 gives rows of 20 and 30 here, plus 15 for the last one.
                if (count >= Columns)
                {
                    maxHeight += maxSize.Height;
                    maxSize.Height = 0;
                    count = 0;
                }
            }

            // After the loop count is always below Columns, so this adds the partial last row only
            // when it holds children.
            if (count % Columns != 0)
            {
                maxHeight += maxSize.Height;
            }

            // Width assumes every column is as wide as the widest child, capped at the available
            // width.
            Size resultSize = new Size(Math.Min(maxWidth * Columns, availableSize.Width), maxHeight);

            return resultSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            int count = 0;
            Point currentPosition = new Point(0, 0);
            Size currentSize = new Size();
            // All columns share the final width equally; 300 wide with 3 columns gives each child
            // 100, whatever width it asked for.
            currentSize.Width = finalSize.Width / Columns;

            foreach (UIElement child in Children)
            {
                Size desiredSize = child.DesiredSize;
                desiredSize.Width = currentSize.Width;

                // Call Arrange on each UIElement child.
                child.Arrange(new Rect(currentPosition.X, currentPosition.Y,
                    desiredSize.Width, desiredSize.Height));
                currentPosition.X += desiredSize.Width;

                currentSize.Height = Math.Max(desiredSize.Height, currentSize.Height);

                count++;

                if (count >= Columns)
                {
                    // The next row starts below the tallest child of the row just finished.
                    currentPosition.Y += currentSize.Height;
                    currentPosition.X = 0f;
                    currentSize.Height = 0;
                    count = 0;
                }
            }
            return finalSize;
        }
    }
}
