/*
 * Connects two fragment objects to the window's controls: one is built on the file list and its
 * navigation container, the other gets the text boxes, buttons, number fields and list of the edit
 * tab. The file fragment reports back through its Callback event. A load shows the returned name
 * and status address, reloads the edit fragment's vocabulary and switches to the second tab. A
 * reset clears those texts. Language and add-mode choices are saved to the application Settings as
 * soon as they change, read back at the end of construction, and the vocabulary data is saved when
 * the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VokTool.Properties;
using VokTool.datei;
using VokTool.daten;
using VokTool.edit;
using VokTool.main;


namespace VokTool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Is true only while getPreferences sets vComboBox.SelectedIndex itself, so
        /// vComboBox_SelectionChanged then skips loading and saving the language.
        /// </summary>
        private bool ignoreSelectionChange = false;
        //Ordner-, Datei-, Fragment-Manager
        private FragmentDatei fragDatei1;
        private FragmentEdit fragEdit1;


        public MainWindow()
        {
            // Must come first, because the controls handed to both fragments below exist only
            // after the XAML has been loaded.
            InitializeComponent();
            ignoreSelectionChange = false;

            //Datenmanager erstellen
            KarteikastenManager.neu();

            //alle Komponeten des Fragments 
            fragDatei1 = new FragmentDatei(this, vDateiListView, vDateiNavContainer);
            //eventmanager für callbacks von Dateifragment
            fragDatei1.Callback += new EventHandler<DateiCallbackEventArgs>(fragDatei1_Callback);


            //Editfragment Instanz erzeugen
            fragEdit1 = new FragmentEdit(vNavContainer);

            //UI zuordnung zum Editfragment.
            fragEdit1.onCreate(vTextAnzahl, textBoxVok1, textBoxVok2, textBoxMean1, textBoxMean2, textBoxMean3);

            fragEdit1.onCreateButtons(vSlider, vNextBtn, vPrevBtn, vMoveItemUpBtn, vMoveItemDownBtn);

            fragEdit1.onCreateNumbers(vNRVok1, vNRVok2, vNRMean1, vNRMean2, vNRMean3);

            fragEdit1.onCreateList(vEditListView);
            // Runs only after all onCreate calls, so the edit fragment has every control it fills
            // when the vocabulary is loaded.
            fragEdit1.vokLaden();

            //bevorzugte Sprache laden
            getPreferences();

        }

        /// <summary>
        /// Acts only on the DATEN_LADEN and DATEN_RESET ids; any other id changes nothing. Both
        /// branches reload the edit fragment from the current data, but only a load switches to tab
        /// index 1, while a reset keeps the file tab in view.
        /// </summary>
        void fragDatei1_Callback(object sender, DateiCallbackEventArgs e)
        {
            int id = e.callback;
            if (id == DateiCallbackEventArgs.DATEN_LADEN) //neues Projekt
            {
                vAdressText.Text = e.name;
                vAdressTextDatei.Text = e.name;


                vStatusText.Text = e.statusadress;

                //ganzes Vokabelarry im EditFragment laden
                if (this.fragEdit1 != null)
                {
                    fragEdit1.vokLaden();
                    //in Editfragment wechseln
                    vTabControl.SelectedIndex = 1;
                }
            }
            if (id == DateiCallbackEventArgs.DATEN_RESET) //zurück zum start gehen
            {
                vAdressText.Text = "";
                vAdressTextDatei.Text = "";
                vStatusText.Text = "";

                //ganzes Vokabelarry im EditFragment LÖSCHEN
                if (this.fragEdit1 != null)
                {
                    fragEdit1.vokLaden();
                    //im Filemanager bleiben
                }
            }
        }


        private void vButtonExport_Click(object sender, RoutedEventArgs e)
        {
            if (fragDatei1 != null)
            {
                fragDatei1.menuExportVok_Click();
            }
        }

        private void vButtonImport_Click(object sender, RoutedEventArgs e)
        {
            if (fragDatei1 != null)
            {
                fragDatei1.importVok();
            }
        }

        private void vButtonProjectSpeichern_Click(object sender, RoutedEventArgs e)
        {
            if (fragDatei1 != null)
            {
                fragDatei1.saveProject();
            }
        }

        private void vButtonProjectOeffnen_Click(object sender, RoutedEventArgs e)
        {
            if (fragDatei1 != null)
            {
                fragDatei1.openProjectAskForSaving();
            }
        }

        /// <summary>
        /// Each radio button stores its mode in SaveState and saves it to Settings at once, so the
        /// choice still holds after a restart.
        /// </summary>
        private void vRadio1_Click(object sender, RoutedEventArgs e)
        {
            SaveState.add_mode = SaveState.ADD_ANFANG;
            setPreferencesState();
        }

        private void vRadio2_Click(object sender, RoutedEventArgs e)
        {
            SaveState.add_mode = SaveState.ADD_POS;
            setPreferencesState();
        }

        private void vRadio3_Click(object sender, RoutedEventArgs e)
        {
            SaveState.add_mode = SaveState.ADD_ENDE;
            setPreferencesState();
        }

        private void vButtonAppInfo_Click(object sender, RoutedEventArgs e)
        {
            DialogAppInfo d = new DialogAppInfo();
            // Owner ties the dialog to this window; ShowDialog blocks here until the dialog is
            // closed.
            d.Owner = this;
            d.ShowDialog();
        }

        private void vComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns while the window is still being initialized, so the fragments and other
            // controls are never used before the constructor has created them.
            if (!this.IsInitialized == true)
                return;

            // Indexes 0 to 3 map to DE, EN, FR and IT. Each loads the texts, applies them to the
            // controls and saves the code; any other index changes nothing.
            if (ignoreSelectionChange == false)
            {
                if (this.vComboBox.SelectedIndex == 0) //german
                {
                    TextState.load_german();
                    setLanguage();
                    setPreferences("DE");
                }
                else if (this.vComboBox.SelectedIndex == 1) //english
                {
                    TextState.load_english();
                    setLanguage();
                    setPreferences("EN");

                }
                else if (this.vComboBox.SelectedIndex == 2) //fr
                {
                    TextState.load_french();
                    setLanguage();
                    setPreferences("FR");
                }
                else if (this.vComboBox.SelectedIndex == 3)
                {
                    TextState.load_italien();
                    setLanguage();
                    setPreferences("IT");
                }
            }
        }

        /// <summary>
        /// Runs on every close of the window, so data is saved without any prompt.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            //speichern....
            KarteikastenManager.datenSpeichern();
        }

        /// <summary>
        /// Copies the strings that TextState currently holds onto the window's controls, then lets
        /// each fragment relabel its own. It has to follow a TextState.load_* call to show the
        /// chosen language.
        /// </summary>
        private void setLanguage()
        {
            //haupt ui
            vTab1Text.Text = TextState.tab1;
            vTab2Text.Text = TextState.tab2;

            //datei fragment
            vButtonImport.Content = TextState.datei_import_btn;
            vButtonExport.Content = TextState.datei_export_btn;
            vButtonProjectOeffnen.Content = TextState.datei_open_btn;
            vButtonProjectSpeichern.Content = TextState.datei_saveas_btn;
            vButtonAppInfo.Content = TextState.datei_impressum_btn;
            vTextSprache.Text = TextState.datei_statictext_sprache;

            vRadio1.Content = TextState.datei_add_radio1;
            vRadio2.Content = TextState.datei_add_radio2;
            vRadio3.Content = TextState.datei_add_radio3;

            if (fragDatei1 != null)
            {
                fragDatei1.setLanguage();
            }

            //editfragment
            vEditStaticTextVokabel.Content = TextState.edit_statictext_vokabel;
            vEditStaticTextBedeutung.Content = TextState.edit_statictext_bedeutung;

            if (fragEdit1 != null)
            {
                fragEdit1.setLanguage();
            }
        }

        /// <summary>
        /// The code is saved right away under "Language", which getPreferences reads on the next
        /// start.
        /// </summary>
        private void setPreferences(String lang)
        {
            Settings.Default["Language"] = lang;
            Settings.Default.Save();
        }

        private void setPreferencesState()
        {
            // Saves the integer from SaveState, which getPreferences matches against the ADD_*
            // constants on the next start.
            Settings.Default["AddMode"] = SaveState.add_mode;
            Settings.Default.Save();
        }

        /// <summary>
        /// Only the codes DE, EN, FR and IT load texts. With any other stored value no load_* runs,
        /// yet setLanguage is still called with whatever TextState already holds. The stored add
        /// mode goes into SaveState even if it matches no constant; in that case no radio button is
        /// checked here.
        /// </summary>
        private void getPreferences()
        {
            String lang = Settings.Default.Language;
            if (lang.Equals("DE"))
            {
                TextState.load_german();
                if (vComboBox != null)
                {
                    //eventhandler behalten
                    ignoreSelectionChange = true;
                    // Setting the index raises SelectionChanged. Because of the flag the handler
                    // does nothing, so the language is neither loaded a second time nor saved
                    // again.
                    vComboBox.SelectedIndex = 0;
                    ignoreSelectionChange = false;
                }
            }
            else if (lang.Equals("EN"))
            {
                TextState.load_english();
                if (vComboBox != null)
                {
                    //eventhandler behalten
                    ignoreSelectionChange = true;
                    vComboBox.SelectedIndex = 1;
                    ignoreSelectionChange = false;
                }
            }
            else if (lang.Equals("FR"))
            {
                TextState.load_french();
                if (vComboBox != null)
                {
                    //eventhandler behalten
                    ignoreSelectionChange = true;
                    vComboBox.SelectedIndex = 2;
                    ignoreSelectionChange = false;
                }
            }
            else if (lang.Equals("IT"))
            {
                TextState.load_italien();
                if (vComboBox != null)
                {
                    //eventhandler behalten
                    ignoreSelectionChange = true;
                    vComboBox.SelectedIndex = 3;
                    ignoreSelectionChange = false;
                }
            }
            // Is called once for all four branches. This is why the skipped handler leaves no
            // control with old texts.
            setLanguage();

            int add_mode = Settings.Default.AddMode;
            SaveState.add_mode = add_mode;

            if (add_mode == SaveState.ADD_ANFANG)
            {
                vRadio1.IsChecked = true;
            }
            else if (add_mode == SaveState.ADD_POS)
            {
                vRadio2.IsChecked = true;
            }
            else if (add_mode == SaveState.ADD_ENDE)
            {
                vRadio3.IsChecked = true;
            }
        }
    }
}
