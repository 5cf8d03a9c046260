/*
 * Creates either a new .vok vocabulary file or a new folder inside the directory passed to the
 * constructor, depending on which radio button is checked. An empty name, an existing target or a
 * failed folder creation shows a message in the vText label and keeps the dialog open. On success
 * DialogResult is set to true, which closes the dialog, and the caller then reads the name, full
 * path and folder flag through the three getters.
 */
using System.IO;
using System.Windows;

namespace VokTool.datei
{
    public partial class DialogDateiAdd : Window
    {
        private string currentDirPfad;
        private bool mIsOrdner;
        private string mName;
        private string mAdresse;

        public DialogDateiAdd(string curPath)
        {
            InitializeComponent();
            mIsOrdner = false;
            currentDirPfad = curPath;
            setLanguage();
        }

        public string getName()     { return mName; }
        public string getAdresse()  { return mAdresse; }
        public bool getIsOrdner()   { return mIsOrdner; }

        private void btnDialogOk_Click(object sender, RoutedEventArgs e)
        {
            bool isVok = (bool)vRadioVok.IsChecked;
            if(isVok)
            {
                createVok();
            }
            else
            {
                createOrdner();
            }
        }

        private void createOrdner()
        {
            string name = vTextBox.Text;
            if(name == "")
            {
                vText.Content = main.TextState.dlg_datei_fehler_filename_empty;
                return;      
            }
            
            // The path is the current directory, a backslash and the typed name; for example,
            // directory C:\Vok with name Tiere gives C:\Vok\Tiere.
            string adresse = currentDirPfad + "\\" + name;
            if (Directory.Exists(adresse))
            {
                vText.Content = main.TextState.dlg_datei_fehler_filename_exists;
                return;
            }

            // If CreateDirectory throws, the result fields keep their previous values and only the
            // error text is shown.
            try
            {
                Directory.CreateDirectory(adresse);
                mIsOrdner = true;
                mAdresse = adresse;
                mName = name;
                DialogResult = true;
            }
            catch
            {
                vText.Content = main.TextState.dlg_datei_fehler_directory_create;
            }
           
        }

        private void createVok()
        {
            string name = vTextBox.Text;
            if(name == "")
            {
                vText.Content = main.TextState.dlg_datei_fehler_filename_empty;
                return;
            }
            
            // The extension is part of both the existence check and the name handed back, so
            // typing Tiere yields Tiere.vok from getName.
            string adresse = currentDirPfad + "\\" + name + ".vok";
            if (File.Exists(adresse))
            {
                vText.Content = main.TextState.dlg_datei_fehler_filename_exists;
                return;
            }

            name = name + ".vok";
            // datenNeu first writes pending changes of the currently open file, then clears the
            // cards and writes an empty file at the new path.
            daten.KarteikastenManager.datenNeu(adresse, name);
            mIsOrdner = false;
            mAdresse = adresse;
            mName = name;
            DialogResult = true;
        }

        private void setLanguage()
        {
            Title = main.TextState.dlg_datei_title;
            vText.Content = main.TextState.dlg_datei_statictext_filename;
            vBtnDialogOk.Content = main.TextState.dlg_datei_create_btn;
            vBtnDialogCancel.Content = main.TextState.dlg_datei_cancel_btn;
        }
    }
}
