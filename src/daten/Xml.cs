/*
 * Serialises the card box kasten1 and the SaveState fields to an XML file and parses such a file
 * back. writeXml emits a root element holding optional state elements (voice, rmode, rv1, rv2,
 * rb1, rb2, rb3), followed by one Karte element per real card with vok01, vok02, mean01 to mean03
 * and box. readXml walks the file as a forward-only node stream and uses flags to track which
 * element it is inside. It stores state values straight into SaveState and returns the cards as a
 * list, leaving kasten1 to the caller.
 */
using System.Collections.Generic;
using System.Xml;

namespace VokTool.daten
{
    class Xml
    {

        public static void writeXml(string path)
        {
            // Output is UTF-16 with four-space indentation; XmlReader recognises the encoding
            // again when readXml opens the file.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.Encoding = System.Text.Encoding.Unicode;
            // XmlWriter.Create replaces an existing file at path, so the whole box is rewritten on
            // every save.
            XmlWriter writer = XmlWriter.Create(path, settings);
            writer.WriteStartDocument();
            // The root name is written here, but readXml never checks it.
            writer.WriteStartElement("Vokabel");

            // Empty state strings are left out entirely; readXml resets every state field to empty
            // before parsing, so an omitted element reads back as empty.
            if (SaveState.voice != "")
            {
                writer.WriteElementString("voice", SaveState.voice);
            }

            if (SaveState.readmode != "")
            {
                writer.WriteElementString("rmode", SaveState.readmode);
            }
            if (SaveState.readVok1 != "")
            {
                writer.WriteElementString("rv1", SaveState.readVok1);
            }
            if (SaveState.readVok2 != "")
            {
                writer.WriteElementString("rv2", SaveState.readVok2);
            }
            if (SaveState.readBed1 != "")
            {
                writer.WriteElementString("rb1", SaveState.readBed1);
            }
            if (SaveState.readBed2 != "")
            {
                writer.WriteElementString("rb2", SaveState.readBed2);
            }
            if (SaveState.readBed3 != "")
            {
                writer.WriteElementString("rb3", SaveState.readBed3);
            }

            // Cards are taken by index from 0 to getAnzahl minus one, so the file keeps their
            // order.
            int maxKarten = KarteikastenManager.kasten1.getAnzahl();
            for (int i = 0; i < maxKarten; i++)
            {
                Karte karte = KarteikastenManager.kasten1.getInhalt(i);
                if (karte.isEmptyCard) continue; // Platzhalter ist keine Karte
                // Skipped placeholders mean the file can hold fewer Karte elements than getAnzahl
                // reported.
                writer.WriteStartElement("Karte");

                // All five strings are written even when empty; an empty value gives an element
                // with no text node, which readXml turns back into an empty string.
                writer.WriteElementString("vok01", karte.str01);
                writer.WriteElementString("vok02", karte.str02);
                writer.WriteElementString("mean01", karte.strMean01);
                writer.WriteElementString("mean02", karte.strMean02);
                writer.WriteElementString("mean03", karte.strMean03);
                // box is stored as the text 1 or 0; readXml treats only exactly 1 as true.
                if (karte.isBox)
                { writer.WriteElementString("box", "1"); }
                else { writer.WriteElementString("box", "0"); }

                writer.WriteEndElement();
            }

            // Closing the root and the document before Close completes the markup and flushes the
            // buffered output to the file.
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }

        public static List<Karte> readXml(string path)
        {            
                // With default reader settings the indentation arrives as Whitespace nodes, not
                // Text nodes, so it never overwrites a captured value.
                XmlReader reader = XmlReader.Create(path);
                // elementIsOfInterest marks that the next Text node belongs to a card field,
                // processingKarte is true between a Karte start tag and its end tag, and
                // karteDatenNr picks which of str01 to str06 receives that text.
                bool elementIsOfInterest = false;
                bool processingKarte = false;
                int karteDatenNr = 0;

                // Per-card buffers for vok01, vok02, mean01, mean02, mean03 and box, in that
                // order.
                string str01 = "";
                string str02 = "";
                string str03 = "";
                string str04 = "";
                string str05 = "";
                string str06 = "";
                // One flag and one buffer per state element; the start tag raises the flag and the
                // matching end tag lowers it.
                bool voiceFlag = false;
                string voice = "";
                bool readloopFlag = false;
                string readloop = "";
                bool rv1Flag = false;
                bool rv2Flag = false;
                bool rb1Flag = false;
                bool rb2Flag = false;
                bool rb3Flag = false;
                string readVok1 = "";
                string readVok2 = "";
                string readBed1 = "";
                string readBed2 = "";
                string readBed3 = "";

                // Clearing SaveState first means state elements missing from the file end up as
                // empty strings instead of values from a previously loaded file.
                SaveState.resetCardSaveStates();
                List<Karte> data = new List<Karte>();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            elementIsOfInterest = false;
                            // Lower-casing makes tag matching case-insensitive, so KARTE and Karte
                            // both start a card.
                            string ElementName = reader.Name.ToLower();
                            // Inside a card only the six field names are recognised; any other
                            // element just clears elementIsOfInterest, so its text is ignored.
                            if (processingKarte)
                            {
                                if (ElementName == "vok01")
                                {
                                    elementIsOfInterest = true;
                                    karteDatenNr = 1;
                                }
                                else if (ElementName == "vok02")
                                {
                                    elementIsOfInterest = true;
                                    karteDatenNr = 2;
                                }
                                else if (ElementName == "mean01")
                                {
                                    elementIsOfInterest = true;
                                    karteDatenNr = 3;
                                }
                                else if (ElementName == "mean02")
                                {
                                    elementIsOfInterest = true;
                                    karteDatenNr = 4;
                                }
                                else if (ElementName == "mean03")
                                {
                                    elementIsOfInterest = true;
                                    karteDatenNr = 5;
                                }
                                else if (ElementName == "box")
                                {
                                    elementIsOfInterest = true;
                                    karteDatenNr = 6;
                                }
                            }
                            else
                            {
                                // Outside a card, the root and unknown elements have no effect;
                                // state element names found inside a card are not recognised.
                                if (ElementName == "karte")
                                {
                                    processingKarte = true;
                                }
                                else if (ElementName == "voice")
                                {
                                    voiceFlag = true;
                                }
                                else if (ElementName == "rmode")
                                {
                                    readloopFlag = true;
                                }
                                else if (ElementName == "rv1")
                                {
                                    rv1Flag = true;
                                }
                                else if (ElementName == "rv2")
                                {
                                    rv2Flag = true;
                                }
                                else if (ElementName == "rb1")
                                {
                                    rb1Flag = true;
                                }
                                else if (ElementName == "rb2")
                                {
                                    rb2Flag = true;
                                }
                                else if (ElementName == "rb3")
                                {
                                    rb3Flag = true;
                                }

                            }
                            break;
                        case XmlNodeType.Text:
                            // Only the first Text node after a field start tag is kept, because
                            // the flag is cleared at the end of this case; CDATA sections are a
                            // different node type and are not captured.
                            if (elementIsOfInterest)
                            {
                                if (processingKarte)
                                {
                                    // Example: inside a card, <mean02>cat</mean02> sets
                                    // karteDatenNr to 4, so cat lands in str04 and later becomes
                                    // the fourth constructor argument.
                                    switch (karteDatenNr)
                                    {
                                        case 1:
                                            str01 = reader.Value;
                                            break;
                                        case 2:
                                            str02 = reader.Value;
                                            break;
                                        case 3:
                                            str03 = reader.Value;
                                            break;
                                        case 4:
                                            str04 = reader.Value;
                                            break;
                                        case 5:
                                            str05 = reader.Value;
                                            break;
                                        case 6:
                                            str06 = reader.Value;
                                            break;
                                    }
                                }
                            }
                            else if (voiceFlag)
                            {
                                // State text is handled here because elementIsOfInterest is only
                                // ever set inside a card; if several flags were raised at once,
                                // the first in this order would win.
                                voice = reader.Value;
                            }
                            else if (readloopFlag)
                            {
                                readloop = reader.Value;
                            }
                            else if (rv1Flag)
                            {
                                readVok1 = reader.Value;
                            }
                            else if (rv2Flag)
                            {
                                readVok2 = reader.Value;
                            }
                            else if (rb1Flag)
                            {
                                readBed1 = reader.Value;
                            }
                            else if (rb2Flag)
                            {
                                readBed2 = reader.Value;
                            }
                            else if (rb3Flag)
                            {
                                readBed3 = reader.Value;
                            }

                            elementIsOfInterest = false;
                            break;
                        case XmlNodeType.EndElement:
                            // An end tag closes whatever field was open, so text after a field's
                            // end tag is not captured.
                            elementIsOfInterest = false;
                            ElementName = reader.Name.ToLower();
                            if (ElementName == "karte")
                            {
                                processingKarte = false;
                                // A card is built only at its end tag from the buffers; a card
                                // with no field elements yields five empty strings, and a missing
                                // box or any text other than 1 leaves isBox as the constructor
                                // sets it.
                                Karte tmpKarte = new Karte(str01, str02, str03, str04, str05);
                                if (str06 == "1")
                                {
                                    tmpKarte.isBox = true;
                                }
                                data.Add(tmpKarte);
                                // Resetting the buffers keeps a field missing from one card from
                                // inheriting the previous card's value.
                                str01 = "";
                                str02 = "";
                                str03 = "";
                                str04 = "";
                                str05 = "";
                                str06 = "";
                            }
                            else if (ElementName == "voice")
                            {
                                voiceFlag = false;
                                // An empty state element is not copied, so the empty value from
                                // resetCardSaveStates stays; a non-empty value is copied and its
                                // buffer cleared, so a repeated element overwrites it with the
                                // later value.
                                if(voice != "")
                                {
                                    SaveState.voice = voice;
                                    voice = "";
                                }
                            }
                            else if (ElementName == "rmode")
                            {
                                // The rmode, rv1, rv2, rb1, rb2 and rb3 end tags follow the same
                                // pattern as voice.
                                readloopFlag = false;
                                if(readloop != "")
                                {
                                    SaveState.readmode = readloop;
                                    readloop = "";
                                }
                            }
                            else if (ElementName == "rv1")
                            {
                                rv1Flag = false;
                                if (readVok1 != "")
                                {
                                    SaveState.readVok1 = readVok1;
                                    readVok1 = "";
                                }
                            }
                            else if (ElementName == "rv2")
                            {
                                rv2Flag = false;
                                if (readVok2 != "")
                                {
                                    SaveState.readVok2 = readVok2;
                                    readVok2 = "";
                                }
                            }
                            else if (ElementName == "rb1")
                            {
                                rb1Flag = false;
                                if (readBed1 != "")
                                {
                                    SaveState.readBed1 = readBed1;
                                    readBed1 = "";
                                }
                            }
                            else if (ElementName == "rb2")
                            {
                                rb2Flag = false;
                                if (readBed2 != "")
                                {
                                    SaveState.readBed2 = readBed2;
                                    readBed2 = "";
                                }
                            }
                            else if (ElementName == "rb3")
                            {
                                rb3Flag = false;
                                if (readBed3 != "")
                                {
                                    SaveState.readBed3 = readBed3;
                                    readBed3 = "";
                                }
                            }
                            break;
                    }
                }
                // Cards are returned in file order, and SaveState has already been filled during
                // the loop.
                reader.Close();
                return data;
           
        }
    }
}
