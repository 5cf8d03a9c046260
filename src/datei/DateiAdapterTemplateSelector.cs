/*
 * Picks the data template for each file list entry by the viewType of its DateiListItem. Each of
 * the four known types maps to a named resource, and any other value falls back to the path-text
 * template.
 */
using System.Windows;
using System.Windows.Controls;
using VokTool.datei;

namespace VokTool
{
    class DateiAdapterTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// FindResource looks the key up from the container upward through the WPF resource tree
        /// and throws if no resource has that key.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            FrameworkElement element = container as FrameworkElement;
            DateiListItem dItem = item as DateiListItem;

            if (dItem.viewType == DateiListItem.TYPE_PATHTEXT)
            {
                return element.FindResource("vPathtext") as DataTemplate;
            }

            if (dItem.viewType == DateiListItem.TYPE_HOMEBUTTON)
            {
                return element.FindResource("vHomebutton") as DataTemplate;
            }

            if (dItem.viewType == DateiListItem.TYPE_FOLDER)
            {
                return element.FindResource("vItemfolder") as DataTemplate;
            }


            if (dItem.viewType == DateiListItem.TYPE_ITEM)
            {
                return element.FindResource("vItemvok") as DataTemplate;
            }


            // Used for any viewType that matches none of the four constants above.
            return element.FindResource("vPathtext") as DataTemplate;
        }

    }
}
