using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// Tekst poleto na formite; pri vlez vo poleto celiot tekst se selektira.
    /// </summary>
    public class txtControl : TextBox
    {
        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            SelectAll();
        }
    }
}
