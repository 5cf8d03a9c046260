using System.Windows;
using System.Windows.Controls;
using VokTool.datei;

namespace VokTool
{
    class DateiAdapterTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            FrameworkElement elemnt = container as FrameworkElement;
            DateiListItem dItem = item as DateiListItem;

            if (dItem.viewType == DateiListItem.TYPE_PATHTEXT)
            {
                return elemnt.FindResource("vPathtext") as DataTemplate;
            }

            if (dItem.viewType == DateiListItem.TYPE_HOMEBUTTON)
            {
                return elemnt.FindResource("vHomebutton") as DataTemplate;
            }

            if (dItem.viewType == DateiListItem.TYPE_FOLDER)
            {
                return elemnt.FindResource("vItemfolder") as DataTemplate;
            }


            if (dItem.viewType == DateiListItem.TYPE_ITEM)
            {
                return elemnt.FindResource("vItemvok") as DataTemplate;
            }


            return elemnt.FindResource("vPathtext") as DataTemplate;
        }

    }
}
