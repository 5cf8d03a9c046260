/*
 * Shows the app info window and labels its close button with the TextState string that is loaded
 * when it is created.
 */
using System.Windows;
using System.Windows.Controls;

namespace VokTool.main
{
    /// <summary>
    /// Interaction logic for DialogAppInfo.xaml
    /// </summary>
    public partial class DialogAppInfo : Window
    {
        public DialogAppInfo()
        {
            InitializeComponent();
            vButtonClose.Content = TextState.dlg_appinfo_close_btn;
        }
    }
}
