/*
 * Passes found database names to listeners: DatabaseIndex is the last filled slot, and
 * DatabaseYear is the name array, filled from slot 1.
 */
using System;

namespace evveVio.Database
{
    public class FindDatabaseEventArgs:EventArgs
    {
        private int m_index;
        private string[] m_dataYear = new string[1000];
        public FindDatabaseEventArgs(int index, string [] databaseYear)
        {
            m_index = index;
            m_dataYear = databaseYear;
        }
        public int DatabaseIndex
        {
            get { return m_index; }
        }
        public string[] DatabaseYear
        {
            get { return m_dataYear; }
        }
        
    }
}
