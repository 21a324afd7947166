/*
 * Keeps a list of stock records loaded by a CDBCollPocetenLager instance and lets callers walk
 * through it. Each Initialize, InitializeAll or Find method asks the database object to run its
 * query and rebuild its list, then takes that list reference into m_ALLPocLager. So one of them
 * must run before FindLager, Current or GetEnumerator is used, since the list is null until then.
 * The class walks the list in two ways: GetEnumerator returns the ArrayList's own enumerator,
 * while MoveNext, Current and Reset move an index of this object that starts at -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using evveVio.SQLConnection;

namespace evveVio.PocetenLager
{
    public class CCollPocLager : IEnumerator , IEnumerable
    {
        /// <summary>
        /// Holds the same ArrayList the database object built, not a copy; the next load replaces
        /// the reference.
        /// </summary>
        private ArrayList m_ALLPocLager;
        /// <summary>
        /// Cursor for MoveNext and Current, where -1 means before the first element; only Reset
        /// sets it back to -1, and loading a new list does not.
        /// </summary>
        private int m_nALLPocLager = -1;
        private CDBCollPocetenLager cdbCollPocLager;
        public CCollPocLager()
        {
            cdbCollPocLager = new CDBCollPocetenLager();
        }
        public void Initialize()
        {
            cdbCollPocLager.RefreshDBColl();
            // Each refresh in the database object starts from a new ArrayList, so a list taken
            // from an earlier call keeps its old contents.
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
        }
        public void Initialize(int magacinID)
        {
            cdbCollPocLager.RefreshDBColl(magacinID);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
        }
        
        public void Initialize(string connectionString, int magacinID)
        {
            cdbCollPocLager.RefreshDBColl(connectionString, magacinID);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
        }

        public void Initialize(int magacinID, string sifra,string tarifa,bool nullKolicina)
        {
            cdbCollPocLager.RefreshDBColl(magacinID, sifra, tarifa,nullKolicina);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
        }
        public void InitializeAllProizvodi(int magacinID)
        {
            cdbCollPocLager.RefreshDBCollAllProizvodi(magacinID);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
        }
        public void InitializeAllProizvodiMagacin(int magacinID)
        {
            cdbCollPocLager.RefreshDBCollAllProizvodiVoMagacin(magacinID);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
        }
        public bool FindProizvodPoSifra(String poznaci, int magacinID)
        {
            bool returnFind = false;
            cdbCollPocLager.FindPoSifra(poznaci, magacinID);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
            // The database object creates an empty list before it queries and shows errors instead
            // of throwing them, so a failed search also gives Count 0 and returns false.
            if (m_ALLPocLager.Count != 0)
            {
                returnFind = true;
            }
            return returnFind;
        }
        public bool FindProizvodPoIme(String poZnaciIme, int magacinID)
        {
            bool returnFind = false;
            cdbCollPocLager.FindPoIme(poZnaciIme, magacinID);
            m_ALLPocLager = cdbCollPocLager.GetPocetenLager;
            if (m_ALLPocLager.Count != 0)
            {
                returnFind = true;
            }
            return returnFind;
        }

        /// <summary>
        /// Scans every entry and keeps the last one whose MagacinID equals sMagID; with no match it
        /// returns a new CPocetenLager with MagacinID 0 and zeroed values rather than null.
        /// </summary>
        public CPocetenLager FindLager(int sMagID)
        {
            CPocetenLager findLager = new CPocetenLager();
            foreach (CPocetenLager thisLager in m_ALLPocLager)
            {
                if (thisLager.MagacinID == sMagID)
                {
                    findLager = thisLager;
                }
            }
            return findLager;
        }      

        public void Dispose()
        {
            
        }
        public void Reset()
        {
            m_nALLPocLager = -1;
        }
        public Object Current
        {
            get
            {
                // Before the first MoveNext the index is -1, and ArrayList throws for that index.
                return m_ALLPocLager[m_nALLPocLager];
            }
        }
        /// <summary>
        /// Starts before the first element, so with one element the first call moves onto it and
        /// the second returns false.
        /// </summary>
        public bool MoveNext()
        {
            bool hasMore = true;

            // With 3 items the index goes -1, 0, 1, 2 across three calls that return true; the
            // fourth call finds 2 is not below 2, returns false and leaves the index at 2.
            if (m_nALLPocLager < m_ALLPocLager.Count - 1)
            {
                m_nALLPocLager = m_nALLPocLager + 1;
            }
            else
            {
                hasMore = false;
            }
            return hasMore;
        }

        /// <summary>
        /// foreach over this object uses this enumerator, so it neither moves nor reads
        /// m_nALLPocLager.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_ALLPocLager.GetEnumerator();
        }
    }
}
