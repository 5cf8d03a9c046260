/*
 * Static fields for UI state kept in the vocabulary file next to the cards; Xml writes voice and
 * the read fields and fills them again when loading.
 */
namespace VokTool.daten
{
    class SaveState
    {
        //Xml
        //save states of ui, cards
        public static int add_mode; //start, current, end
        public const int ADD_ANFANG = 0;
        public const int ADD_POS = 1;
        public const int ADD_ENDE = 2;
        public static string voice;

        // read
        public static string readmode;
        public static string readVok1;
        public static string readVok2;
        public static string readBed1;
        public static string readBed2;
        public static string readBed3;

        /// <summary>
        /// Sets every field that Xml persists to an empty string, which Xml treats as absent;
        /// add_mode is left unchanged.
        /// </summary>
        public static void resetCardSaveStates()
        {
            voice = "";
            readmode = "";
            readVok1 = "";
            readVok2 = "";
            readBed1 = "";
            readBed2 = "";
            readBed3 = "";
        }
    }
}
