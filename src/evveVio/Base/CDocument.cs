namespace evveVio.Base
{
    /// <summary>
    /// Osnova na dokumentite: brojot na dokumentot go polnat izvedenite klasi.
    /// </summary>
    public class CDocument
    {
        protected string m_Broj;
    }
}
