/*
 * A list box that picks each item's display template by resource name, so different media item
 * kinds can render differently.
 */
using System.Windows;
using System.Windows.Controls;

using GreetingCreator.GreetingServiceReference;

namespace GreetingCreator {
    public class MediaElementListBox : ListBox {

        public MediaElementListBox() {
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
            MediaElementData itemData = item as MediaElementData;
            ListBoxItem listBoxItem = element as ListBoxItem;

            if (itemData != null && listBoxItem != null) {
                // The item's TemplateName is an application resource key; a resource that is not a
                // DataTemplate leaves the template null. Non-MediaElementData items keep the
                // default template.
                DataTemplate template = Application.Current.Resources[itemData.TemplateName] as DataTemplate;
                listBoxItem.ContentTemplate = template;
            }
            base.PrepareContainerForItemOverride(element, item);
        }
    }
}
