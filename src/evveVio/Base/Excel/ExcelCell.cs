namespace evveVio.Base.Excel
{
    /// <summary>
    /// One cell of a sheet, given by row and column (both from 1); Cell is its A1-style name, so
    /// row 6, column 9 gives "I6".
    /// </summary>
    public class ExcelCell
    {
        #region Fields
        private int m_Red;
        private int m_Kolona;
        #endregion

        public ExcelCell(int row, int column)
        {
            m_Red = row;
            m_Kolona = column;
        }

        #region Properties
        public string Cell
        {
            get
            {
                string kolona = string.Empty;
                // Columns run A..Z, then AA, AB and so on.
                for (int k = m_Kolona; k > 0; k = (k - 1) / 26)
                {
                    kolona = (char)('A' + (k - 1) % 26) + kolona;
                }
                return kolona + m_Red.ToString();
            }
        }
        #endregion
    }
}
