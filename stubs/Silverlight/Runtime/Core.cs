// Stand-in for the Silverlight runtime (the browser plug-in, a host program and renderer that is
// not rebuilt here). It holds only the System.Windows types and members that the project's files
// call, behaving as Silverlight's do for what those files rely on; nothing is drawn.
// This file: value types, the dependency property system and the common event types.
using System;
using System.Collections.Generic;
using System.Windows.Markup;
using System.Xaml;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls.Primitives")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Media")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Media.Animation")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Media.Imaging")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Shapes")]

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Size
    {
        /// <summary>
        /// Silverlight's Size constructor throws ArgumentException for a negative width or height;
        /// this one accepts any value.
        /// </summary>
        public Size(double width, double height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Rect
    {
        /// <summary>
        /// Silverlight's Rect throws ArgumentException for a negative width or height; this stub
        /// stores any value without a check.
        /// </summary>
        public Rect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Thickness
    {
        public Thickness(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public enum Visibility { Visible, Collapsed }

    public struct Duration
    {
        public Duration(TimeSpan timeSpan) { TimeSpan = timeSpan; }
        public TimeSpan TimeSpan { get; }
    }

    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public class PropertyMetadata
    {
        public PropertyMetadata(PropertyChangedCallback propertyChangedCallback) : this(null, propertyChangedCallback) { }
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = defaultValue;
            PropertyChangedCallback = propertyChangedCallback;
        }
        internal object DefaultValue;
        internal PropertyChangedCallback PropertyChangedCallback;
    }

    public class DependencyPropertyChangedEventArgs : EventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property; OldValue = oldValue; NewValue = newValue;
        }
        public DependencyProperty Property { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public class DependencyProperty
    {
        static readonly Dictionary<Tuple<Type, string>, DependencyProperty> registered = new Dictionary<Tuple<Type, string>, DependencyProperty>();
        internal string Name;
        internal Type PropertyType;
        internal PropertyMetadata Metadata;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            var dp = new DependencyProperty { Name = name, PropertyType = propertyType, Metadata = typeMetadata ?? new PropertyMetadata(null) };
            // As in Silverlight, a metadata without a default gives the type's default (0, false, null).
            if (dp.Metadata.DefaultValue == null && propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null)
                dp.Metadata.DefaultValue = Activator.CreateInstance(propertyType);
            registered[Tuple.Create(ownerType, name)] = dp;
            return dp;
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Register(name, propertyType, ownerType, defaultMetadata);
        }

        /// <summary>Finds a property by its owner (or an owner's base type) and name, as XAML names it.</summary>
        internal static DependencyProperty Find(Type ownerType, string name)
        {
            for (var t = ownerType; t != null; t = t.BaseType)
            {
                DependencyProperty dp;
                if (registered.TryGetValue(Tuple.Create(t, name), out dp))
                    return dp;
            }
            return null;
        }
    }

    /// <summary>
    /// Holds dependency property values. It is also the XAML loader's store for attached
    /// properties (Grid.Column, VisualStateManager.VisualStateGroups) and x:Name (see XamlLoader).
    /// </summary>
    public class DependencyObject : IAttachedPropertyStore
    {
        /// <summary>
        /// No thread check is made here, so any thread may read or set values; Silverlight throws
        /// UnauthorizedAccessException when a DependencyObject is used off the thread that created
        /// it.
        /// </summary>
        readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            object value;
            return values.TryGetValue(dp, out value) ? value : dp.Metadata.DefaultValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            object old = GetValue(dp);
            values[dp] = value;
            if (!Equals(old, value) && dp.Metadata.PropertyChangedCallback != null)
                dp.Metadata.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs(dp, old, value));
        }

        /// <summary>
        /// Silverlight's DependencyObject does not implement System.Xaml's IAttachedPropertyStore.
        /// Here the store only takes values from the loader: the count is always zero, copy and
        /// remove do nothing, and TryGetProperty finds nothing, whatever SetProperty stored.
        /// </summary>
        int IAttachedPropertyStore.PropertyCount { get { return 0; } }
        void IAttachedPropertyStore.CopyPropertiesTo(KeyValuePair<AttachableMemberIdentifier, object>[] array, int index) { }
        bool IAttachedPropertyStore.RemoveProperty(AttachableMemberIdentifier id) { return false; }

        void IAttachedPropertyStore.SetProperty(AttachableMemberIdentifier id, object value)
        {
            SetValue(DependencyProperty.Find(id.DeclaringType, id.MemberName), value);
        }

        bool IAttachedPropertyStore.TryGetProperty(AttachableMemberIdentifier id, out object value)
        {
            value = null;
            return false;
        }
    }

    public class RoutedEventArgs : EventArgs
    {
        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class SizeChangedEventArgs : RoutedEventArgs
    {
        internal SizeChangedEventArgs(Size previousSize, Size newSize) { PreviousSize = previousSize; NewSize = newSize; }
        public Size PreviousSize { get; }
        public Size NewSize { get; }
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TemplatePartAttribute : Attribute
    {
        public string Name { get; set; }
        public Type Type { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class TemplateVisualStateAttribute : Attribute
    {
        public string Name { get; set; }
        public string GroupName { get; set; }
    }

    public class PropertyPath
    {
        public PropertyPath(string path) { Path = path; }
        public string Path { get; }
    }
}

namespace System.Windows.Ink
{
    /// <summary>Only here so that the files' "using System.Windows.Ink;" resolves; nothing calls it.</summary>
    public class StrokeCollection { }
}
