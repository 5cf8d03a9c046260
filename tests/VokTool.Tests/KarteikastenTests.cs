/*
 * Tests for the static card-box manager: creating, saving and reopening .vok files, editing,
 * swapping and removing cards, and switching the UI language. Each test gets its own temp folder,
 * and the constructor resets the manager and the saved read settings before any step runs. Dispose
 * resets the manager again and deletes the folder. Cards are compared as pipe-joined strings built
 * by karten and zeilen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VokTool.daten;
using VokTool.main;
using Xunit;

namespace VokTool.Tests
{
    // KarteikastenManager und SaveState sind statisch: alle Tests in einer Klasse, nacheinander
    public class KarteikastenTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the Guid gives every test its own folder and
        /// its .vok files never collide.
        /// </summary>
        private readonly string ordner = Path.Combine(Path.GetTempPath(), "voktool-" + Guid.NewGuid());

        public KarteikastenTests()
        {
            Directory.CreateDirectory(ordner);
            KarteikastenManager.neu();
            // Clears the read settings so that any value a test later sees must have come from a
            // file.
            SaveState.resetCardSaveStates();
        }

        public void Dispose()
        {
            KarteikastenManager.neu();
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Creates an empty .vok through datenNeu, which also makes it the manager's current file
        /// (the first test checks getDateiPfad), and returns the full path.
        /// </summary>
        private string neueDatei(string name)
        {
            string pfad = Path.Combine(ordner, name);
            KarteikastenManager.datenNeu(pfad, name);
            return pfad;
        }

        private static List<string> karten()
        {
            return zeilen(KarteikastenManager.kasten1.getInhaltListe());
        }

        private static List<string> zeilen(List<Karte> liste)
        {
            // Joins the five text fields with '|', so empty fields show as adjacent pipes: a card
            // with only "a" becomes "a||||".
            return liste.Select(k => k.str01 + "|" + k.str02 + "|" + k.strMean01 + "|" + k.strMean02 + "|" + k.strMean03).ToList();
        }

        [Fact]
        public void DatenNeu_SchreibtVokOhneKarten()
        {
            string pfad = neueDatei("neu.vok");

            // The file holds no cards, yet after opening it the box still has a placeholder at
            // index 0.
            Assert.Empty(Xml.readXml(pfad));
            Assert.Equal(pfad, KarteikastenManager.getDateiPfad());
            KarteikastenManager.openVok(pfad);
            Assert.True(KarteikastenManager.kasten1.getInhalt(0).isEmptyCard);
        }

        [Fact]
        public void OpenVok_LiestKartenUndLeseZustand()
        {
            string pfad = Path.Combine(ordner, "zwei.vok");
            KarteikastenManager.kasten1.add("der Hund", "die Hunde", "dog", "hound", "");
            Karte box = new Karte("die Katze", "", "cat", "", "kitty");
            box.isBox = true;
            KarteikastenManager.kasten1.add(box);
            SaveState.voice = "de-DE";
            SaveState.readmode = "2";
            SaveState.readVok1 = "a";
            SaveState.readVok2 = "b";
            SaveState.readBed1 = "c";
            SaveState.readBed2 = "d";
            SaveState.readBed3 = "e";
            Xml.writeXml(pfad);
            // Wiping the settings after writing makes the later assertion prove they were read
            // back from the file.
            SaveState.resetCardSaveStates();

            KarteikastenManager.openVok(pfad);

            Assert.Equal(new[] { "der Hund|die Hunde|dog|hound|", "die Katze||cat||kitty" }, karten());
            Assert.False(KarteikastenManager.kasten1.getInhalt(0).isBox);
            Assert.True(KarteikastenManager.kasten1.getInhalt(1).isBox);
            Assert.Equal("de-DE 2 a b c d e", string.Join(" ", SaveState.voice, SaveState.readmode, SaveState.readVok1, SaveState.readVok2, SaveState.readBed1, SaveState.readBed2, SaveState.readBed3));
            Assert.Equal("zwei.vok", KarteikastenManager.getDateiName());
        }

        [Fact]
        public void KartenBearbeitenUndSpeichern_NurBeiAenderungUndOffenerDatei()
        {
            string pfad = neueDatei("edit.vok");
            Karteikasten kasten = KarteikastenManager.kasten1;
            // The sixth argument is an insert index. Trace: b at 0 gives [b], a at 0 gives [a,b],
            // d appended gives [a,b,d], c at 2 gives [a,b,c,d]. The boxed flags then land on a, b
            // and d.
            kasten.add("b", "", "", "", "", 0);
            kasten.add("a", "", "", "", "", 0);
            kasten.add("d", "", "", "", "");
            kasten.add("c", "", "", "", "", 2);
            kasten.getInhalt(0).isBox = true;
            kasten.getInhalt(1).isBox = true;
            kasten.getInhalt(3).isBox = true;
            // Editing index 1 turns b into B. swap(0,3) gives [d,B,c,a], and removeAt(2) drops c,
            // leaving [d,B,a]; every remaining card is boxed.
            kasten.setInhalt(1, "B", "2", "m1", "m2", "m3");
            Assert.True(kasten.swap(0, 3));
            kasten.removeAt(2);
            // Without this flag datenSpeichern writes nothing, which the steps after the reload
            // check.
            KarteikastenManager.setDatenGeandert(true);
            KarteikastenManager.datenSpeichern();

            KarteikastenManager.openVok(pfad);
            List<string> erwartet = new List<string> { "d||||", "B|2|m1|m2|m3", "a||||" };
            Assert.Equal(erwartet, karten());
            Assert.Equal(new[] { true, true, true }, KarteikastenManager.kasten1.getInhaltListe().Select(k => k.isBox));

            // add does not set the changed flag here, so this save leaves the file as it was.
            KarteikastenManager.kasten1.add("ungespeichert", "", "", "", "");
            KarteikastenManager.datenSpeichern();
            // After neu no file is open, so even with the flag set this save does not reach pfad.
            KarteikastenManager.neu();
            KarteikastenManager.kasten1.add("ohne Datei", "", "", "", "");
            KarteikastenManager.setDatenGeandert(true);
            KarteikastenManager.datenSpeichern();

            KarteikastenManager.openVok(pfad);
            Assert.Equal(erwartet, karten());
        }

        [Fact]
        public void DatenLaden_SpeichertVorherigeDateiZuerst()
        {
            string erste = neueDatei("erste.vok");
            string zweite = neueDatei("zweite.vok");
            KarteikastenManager.kasten1.add("zwei", "", "", "", "");
            KarteikastenManager.setDatenGeandert(true);
            KarteikastenManager.datenSpeichern();

            KarteikastenManager.openVok(erste);
            KarteikastenManager.kasten1.add("eins", "", "", "", "");
            KarteikastenManager.setDatenGeandert(true);
            // The flag is set while erste is open, so datenLaden first writes "eins" into erste
            // and only then loads zweite.
            KarteikastenManager.datenLaden(zweite, "zweite.vok");

            Assert.Equal(new[] { "zwei||||" }, karten());
            Assert.Equal(new[] { "eins" }, Xml.readXml(erste).Select(k => k.str01));
        }

        [Fact]
        public void Karteikasten_PlatzhalterSwapUndRemoveAt()
        {
            Karteikasten kasten = new Karteikasten();
            kasten.neu();
            // A fresh box holds one placeholder card, and swapping an index with itself returns
            // false.
            Assert.True(kasten.getInhalt(0).isEmptyCard);
            Assert.False(kasten.swap(0, 0));

            kasten.add("x", "", "", "", "", 0);
            Assert.Equal(1, kasten.getAnzahl());
            Assert.False(kasten.getInhalt(0).isEmptyCard);
            Assert.False(kasten.swap(0, 0));

            // Removing the only real card puts a placeholder back, so the count stays at 1 instead
            // of 0.
            kasten.removeAt(0);
            Assert.Equal(1, kasten.getAnzahl());
            Assert.True(kasten.getInhalt(0).isEmptyCard);

            kasten.add("a", "", "", "", "");
            kasten.add("b", "", "", "", "");
            Assert.Equal(2, kasten.getAnzahl());
            // Swaps with a negative index or one equal to the count are refused.
            Assert.False(kasten.swap(-1, 0));
            Assert.False(kasten.swap(0, -1));
            Assert.False(kasten.swap(0, 2));
            // removeAt with an out-of-range index leaves the list unchanged rather than throwing.
            kasten.removeAt(2);
            kasten.removeAt(-1);
            Assert.Equal("a b", kasten.getInhalt(0).str01 + " " + kasten.getInhalt(1).str01);
        }

        [Fact]
        public void TextState_SprachenWechseln()
        {
            foreach (Action sprache in new Action[] { TextState.load_english, TextState.load_french, TextState.load_italien })
            {
                // Reloading German before each language keeps every comparison against the German
                // baseline.
                TextState.load_german();
                sprache();
                Assert.NotEqual("Bearbeiten", TextState.tab2);
                Assert.NotEqual(" von ", TextState.edit_count_von);
            }
            TextState.load_german();
            Assert.Equal("Bearbeiten", TextState.tab2);
            Assert.Equal(" von ", TextState.edit_count_von);
        }
    }
}
