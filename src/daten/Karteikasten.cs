/*
 * Keeps an ordered in-memory list of Karte records, each with five strings and several flags.
 * Instead of becoming empty, the list holds one placeholder marked isEmptyCard, created by neu and
 * removeAt. Every add overload removes that placeholder first, so these methods only ever leave it
 * as the sole entry. setInhalt and swap rebuild entries from their strings and carry over isBox
 * alone.
 */
using System.Collections.Generic;

namespace VokTool.daten
{
    internal class Karte
    {
        public string str01;
        public string str02;
        public string strMean01;
        public string strMean02;
        public string strMean03;
        public bool isTurned;  // für zum fragen
        public bool isActivated;   // für fragen
        public bool isHidden;  // für filter
        public bool isEmptyCard;
        public bool isBox;  // für filter
        /// <summary>
        /// position starts at 0 and is not changed anywhere in this class.
        /// </summary>
        public int position;

        public Karte(string s01, string s02, string m01, string m02, string m03)
        {
            str01 = s01;
            str02 = s02;
            strMean01 = m01;
            strMean02 = m02;
            strMean03 = m03;
            isTurned = false;
            isActivated = false;
            isHidden = false;
            isEmptyCard = false;
            isBox = false;
            position = 0;
        }
    }

    internal class Karteikasten
    {
        private List<Karte> mlist;

        public Karteikasten()
        {
            mlist = new List<Karte>();
        }

        /// <summary>
        /// Resets to a single placeholder entry, so getAnzahl reports 1, not 0, for a fresh set.
        /// </summary>
        public void neu()
        {
            mlist.Clear();
            Karte k = new Karte("", "", "", "", "");
            k.isEmptyCard = true;
            mlist.Add(k);
        }

        /// <summary>
        /// Drops the placeholder only when it is the sole entry. Every add overload calls this
        /// first, so a real entry never sits beside the placeholder.
        /// </summary>
        private void checkForIsEmptyCard()
        {
            if (mlist.Count == 1)
            {
                if (mlist[0].isEmptyCard)
                {
                    mlist.RemoveAt(0);
                }
            }
        }

        public void add(string s01, string s02, string m01, string m02, string m03)
        {
            checkForIsEmptyCard();

            mlist.Add(new Karte(s01, s02, m01, m02, m03));
        }

        public void add(string s01, string s02, string m01, string m02, string m03, int index)
        {
            checkForIsEmptyCard();

            // After the placeholder is removed the list may be empty. In that case the entry is
            // appended and index is ignored, so an index such as 3 never reaches Insert, which
            // accepts only 0 to Count.
            if (mlist.Count == 0)
            {
                mlist.Add(new Karte(s01, s02, m01, m02, m03));
            }
            else
            {
                mlist.Insert(index, new Karte(s01, s02, m01, m02, m03));
            }
        }

        public void add(Karte karte)
        {
            checkForIsEmptyCard();

            mlist.Add(karte);
        }

        public void add(Karte karte, int index)
        {
            checkForIsEmptyCard();

            if (mlist.Count == 0)
            {
                mlist.Add(karte);
            }
            else
            {
                mlist.Insert(index, karte);
            }
        }

        /// <summary>
        /// Returns the stored object itself, so changing its fields changes the list entry.
        /// </summary>
        public Karte getInhalt(int index)
        {
            return mlist[index];
        }

        public void setInhalt(int index, string s01, string s02, string m01, string m02, string m03)
        {
            // Replaces the entry with a new object. isBox is copied, the other flags revert to the
            // constructor defaults, and isEmptyCard becomes false, which turns a placeholder into
            // a real entry.
            Karte k = new Karte(s01, s02, m01, m02, m03);
            k.isBox = mlist[index].isBox;
            mlist[index] = k;
        }

        public List<Karte> getInhaltListe()
        {
            // Copies the list but not the Karte objects, which both lists share.
            return new List<Karte>(mlist);
        }

        public void setInhaltListe(List<Karte> l)
        {
            mlist = new List<Karte>(l);
        }

        public void removeAt(int index)
        {
            // Out-of-range indexes are ignored. The last remaining entry is replaced by a
            // placeholder rather than removed, so the count never drops below 1 here.
            if (index < mlist.Count && index >= 0)
            {
                if (mlist.Count > 1)
                {
                    mlist.RemoveAt(index);
                }
                else
                {
                    if (index == 0)
                    {
                        Karte k = new Karte("", "", "", "", "");
                        k.isEmptyCard = true;
                        mlist[0] = k;
                    }
                }
            }
        }

        public int getAnzahl()
        {
            return mlist.Count;
        }

        public bool swap(int i, int j)
        {

            // Rejects negative or out-of-range indexes and lists with fewer than two entries. i
            // equal to j passes and rebuilds that entry in place.
            if (i < 0 || j < 0)
            {
                return false;
            }

            int size = mlist.Count;
            if (size < 2 || i >= size || j >= size)
            {
                return false;
            }

            // Both entries are rebuilt as copies that keep only isBox, e.g. swap(0, 2) on A, B, C
            // yields copies in the order C, B, A.
            Karte save = mlist[i];
            Karte temp1 = new Karte(save.str01, save.str02, save.strMean01, save.strMean02, save.strMean03);
            temp1.isBox = save.isBox;

            Karte save2 = mlist[j];
            Karte temp2 = new Karte(save2.str01, save2.str02, save2.strMean01, save2.strMean02, save2.strMean03);
            temp2.isBox = save2.isBox;

            mlist[i] = temp2;
            mlist[j] = temp1;

            return true;
        }
    }
}
