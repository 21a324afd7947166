using System;

namespace evveVio.Maloprodazba.Prodazba
{
    /// <summary>
    /// Shifrata na proizvodot izbran od listata na site proizvodi.
    /// </summary>
    public class SelectFromAllProizvodiEventArgs : EventArgs
    {
        private string m_Proizvod;

        public SelectFromAllProizvodiEventArgs(string proizvod)
        {
            this.m_Proizvod = proizvod;
        }

        public string Proizvod
        {
            get { return m_Proizvod; }
        }
    }
}
