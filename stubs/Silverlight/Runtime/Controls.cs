// Stand-in for the Silverlight runtime: controls, templates, styles and visual states.
// A control's default template comes, as in Silverlight, from the Style for its DefaultStyleKey
// in its assembly's themes/generic.xaml; that file is read anew for each control, so every
// control gets its own instance of the template's elements.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace System.Windows
{
    [ContentProperty("Setters")]
    [DictionaryKeyProperty("TargetType")]
    public class Style
    {
        public Type TargetType { get; set; }
        public Collection<Setter> Setters { get; } = new Collection<Setter>();
    }

    /// <summary>A style setter; Property names a dependency property of the style's target type.</summary>
    [ContentProperty("Value")]
    public class Setter
    {
        public string Property { get; set; }
        public object Value { get; set; }
    }

    [ContentProperty("VisualTree")]
    public abstract class FrameworkTemplate : DependencyObject, INameScope
    {
        readonly Dictionary<string, object> names = new Dictionary<string, object>();
        public UIElement VisualTree { get; set; }
        public object FindName(string name) { object o; names.TryGetValue(name, out o); return o; }
        public void RegisterName(string name, object scopedElement) { names[name] = scopedElement; }
        public void UnregisterName(string name) { names.Remove(name); }
    }

    public class DataTemplate : FrameworkTemplate { }

    public class ControlTemplate : FrameworkTemplate
    {
        public Type TargetType { get; set; }
    }

    [ContentProperty("States")]
    [RuntimeNameProperty("Name")]
    public class VisualStateGroup : DependencyObject
    {
        public string Name { get; set; }
        public Collection<VisualState> States { get; } = new Collection<VisualState>();
        public VisualState CurrentState { get; internal set; }
    }

    [ContentProperty("Storyboard")]
    [RuntimeNameProperty("Name")]
    public class VisualState : DependencyObject
    {
        public string Name { get; set; }
        public Storyboard Storyboard { get; set; }
    }

    public class VisualStateManager : DependencyObject
    {
        public static readonly DependencyProperty VisualStateGroupsProperty =
            DependencyProperty.RegisterAttached("VisualStateGroups", typeof(IList), typeof(VisualStateManager), null);

        public static IList GetVisualStateGroups(FrameworkElement obj)
        {
            var groups = (IList)obj.GetValue(VisualStateGroupsProperty);
            if (groups == null)
                obj.SetValue(VisualStateGroupsProperty, groups = new Collection<VisualStateGroup>());
            return groups;
        }

        /// <summary>Moves the control to the named state of the groups on its template's root; false when no group has it.</summary>
        public static bool GoToState(Controls.Control control, string stateName, bool useTransitions)
        {
            var root = control.TemplateRoot as FrameworkElement;
            if (root == null)
                return false;
            foreach (VisualStateGroup group in GetVisualStateGroups(root))
            {
                var state = group.States.FirstOrDefault(s => s.Name == stateName);
                if (state != null)
                {
                    // useTransitions is ignored, and the previous state's Storyboard is not
                    // stopped. Silverlight, by contrast, can animate the change and stops the old
                    // state's animations.
                    group.CurrentState = state;
                    state.Storyboard?.Begin();
                    return true;
                }
            }
            return false;
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty TemplateProperty =
            DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(Control), null);

        internal UIElement TemplateRoot;

        public ControlTemplate Template
        {
            get { return (ControlTemplate)GetValue(TemplateProperty); }
            set { SetValue(TemplateProperty, value); }
        }

        protected object DefaultStyleKey { get; set; }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get { return TemplateRoot != null ? new[] { TemplateRoot } : Enumerable.Empty<UIElement>(); }
        }

        /// <summary>Applies the default style's template once (layout calls this too); then OnApplyTemplate runs.</summary>
        public bool ApplyTemplate()
        {
            if (TemplateRoot != null)
                return false;
            if (Template == null && DefaultStyleKey is Type)
            {
                var style = XamlLoader.DefaultStyle((Type)DefaultStyleKey);
                foreach (var setter in style?.Setters ?? Enumerable.Empty<Setter>())
                    SetValue(DependencyProperty.Find(GetType(), setter.Property), setter.Value);
            }
            if (Template == null || Template.VisualTree == null)
                return false;
            // The template's own VisualTree becomes this control's tree. Two controls given the
            // same explicit Template would therefore share one element tree, unlike Silverlight,
            // which builds new elements from the template for each control. Also, once
            // TemplateRoot is set, a later Template change is never applied, whereas Silverlight
            // rebuilds the tree.
            TemplateRoot = Template.VisualTree;
            AddVisualChild(TemplateRoot);
            OnApplyTemplate();
            return true;
        }

        public virtual void OnApplyTemplate() { }

        protected DependencyObject GetTemplateChild(string childName)
        {
            return Template?.FindName(childName) as DependencyObject;
        }
    }

    [ContentProperty("Content")]
    public class ContentControl : Control
    {
        object content;

        public object Content
        {
            get { return content; }
            set { content = value; AddVisualChild(value as UIElement); }
        }

        public DataTemplate ContentTemplate { get; set; }

        internal override IEnumerable<UIElement> VisualChildren
        {
            get { return TemplateRoot == null && Content is UIElement ? new[] { (UIElement)Content } : base.VisualChildren; }
        }
    }

    /// <summary>A XAML file's root: the file's x:Name elements are found through it.</summary>
    [ContentProperty("Content")]
    public class UserControl : Control, INameScope
    {
        readonly Dictionary<string, object> names = new Dictionary<string, object>();
        UIElement content;

        public UIElement Content
        {
            get { return content; }
            set { content = value; AddVisualChild(value); }
        }

        internal override IEnumerable<UIElement> VisualChildren { get { return content != null ? new[] { content } : Enumerable.Empty<UIElement>(); } }

        object INameScope.FindName(string name) { object o; names.TryGetValue(name, out o); return o; }
        void INameScope.RegisterName(string name, object scopedElement) { names[name] = scopedElement; }
        void INameScope.UnregisterName(string name) { names.Remove(name); }
    }

    public class UIElementCollection : Collection<UIElement>
    {
        readonly UIElement parent;
        internal UIElementCollection(UIElement parent) { this.parent = parent; }
        protected override void InsertItem(int index, UIElement item)
        {
            parent.AddVisualChild(item);
            base.InsertItem(index, item);
        }
    }

    [ContentProperty("Children")]
    public abstract class Panel : FrameworkElement
    {
        protected Panel() { Children = new UIElementCollection(this); }
        public UIElementCollection Children { get; }
        internal override IEnumerable<UIElement> VisualChildren { get { return Children; } }
    }

    /// <summary>Lays every child over the whole grid; the column definitions are kept but not measured out.</summary>
    public class Grid : Panel
    {
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), null);
        public static int GetColumn(FrameworkElement element) { return (int)element.GetValue(ColumnProperty); }
        public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
        public Collection<ColumnDefinition> ColumnDefinitions { get; } = new Collection<ColumnDefinition>();
    }

    public class ColumnDefinition : DependencyObject
    {
        public GridLength Width { get; set; }
    }

    public class Canvas : Panel { }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : Control
    {
        public string Text { get; set; } = string.Empty;
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class Button : Primitives.ButtonBase { }

    public class ListBoxItem : ContentControl
    {
        internal override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            var list = VisualParent as ListBox;
            e.Handled = true;
            if (list != null)
                list.SelectedIndex = list.Containers.IndexOf(this);
        }
    }

    /// <summary>Makes a container for each item (Items, or ItemsSource kept in step when it notifies changes).</summary>
    [ContentProperty("Items")]
    public class ItemsControl : Control
    {
        IEnumerable itemsSource;
        internal readonly List<ListBoxItem> Containers = new List<ListBoxItem>();

        public ItemsControl()
        {
            Items = new ObservableCollection<object>();
            Items.CollectionChanged += (s, e) => Regenerate();
        }

        public ObservableCollection<object> Items { get; }
        public DataTemplate ItemTemplate { get; set; }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                if (itemsSource is INotifyCollectionChanged)
                    ((INotifyCollectionChanged)itemsSource).CollectionChanged -= OnSourceChanged;
                itemsSource = value;
                if (value is INotifyCollectionChanged)
                    ((INotifyCollectionChanged)value).CollectionChanged += OnSourceChanged;
                Regenerate();
            }
        }

        internal IList<object> ShownItems { get { return itemsSource != null ? itemsSource.Cast<object>().ToList() : (IList<object>)Items; } }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) { Regenerate(); }

        void Regenerate()
        {
            // Every change rebuilds all containers and leaves a ListBox's selectedIndex untouched.
            // Silverlight instead moves or clears the selection when items shift or the selected
            // item is removed.
            Containers.Clear();
            foreach (var item in ShownItems)
            {
                var container = (ListBoxItem)GetContainerForItemOverride();
                AddVisualChild(container);
                PrepareContainerForItemOverride(container, item);
                Containers.Add(container);
            }
        }

        internal override IEnumerable<UIElement> VisualChildren { get { return base.VisualChildren.Concat(Containers); } }

        protected virtual DependencyObject GetContainerForItemOverride() { return new ListBoxItem(); }

        protected virtual void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            var container = (ContentControl)element;
            container.Content = item;
            if (container.ContentTemplate == null)
                container.ContentTemplate = ItemTemplate;
        }
    }

    public class ListBox : ItemsControl
    {
        int selectedIndex = -1;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { Select(value >= 0 && value < ShownItems.Count ? value : -1); }
        }

        public object SelectedItem
        {
            get { return selectedIndex >= 0 ? ShownItems[selectedIndex] : null; }
            set { Select(value == null ? -1 : ShownItems.IndexOf(value)); }
        }

        void Select(int index)
        {
            if (index == selectedIndex)
                return;
            var removed = selectedIndex >= 0 ? new List<object> { SelectedItem } : new List<object>();
            selectedIndex = index;
            var added = index >= 0 ? new List<object> { SelectedItem } : new List<object>();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(removed, added));
        }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems) { RemovedItems = removedItems; AddedItems = addedItems; }
        public IList AddedItems { get; }
        public IList RemovedItems { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>
    /// The file dialog. There is no user to ask here: ShowDialog takes the file that the host or a
    /// test put in FileChosenByUser (null: the user cancelled).
    /// </summary>
    public class OpenFileDialog
    {
        public static string FileChosenByUser { get; set; }
        public string Filter { get; set; }
        public FileInfo File { get; private set; }

        public bool? ShowDialog()
        {
            // Filter is not applied, and nothing checks that the call comes from a user action.
            // Silverlight throws when a file dialog is not user-initiated.
            File = FileChosenByUser != null ? new FileInfo(FileChosenByUser) : null;
            return File != null;
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    /// <summary>A press and release of the left button over the button is a click.</summary>
    public class ButtonBase : ContentControl
    {
        bool pressed;
        public event RoutedEventHandler Click;

        internal override void OnMouseLeftButtonDown(MouseButtonEventArgs e) { pressed = true; e.Handled = true; }

        internal override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (!pressed)
                return;
            pressed = false;
            e.Handled = true;
            OnClick();
        }

        protected virtual void OnClick() { Click?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }
    }

    public class ToggleButton : ButtonBase
    {
        bool? isChecked = false;
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                // A null value raises Unchecked here, whereas Silverlight raises Indeterminate for
                // it.
                isChecked = value;
                (value == true ? Checked : Unchecked)?.Invoke(this, new RoutedEventArgs { OriginalSource = this });
            }
        }

        protected override void OnClick()
        {
            IsChecked = IsChecked != true;
            base.OnClick();
        }
    }
}

namespace System.Windows
{
    public enum GridUnitType { Auto, Pixel, Star }

    [TypeConverter(typeof(GridLengthConverter))]
    public struct GridLength
    {
        public GridLength(double value, GridUnitType type) { Value = value; GridUnitType = type; }
        public double Value { get; }
        public GridUnitType GridUnitType { get; }
    }

    public class GridLengthConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = ((string)value).Trim();
            if (s == "Auto")
                return new GridLength(1, GridUnitType.Auto);
            if (s.EndsWith("*"))
                return new GridLength(s == "*" ? 1 : double.Parse(s.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star);
            return new GridLength(double.Parse(s, CultureInfo.InvariantCulture), GridUnitType.Pixel);
        }
    }
}
