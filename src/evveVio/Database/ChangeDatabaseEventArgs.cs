/*
 * Carries one true/false flag with a database-change event; the constructor sets it once and
 * Change reads it.
 */
using System;

namespace evveVio.Database
{
    public delegate void ChangeDatabaseEventHandler(object sender, ChangeDatabaseEventArgs arg);
    public class ChangeDatabaseEventArgs : EventArgs
    {
        bool m_change;
        public ChangeDatabaseEventArgs(bool change)
        {
            m_change = change;
        }
        public bool Change
        {
            get { return m_change; }
        }
    }
}
