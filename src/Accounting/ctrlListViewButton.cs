/*
 * Pairs a select button with a cancel button, and the select button follows the selection in a
 * ListView attached through ListViewForButton. The setter moves the SelectedIndexChanged
 * subscription from the old list to the new one and refreshes the button at once. OnResize keeps
 * the select button at half the width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace Accounting
{
    /// <summary>
    /// Dve kopchinja pod ListView: izbor na selektiraniot red i otkazuvanje. Kopcheto za izbor e
    /// aktivno samo koga vo listata ima selektiran red.
    /// </summary>
    public class ctrlListViewButton : UserControl
    {
        public Button btnSelectLVI;
        public Button btnEscapeLV;
        private ListView m_ListView;

        public ctrlListViewButton()
        {
            btnSelectLVI = new Button();
            btnSelectLVI.Name = "btnSelectLVI";
            // Both captions come from Lang at construction, so they do not follow a later language
            // change.
            btnSelectLVI.Text = Lang.GetString("btnIzberi");
            btnSelectLVI.Dock = DockStyle.Left;
            btnEscapeLV = new Button();
            btnEscapeLV.Name = "btnEscapeLV";
            btnEscapeLV.Text = Lang.GetString("btnOtkazi");
            btnEscapeLV.Dock = DockStyle.Fill;
            Controls.Add(btnEscapeLV);
            Controls.Add(btnSelectLVI);
            Size = new Size(115, 20);
        }

        public ListView ListViewForButton
        {
            set
            {
                // Unsubscribing from the old list first keeps a replaced list from still toggling
                // this button.
                if (m_ListView != null)
                    m_ListView.SelectedIndexChanged -= new EventHandler(ListView_SelectedIndexChanged);
                m_ListView = value;
                if (m_ListView != null)
                    m_ListView.SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);
                // This refreshes the button at once, so the current selection of the new list
                // shows before any change event fires.
                ListView_SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The cancel button is docked Fill, so it takes whatever width the select button
            // leaves.
            btnSelectLVI.Width = Width / 2;
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no list attached, the select button stays enabled.
            btnSelectLVI.Enabled = m_ListView == null || m_ListView.SelectedItems.Count > 0;
        }
    }
}
