/*
 * Holds every user-visible interface text as a public static mutable field, so the whole program
 * reads one shared set of strings. The field initializers give German text, so German is active
 * before any language method runs. Each of load_german, load_english, load_french and load_italien
 * reassigns every field with one language, and whichever ran last wins; nothing is translated on
 * demand. Code that already read a field keeps the old string, because reassigning a field does
 * not change a value copied earlier, so callers must read the fields again after a switch. A new
 * text must be declared here and assigned in all four load methods, or switching language leaves
 * the previous language's text in place.
 */
namespace VokTool.main
{
    /// <summary>
    /// Mehrsprachige Unterstuetzung - Die Texte die dargestellt werden
    /// </summary>
    class TextState
    {
        /// <summary>
        /// Deutsemet alle Sprachtexte hier zuersst
        /// </summary>
        #region Sprache Deutsch ###########
        public static string tab1 = "Datei";
        /// <summary>
        /// These initial values are the same as those set in load_german, so starting without any
        /// load call and calling load_german give identical texts; a German wording changed here
        /// must also be changed in load_german, or switching back to German brings back the old
        /// text.
        /// </summary>
        public static string tab2 = "Bearbeiten";

        public static string datei_import_btn = "Importieren";
        public static string datei_export_btn = "Exportieren";
        public static string datei_open_btn = "Projekt Öffnen";
        public static string datei_saveas_btn = "Projekt Speichern";
        /// <summary>
        /// The label names the language choice in all four languages so it stays readable whichever
        /// language is active; each load method puts its own language's name first and keeps the
        /// other three after it.
        /// </summary>
        public static string datei_statictext_sprache = "Interface Sprache - Language - Langue - Linguaggio";


        /// <summary>
        /// The file tab and the edit tab each have their own delete label, separate from
        /// edit_loeschen_btn, so the two buttons can be worded differently per language even where
        /// they currently match.
        /// </summary>
        public static string datei_loeschen_btn = "Löschen";
        public static string datei_text_selectItem = "Liste: Datei auswählen";
        public static string datei_text_selectItemVok = "Liste: (.vok) Datei auswählen";

        public static string datei_impressum_btn = "Impressum / About";

        /// <summary>
        /// The three radio texts name a start, a chosen position and an end, in that order; every
        /// load method keeps that order, so radio1 is the start and radio3 the end in each
        /// language.
        /// </summary>
        public static string datei_add_radio1 = "Anfang";
        public static string datei_add_radio2 = "Position";
        public static string datei_add_radio3 = "Ende";

        /// <summary>
        /// The leading and trailing spaces are part of the value, so it can sit between two numbers
        /// with no extra padding, for example 3, this text and 12 joined give "3 von 12".
        /// </summary>
        public static string edit_count_von = " von ";

        public static string edit_neueKarte = "Neue Karte";

        public static string edit_status_adress = "Keine (.vok) geöffnet.";

        public static string edit_statictext_vokabel = "Vokabel:";
        public static string edit_statictext_bedeutung = "Bedeutung:";

        public static string edit_loeschen_btn = "Löschen";
        public static string edit_speichern_btn = "Speichern";
        public static string edit_discard_btn = "Verwerfen";

        public static string dlg_datei_create_btn = "Erstellen";
        public static string dlg_datei_cancel_btn = "Abbrechen";
        public static string dlg_datei_statictext_filename = "Dateiname:";
        public static string dlg_datei_title = "Datei hinzufügen";

        /// <summary>
        /// Each failure case has its own message field, so one error text can be reworded in a
        /// language without touching the others.
        /// </summary>
        public static string dlg_datei_fehler_filename_empty = "Kein Dateiname.";
        public static string dlg_datei_fehler_filename_exists = "Dateiname schon vergeben.";
        public static string dlg_datei_fehler_directory_create = "Fehler - Ordner konnte nicht erstellt werden.";
        public static string dlg_datei_fehler_file_save = "Fehler - Datei konnte nicht gespeichert werden.";
        public static string dlg_datei_fehler_project_open = "Fehler - Projekt konnte nicht geöffnet werden.";

        /// <summary>
        /// The overwrite question has its own title, text and button fields, so its button label is
        /// independent of dlg_datei_create_btn and dlg_datei_cancel_btn.
        /// </summary>
        public static string dlg_datei_askforoverride_title = "Überschreiben";
        public static string dlg_datei_askforoverride_text = "Es gibt im Zielordner bereits eine Datei mit diesem Namen.";
        public static string dlg_datei_overwrite_btn = "Überschreiben";

        public static string dlg_appinfo_close_btn = "Schließen";

        public static string dlg_datei_saveOpen_title = "Aktuelles Projekt Speichern?";
        public static string dlg_datei_saveOpen_yes_btn = "Ja";
        public static string dlg_datei_saveOpen_no_btn = "Nein";

        /// <summary>
        /// Each filter text has a label, a '|' and a file pattern, and the space before '|' belongs
        /// to the label; only the label is translated, while the pattern stays *.vtp or *.vok in
        /// every load method, so changing the pattern in one place but not the others makes it
        /// depend on the active language.
        /// </summary>
        public static string dlg_datei_filtertext_vtp = "Projekt (*.vtp) |*.vtp";
        public static string dlg_datei_filtertext_vok = "Vokabel Datei (*.vok) |*.vok";

        /// <summary>
        /// Restores the German texts after another language was loaded; it assigns the same values
        /// as the field initializers, so calling it when nothing else was loaded changes nothing.
        /// </summary>
        public static void load_german()
        {
            tab1 = "Datei";
            tab2 = "Bearbeiten";

            datei_import_btn = "Importieren";
            datei_export_btn = "Exportieren";
            datei_open_btn = "Projekt Öffnen";
            datei_saveas_btn = "Projekt Speichern";
            datei_statictext_sprache = "Interface Sprache - Language - Langue - Linguaggio";


            datei_loeschen_btn = "Löschen";
            datei_text_selectItem = "Liste: Datei auswählen";
            datei_text_selectItemVok = "Liste: (.vok) Datei auswählen";

            datei_impressum_btn = "Impressum / About";

            datei_add_radio1 = "Anfang";
            datei_add_radio2 = "Position";
            datei_add_radio3 = "Ende";

            edit_count_von = " von ";

            edit_neueKarte = "Neue Karte";

            edit_status_adress = "Keine (.vok) geöffnet.";

            edit_statictext_vokabel = "Vokabel:";
            edit_statictext_bedeutung = "Bedeutung:";

            edit_loeschen_btn = "Löschen";
            edit_speichern_btn = "Speichern";
            edit_discard_btn = "Verwerfen";

            dlg_datei_create_btn = "Erstellen";
            dlg_datei_cancel_btn = "Abbrechen";
            dlg_datei_statictext_filename = "Dateiname:";
            dlg_datei_title = "Datei hinzufügen";

            dlg_datei_fehler_filename_empty = "Kein Dateiname.";
            dlg_datei_fehler_filename_exists = "Dateiname schon vergeben.";
            dlg_datei_fehler_directory_create = "Fehler - Ordner konnte nicht erstellt werden.";
            dlg_datei_fehler_file_save = "Fehler - Datei konnte nicht gespeichert werden.";
            dlg_datei_fehler_project_open = "Fehler - Projekt konnte nicht geöffnet werden.";

            dlg_datei_askforoverride_title = "Überschreiben";
            dlg_datei_askforoverride_text = "Es gibt im Zielordner bereits eine Datei mit diesem Namen.";
            dlg_datei_overwrite_btn = "Überschreiben";

            dlg_appinfo_close_btn = "Schließen";

            dlg_datei_saveOpen_title = "Aktuelles Projekt Speichern?";
            dlg_datei_saveOpen_yes_btn = "Ja";
            dlg_datei_saveOpen_no_btn = "Nein";

            dlg_datei_filtertext_vtp = "Projekt (*.vtp) |*.vtp";
            dlg_datei_filtertext_vok = "Vokabel Datei (*.vok) |*.vok";
        }

        #endregion

        #region Sprache englisch ###########
        /// <summary>
        /// Replaces all texts with English. The assignments follow the order of the field
        /// declarations, as in the other load methods, so a missing field shows up when the blocks
        /// are compared side by side.
        /// </summary>
        public static void load_english()
        {
            tab1 = "File";
            tab2 = "Edit";

            datei_import_btn = "Import";
            datei_export_btn = "Export";
            datei_open_btn = "Open Project";
            datei_saveas_btn = "Save Project";
            // The English name comes first here and the German, French and Italian names follow,
            // matching the rule kept for this label in every language.
            datei_statictext_sprache = "Interface Language - Sprache - Langue - Linguaggio";


            datei_loeschen_btn = "Delete";
            datei_text_selectItem = "List: Select an item";
            datei_text_selectItemVok = "List: Select an (.vok) item";

            datei_impressum_btn = "Legal notice / About";

            datei_add_radio1 = "First";
            datei_add_radio2 = "Position";
            datei_add_radio3 = "Last";

            // Keeps the surrounding spaces of the German " von ", so a count joined around it
            // reads, for example, "3 of 12".
            edit_count_von = " of ";

            edit_neueKarte = "New Card";

            edit_status_adress = "No (.vok) file open.";

            edit_statictext_vokabel = "Word:";
            edit_statictext_bedeutung = "Meaning:";

            edit_loeschen_btn = "Delete";
            edit_speichern_btn = "Save";
            edit_discard_btn = "Discard";

            dlg_datei_create_btn = "Create";
            dlg_datei_cancel_btn = "Cancel";
            dlg_datei_statictext_filename = "Filename:";
            dlg_datei_title = "Add file";

            dlg_datei_fehler_filename_empty = "Filename empty.";
            dlg_datei_fehler_filename_exists = "Filename already exists.";
            dlg_datei_fehler_directory_create = "Error - Folder creation failed.";
            dlg_datei_fehler_file_save = "Error - File could not be saved.";
            dlg_datei_fehler_project_open = "Error - Project could not be opened.";

            dlg_datei_askforoverride_title = "Override";
            dlg_datei_askforoverride_text = "A file with this name already exists.";
            dlg_datei_overwrite_btn = "Override";

            dlg_appinfo_close_btn = "Close";

            dlg_datei_saveOpen_title = "Save current project?";
            dlg_datei_saveOpen_yes_btn = "Yes";
            dlg_datei_saveOpen_no_btn = "No";

            dlg_datei_filtertext_vtp = "Project (*.vtp) |*.vtp";
            // Only the label before '|' changes from the German version; the *.vok pattern after
            // it is the same.
            dlg_datei_filtertext_vok = "Vokabel File (*.vok) |*.vok";
        }
        #endregion

        #region Sprache französisch ####################

        /// <summary>
        /// Replaces all texts with French, assigning every field in the same order as the
        /// declarations; the filter patterns after '|' stay as in the other languages.
        /// </summary>
        public static void load_french()
        {
            tab1 = "Fichier";
            tab2 = "Édition";

            datei_import_btn = "Importer";
            datei_export_btn = "Exporter";
            datei_open_btn = "Ouvrir un projet";
            datei_saveas_btn = "Enregistrer le projet";
            // The French name leads here, and the other three names follow so a user who cannot
            // read French still finds the language setting.
            datei_statictext_sprache = "Langue de l'interface - Language - Sprache - Linguaggio";


            datei_loeschen_btn = "Supprimer";
            datei_text_selectItem = "Liste: Sélectionnez un fichier.";
            datei_text_selectItemVok = "Liste: Sélectionnez un fichier (.vok).";

            datei_impressum_btn = "Inform. légales / About";

            datei_add_radio1 = "Première";
            datei_add_radio2 = "Position";
            datei_add_radio3 = "Dernier";

            // Like the German and English values, it keeps a space on each side, so a count reads
            // for example "3 sur 12".
            edit_count_von = " sur ";

            edit_neueKarte = "Nouvelle carte";

            edit_status_adress = "Aucun fichier (.vok) ouvert.";

            edit_statictext_vokabel = "Mot:";
            edit_statictext_bedeutung = "Traduction:";

            edit_loeschen_btn = "Supprimer";
            edit_speichern_btn = "Sauver";
            edit_discard_btn = "Supprimer";

            dlg_datei_create_btn = "Créer";
            dlg_datei_cancel_btn = "Annuler";
            dlg_datei_statictext_filename = "Nom du fichier:";
            dlg_datei_title = "Ajouter";

            dlg_datei_fehler_filename_empty = "Nom de fichier vide.";
            dlg_datei_fehler_filename_exists = "Le nom du fichier existe déjà.";
            dlg_datei_fehler_directory_create = "Erreur - La création du dossier a échoué.";
            dlg_datei_fehler_file_save = "Erreur - Le fichier n'a pas pu être enregistré.";
            dlg_datei_fehler_project_open = "Erreur - Le projet n'a pas pu être ouvert.";

            dlg_datei_askforoverride_title = "Remplacer?";
            dlg_datei_askforoverride_text = "Le nom du fichier existe déjà.";
            dlg_datei_overwrite_btn = "Remplacer";

            dlg_appinfo_close_btn = "Fermer";

            dlg_datei_saveOpen_title = "Enregistrer le projet en cours?";
            dlg_datei_saveOpen_yes_btn = "Oui";
            dlg_datei_saveOpen_no_btn = "Non";

            dlg_datei_filtertext_vtp = "Projet (*.vtp) |*.vtp";
            dlg_datei_filtertext_vok = "Fichier Vok (*.vok) |*.vok";
        }
        #endregion

        #region Sprache italienisch ####################

        /// <summary>
        /// Replaces all texts with Italian, covering every field so no text from a language loaded
        /// earlier remains afterwards.
        /// </summary>
        public static void load_italien()
        {
            tab1 = "File";
            tab2 = "Modifica";

            datei_import_btn = "Importa";
            datei_export_btn = "Esporta";
            datei_open_btn = "Apri progetto";
            datei_saveas_btn = "Salva progetto con nome...";
            // The Italian name leads, followed by the English, French and German names, as in the
            // other load methods.
            datei_statictext_sprache = "Linguaggio dell'interfaccia - Language - Langue - Sprache";


            datei_loeschen_btn = "Elimina";
            datei_text_selectItem = "Lista: seleziona un file";
            datei_text_selectItemVok = "Lista: seleziona un file (.vok)";

            datei_impressum_btn = "Note legali / App-Info";

            datei_add_radio1 = "Prima";
            datei_add_radio2 = "Posizione";
            datei_add_radio3 = "Ultima";

            // Keeps a space on each side, so a count reads for example "3 su 12".
            edit_count_von = " su ";

            edit_neueKarte = "Nuova carta";

            edit_status_adress = "Nessun file (.vok) aperto.";

            edit_statictext_vokabel = "Vocabolo:";
            edit_statictext_bedeutung = "Traduzione:";

            edit_loeschen_btn = "Elimina";
            edit_speichern_btn = "Salva";
            edit_discard_btn = "Scarta";

            dlg_datei_create_btn = "Creare";
            dlg_datei_cancel_btn = "Annulla";
            dlg_datei_statictext_filename = "Nome file:";
            dlg_datei_title = "Aggiungi un file";

            dlg_datei_fehler_filename_empty = "Il nome del file è vuoto.";
            dlg_datei_fehler_filename_exists = "Il nome file esiste già.";
            dlg_datei_fehler_directory_create = "La creazione della cartella non ha avuto successo.";
            dlg_datei_fehler_file_save = "Errore - Impossibile salvare il file.";
            dlg_datei_fehler_project_open = "Errore - Impossibile aprire il progetto.";

            dlg_datei_askforoverride_title = "Sovrascrivi";
            dlg_datei_askforoverride_text = "Il nome file esiste già.";
            dlg_datei_overwrite_btn = "Sovrascrivi";

            dlg_appinfo_close_btn = "chiudi";

            dlg_datei_saveOpen_title = "Salva il progetto corrente?";
            dlg_datei_saveOpen_yes_btn = "Sì";
            dlg_datei_saveOpen_no_btn = "No";

            dlg_datei_filtertext_vtp = "Progetto (*.vtp) |*.vtp";
            // The last assignment of the last language; a field added at the end of the
            // declarations must also be added here and at the end of the other three methods.
            dlg_datei_filtertext_vok = "File di vocabolario (*.vok) |*.vok";
        }
        #endregion
    }
}
