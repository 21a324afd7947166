/*
 * Holds one bank account of the company as plain settable properties with no validation.
 * CVratiZiroSmetka fills it from tblZiroSmetka.
 */
namespace evveVio.Common
{
    /// <summary>
    /// Zhiro smetka na firmata. TipSmetka e true za denarska, false za devizna smetka (so IBAN i SWIFT).
    /// </summary>
    public class CZiroSmetka
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// Zero until it is set from the table's ID column.
        /// </summary>
        private int m_ZiroSmetkaID;
        /// <summary>
        /// The text fields start as "", so a new or partly filled instance never returns null
        /// strings, which matches how the reader maps NULL columns to "".
        /// </summary>
        private string m_ZiroSmetka = "";
        private string m_DeponentnaBanka = "";
        private bool m_TipSmetka;
        private string m_IBAN = "";
        private string m_SWIFT = "";
        #endregion

        #region PROPERTIES
        public int ZiroSmetkaID
        {
            get { return m_ZiroSmetkaID; }
            set { m_ZiroSmetkaID = value; }
        }
        public string ZiroSmetka
        {
            get { return m_ZiroSmetka; }
            set { m_ZiroSmetka = value; }
        }
        public string DeponentnaBanka
        {
            get { return m_DeponentnaBanka; }
            set { m_DeponentnaBanka = value; }
        }
        public bool TipSmetka
        {
            get { return m_TipSmetka; }
            set { m_TipSmetka = value; }
        }
        public string IBAN
        {
            get { return m_IBAN; }
            set { m_IBAN = value; }
        }
        public string SWIFT
        {
            get { return m_SWIFT; }
            set { m_SWIFT = value; }
        }
        #endregion
    }
}
