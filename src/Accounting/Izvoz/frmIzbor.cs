/*
 * Builds its list view and a bottom button strip in code, then fills the list on Load from a
 * CCollFakturaJazik collection. The select button, Enter and double-click each call
 * OnSelectOneOfAllJazici and then close the form. The escape button and the Escape key close it
 * without raising anything. Handlers must be attached to SelectOneOfAllJazici before the user
 * confirms, or the choice is lost.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace Accounting.Izvoz
{
    /// <summary>
    /// Gi lista jazicite na izvoznata faktura i ja javuva oznakata na izbraniot preku
    /// SelectOneOfAllJazici, pa se zatvora. Bliznak na frmDomasnaIzbor.
    /// </summary>
    public class frmIzbor : Form
    {
        public event SelectFromAllJaziciEventHandler SelectOneOfAllJazici;

        /// <summary>
        /// Created in the constructor but filled only by Initialize in frmIzbor_Load.
        /// </summary>
        private CCollFakturaJazik m_collFakturaJazik;
        private ListView lstViewAllJazici;
        private ctrlListViewButton ctrlListViewButton1;

        public frmIzbor()
        {
            lstViewAllJazici = new ListView();
            lstViewAllJazici.Name = "lstViewAllJazici";
            lstViewAllJazici.Dock = DockStyle.Fill;
            lstViewAllJazici.FullRowSelect = true;
            lstViewAllJazici.GridLines = true;
            // With MultiSelect off, SelectedItems holds at most one item, so index 0 is the whole
            // choice.
            lstViewAllJazici.MultiSelect = false;
            lstViewAllJazici.View = View.Details;
            // The item's Text fills column 0 and is the value reported; the subitem fills column
            // 1.
            lstViewAllJazici.Columns.Add(Lang.GetString("Oznaka"), 60);
            lstViewAllJazici.Columns.Add(Lang.GetString("Jazik"), 160);
            lstViewAllJazici.DoubleClick += new EventHandler(lstViewAllJazici_DoubleClick);
            lstViewAllJazici.KeyPress += new KeyPressEventHandler(lstViewAllJazici_KeyPress);
            ctrlListViewButton1 = new ctrlListViewButton();
            ctrlListViewButton1.Location = new Point(182, 1);
            ctrlListViewButton1.ListViewForButton = lstViewAllJazici;
            ctrlListViewButton1.btnSelectLVI.Click += new EventHandler(btnSelectLVI_Click);
            ctrlListViewButton1.btnEscapeLV.Click += new EventHandler(btnEscapeLV_Click);
            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 23;
            pnlButtons.Controls.Add(ctrlListViewButton1);
            Controls.Add(lstViewAllJazici);
            // pnlButtons is added after the list, so it docks first and takes the bottom 23 pixels
            // before the Fill list takes the rest; swapping these two Add calls would let the list
            // cover the buttons.
            Controls.Add(pnlButtons);
            Text = Lang.GetString("IzborJazik");
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(302, 146);
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "frmIzbor";
            StartPosition = FormStartPosition.CenterScreen;

            m_collFakturaJazik = new CCollFakturaJazik();
            this.Load += new EventHandler(frmIzbor_Load);
        }

        private void OnSelectOneOfAllJazici()
        {
            // Se javuva samo koga ima izbran red: skratenata oznaka, ne imeto na jazikot.
            if (lstViewAllJazici.SelectedItems.Count > 0 && SelectOneOfAllJazici != null)
            {
                SelectOneOfAllJazici(this, new SelectFromAllJaziciEventArgs(lstViewAllJazici.SelectedItems[0].Text));
            }
        }

        #region EventHendlers

        private void frmIzbor_Load(object sender, EventArgs e)
        {
            m_collFakturaJazik.Initialize();
            foreach (CFakturaJazik jazik in m_collFakturaJazik)
            {
                // Trim drops padding, so a stored "AB  " is shown and reported as "AB".
                ListViewItem lviJazik = new ListViewItem(jazik.JazikOznaka.Trim());
                lviJazik.SubItems.Add(jazik.FakturaJazik);
                lstViewAllJazici.Items.Add(lviJazik);
            }
            // Focus and a preselected first row let a bare Enter report that row; an empty list
            // leaves nothing selected, so Enter only closes.
            this.ActiveControl = lstViewAllJazici;
            if (lstViewAllJazici.Items.Count != 0)
            {
                lstViewAllJazici.Items[0].Selected = true;
            }
        }

        private void btnEscapeLV_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSelectLVI_Click(object sender, EventArgs e)
        {
            OnSelectOneOfAllJazici();
            Close();
        }

        private void lstViewAllJazici_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // KeyPress delivers Enter as '\r'.
                case '\r':
                    OnSelectOneOfAllJazici();
                    Close();
                    break;
                // Keys.Escape is 27, and cast to char it matches the Escape character, so this
                // case closes without reporting.
                case (char)Keys.Escape:
                    Close();
                    break;
            }
        }

        private void lstViewAllJazici_DoubleClick(object sender, EventArgs e)
        {
            OnSelectOneOfAllJazici();
            Close();
        }

        #endregion
    }
}
