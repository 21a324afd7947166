using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// CheckBox na formite; Enter go prenesuva fokusot na slednata kontrola.
    /// </summary>
    public class chkBoxControl : CheckBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == (char)Keys.Enter && !e.Handled)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }
}
