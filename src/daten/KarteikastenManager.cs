/*
 * Static holder of the single open card box kasten1, the path and name of its file, and a changed
 * flag. Loading and creating both go through Speichern, which writes pending changes to the
 * current file before kasten1 is cleared and the new path is taken over. Reading and writing are
 * delegated to Xml, whose writer reads kasten1 directly.
 */
using System.IO;
using System.Xml;
using VokTool.main;

namespace VokTool.daten
{
    class KarteikastenManager
    {
        private static string mDateiPfad;
        private static string mDateiName;
        public static Karteikasten kasten1 = new Karteikasten(); //zwischenzeitlicher Karteikasten
        private static bool datenGeandert = false;

        public KarteikastenManager()
        {
        }

        public static void openVok(string vok)
        {
            // neu clears the changed flag, so the Speichern call inside datenLaden has nothing to
            // write; if the file does not exist, the box stays empty with no path.
            neu();
            var fileInfo = new FileInfo(vok);
            if(fileInfo.Exists)
            {
                string name = fileInfo.Name;
                string adresse = fileInfo.FullName;
                datenLaden(adresse, name);    
            }            
        }

        public static void setDatenGeandert(bool value)  { datenGeandert = value; }

        public static void datenLaden(string pfad, string name)
        {
            if(Speichern())
            {
                kasten1.neu(); //kein neues Xml-File. Aktuelle Karten löschen
                mDateiName = name;
                mDateiPfad = pfad;                
                readXml(pfad);
            }            
        }

        public static void datenSpeichern()
        {
            Speichern();
        }

        public static void datenNeu(string pfad, string name)
        {
            if(Speichern())
            {
                kasten1.neu();
                mDateiName = name;
                mDateiPfad = pfad;
                // Marking the empty box as changed forces the second Speichern to write it, which
                // creates the file on disk.
                datenGeandert = true;
                Speichern();
            }           
        }

        public static void neu()
        {
            kasten1.neu();
            datenGeandert = false;
            mDateiName = "";
            mDateiPfad = "";
        }


        // speichert wenn daten geändert
        private static bool Speichern()
        {
            // Writes only when the flag is set and clears it afterwards; every path returns true,
            // so the callers' if branches always run.
            if(!datenGeandert)
            {
                return true;
            }

            if (datenGeandert)
            {
                writeXml();
                datenGeandert = false;
                return true;
            }
            return true;
        }

        public static void shutdown()
        {
            kasten1 = null;
        }

        public static string getDateiName() { return mDateiName;  }
        public static string getDateiPfad() { return mDateiPfad;  }

        private static void writeXml()
        {            
            // An empty path, as left by neu, turns saving into a no-op, while Speichern still
            // clears the flag.
            if(mDateiPfad == "")
            {
                return;
            }

            Xml.writeXml(mDateiPfad);
        }

        private static void readXml(string pfad)
        {            
            var daten = Xml.readXml(pfad);
            // Copies each parsed card's five strings and box flag into a new Karte before adding
            // it to kasten1.
            for (int i = 0, n = daten.Count; i < n; i++)
            {
                Karte newKarte1 = daten[i];
                Karte kastenKarte1 = new Karte(
                    newKarte1.str01, newKarte1.str02,
                    newKarte1.strMean01, newKarte1.strMean02, newKarte1.strMean03);
                kastenKarte1.isBox = newKarte1.isBox;
                kasten1.add(kastenKarte1);
            }
        }
    }
}
