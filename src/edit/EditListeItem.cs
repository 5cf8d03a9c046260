namespace VokTool.edit
{
    /// <summary>
    /// One vocabulary card with word, meaning and list position. The position is stored as text.
    /// </summary>
    class EditListeItem
    {
        /// <summary>
        /// Vokabel
        /// </summary>
        public string str01 { get; set; }

        /// <summary>
        /// Bedeutung
        /// </summary>
        public string str02 { get; set; }

        /// <summary>
        /// Position in der VokabelListe (bei Datei)
        /// </summary>
        public string pos { get; set; }
    }
}
