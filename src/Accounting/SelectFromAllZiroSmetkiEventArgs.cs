/*
 * Declares a handler delegate and an argument type that carries no data beyond System.EventArgs.
 */
using System.Windows.Forms;
using evveVio.Base;

namespace Accounting
{
    public delegate void SelectFromAllZiroSmetkiEventHandler(object sender, SelectFromAllZiroSmetkiEventArgs arg);

    public class SelectFromAllZiroSmetkiEventArgs : System.EventArgs
    {
    }
}
