/*
 * Yes/no dialog asking whether to save first, labelled from main.TextState; only the yes handler
 * sets DialogResult to true, so the caller sees true only after that button.
 */
using System.Windows;

namespace VokTool.datei
{    
    public partial class AskForSavingFirst : Window
    {
        public AskForSavingFirst()
        {
            InitializeComponent();
            vTitleDialog.Text = main.TextState.dlg_datei_saveOpen_title;
            vBtnDialogOk.Content = main.TextState.dlg_datei_saveOpen_yes_btn;
            vBtnDialogCancel.Content = main.TextState.dlg_datei_saveOpen_no_btn;
        }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
