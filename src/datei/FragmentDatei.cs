/*
 * Shows a file browser over a "Project" folder beside the working directory in a WPF ListBox, and
 * swaps sets of buttons in a nav Grid. Normally, picking a folder lists its contents, and picking
 * a .vok file loads it through KarteikastenManager and raises Callback with DATEN_LADEN. The
 * delete and export panels turn on selection mode, so a pick only marks an entry for deletion or
 * starts a copy-out. currentDirPfad, mlist and the two mode flags are shared by all handlers, and
 * currentPanel tells showPanel which controls to take down. Whole projects are saved to and
 * restored from a zip archive of the Project folder.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using VokTool.daten;
using System.Text;
using System.IO.Compression;
using VokTool.main;

namespace VokTool.datei
{

	/// <summary>
	/// Gets a ListBox and a Grid owned by the window. It fills the ListBox and rebuilds the Grid's
	/// children itself, and reports data changes to the owner only through the Callback event.
	/// </summary>
	class FragmentDatei
	{

		/// <summary>
		/// Lets showPanel detach the handlers of the panel now shown before it builds the next one.
		/// PANEL_NONE only holds until the constructor's first showPanel call.
		/// </summary>
		private int currentPanel;
		private const int PANEL_NONE = -1;
		private const int PANEL_ADD = 0;
		private const int PANEL_DELETE = 1;
		private const int PANEL_EXPORT = 2;

		private ListBox vListBox;
		private Grid vNavContainer;

		/// <summary>
		/// The button and text fields below are non-null only while their panel is shown. showPanel
		/// nulls them on teardown, and setLanguage and selectItem test for null to see which panel
		/// is live.
		/// </summary>
		private Button vNeuBtn;
		private Button vDeleteBtn;

		private Button vDeleteConfirmBtn;
		private Button vDeleteCancelBtn;
		private TextBlock vNavSelectedText;

		private TextBlock vNavExportText;
		private Button vCancelExportBtn;
		/// <summary>
		/// In selection mode, true makes every new selection open the export save dialog at once.
		/// </summary>
		private bool isExportMode;

		/// <summary>
		/// Root of the browser. createPathText and createStatusVokPathText cut its length off other
		/// paths, so they need paths that start with it.
		/// </summary>
		private string meineVokabelnPfad;
		private string currentDirPfad;

		public event EventHandler<DateiCallbackEventArgs> Callback;

		private List<DateiListItem> mlist;

		private Window mWindow;

		/// <summary>
		/// False means a pick opens a folder or loads a file. True means a pick only marks the
		/// entry for delete or export.
		/// </summary>
		private bool isSelectionMode;


		public FragmentDatei (Window window, ListBox lb, Grid navContainer)
		{
			vListBox = lb;
			mWindow = window;
			vNavContainer = navContainer;

			currentPanel = PANEL_NONE;
			// vNavContainer must already be set. With currentPanel at PANEL_NONE, nothing is torn
			// down first.
			showPanel(PANEL_ADD);

			isExportMode = false;
			isSelectionMode = false;

			// Must run before loadFiles, which compares the listed path with meineVokabelnPfad to
			// decide on the home entry.
			getVokPath();

			DateiAdapterTemplateSelector adapterTemplate = new DateiAdapterTemplateSelector();
			vListBox.ItemTemplateSelector = adapterTemplate;
			vListBox.SelectionMode = SelectionMode.Single;

			loadFiles(meineVokabelnPfad);

			vListBox.SelectionChanged += vListBox_SelectionChanged;
		}

		private void getVokPath()
		{
			// For example, working directory C:\App gives C:\App\Project, which is created if it
			// is missing.
			meineVokabelnPfad = Directory.GetCurrentDirectory();
			meineVokabelnPfad += "\\Project";
			if (!Directory.Exists(meineVokabelnPfad))
			{
				Directory.CreateDirectory(meineVokabelnPfad);
			}
		}

		public void loadFiles(string strPath)
		{

			// Builds a new list each time and gives it to the ListBox as ItemsSource, so ListBox
			// indexes match mlist indexes.
			mlist = new List<DateiListItem>();
			currentDirPfad = strPath;

			// Below the root, the first row is a home entry with the current folder's name and the
			// parent folder's path as its address.
			if (!strPath.Equals(meineVokabelnPfad))
			{
				string parentName = Path.GetFileName(strPath);
				DirectoryInfo parentDir = Directory.GetParent(strPath);
				string parentPath = parentDir.ToString();
				mlist.Add(new DateiListItem(parentName,parentPath,false,DateiListItem.TYPE_HOMEBUTTON));
			}

			// Path row. For root C:\App\Project and current folder C:\App\Project\Englisch it
			// reads "Project\Englisch".
			mlist.Add(new DateiListItem(createPathText(), "", false, DateiListItem.TYPE_PATHTEXT));

			DirectoryInfo di = new DirectoryInfo(strPath);
			// Folders come before files, each in the order the file system returns them.
			DirectoryInfo[] dirs = di.GetDirectories();
			foreach (DirectoryInfo d in dirs)
			{
				mlist.Add(new DateiListItem(d.Name,d.FullName,false,DateiListItem.TYPE_FOLDER));
			}

			FileInfo[] files = di.GetFiles();
			foreach (FileInfo f in files)
			{
				// Case-insensitive, so "a.VOK" is listed. Files with any other extension are
				// hidden.
				if (f.Extension.ToLower().Equals(".vok"))
				{
					mlist.Add(new DateiListItem(f.Name,f.FullName,false,DateiListItem.TYPE_ITEM));
				}
			}

			vListBox.ItemsSource = mlist;

		}

		private string createPathText()
		{
			// Cuts the root prefix. At the root itself Substring(l) is empty and the text is just
			// "Project".
			int l = meineVokabelnPfad.Length;

			// Pfadanfang entfernen, Name von Project als Anfang nutzen
			string pt = "Project";
			pt += currentDirPfad.Substring(l);
			return pt;
		}

		/// <summary>
		/// Copies the selected .vok file to the place the user picks, overwriting any file there.
		/// Folders and no selection do nothing. It runs from selectItem in export mode, so each new
		/// pick opens the dialog again.
		/// </summary>
		private void exportVok()
		{
			if (vListBox.SelectedItem != null)
			{
				DateiListItem v = (DateiListItem)vListBox.SelectedItem;
				if (!v.isOrdner)
				{
					SaveFileDialog fileDialog = new SaveFileDialog();
					fileDialog.Filter = TextState.dlg_datei_filtertext_vok;
					fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					fileDialog.FileName = v.name;
					bool? result = fileDialog.ShowDialog();
					// ShowDialog gives a nullable bool. Only an explicit true, not false or null,
					// leads to the copy.
					if (result == true)
					{
						try
						{
							File.Copy(v.adresse, fileDialog.FileName, true);
						}
						catch
						{
							MessageBox.Show(mWindow, TextState.dlg_datei_fehler_file_save);
						}
					}
				}
			}
		}

		// Export Vok Button Menü
		public void menuExportVok_Click()
		{
			// Current data is written through KarteikastenManager before the list is cleared for
			// export selection.
			KarteikastenManager.datenSpeichern();

			//vListBox einschalten, damit .vok datei angeklickt werden kann
			selectModeOn();
			isExportMode = true;

			showPanel(PANEL_EXPORT);
		}

		public void importVok()
		{
			// The loaded data is reset and listeners get DATEN_RESET before the open dialog
			// appears, so cancelling still leaves nothing loaded.
			KarteikastenManager.datenSpeichern();
			KarteikastenManager.neu();
			DateiCallbackEventArgs e = new DateiCallbackEventArgs();
			e.callback = DateiCallbackEventArgs.DATEN_RESET;
			onCallback(e);

			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = TextState.dlg_datei_filtertext_vok;
			fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			bool? result = fileDialog.ShowDialog();
			if (result == true)
			{
				// The import keeps its file name and goes into the folder now listed, for example
				// C:\App\Project\Englisch\a.vok.
				string copyPath = currentDirPfad + "\\" + fileDialog.SafeFileName;
				try
				{
					// An existing file is replaced only if the AskForOverride dialog returns true.
					// Copy errors are swallowed, and the list reloads either way.
					if (File.Exists(copyPath))
					{
						AskForOverride o = new AskForOverride();
						o.Owner = mWindow;
						result =o.ShowDialog();
						if (result == true)
						{
							File.Copy(fileDialog.FileName, copyPath, true);
						}
					}
					else
					{
						File.Copy(fileDialog.FileName, copyPath, true);
					}
				}
				catch
				{
				}

				loadFiles(currentDirPfad);

			}
		}

		// Save Project Button Menü
		public void saveProject()
		{
			// The existing archive is deleted first, because ZipFile.CreateFromDirectory throws
			// when the destination file exists.
			KarteikastenManager.datenSpeichern();
			SaveFileDialog fileDialog = new SaveFileDialog();
			fileDialog.Filter = TextState.dlg_datei_filtertext_vtp;
			fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			bool? result = fileDialog.ShowDialog();
			if (result == true)
			{
				string filepath = fileDialog.FileName;
				string projectPath = meineVokabelnPfad;
				try
				{
					if (File.Exists(filepath))
					{
						File.Delete(filepath);
					}

					// includeBaseDirectory false puts the Project folder's contents at the archive
					// root, which is how openProject extracts them back into the root.
					ZipFile.CreateFromDirectory(projectPath, filepath, CompressionLevel.Fastest,false, Encoding.UTF8);

				}
				catch
				{
					MessageBox.Show(mWindow, TextState.dlg_datei_fehler_file_save);
				}
			}

		}

		// Open Project Button Menü
		private void openProject()
		{

			// Reached only through openProjectAskForSaving. Loaded data and the list are cleared
			// only after the user picks an archive.
			OpenFileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = TextState.dlg_datei_filtertext_vtp;
			fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			bool? result = fileDialog.ShowDialog();
			if (result == true)
			{

				KarteikastenManager.neu();
				DateiCallbackEventArgs e = new DateiCallbackEventArgs();
				e.callback = DateiCallbackEventArgs.DATEN_RESET;
				onCallback(e);
				vListBox.UnselectAll();
				// The list is emptied in place and refreshed, so the view stays empty until
				// loadFiles runs at the end.
				mlist.Clear();
				vListBox.Items.Refresh();

				string filepath = fileDialog.FileName;
				string projectPath = meineVokabelnPfad;
				// A fresh random folder under the temp path holds the trial extraction.
				string tempPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
				try
				{
					// Archiv erst zur Probe entpacken, erst dann das alte Projekt löschen
					ZipFile.ExtractToDirectory(filepath, tempPath, Encoding.UTF8);
					// Only after the trial extraction works is the whole Project folder removed,
					// recreated empty and filled from the archive.
					Directory.Delete(tempPath,true);
					Directory.Delete(projectPath,true);
					Directory.CreateDirectory(projectPath);
					ZipFile.ExtractToDirectory(filepath, projectPath, Encoding.UTF8);
				}
				catch
				{
					// On any failure the message is shown, and the list below still reloads
					// whatever is now in the root.
					MessageBox.Show(mWindow, TextState.dlg_datei_fehler_project_open);
				}

				// Listing always goes back to the root, whichever folder was shown before.
				loadFiles(meineVokabelnPfad);

			}
		}

		/// <summary>
		/// If the user agrees to save and picks a file, the project is zipped and then openProject
		/// runs. If the save dialog is cancelled or the user declines, openProject runs directly.
		/// If zipping throws, the save error is shown and openProject is skipped.
		/// </summary>
		public void openProjectAskForSaving()
		{

			KarteikastenManager.datenSpeichern();

			AskForSavingFirst o = new AskForSavingFirst();
			bool? result = o.ShowDialog();
			if (result == true)
			{
				SaveFileDialog fileDialog = new SaveFileDialog();
				fileDialog.Filter = TextState.dlg_datei_filtertext_vtp;
				fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				result = fileDialog.ShowDialog();
				if (result == true)
				{
					string filepath = fileDialog.FileName;
					string projectPath = meineVokabelnPfad;
					try
					{
						if (File.Exists(filepath))
						{
							File.Delete(filepath);
						}

						ZipFile.CreateFromDirectory(projectPath, filepath,CompressionLevel.Fastest,false, Encoding.UTF8);
						openProject();
					}
					catch
					{
						MessageBox.Show(mWindow, TextState.dlg_datei_fehler_file_save);
					}
				}
				else
				{
					openProject();
				}


			}
			else
			{
				openProject();
			}

		}



		private void removeSelectedItem()
		{
			// Runs from the delete panel's confirm button, after selection mode has made the pick
			// only a selection.
			DateiListItem v = (DateiListItem)vListBox.SelectedItem;

			if (v != null)
			{
				if (v.viewType == DateiListItem.TYPE_HOMEBUTTON)
				{
					return;
				}

				// The index is valid for mlist because mlist is the ItemsSource. The entry is
				// removed from the list without a full reload.
				int index = vListBox.SelectedIndex;
				// Compares the entry's address with the root path. Folders are deleted with all
				// their contents.
				if (v.adresse != meineVokabelnPfad) // "Project" darf nicht entfernt werden
				{
					try
					{
						if (v.isOrdner)
						{
							Directory.Delete(v.adresse, true);
						}
						else
						{
							File.Delete(v.adresse);
						}

						mlist.RemoveAt(index);
						vListBox.Items.Refresh();
						// Clears the selected-name text. In delete mode isExportMode is false, so
						// no export starts.
						selectItem("");

						//prüfe, ob das aktuell im Memory befindliche geladen ist
						//wenn es gerade gelöschte war, resette die Vokabeln
						string itemPath = KarteikastenManager.getDateiPfad();
						// Also catches a loaded file that went away because its folder was
						// deleted. An empty path means nothing was loaded from a file.
						if (itemPath != "" && !File.Exists(itemPath))
						{
							KarteikastenManager.neu();
							DateiCallbackEventArgs e = new DateiCallbackEventArgs();
							e.callback = DateiCallbackEventArgs.DATEN_RESET;
							onCallback(e);
						}

					}
					catch
					{
					}
				}
			}
		}

		private void selectItem(string name)
		{
			// Null outside the delete panel. In export mode only the export step below acts.
			if (vNavSelectedText != null)
			{
				vNavSelectedText.Text = name;
			}
			if (isExportMode)
			{
				exportVok();
			}
		}


		private void selectModeOn()
		{
			if (vListBox != null)
			{
				// Clearing the selection first means the next pick raises SelectionChanged even if
				// that entry was selected before.
				vListBox.UnselectAll();
			}
			isSelectionMode = true;
		}

		private void selectModeOff()
		{
			if (vListBox != null)
			{
				vListBox.UnselectAll();
			}
			isSelectionMode = false;
			// Leaving selection mode always ends export mode as well.
			isExportMode = false;
		}
			

		private void showPanel(int panel)
		{
			// First switch takes the current panel down: it clears the container, detaches its
			// handlers and nulls its fields. Calling with PANEL_NONE only does this teardown.
			switch (currentPanel)
			{
				case PANEL_NONE:
					break;
				case PANEL_ADD:
					vNavContainer.Children.Clear();
					vNeuBtn.Click -= vDateiNeu_Click;
					vNeuBtn = null;
					vDeleteBtn.Click -= vDeleteBtn_Click;
					vDeleteBtn = null;
					break;
				case PANEL_DELETE:
					vNavContainer.Children.Clear();
					vDeleteConfirmBtn.Click -= vDeleteConfirmBtn_Click;
					vDeleteConfirmBtn = null;
					vDeleteCancelBtn.Click -= vDeleteCancelBtn_Click;
					vDeleteCancelBtn = null;
					vNavSelectedText = null;
					break;
				case PANEL_EXPORT:
					vNavContainer.Children.Clear();
					vCancelExportBtn.Click -= vCancelExportBtn_Click;
					vCancelExportBtn = null;
					vNavExportText = null;
					break;
			}


			// Second switch builds the requested panel into row 1 (buttons) and row 0 (text) of
			// the nav Grid.
			switch (panel)
			{
				case PANEL_ADD:
					
					// Btn: Datei hinzufügen
					vNeuBtn = new Button();
					// TryFindResource gives null for a missing key, and "as Style" keeps that null
					// rather than throwing.
					vNeuBtn.Style = Application.Current.TryFindResource("imageButtonStyle") as Style;
					vNeuBtn.Content = Application.Current.TryFindResource("ic_ac_add");
					vNeuBtn.Width = 44;
					vNeuBtn.Height = 40;
					vNeuBtn.Margin = new Thickness(8,8,8,8);
					Grid.SetColumn(vNeuBtn, 2);
					Grid.SetRow(vNeuBtn, 1);
					vNeuBtn.Click += vDateiNeu_Click;
					vNavContainer.Children.Add(vNeuBtn);

					// Btn: Delete
					vDeleteBtn = new Button();
					vDeleteBtn.Style = Application.Current.TryFindResource("imageButtonStyle") as Style;
					vDeleteBtn.Content = Application.Current.TryFindResource("ic_ac_delete");
					vDeleteBtn.Width = 44;
					vDeleteBtn.Height = 40;
					vDeleteBtn.HorizontalAlignment = HorizontalAlignment.Right;
					Grid.SetColumn(vDeleteBtn, 1);
					Grid.SetRow(vDeleteBtn, 1);
					vDeleteBtn.Click += vDeleteBtn_Click;
					vNavContainer.Children.Add(vDeleteBtn);

					break;

				case PANEL_DELETE:
					
					// Btn: Delete osd. Confirm
					vDeleteConfirmBtn = new Button();
					vDeleteConfirmBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
					vDeleteConfirmBtn.Margin = new Thickness(0,0,0,10);
					vDeleteConfirmBtn.Content = TextState.datei_loeschen_btn;
					vDeleteConfirmBtn.Padding = new Thickness(8,0,8,0);
					vDeleteConfirmBtn.Height = 40;
					vDeleteConfirmBtn.HorizontalAlignment = HorizontalAlignment.Right;
					vDeleteConfirmBtn.Focusable = false;
					Grid.SetColumn(vDeleteConfirmBtn, 2);
					Grid.SetRow(vDeleteConfirmBtn, 1);
					vDeleteConfirmBtn.Click += vDeleteConfirmBtn_Click;
					vNavContainer.Children.Add(vDeleteConfirmBtn);

					// Btn: Delete Abbruch
					vDeleteCancelBtn = new Button();
					vDeleteCancelBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
					vDeleteCancelBtn.Margin = new Thickness(8,0,0,10);
					// This "OK" button leaves delete mode and returns to the add panel. Deletion
					// itself needs the confirm button.
					vDeleteCancelBtn.Content = "OK";
					vDeleteCancelBtn.Padding = new Thickness(8,0,8,0);
					vDeleteCancelBtn.Height = 40;
					vDeleteCancelBtn.HorizontalAlignment = HorizontalAlignment.Left;
					Grid.SetColumn(vDeleteCancelBtn, 0);
					Grid.SetRow(vDeleteCancelBtn, 1);
					vDeleteCancelBtn.Click += vDeleteCancelBtn_Click;
					vNavContainer.Children.Add(vDeleteCancelBtn);

					// SelectItem Anzeige
					vNavSelectedText = new TextBlock();
					vNavSelectedText.Margin = new Thickness(12,10,8,10);
					vNavSelectedText.TextTrimming = TextTrimming.CharacterEllipsis;
					vNavSelectedText.HorizontalAlignment = HorizontalAlignment.Left;
					vNavSelectedText.VerticalAlignment = VerticalAlignment.Center;
					vNavSelectedText.FontSize = 14;
					vNavSelectedText.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(51,117,212));
					vNavSelectedText.Text = TextState.datei_text_selectItem;
					Grid.SetColumn(vNavSelectedText, 0);
					Grid.SetColumnSpan(vNavSelectedText, 3);
					Grid.SetRow(vNavSelectedText, 0);
					vNavContainer.Children.Add(vNavSelectedText);
					break;

				case PANEL_EXPORT:
					
					// Btn: Cancel Export
					vCancelExportBtn = new Button();
					vCancelExportBtn.Style = Application.Current.TryFindResource("flatButtonStyle") as Style;
					vCancelExportBtn.Margin = new Thickness(8,0,0,10);
					vCancelExportBtn.Content = "OK";
					vCancelExportBtn.Padding = new Thickness(8,0,8,0);
					vCancelExportBtn.Height = 40;
					vCancelExportBtn.HorizontalAlignment = HorizontalAlignment.Left;
					Grid.SetColumn(vCancelExportBtn, 0);
					Grid.SetRow(vCancelExportBtn, 1);
					vCancelExportBtn.Click += vCancelExportBtn_Click;
					vNavContainer.Children.Add(vCancelExportBtn);

					// exportText
					vNavExportText = new TextBlock();
					vNavExportText.Margin = new Thickness(12,10,8,10);
					vNavExportText.TextTrimming = TextTrimming.CharacterEllipsis;
					vNavExportText.HorizontalAlignment = HorizontalAlignment.Left;
					vNavExportText.VerticalAlignment = VerticalAlignment.Center;
					vNavExportText.FontSize = 14;
					vNavExportText.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(51,117,212));
					vNavExportText.Text = TextState.datei_text_selectItemVok;
					Grid.SetColumn(vNavExportText, 0);
					Grid.SetColumnSpan(vNavExportText, 3);
					Grid.SetRow(vNavExportText, 0);
					vNavContainer.Children.Add(vNavExportText);
					break;

			}
			currentPanel = panel;
		}

		public void setLanguage()
		{
			// Re-reads texts from TextState for whichever panel is live. The selection is cleared
			// because the shown name is replaced by the prompt text.
			if (vDeleteConfirmBtn != null)
			{
				vDeleteConfirmBtn.Content = TextState.datei_loeschen_btn;
			}
			if (vNavExportText != null)
			{
				if (vListBox != null)
				{
					vListBox.UnselectAll();
				}
				vNavExportText.Text = TextState.datei_text_selectItemVok;
			}
			if (vNavSelectedText != null)
			{
				if (vListBox != null)
				{
					vListBox.UnselectAll();
				}
				vNavSelectedText.Text = TextState.datei_text_selectItem;
			}
		}

		private string createStatusVokPathText(string str)
		{
			// Same prefix cut as createPathText but for any path. Root C:\App\Project and file
			// C:\App\Project\E\a.vok give "Project\E\a.vok".
			int l = meineVokabelnPfad.Length;

			// Pfadanfang entfernen, Name von Project als Anfang nutzen
			string pt = "Project";
			pt = pt + str.Substring(l);
			return pt;
		}

		// SelectionChanged im AdapterView !
		private void vListBox_SelectionChanged(object sender, RoutedEventArgs e)
		{
			// SelectionChanged also fires when the selection is cleared, so a null item is
			// ignored.
			if (vListBox.SelectedItem != null)
			{
				DateiListItem v = (DateiListItem)vListBox.SelectedItem;

				// Entries marked not selectable, such as the path row by its constructor flag, are
				// ignored in every mode.
				if (!v.isSelectable)
				{
					return;
				}

				if (!isSelectionMode)
				{

					if (v.isOrdner)
					{
						// Opening a folder replaces ItemsSource from within this handler.
						loadFiles(v.adresse); // wenn OrdnerName geklickt wird --> zeige seinen showFilesDirs
						return;
					}

					// The file is loaded before listeners get DATEN_LADEN with its name and
					// root-relative path.
					KarteikastenManager.datenLaden(v.adresse, v.name);

					DateiCallbackEventArgs calEvent = new DateiCallbackEventArgs();
					calEvent.callback = DateiCallbackEventArgs.DATEN_LADEN;
					calEvent.name = v.name;
					calEvent.statusadress = createStatusVokPathText(v.adresse);
					onCallback(calEvent);

				}
				else
				{
					// In selection mode the home entry is never marked or exported. It only clears
					// the shown name.
					if (v.viewType == DateiListItem.TYPE_HOMEBUTTON)
					{ 
						if (vNavSelectedText != null)
						{
							vNavSelectedText.Text = "";
						}
						return;
					}
					selectItem(v.name);
				}
			}
		}

		// Btn osd. Menu: Datei anlegen
		private void vDateiNeu_Click(object sender, RoutedEventArgs e)
		{
			// The dialog gets the folder now listed. A new folder becomes the listed folder. For a
			// new file, listeners get DATEN_LADEN with its path, but this method itself calls no
			// datenLaden.
			DialogDateiAdd d = new DialogDateiAdd(currentDirPfad);
			d.Owner = mWindow;
			bool? result = d.ShowDialog();
			if (result == true)
			{
				string path = d.getAdresse();
				string name = d.getName();
				bool isOrdner = d.getIsOrdner();

				if (isOrdner)
				{
					loadFiles(path);
					return;
				}

				DateiCallbackEventArgs e2 = new DateiCallbackEventArgs();
				e2.callback = DateiCallbackEventArgs.DATEN_LADEN;
				e2.name = name;
				e2.statusadress = createStatusVokPathText(path);
				onCallback(e2);

				// zeige alle dateien des zuletzt besuchten Ordners
				loadFiles(currentDirPfad);

				if (vNavSelectedText != null)
				{
					vNavSelectedText.Text = TextState.datei_text_selectItem;
				}
			}
		}
		
		// Btn osd. Menu: Dateien löschen anzeigen
		private void vDeleteBtn_Click(object sender, RoutedEventArgs e)
		{

			// Clears the selection and enters selection mode before the delete panel appears, so
			// the next pick only marks an entry.
			selectModeOn();
			showPanel(PANEL_DELETE);
		}

		// Btn osd. Menu: Datei löschen
		private void vDeleteConfirmBtn_Click(object sender, RoutedEventArgs e)
		{
			// Deletion acts on the current ListBox selection, not on the text shown in the panel.
			removeSelectedItem();
		}

		// Btn osd. Menu: Löschen Abbruch
		private void vDeleteCancelBtn_Click(object sender, RoutedEventArgs e)
		{
			// Cancel and the export "OK" both reset both mode flags and restore the add panel.
			selectModeOff();
			showPanel(PANEL_ADD);
		}

		// Btn osd. Menu: Export Abbruch
		private void vCancelExportBtn_Click(object sender, RoutedEventArgs e)
		{
			selectModeOff();
			showPanel(PANEL_ADD);
		}


		/// <summary>
		/// Copies the delegate to a local before the null check, so a subscriber removed between
		/// check and call cannot cause a null call.
		/// </summary>
		protected virtual void onCallback(DateiCallbackEventArgs e)
		{
			EventHandler<DateiCallbackEventArgs> handler = Callback;
			if (handler != null)
			{
				handler(this, e);
			}
		}
	}

	/// <summary>
	/// callback holds DATEN_LADEN or DATEN_RESET. In this code name and statusadress are only set
	/// for DATEN_LADEN.
	/// </summary>
	public class DateiCallbackEventArgs : EventArgs
	{
		public const int DATEN_LADEN = 0;
		public const int DATEN_RESET = 1;

		public int callback { get; set; }
		public string name { get; set; }
		public string statusadress{ get; set; }
	}

}
