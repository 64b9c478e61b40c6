using System;
using System.Windows;

namespace GreetingCreatorSample
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.OnStartup;

            InitializeComponent();
        }

        /// <summary>
        /// Shows the page; the host page may make the greeting read-only with the init parameter
        /// IsReadOnly.
        /// </summary>
        private void OnStartup(object sender, StartupEventArgs e)
        {
            Page page = new Page();
            if (e.InitParams.ContainsKey("IsReadOnly"))
            {
                page.IsReadOnly = bool.Parse(e.InitParams["IsReadOnly"]);
            }
            this.RootVisual = page;
        }
    }
}
