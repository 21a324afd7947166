/*
 * Loads outgoing invoices through a CDBCollIzlezniFakturi and keeps the last loaded lists in
 * fields. The Initialize methods refresh that helper and copy out the full, filtered or item
 * lists. FindIzleznaFaktura searches the full list, and the enumerator members walk that same list
 * with an index cursor. Loading must come before lookup or enumeration, or they see the empty list
 * made by the constructor.
 */
using System;
using System.Collections;
using evveVio.IzlezniFakturi;

namespace Accounting
{
    public class CCollIzlezniFakturi : IDisposable, IEnumerator, IEnumerable
    {
        private ArrayList m_AllFakturi;
        private ArrayList m_AllStavkiVoFaktura;
        private ArrayList m_AllFilterFakturi;

        /// <summary>
        /// Cursor for the IEnumerator members: -1 means before the first invoice, so Current is
        /// valid only after MoveNext has returned true.
        /// </summary>
        private int m_nIzleznaFaktura = -1;

        private CDBCollIzlezniFakturi cdbcollFakturi;

        public CCollIzlezniFakturi()
        {
            cdbcollFakturi = new CDBCollIzlezniFakturi();
            m_AllFakturi = new ArrayList();
        }

        public void Initialize()
        {
            cdbcollFakturi.RefreshDBColl();
            m_AllFakturi = cdbcollFakturi.GetFakturi;
        }

        public ArrayList InitializeFakturi()
        {
            cdbcollFakturi.RefreshDBColl();
            m_AllFakturi = cdbcollFakturi.GetFakturi;
            return m_AllFakturi;
        }

        public ArrayList Initialize(CPregledFakturi filterFakturi)
        {
            cdbcollFakturi.RefreshDBColl(filterFakturi);
            m_AllFilterFakturi = cdbcollFakturi.GetFilterFakturi;
            return m_AllFilterFakturi;
        }

        public ArrayList FindStavki(int docID)
        {
            cdbcollFakturi.FindStavkiVoFaktura(docID);
            m_AllStavkiVoFaktura = cdbcollFakturi.GetStavkiVoFaktura;
            return m_AllStavkiVoFaktura;
        }

        public ArrayList FindStavkiSV(int docID)
        {
            cdbcollFakturi.FindStavkiSVVoFakturata(docID);
            m_AllStavkiVoFaktura = cdbcollFakturi.GetStavkiVoFaktura;
            return m_AllStavkiVoFaktura;
        }

        /// <summary>
        /// Scans the whole list and keeps the last invoice whose Broj equals sFaktura; with no
        /// match it returns a fresh empty CIzleznaFaktura, never null.
        /// </summary>
        public CIzleznaFaktura FindIzleznaFaktura(string sFaktura)
        {
            var pIzleznaFaktura = new CIzleznaFaktura();

            foreach (CIzleznaFaktura izleznaFaktura in m_AllFakturi)
            {
                if (izleznaFaktura.Broj == sFaktura)
                {
                    pIzleznaFaktura = izleznaFaktura;
                }
            }
            return pIzleznaFaktura;
        }


        #region IDisposable Members

        public void Dispose()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IEnumerator Members

        public object Current
        {
            get { return m_AllFakturi[m_nIzleznaFaktura]; }
        }

        public bool MoveNext()
        {
            var m_bExitCode = true;
            // Stops at Count - 1: with 3 invoices the cursor goes 0, 1, 2, and the fourth call
            // returns false without moving.
            if (m_nIzleznaFaktura < m_AllFakturi.Count - 1)
            {
                m_nIzleznaFaktura++;
            }
            else
            {
                m_bExitCode = false;
            }
            return m_bExitCode;
        }

        public void Reset()
        {
            m_nIzleznaFaktura = -1;
        }

        /// <summary>
        /// Returns the ArrayList's own enumerator, which is independent of the cursor that
        /// MoveNext, Current and Reset use.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_AllFakturi.GetEnumerator();
        }

        #endregion
    } //End of CCollIzlezniFakturi class
} //End of Accounting namespace
