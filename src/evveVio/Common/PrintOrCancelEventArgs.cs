using System;

namespace evveVio.Common
{
    public delegate void PrintOrCancelEventHandler(object sender, PrintOrCancelEventArgs arg);

    /// <summary>
    /// Odgovorot od frmSelectPrinter: PrintORCanel e true za pecatenje (ili pregled) na
    /// SelectedPrinter, false za otkazuvanje.
    /// </summary>
    public class PrintOrCancelEventArgs : EventArgs
    {
        private bool m_PrintORCanel;
        private string m_SelectedPrinter;

        public PrintOrCancelEventArgs(bool printORCanel, string selectedPrinter)
        {
            m_PrintORCanel = printORCanel;
            m_SelectedPrinter = selectedPrinter;
        }

        public bool PrintORCanel
        {
            get { return m_PrintORCanel; }
        }

        public string SelectedPrinter
        {
            get { return m_SelectedPrinter; }
        }
    }
}
