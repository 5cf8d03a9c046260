/*
 * Confirmation dialog asking whether to overwrite, with the title, text and both button labels
 * taken from main.TextState; only the OK handler sets DialogResult to true, which closes the
 * dialog and reports consent.
 */
using System.Windows;

namespace VokTool.datei
{    
    public partial class AskForOverride : Window
    {
        public AskForOverride()
        {
            InitializeComponent();
            Title = main.TextState.dlg_datei_askforoverride_title;
            vTitleDialog.Text = main.TextState.dlg_datei_askforoverride_text;
            vBtnDialogOk.Content = main.TextState.dlg_datei_overwrite_btn;
            vBtnDialogCancel.Content = main.TextState.dlg_datei_cancel_btn;
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
