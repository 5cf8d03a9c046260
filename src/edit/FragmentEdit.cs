/*
 * Drives a WPF editing screen over KarteikastenManager.kasten1, keeping text boxes, a slider, a
 * list box and a counter on one cursor, iCard. The host hands in controls through the onCreate
 * methods, which must run before vokLaden or any typing, because showCard, the text handlers and
 * saveStatusSetColor use them. A first edit turns the number labels red and swaps the new/delete
 * buttons for save/discard. Saving writes to kasten1, mirrors the change into mEditListe and marks
 * the data changed. Slider, list and buttons each move iCard and resync the others, with flags
 * stopping their events from echoing back.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using VokTool.daten;
using VokTool.main;

namespace VokTool.edit
{
    internal class FragmentEdit
    {
        /// <summary>
        /// Which button set showPanel last placed in vNavContainer. showPanel reads it to know
        /// which handlers to detach, and the list handler reads it to detect unsaved edits.
        /// </summary>
        private int currentPanel;
        private const int PANEL_NONE = -1;
        private const int PANEL_ADD = 0;
        private const int PANEL_SAVE = 1;
        private const int PANEL_DELETE = 2;

        /// <summary>
        /// Zero-based index into kasten1, shared by the text boxes, the slider, the list selection
        /// and the counter.
        /// </summary>
        private int iCard;

        /// <summary>
        /// True while the save panel is shown and edited labels are red. saveStatusSetColor and
        /// saveStatusReset check it so the panel is swapped once per edit session.
        /// </summary>
        private bool isSaveMode;
        private bool isNeueKarte;
        /// <summary>
        /// Set while code, not the user, writes the text boxes, so the TextChanged handlers do not
        /// count those writes as edits.
        /// </summary>
        private bool isIgnoreTextChange_inShowCard;
        /// <summary>
        /// Per-field first-edit markers: each handler colors its label only once, until
        /// saveStatusReset clears them.
        /// </summary>
        private bool isVok1TextChanged;
        private bool isVok2TextChanged;
        private bool isMean1TextChanged;
        private bool isMean2TextChanged;
        private bool isMean3TextChanged;

        /// <summary>
        /// Display rows bound as ItemsSource. A plain List raises no change events, so each insert,
        /// replace, remove or swap on kasten1 is mirrored here by hand and followed by
        /// Items.Refresh.
        /// </summary>
        private List<EditListeItem> mEditListe;
        private ListBox vListBoxVok;

        //Navigation
        private Grid vNavContainer;
        private Label vTextAnzahl;
        private TextBox vTextBoxVok1;
        private TextBox vTextBoxVok2;
        private TextBox vTextBoxMean1;
        private TextBox vTextBoxMean2;
        private TextBox vTextBoxMean3;
        private Label vNRVok1;
        private Label vNRVok2;
        private Label vNRMean1;
        private Label vNRMean2;
        private Label vNRMean3;
        private SolidColorBrush blueColor1;
        private SolidColorBrush redColor1;
        private Button vNeuBtn;
        private Button vDeleteBtn;
        private Button vSaveBtn;
        private Button vCancelSaveBtn;
        private Button vConfirmDeleteBtn;
        private Button vCancelDeleteBtn;
        private TextBlock vNavSelectedText;
        private Slider vSeekBar;
        /// <summary>
        /// One-shot flag set before code assigns vSeekBar.Value. The next ValueChanged clears it
        /// instead of moving iCard.
        /// </summary>
        private bool isIgnoreChange;

        public FragmentEdit(Grid gNavContainer)
        {
            vNavContainer = gNavContainer;
            // PANEL_NONE makes the first showPanel skip its teardown step, since no buttons exist
            // yet.
            currentPanel = PANEL_NONE;
            showPanel(PANEL_ADD);
        }

        public void onCreate(Label lAnzahl, TextBox tbVok1, TextBox tbVok2, TextBox tbMean1, TextBox tbMean2, TextBox tbMean3)
        {
            iCard = 0;
            isSaveMode = false;
            isNeueKarte = false;
            isIgnoreTextChange_inShowCard = false;
            isVok1TextChanged = false;
            isVok2TextChanged = false;
            isMean1TextChanged = false;
            isMean2TextChanged = false;
            isMean3TextChanged = false;
            vTextAnzahl = lAnzahl;
            vTextBoxVok1 = tbVok1;
            vTextBoxVok2 = tbVok2;
            vTextBoxMean1 = tbMean1;
            vTextBoxMean2 = tbMean2;
            vTextBoxMean3 = tbMean3;
            textChangeListenerInit();
        }

        public void onCreateButtons(Slider slider, RepeatButton rbNextBtn, RepeatButton rbPrevBtn, RepeatButton moveItemUpBtn, RepeatButton moveItemDownBtn)
        {
            vSeekBar = slider;
            // Snapping to the default tick spacing of 1 keeps Value a whole number, so the cast in
            // vSeekBar_ValueChanged gives an exact index. Maximum is set later by updateSeekBar.
            vSeekBar.IsSnapToTickEnabled = true;
            vSeekBar.Minimum = 0;
            vSeekBar.LargeChange = 10;
            vSeekBar.ValueChanged += vSeekBar_ValueChanged;

            rbNextBtn.Click += nextBtn_onClick;
            rbPrevBtn.Click += prevBtn_onClick;
            moveItemUpBtn.Click += vBtnMoveItemUp_Click;
            moveItemDownBtn.Click += vBtnMoveItemDown_Click;
        }

        public void onCreateNumbers(Label vok1, Label vok2, Label mean1, Label mean2, Label mean3)
        {
            vNRVok1 = vok1;
            vNRVok2 = vok2;
            vNRMean1 = mean1;
            vNRMean2 = mean2;
            vNRMean3 = mean3;

            redColor1 = new SolidColorBrush(Colors.Red);
            blueColor1 = new SolidColorBrush(Color.FromRgb(51, 117, 212));
        }

        public void onCreateList(ListBox lv)
        {
            vListBoxVok = lv;
            // Single selection lets SelectedIndex stand for iCard.
            vListBoxVok.SelectionMode = SelectionMode.Single;
            vListBoxVok.SelectionChanged += vListBoxVok_SelectionChanged;
        }

        /// <summary>
        /// Returns to index 0 and clears every edit flag before refreshing the text boxes, counter,
        /// slider range and list.
        /// </summary>
        public void vokLaden()
        {
            iCard = 0;
            isIgnoreChange = false;
            isSaveMode = false;
            isNeueKarte = false;
            isIgnoreTextChange_inShowCard = false;
            isVok1TextChanged = false;
            isVok2TextChanged = false;
            isMean1TextChanged = false;
            isMean2TextChanged = false;
            isMean3TextChanged = false;
            showCard();
            updateAnzahlText();
            updateSeekBar();
            vokListLaden();
        }

        private void vokListLaden()
        {
            if (vListBoxVok != null)
            {
                BindingOperations.ClearAllBindings(vListBoxVok);
                mEditListe = new List<EditListeItem>();
                List<Karte> list = KarteikastenManager.kasten1.getInhaltListe();
                int size = list.Count;
                for (int i = 0; i < size; i++)
                {

                    Karte k = list[i];
                    if (k.isEmptyCard) continue; // Platzhalter steht nicht in der Liste
                    // pos keeps the index in kasten1. The placeholder only ever stands alone, so
                    // skipping it still lets row i match entry i. A row joins the two strings with
                    // a space, e.g. "a" and "b" give "a b", and joins the three meanings the same
                    // way.
                    mEditListe.Add(new EditListeItem() { str01 = k.str01 + " " + k.str02, str02 = k.strMean01 + " " + k.strMean02 + " " + k.strMean03, pos = i.ToString()});
                }

                vListBoxVok.ItemsSource = mEditListe;
                // Selecting row iCard can raise SelectionChanged, which syncs the slider and text
                // boxes to that row.
                scrollToPos();
            }
        }

        /// <summary>
        /// Writes the text boxes back to kasten1. With isNeueKarte a new entry is inserted where
        /// SaveState.add_mode says; otherwise the entry at iCard is overwritten. Either way the
        /// list row is updated to match and the data is marked changed.
        /// </summary>
        private void editCard()
        {
            string sVok1 = vTextBoxVok1.Text;
            string sVok2 = vTextBoxVok2.Text;
            string sMean1 = vTextBoxMean1.Text;
            string sMean2 = vTextBoxMean2.Text;
            string sMean3 = vTextBoxMean3.Text;

            EditListeItem karteItem;

            if (isNeueKarte)
            {
                // ADD_ANFANG inserts at 0 and moves the cursor there, and ADD_ENDE appends and
                // moves to the last index. ADD_POS inserts at the current iCard: with 5 entries
                // and iCard 2, the new entry becomes index 2, the old one moves to 3, and the
                // cursor stays on the new one.
                int addMode = SaveState.add_mode;
                if (addMode == SaveState.ADD_ANFANG)
                {
                    iCard = 0;
                    KarteikastenManager.kasten1.add(sVok1, sVok2, sMean1, sMean2, sMean3, iCard);
                }
                else if (addMode == SaveState.ADD_ENDE)
                {
                    KarteikastenManager.kasten1.add(sVok1, sVok2, sMean1, sMean2, sMean3);
                    iCard = KarteikastenManager.kasten1.getAnzahl() - 1;
                }
                else if (addMode == SaveState.ADD_POS)
                {
                    KarteikastenManager.kasten1.add(sVok1, sVok2, sMean1, sMean2, sMean3, iCard);
                }

                karteItem = new EditListeItem() { str01 = sVok1 + " " + sVok2, str02 = sMean1 + " " + sMean2 + " " + sMean3 };
                if (mEditListe != null)
                {
                    // An empty row list means kasten1 held at most the placeholder, which add has
                    // just removed, so the row is appended whatever the mode.
                    if (mEditListe.Count == 0)
                    {
                        mEditListe.Add(karteItem);
                    }
                    else if (addMode == SaveState.ADD_ANFANG)
                    {
                        mEditListe.Insert(0, karteItem);
                    }
                    else if (addMode == SaveState.ADD_ENDE)
                    {
                        mEditListe.Add(karteItem);
                    }
                    else if (addMode == SaveState.ADD_POS)
                    {
                        mEditListe.Insert(iCard, karteItem);
                    }

                    // kasten1 is already written at this point. In save mode a selection change
                    // calls onSaveCancelClick, which reloads the text boxes from the stored entry,
                    // so the new text is what appears.
                    vListBoxVok.Items.Refresh();
                    scrollToPos();
                }

                showCard();
                updateAnzahlText();
                updateSeekBar();
                isNeueKarte = false;
            }
            else
            { //Save
                // setInhalt also clears isEmptyCard, so filling the lone placeholder makes it a
                // real entry. That is the case where the row list is still empty and receives its
                // first row.
                KarteikastenManager.kasten1.setInhalt(iCard, sVok1, sVok2, sMean1, sMean2, sMean3);
                karteItem = new EditListeItem() { str01 = sVok1 + " " + sVok2, str02 = sMean1 + " " + sMean2 + " " + sMean3 };
                if (mEditListe != null)
                {
                    if (mEditListe.Count != 0)
                    {
                        mEditListe[iCard] = karteItem;
                        vListBoxVok.Items.Refresh();
                    }
                    else if (iCard == 0 && KarteikastenManager.kasten1.getAnzahl() == 1)
                    {
                        mEditListe.Add(karteItem);
                        vListBoxVok.Items.Refresh();
                    }
                }
            }

            KarteikastenManager.setDatenGeandert(true);
            // Returns to the add panel and blue labels once the data is stored.
            saveStatusReset();
        }

        /// <summary>
        /// Swaps the current entry with the one before it, wrapping from the first to the last.
        /// With A, B, C, D and iCard 0, the result is D, B, C, A and iCard becomes 3. swap refuses
        /// sets with fewer than two entries, so nothing changes then.
        /// </summary>
        private void moveItemUp()
        { // tauscht mit vorherigen
            int newPos = iCard;
            if (iCard != 0)
            {
                newPos = iCard - 1;
            }
            else
            {
                newPos = KarteikastenManager.kasten1.getAnzahl() - 1;
            }

            if (KarteikastenManager.kasten1.swap(iCard, newPos))
            {
                KarteikastenManager.setDatenGeandert(true);

                // The same two rows are exchanged so row i still matches entry i, and the cursor
                // follows the moved entry.
                EditListeItem karteItem = mEditListe[newPos];
                mEditListe[newPos] = mEditListe[iCard];
                mEditListe[iCard] = karteItem;

                iCard = newPos;

                showCard();
                updateAnzahlText();
                vListBoxVok.Items.Refresh();
                scrollToPos();
            }
        }

        /// <summary>
        /// Counterpart of moveItemUp: swaps with the next entry, and from the last index wraps
        /// round to swap with index 0.
        /// </summary>
        private void moveItemDown()
        { // tauscht mit nächstem
            int newPos = iCard;
            if (iCard < KarteikastenManager.kasten1.getAnzahl() - 1)
            {
                newPos = iCard + 1;
            }
            else
            {
                newPos = 0;
            }

            if (KarteikastenManager.kasten1.swap(iCard, newPos))
            {
                KarteikastenManager.setDatenGeandert(true);

                EditListeItem karteItem = mEditListe[newPos];
                mEditListe[newPos] = mEditListe[iCard];
                mEditListe[iCard] = karteItem;

                iCard = newPos;

                showCard();
                updateAnzahlText();
                vListBoxVok.Items.Refresh();
                scrollToPos();
            }
        }

        public void showCard()
        {
            // An out-of-range cursor is ignored and the boxes keep their text. TextChanged fires
            // during each assignment, so the ignore flag brackets all five.
            if (iCard < KarteikastenManager.kasten1.getAnzahl() && iCard >= 0)
            {
                Karte karte = KarteikastenManager.kasten1.getInhalt(iCard);
                isIgnoreTextChange_inShowCard = true;
                vTextBoxVok1.Text = karte.str01;
                vTextBoxVok2.Text = karte.str02;
                vTextBoxMean1.Text = karte.strMean01;
                vTextBoxMean2.Text = karte.strMean02;
                vTextBoxMean3.Text = karte.strMean03;
                isIgnoreTextChange_inShowCard = false;
            }
        }

        private void newCard()
        {
            // All change flags are set and mode 10 colors every label at once, so the handlers
            // fired by Clear add nothing. The ignore flag stays set until the next showCard.
            isIgnoreTextChange_inShowCard = true;
            isVok1TextChanged = true;
            isVok2TextChanged = true;
            isMean1TextChanged = true;
            isMean2TextChanged = true;
            isMean3TextChanged = true;
            saveStatusSetColor(10);
            vTextBoxVok1.Clear();
            vTextBoxVok2.Clear();
            vTextBoxMean1.Clear();
            vTextBoxMean2.Clear();
            vTextBoxMean3.Clear();

            // In ADD_POS mode the counter shows the 1-based slot the entry will take, e.g. iCard 2
            // gives the label text followed by 3.
            if (SaveState.add_mode == SaveState.ADD_POS)
            {
                vTextAnzahl.Content = TextState.edit_neueKarte + " " + (iCard + 1).ToString();
            }
            else
            {
                vTextAnzahl.Content = TextState.edit_neueKarte;
            }

            isNeueKarte = true;
        }

        /// <summary>
        /// Moves iCard forward (mode 1) or back (mode 2) with wraparound: with 10 entries, forward
        /// from 9 gives 0 and back from 0 gives 9. Other modes only reset the save state and
        /// resync. Unsaved edits are dropped first, and the text boxes are not redrawn, so callers
        /// follow with showCard.
        /// </summary>
        public void nextCard(int mode)
        {
            saveStatusReset();
            int size = KarteikastenManager.kasten1.getAnzahl();

            if (mode == 1)
            {
                if (iCard < size - 1)
                    iCard++;
                else
                    iCard = 0;
            }
            if (mode == 2)
            {
                if (iCard >= 1)
                    iCard--;
                else
                    iCard = size - 1;
            }

            if (vSeekBar != null)
            {
                // Marks the slider change as code-driven so its handler does not repeat the work.
                isIgnoreChange = true;
                vSeekBar.Value = iCard;
            }
            scrollToPos();
        }

        private void scrollToPos() {
			// Changing SelectedIndex can raise SelectionChanged, which reapplies the same index
			// and, in save mode, discards unsaved edits.
			if(vListBoxVok != null) {
                vListBoxVok.SelectedIndex = iCard;
                vListBoxVok.ScrollIntoView(vListBoxVok.SelectedItem);
			}
        }

        public void updateAnzahlText()
        {
            int size = KarteikastenManager.kasten1.getAnzahl();

            StringBuilder sb = new StringBuilder();
            // Shows the 1-based position, then the total: iCard 2 of 10 gives "3" + edit_count_von
            // + "10".
            sb.Append(iCard + 1).Append(TextState.edit_count_von).Append(size);
            vTextAnzahl.Content = sb.ToString();

            // vNavSelectedText exists only while the delete panel is shown.
            if (vNavSelectedText != null)
                vNavSelectedText.Text = (iCard + 1).ToString();
        }

        private void updateSeekBar()
        {
            int size = KarteikastenManager.kasten1.getAnzahl();
            if (vSeekBar != null)
            {
                // The slider range is 0 to size-1, so with a single entry both ends are 0.
                vSeekBar.Maximum = size - 1;
                vSeekBar.Value = iCard;
            }
        }


        //################## Speichern bei Option und Sprachen Wechsel ##################
        public void setLanguage()
        {
            // Redraws the counter in the current language. The confirm button exists only while
            // the delete panel is shown.
            updateAnzahlText();
            if (vConfirmDeleteBtn != null)
                vConfirmDeleteBtn.Content = TextState.edit_loeschen_btn;
        }

        //################## Bottom Button (Neu, Speichern, Löschen) ##################
        public void onNeuClick()
        {
            newCard();
        }

        public void onSaveClick()
        {
            editCard();
        }

        public void onSaveCancelClick()
        {
            showCard();
            updateAnzahlText();
            saveStatusReset();
        }

        public void onDeleteClick()
        {  //Löschen
            showPanel(PANEL_DELETE);
        }

        /// <summary>
        /// Deletes the entry at iCard but refuses the placeholder. Returns true only when something
        /// was removed.
        /// </summary>
        public bool onDeleteConfirmClick()
        {
            int size = KarteikastenManager.kasten1.getAnzahl();
            if (iCard < size && iCard >= 0)
            {
                if (KarteikastenManager.kasten1.getInhalt(iCard).isEmptyCard)
                {
                    return false;
                }
                // On the last real entry, kasten1 swaps in a placeholder instead of shrinking
                // while its row is still removed, leaving an empty list and a blank entry at index
                // 0.
                KarteikastenManager.kasten1.removeAt(iCard);
                KarteikastenManager.setDatenGeandert(true);
                mEditListe.RemoveAt(iCard);
                vListBoxVok.Items.Refresh();
                // The cursor moves to the previous entry, e.g. deleting index 2 of 3 leaves iCard
                // 1, and at index 0 it stays 0. The delete panel remains until its cancel button
                // is used.
                if (iCard > 0)
                {
                    iCard--;
                }
                else
                {
                    iCard = 0;
                }
                showCard();
                updateAnzahlText();
                updateSeekBar();
                scrollToPos();
                return true;
            }
            return false;
        }

        public void onDeleteCancelClick()
        {
            showPanel(PANEL_ADD);
        }

        //################## Text Change Listener ##################
        private void textChangeListenerInit()
        {
            vTextBoxVok1.TextChanged += textBoxVok1_textChanged;
            vTextBoxVok2.TextChanged += textBoxVok2_textChanged;
            vTextBoxMean1.TextChanged += textBoxMean1_textChanged;
            vTextBoxMean2.TextChanged += textBoxMean2_textChanged;
            vTextBoxMean3.TextChanged += textBoxMean3_textChanged;
        }

        //################## Save Status ##################
        private void saveStatusButtonIcon(bool showSaving)
        {
            if (showSaving)
            {
                showPanel(PANEL_SAVE);
            }
            else
            {
                showPanel(PANEL_ADD);
            }
        }

        /// <summary>
        /// The first call in an edit session switches to the save panel. Modes 1 to 5 color the
        /// label of Vok1, Vok2, Mean1, Mean2 or Mean3 red, and mode 10 colors all five.
        /// </summary>
        private void saveStatusSetColor(int mode)
        {
            if (!isSaveMode)
            {
                isSaveMode = true;
                saveStatusButtonIcon(true);
            }
            if (mode == 1)
            {
                vNRVok1.Foreground = redColor1;
            }
            if (mode == 2)
            {
                vNRVok2.Foreground = redColor1;
            }
            if (mode == 3)
            {
                vNRMean1.Foreground = redColor1;
            }
            if (mode == 4)
            {
                vNRMean2.Foreground = redColor1;
            }
            if (mode == 5)
            {
                vNRMean3.Foreground = redColor1;
            }
            if (mode == 10)
            {
                vNRVok1.Foreground = redColor1;
                vNRVok2.Foreground = redColor1;
                vNRMean1.Foreground = redColor1;
                vNRMean2.Foreground = redColor1;
                vNRMean3.Foreground = redColor1;
            }
        }

        /// <summary>
        /// Does nothing outside save mode. Otherwise it clears the edit flags, leaves new-entry
        /// mode, restores the add panel and turns the labels blue.
        /// </summary>
        private void saveStatusReset()
        {
            if (isSaveMode)
            {
                isVok1TextChanged = false;
                isVok2TextChanged = false;
                isMean1TextChanged = false;
                isMean2TextChanged = false;
                isMean3TextChanged = false;
                isNeueKarte = false;
                saveStatusButtonIcon(false);
                vNRVok1.Foreground = blueColor1;
                vNRVok2.Foreground = blueColor1;
                vNRMean1.Foreground = blueColor1;
                vNRMean2.Foreground = blueColor1;
                vNRMean3.Foreground = blueColor1;
                isSaveMode = false;
            }
        }

        // ################################## UI ##################################
        private void showPanel(int panel)
        {
            //remove
            if (currentPanel != PANEL_NONE)
            {
                // Removes the current panel's controls, then detaches and nulls its buttons so no
                // handler stays subscribed. The null checks elsewhere then show which panel is
                // live.
                if (currentPanel == PANEL_ADD)
                {
                    vNavContainer.Children.Clear();
                    vNeuBtn.Click -= vNeuBtn_Click;
                    vNeuBtn = null;
                    vDeleteBtn.Click -= vDeleteBtn_Click;
                    vDeleteBtn = null;
                }
                if (currentPanel == PANEL_SAVE)
                {
                    vNavContainer.Children.Clear();
                    vSaveBtn.Click -= vSaveBtn_Click;
                    vSaveBtn = null;
                    vCancelSaveBtn.Click -= vCancelSaveBtn_Click;
                    vCancelSaveBtn = null;
                }
                if (currentPanel == PANEL_DELETE)
                {
                    vNavContainer.Children.Clear();
                    vConfirmDeleteBtn.Click -= vConfirmDeleteBtn_Click;
                    vConfirmDeleteBtn = null;
                    vCancelDeleteBtn.Click -= vCancelDeleteBtn_Click;
                    vCancelDeleteBtn = null;
                    vNavSelectedText = null;
                }
            }

            //add
            if (panel == PANEL_ADD)
            {
                vNeuBtn = new Button();
                vNeuBtn.Style = Application.Current.TryFindResource("imageButtonStyle") as Style;
                vNeuBtn.Content = Application.Current.TryFindResource("ic_ac_add");
                vNeuBtn.Height = 40;
                vNeuBtn.Width = 44;
                // The add panel puts the new button in column 2 and the right-aligned delete
                // button in column 1. The save and delete panels use columns 2 and 0, and the
                // delete panel adds a text in column 1.
                vNeuBtn.SetValue(Grid.ColumnProperty, 2);
                vNeuBtn.Click += vNeuBtn_Click;

                vNavContainer.Children.Add(vNeuBtn);

                vDeleteBtn = new Button();
                vDeleteBtn.Style = Application.Current.TryFindResource("imageButtonStyle") as Style;
                vDeleteBtn.Content = Application.Current.TryFindResource("ic_ac_delete");
                vDeleteBtn.HorizontalAlignment = HorizontalAlignment.Right;
                vDeleteBtn.Margin = new Thickness(0, 0, 8, 0);
                vDeleteBtn.Height = 40;
                vDeleteBtn.Width = 44;
                vDeleteBtn.SetValue(Grid.ColumnProperty, 1);
                vDeleteBtn.Click += vDeleteBtn_Click;

                vNavContainer.Children.Add(vDeleteBtn);
            }

            //save
            if (panel == PANEL_SAVE)
            {
                vSaveBtn = new Button();
                vSaveBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
                vSaveBtn.Content = TextState.edit_speichern_btn;
                vSaveBtn.Padding = new Thickness(8, 0, 8, 0);
                vSaveBtn.Height = 40;
                vSaveBtn.SetValue(Grid.ColumnProperty, 2);
                vSaveBtn.Click += vSaveBtn_Click;

                vNavContainer.Children.Add(vSaveBtn);

                vCancelSaveBtn = new Button();
                vCancelSaveBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
                vCancelSaveBtn.Content = TextState.edit_discard_btn;
                vCancelSaveBtn.Padding = new Thickness(8, 0, 8, 0);
                vCancelSaveBtn.Height = 40;
                vCancelSaveBtn.SetValue(Grid.ColumnProperty, 0);
                vCancelSaveBtn.Click += vCancelSaveBtn_Click;

                vNavContainer.Children.Add(vCancelSaveBtn);
            }

            //delete
            if (panel == PANEL_DELETE)
            {
                vConfirmDeleteBtn = new Button();
                vConfirmDeleteBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
                vConfirmDeleteBtn.Content = TextState.edit_loeschen_btn;
                vConfirmDeleteBtn.Padding = new Thickness(8, 0, 8, 0);
                vConfirmDeleteBtn.Height = 40;
                vConfirmDeleteBtn.SetValue(Grid.ColumnProperty, 2);
                vConfirmDeleteBtn.Click += vConfirmDeleteBtn_Click;

                vNavContainer.Children.Add(vConfirmDeleteBtn);

                vCancelDeleteBtn = new Button();
                vCancelDeleteBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
                vCancelDeleteBtn.Content = "OK";
                vCancelDeleteBtn.Padding = new Thickness(8, 0, 8, 0);
                vCancelDeleteBtn.Height = 40;
                vCancelDeleteBtn.SetValue(Grid.ColumnProperty, 0);
                vCancelDeleteBtn.Click += vCancelDeleteBtn_Click;

                vNavContainer.Children.Add(vCancelDeleteBtn);

                vNavSelectedText = new TextBlock();
                vNavSelectedText.Margin = new Thickness(12, 10, 8, 10);
                vNavSelectedText.TextTrimming = TextTrimming.CharacterEllipsis;
                vNavSelectedText.HorizontalAlignment = HorizontalAlignment.Left;
                vNavSelectedText.VerticalAlignment = VerticalAlignment.Center;
                vNavSelectedText.FontSize = 14;
                // blueColor1 comes from onCreateNumbers, which must have run before this panel
                // opens.
                vNavSelectedText.Foreground = blueColor1;
                vNavSelectedText.Text = "";
                vNavSelectedText.SetValue(Grid.ColumnProperty, 1);

                vNavContainer.Children.Add(vNavSelectedText);

                // Fills the new text block with the 1-based position of the entry to delete.
                updateAnzahlText();
            }

            currentPanel = panel;
        }

        // ################################## UI EVENTS ##################################
        private void vNeuBtn_Click(object sender, RoutedEventArgs e)
        {
            onNeuClick();
        }

        private void vDeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            onDeleteClick();
        }

        private void vSaveBtn_Click(object sender, RoutedEventArgs e)
        {
            onSaveClick();
        }

        private void vCancelSaveBtn_Click(object sender, RoutedEventArgs e)
        {
            onSaveCancelClick();
        }

        private void vConfirmDeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            onDeleteConfirmClick();
        }

        private void vCancelDeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            onDeleteCancelClick();
        }

        private void vSeekBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (vSeekBar != null)
            {
                if (!isIgnoreChange)
                {
                    // The cast truncates, but snapping keeps Value whole, so 4.0 gives index 4.
                    iCard = (int)vSeekBar.Value;
                    showCard();
                    updateAnzahlText();
                    scrollToPos();
                }
                // Cleared on every event, so a code-driven change is skipped once only.
                isIgnoreChange = false;
            }
        }

        private void prevBtn_onClick(object sender, RoutedEventArgs e)
        {
            nextCard(2);
            showCard();
            updateAnzahlText();
        }

        private void nextBtn_onClick(object sender, RoutedEventArgs e)
        {
            nextCard(1);
            showCard();
            updateAnzahlText();
        }

        private void vBtnMoveItemUp_Click(object sender, RoutedEventArgs e)
        {
            moveItemUp();
        }

        private void vBtnMoveItemDown_Click(object sender, RoutedEventArgs e)
        {
            moveItemDown();
        }

        private void vListBoxVok_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (vListBoxVok != null)
            {
                if (currentPanel == PANEL_SAVE)
                {
                    // Switching rows in save mode discards the unsaved edits before the new entry
                    // is shown.
                    onSaveCancelClick();
                }
                int clickPos = vListBoxVok.SelectedIndex;
                // SelectedIndex is -1 when no row is selected, and that case is ignored.
                if (clickPos != -1)
                {
                    iCard = clickPos;
                    if (vSeekBar != null)
                    {
                        isIgnoreChange = true;
                        vSeekBar.Value = iCard;
                    }
                    showCard();
                    updateAnzahlText();
                }
            }
        }

        private void textBoxVok1_textChanged(object sender, RoutedEventArgs e)
        {
            // Writes made during showCard are skipped, and only the first user edit of this field
            // recolors its label. Later keystrokes change nothing until saveStatusReset.
            if (!isIgnoreTextChange_inShowCard)
            {
                if (!isVok1TextChanged)
                {
                    isVok1TextChanged = true;
                    saveStatusSetColor(1);
                }
            }
        }

        private void textBoxVok2_textChanged(object sender, RoutedEventArgs e)
        {
            if (!isIgnoreTextChange_inShowCard)
            {
                // Same first-edit pattern as the other fields, here for the second field with mode
                // 2.
                if (!isVok2TextChanged)
                {
                    isVok2TextChanged = true;
                    saveStatusSetColor(2);
                }
            }
        }

        private void textBoxMean1_textChanged(object sender, RoutedEventArgs e)
        {
            if (!isIgnoreTextChange_inShowCard)
            {
                if (!isMean1TextChanged)
                {
                    isMean1TextChanged = true;
                    saveStatusSetColor(3);
                }
            }
        }

        private void textBoxMean2_textChanged(object sender, RoutedEventArgs e)
        {
            if (!isIgnoreTextChange_inShowCard)
            {
                if (!isMean2TextChanged)
                {
                    isMean2TextChanged = true;
                    saveStatusSetColor(4);
                }
            }
        }

        private void textBoxMean3_textChanged(object sender, RoutedEventArgs e)
        {
            if (!isIgnoreTextChange_inShowCard)
            {
                if (!isMean3TextChanged)
                {
                    // Mode 5 targets the third meaning label.
                    isMean3TextChanged = true;
                    saveStatusSetColor(5);
                }
            }
        }
    }
}
