/*
 * Carries a chosen language code from the sender to handlers of SelectFromAllJaziciEventHandler.
 * The code is set once in the constructor and can only be read after that.
 */
using System;

namespace Accounting.Izvoz
{
    public delegate void SelectFromAllJaziciEventHandler(object sender, SelectFromAllJaziciEventArgs arg);

    /// <summary>
    /// Oznakata na jazikot izbran vo frmIzbor.
    /// </summary>
    public class SelectFromAllJaziciEventArgs : EventArgs
    {
        private string m_JazikOznaka;

        public SelectFromAllJaziciEventArgs(string jazikOznaka)
        {
            m_JazikOznaka = jazikOznaka;
        }

        public string JazikOznaka
        {
            get { return m_JazikOznaka; }
        }
    }
}
