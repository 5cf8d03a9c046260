/*
 * Holds one entry of a file list: display name, path, open state, two derived flags and a view
 * type from the four TYPE constants.
 */
namespace VokTool.datei
{
    class DateiListItem
    {
        public string name { get; set; }
        public string adresse { get; set; }
        public bool isOrdner { get; set; }
        public bool isOpen { get; set; }
        public bool isSelectable { get; set; }
        public int viewType { get; set; }

        public static int TYPE_HOMEBUTTON = 1;
        public static int TYPE_PATHTEXT = 2;
        public static int TYPE_ITEM = 3;
        public static int TYPE_FOLDER = 4;

        /// <summary>
        /// Both flags come from viewType: only TYPE_PATHTEXT is not selectable, and only TYPE_ITEM
        /// gets isOrdner false, so TYPE_HOMEBUTTON, TYPE_PATHTEXT and TYPE_FOLDER all count as
        /// folders.
        /// </summary>
        public DateiListItem(string name, string adresse, bool isOpen, int viewType)
        {
            this.name = name;
            this.adresse = adresse;
            this.isOpen = isOpen;
            this.viewType = viewType;
            isSelectable = true;
            if (viewType == TYPE_PATHTEXT) { isSelectable = false; }
                      
            isOrdner = true;
            if (viewType == TYPE_ITEM) { isOrdner = false; }
            
        }
    }
}
