/*
 * Carries the chosen language code from a selection event to its handlers; the code can only be
 * set through the constructor.
 */
using System;

namespace evveVio.IzlezniFakturi
{
    /// <summary>
    /// Handler signature for events that pass the selected language code.
    /// </summary>
    public delegate void SelectFromAllJaziciEventHandler(object sender, SelectFromAllJaziciEventArgs arg);

    /// <summary>
    /// Oznakata na jazikot izbran vo frmDomasnaIzbor.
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
