/*
 * Shows products as code, name and price rows and turns list input into three events: Enter or
 * double-click raises SelectOneOffAllProizvodi with the selected row's code, Escape raises
 * EscapeFromProizvodi, and each selection change raises MoveInAll. Initialize fills the list, and
 * the code stored in each row's Tag is what the select event passes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Accounting;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Maloprodazba.Prodazba
{
    /// <summary>
    /// Lista na proizvodite za izbor vo prodazhbata. Enter ili dvoen klik go izbira oznacheniot
    /// proizvod (SelectOneOffAllProizvodi so negovata shifra), Escape ja napushta listata
    /// (EscapeFromProizvodi), a sekoe pomestuvanje na izborot se javuva so MoveInAll.
    /// </summary>
    public class ctrlAllProizvodi : UserControl
    {
        public event MoveInAllProizvodiEventHandler MoveInAll;
        public event SelectFromAllProizvodiEventHandler SelectOneOffAllProizvodi;
        public event EscapeFromProizvodiEventHandler EscapeFromProizvodi;

        public System.Windows.Forms.ListView lstViewAllProizvodi;
        private System.Windows.Forms.ColumnHeader colSifra;
        private System.Windows.Forms.ColumnHeader colProizvodIme;
        private System.Windows.Forms.ColumnHeader colCena;

        /// <summary>
        /// A fixed en-US format shows prices with a decimal point and comma grouping whatever the
        /// machine culture; for example 1234.5 shows as 1,234.50.
        /// </summary>
        private NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;

        public ctrlAllProizvodi()
        {
            InitializeComponent();

            colSifra.Text = Lang.GetString("Code");
            colProizvodIme.Text = Lang.GetString("PrIme");
            colCena.Text = Lang.GetString("Cena");
        }

        /// <summary>
        /// Ja polni listata od kolekcijata i go oznachuva prviot proizvod.
        /// </summary>
        public void Initialize(CCollProizvod coll)
        {
            // BeginUpdate and EndUpdate hold redraws during the rebuild, and Clear makes a
            // repeated call replace the rows instead of appending.
            lstViewAllProizvodi.BeginUpdate();
            lstViewAllProizvodi.Items.Clear();
            foreach (CProizvod proizvod in coll)
            {
                ListViewItem lvItem = new ListViewItem(proizvod.ProizvodSifra);
                lvItem.SubItems.Add(proizvod.ProizvodIme);
                lvItem.SubItems.Add(proizvod.ProdaznaCena.ToString("N", nfi));
                // Izberi reads the code from Tag, not from the first column, so Tag must stay a
                // string.
                lvItem.Tag = proizvod.ProizvodSifra;
                lstViewAllProizvodi.Items.Add(lvItem);
            }
            // Selecting and focusing row 0 lets Enter choose at once without a click; an empty
            // collection leaves nothing selected.
            if (lstViewAllProizvodi.Items.Count > 0)
            {
                lstViewAllProizvodi.Items[0].Selected = true;
                lstViewAllProizvodi.Items[0].Focused = true;
            }
            lstViewAllProizvodi.EndUpdate();
        }

        #region Events
        private void Izberi()
        {
            // Nothing is raised when no row is selected or no handler is attached; with
            // MultiSelect off, index 0 is the only selected row.
            if (lstViewAllProizvodi.SelectedItems.Count != 0 && SelectOneOffAllProizvodi != null)
                SelectOneOffAllProizvodi(this, new SelectFromAllProizvodiEventArgs((string)lstViewAllProizvodi.SelectedItems[0].Tag));
        }

        private void lstViewAllProizvodi_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Marking the key handled stops the ListView's own processing of it.
                    e.Handled = true;
                    Izberi();
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    if (EscapeFromProizvodi != null)
                        EscapeFromProizvodi(this, new EscapeFromProizvodiEventArgs());
                    break;
            }
        }

        private void lstViewAllProizvodi_DoubleClick(object sender, EventArgs e)
        {
            Izberi();
        }

        private void lstViewAllProizvodi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MoveInAll != null)
                MoveInAll(this, new MoveInAllProizvodiEventArgs());
        }
        #endregion

        private void InitializeComponent()
        {
            this.lstViewAllProizvodi = new System.Windows.Forms.ListView();
            this.colSifra = new System.Windows.Forms.ColumnHeader();
            this.colProizvodIme = new System.Windows.Forms.ColumnHeader();
            this.colCena = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstViewAllProizvodi
            // 
            this.lstViewAllProizvodi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSifra,
            this.colProizvodIme,
            this.colCena});
            this.lstViewAllProizvodi.FullRowSelect = true;
            this.lstViewAllProizvodi.GridLines = true;
            this.lstViewAllProizvodi.HideSelection = false;
            this.lstViewAllProizvodi.Location = new System.Drawing.Point(5, 5);
            this.lstViewAllProizvodi.MultiSelect = false;
            this.lstViewAllProizvodi.Name = "lstViewAllProizvodi";
            this.lstViewAllProizvodi.View = System.Windows.Forms.View.Details;
            this.lstViewAllProizvodi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstViewAllProizvodi_KeyDown);
            this.lstViewAllProizvodi.DoubleClick += new System.EventHandler(this.lstViewAllProizvodi_DoubleClick);
            this.lstViewAllProizvodi.SelectedIndexChanged += new System.EventHandler(this.lstViewAllProizvodi_SelectedIndexChanged);
            // 
            // colSifra
            // 
            this.colSifra.Width = 120;
            // 
            // colProizvodIme
            // 
            this.colProizvodIme.Width = 300;
            // 
            // colCena
            // 
            this.colCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCena.Width = 110;
            // 
            // ctrlAllProizvodi
            // 
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.lstViewAllProizvodi);
            this.Name = "ctrlAllProizvodi";
            this.ResumeLayout(false);
        }
    }
}
