// Stand-in for the Silverlight runtime: the application object, resources, the HTML bridge and
// the XAML loader (Mono's System.Xaml). x:Name is routed to the namescope that Silverlight would
// use: the XAML file's root, or the template that holds the element.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Markup;
using System.Xaml;
using System.Xml.Linq;

[assembly: InternalsVisibleTo("SilverlightHost")]

namespace System.Windows
{
    /// <summary>Resources by key; a key that is not there reads as null, and a Style without x:Key is kept under its TargetType.</summary>
    public class ResourceDictionary : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get { object value; return key != null && TryGetValue(key, out value) ? value : null; }
            set { base[key] = value; }
        }

        public new void Add(object key, object value)
        {
            base.Add(key ?? (value as Style)?.TargetType, value);
        }
    }

    public class StartupEventArgs : EventArgs
    {
        internal StartupEventArgs(IDictionary<string, string> initParams) { InitParams = initParams; }
        public IDictionary<string, string> InitParams { get; }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
        public UIElement RootVisual { get; set; }
        public event StartupEventHandler Startup;

        internal void RaiseStartup(IDictionary<string, string> initParams)
        {
            Startup?.Invoke(this, new StartupEventArgs(initParams));
        }

        /// <summary>Loads the XAML that "/Assembly;component/path.xaml" names into the given component.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            using (var stream = XamlLoader.Resource(Assembly.Load(parts[0]), parts[1]))
                XamlLoader.Load(stream, component);
        }
    }

    /// <summary>
    /// Loads XAML with Mono's System.Xaml, which keeps x:Name in a scope of its own. So x:Name is
    /// written as the loader's attached member XName and every namescope object (a file's root, a
    /// template) gets an id through XScope; after loading, each name is registered in the nearest
    /// namescope around its element, and set as the element's Name.
    /// </summary>
    static class XamlLoader
    {
        class Loading
        {
            public readonly Stack<bool> ScopeStack = new Stack<bool>();
            public readonly Stack<bool> Members = new Stack<bool>();
            public readonly Stack<int> ScopeIds = new Stack<int>();
            public readonly Dictionary<int, INameScope> Scopes = new Dictionary<int, INameScope>();
            public readonly List<Tuple<object, string, int>> Names = new List<Tuple<object, string, int>>();
        }

        [ThreadStatic] static Loading current;
        static readonly XamlSchemaContext context = new XamlSchemaContext();
        static readonly XamlMember nameMember = new XamlMember("XName", typeof(XamlLoader).GetMethod("GetXName"), typeof(XamlLoader).GetMethod("SetXName"), context);
        static readonly XamlMember scopeMember = new XamlMember("XScope", typeof(XamlLoader).GetMethod("GetXScope"), typeof(XamlLoader).GetMethod("SetXScope"), context);
        static readonly XamlMember groupsMember = new AttachedMember("VisualStateGroups", typeof(VisualStateManager).GetMethod("GetVisualStateGroups"));

        public static string GetXName(DependencyObject target) { return null; }
        public static void SetXName(DependencyObject target, string name)
        {
            // A namescope's own name belongs to the scope around it (its own, for the file's root).
            var ids = current.ScopeIds.ToArray();
            if (ids.Length > 0)
                current.Names.Add(Tuple.Create((object)target, name, current.Scopes[ids[0]] == target && ids.Length > 1 ? ids[1] : ids[0]));
        }

        public static int GetXScope(DependencyObject target) { return 0; }
        public static void SetXScope(DependencyObject target, int id) { current.Scopes[id] = (INameScope)target; }

        internal static Stream Resource(Assembly assembly, string path)
        {
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, path, StringComparison.OrdinalIgnoreCase));
            return name != null ? assembly.GetManifestResourceStream(name) : null;
        }

        /// <summary>The default Style for a control type, read anew from its assembly's themes/generic.xaml.</summary>
        internal static Style DefaultStyle(Type key)
        {
            using (var stream = Resource(key.Assembly, "themes/generic.xaml"))
                return stream == null ? null : ((ResourceDictionary)Load(stream, null))[key] as Style;
        }

        /// <summary>
        /// An attached property written without a prefix (Grid.Column on an element of another
        /// namespace) names its owner in the file's default namespace; Mono's reader looks in the
        /// element's namespace, so the attribute is put in the default one here.
        /// </summary>
        static XDocument Prepared(Stream stream)
        {
            var document = XDocument.Load(stream);
            var attached = document.Descendants().SelectMany(e => e.Attributes())
                .Where(a => a.Name.Namespace == XNamespace.None && a.Name.LocalName.Contains('.') && a.Parent.Name.Namespace != a.Parent.GetDefaultNamespace());
            foreach (var attribute in attached.ToList())
            {
                var element = attribute.Parent;
                attribute.Remove();
                element.SetAttributeValue(element.GetDefaultNamespace() + attribute.Name.LocalName, attribute.Value);
            }
            return document;
        }

        internal static object Load(Stream stream, object root)
        {
            var outer = current;
            var loading = current = new Loading();
            try
            {
                var reader = new XamlXmlReader(Prepared(stream).CreateReader(), context);
                var writer = new XamlObjectWriter(context, new XamlObjectWriterSettings { RootObjectInstance = root });
                int nextId = 0;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XamlNodeType.StartObject:
                            writer.WriteNode(reader);
                            bool isScope = typeof(INameScope).IsAssignableFrom(reader.Type.UnderlyingType);
                            loading.ScopeStack.Push(isScope);
                            if (isScope)
                            {
                                writer.WriteStartMember(scopeMember);
                                writer.WriteValue(++nextId);
                                writer.WriteEndMember();
                                loading.ScopeIds.Push(nextId);
                            }
                            break;
                        case XamlNodeType.GetObject:
                            writer.WriteNode(reader);
                            loading.ScopeStack.Push(false);
                            break;
                        case XamlNodeType.EndObject:
                            writer.WriteNode(reader);
                            if (loading.ScopeStack.Pop())
                                loading.ScopeIds.Pop();
                            break;
                        case XamlNodeType.StartMember:
                            var member = reader.Member;
                            bool isName = member == XamlLanguage.Name || (member.DeclaringType != null && member == member.DeclaringType.GetAliasedProperty(XamlLanguage.Name));
                            // Mono's reader does not resolve <VisualStateManager.VisualStateGroups> on an
                            // element; it is written here as the attached collection that it is.
                            bool isGroups = member.IsUnknown && member.Name == "VisualStateGroups";
                            writer.WriteStartMember(isName ? nameMember : isGroups ? groupsMember : member);
                            if (isGroups)
                            {
                                writer.WriteGetObject();
                                writer.WriteStartMember(XamlLanguage.Items);
                            }
                            loading.Members.Push(isGroups);
                            break;
                        case XamlNodeType.EndMember:
                            if (loading.Members.Pop())
                            {
                                writer.WriteEndMember();
                                writer.WriteEndObject();
                            }
                            writer.WriteEndMember();
                            break;
                        default:
                            writer.WriteNode(reader);
                            break;
                    }
                }
                writer.Close();
                foreach (var name in loading.Names)
                {
                    loading.Scopes[name.Item3].RegisterName(name.Item2, name.Item1);
                    name.Item1.GetType().GetProperty("Name")?.SetValue(name.Item1, name.Item2);
                }
                return writer.Result;
            }
            finally
            {
                current = outer;
            }
        }

        /// <summary>An attached member whose getter is called as a static method with the element (Mono's own call passes no element).</summary>
        class AttachedMember : XamlMember
        {
            readonly MethodInfo getter;
            public AttachedMember(string name, MethodInfo getter) : base(name, getter, null, context) { this.getter = getter; }
            protected override System.Xaml.Schema.XamlMemberInvoker LookupInvoker() { return new Invoker { Getter = getter }; }

            class Invoker : System.Xaml.Schema.XamlMemberInvoker
            {
                public MethodInfo Getter;
                public override object GetValue(object instance) { return Getter.Invoke(null, new[] { instance }); }
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        /// <summary>Whether the HTML bridge is on; the host turns it on (a test may too).</summary>
        public static bool IsEnabled { get; set; }
    }
}
