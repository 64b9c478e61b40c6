// Stand-in for the Silverlight plug-in's host part: loads an application assembly (its config file,
// where its service endpoints are, becomes the program's), creates its Application, raises Startup
// with the init parameters given as Key=Value arguments, turns the HTML bridge on, runs a layout
// pass and prints the root visual's element tree, one element a line with its name and the current
// visual states of its template: that tree is this stand-in's only "screen".
//   mono SilverlightHost.exe path/to/Application.dll [Key=Value ...]
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;

namespace SilverlightHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: SilverlightHost <application assembly> [Key=Value ...]");
                return 2;
            }
            var path = Path.GetFullPath(args[0]);
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                // Mono reads a program's config file only as its domain is set up: the application runs
                // in a domain of its own, with its folder and its config file.
                var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(path), ConfigurationFile = path + ".config" };
                return AppDomain.CreateDomain("Silverlight application", null, setup).ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
            }
            var initParams = args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : string.Empty);

            HtmlPage.IsEnabled = true;
            var appType = Assembly.LoadFrom(path).GetTypes().First(t => typeof(Application).IsAssignableFrom(t));
            var app = (Application)Activator.CreateInstance(appType);
            app.RaiseStartup(initParams);
            app.RootVisual.UpdateLayout();
            Print(app.RootVisual, 0);
            return 0;
        }

        static void Print(DependencyObject element, int depth)
        {
            var line = new string(' ', depth * 2) + element.GetType().Name;
            var named = element as FrameworkElement;
            if (!string.IsNullOrEmpty(named?.Name))
                line += " " + named.Name;
            var control = element as Control;
            if (control != null && VisualTreeHelper.GetChildrenCount(control) > 0 && VisualTreeHelper.GetChild(control, 0) is FrameworkElement)
            {
                var states = VisualStateManager.GetVisualStateGroups((FrameworkElement)VisualTreeHelper.GetChild(control, 0)).Cast<VisualStateGroup>()
                    .Where(g => g.CurrentState != null).Select(g => g.CurrentState.Name).ToList();
                if (states.Count > 0)
                    line += " [" + string.Join(", ", states) + "]";
            }
            var item = element as ContentControl;
            if (item?.Content != null && !(item.Content is UIElement))
                line += " \"" + item.Content + "\"";
            Console.WriteLine(line);
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
                Print(VisualTreeHelper.GetChild(element, i), depth + 1);
        }
    }
}
