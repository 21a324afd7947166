/*
 * Declares a contract for an object with four string and three integer read-write properties, plus
 * New, Save, Edit and Cancel operations that each return a bool.
 */
using evveVio.Base;
using System.Windows.Forms;

namespace Accounting
{
    public interface ILice
    {
        string Lice
        {
            get;
            set;
        }

        string LiceIme
        {
            get;
            set;
        }

        int Operator
        {
            get;
            set;
        }

        int SifraFiskalen
        {
            get;
            set;
        }

        int OperatorskoMesto
        {
            get;
            set;
        }

        string Aktivno
        {
            get;
            set;
        }

        string Jazik
        {
            get;
            set;
        }

        /// <summary>
        /// Implementers decide what each bool result means, because the interface does not define
        /// it.
        /// </summary>
        bool New();
        bool Save();
        bool Edit();
        bool Cancel();
    }
}
