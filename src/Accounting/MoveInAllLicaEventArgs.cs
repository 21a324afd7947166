/*
 * Defines a handler delegate whose event argument type adds no fields.
 */
namespace Accounting
{
    public delegate void MoveInAllLicaEventHandler(object sender, MoveInAllLicaEventArgs arg);

    public class MoveInAllLicaEventArgs : System.EventArgs
    {
    }
}
