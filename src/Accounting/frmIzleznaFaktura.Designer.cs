using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace Accounting
{
    partial class frmIzleznaFaktura
    {
        #region CONTROLS
        private DateTimePicker dtpOd;
        private DateTimePicker dtpDo;
        private ComboBox cmbFilterFirma;
        private Button btnPrebaraj;
        private ListView lstViewFakturi;

        private ListView lstViewUplati;
        private Label lblUplateno;
        private DateTimePicker dtpUplata;
        private txtNumericControl txtUplataIznos;
        private txtControl txtUplataOpis;
        private Button btnDodajUplata;
        private Button btnBrisiUplata;

        private txtControl txtBroj;
        private DateTimePicker dtpDatum;
        private DateTimePicker dtpDatumDDO;
        private txtNumericControl txtRok;
        private ComboBox cmbFirma;
        private txtControl txtFirmaIme;
        private txtControl txtAdresa;
        private txtControl txtMesto;
        private ComboBox cmbFakturant;
        private ComboBox cmbPlacanje;
        private txtControl txtValuta;
        private txtNumericControl txtRabat;
        private txtNumericControl txtTransport;
        private txtControl txtIspratnica;
        private txtControl txtPrimil;
        private txtControl txtDirektor;
        private txtControl txtKomentar;

        private ListView lstViewStavki;
        private txtControl txtSifra;
        private txtControl txtIme;
        private ComboBox cmbEdmerka;
        private txtNumericControl txtKolicina;
        private txtNumericControl txtCena;
        private ComboBox cmbTarifa;
        private txtNumericControl txtStavkaRabat;
        private Button btnDodaj;
        private Button btnPromeni;
        private Button btnBrisiStavka;

        private Label lblVkupno;
        private Label lblRabat;
        private Label lblNeto;
        private Label lblDDV;
        private Label lblIznos;

        private Button btnNova;
        private Button btnSnimi;
        private Button btnBrisi;
        private Button btnPecati;
        private Button btnPregled;
        private Button btnDomasnaJazik;
        private Button btnIzvoznaJazik;
        private Button btnIzlez;
        #endregion

        private void InitializeComponent()
        {
            #region Fakturi
            GroupBox grpFakturi = NovGroupBox(Lang.GetString("pr07"), 10, 5, 560, 235);
            dtpOd = NovDatum(grpFakturi, "dtpOd", Lang.GetString("OdDatum"), 10, 20, 35);
            dtpDo = NovDatum(grpFakturi, "dtpDo", Lang.GetString("DoDatum"), 150, 20, 35);
            cmbFilterFirma = NovComboBox(grpFakturi, "cmbFilterFirma", Lang.GetString("Komintent"), 290, 20, 70, 120, ComboBoxStyle.DropDownList);
            cmbFilterFirma.DropDownWidth = 250;
            btnPrebaraj = NovButton(grpFakturi, "btnPrebaraj", Lang.GetString("btnPrebaraj"), 485, 18, 65);
            btnPrebaraj.Click += new EventHandler(btnPrebaraj_Click);
            lstViewFakturi = NovListView(grpFakturi, "lstViewFakturi", 10, 50, 540, 175);
            lstViewFakturi.Columns.Add(Lang.GetString("Broj"), 90);
            lstViewFakturi.Columns.Add(Lang.GetString("Datum"), 90);
            lstViewFakturi.Columns.Add(Lang.GetString("Komintent"), 240);
            lstViewFakturi.Columns.Add(Lang.GetString("iznos"), 100, HorizontalAlignment.Right);
            lstViewFakturi.SelectedIndexChanged += new EventHandler(lstViewFakturi_SelectedIndexChanged);
            #endregion

            #region Uplati
            GroupBox grpUplati = NovGroupBox(Lang.GetString("Uplati"), 580, 5, 410, 235);
            lstViewUplati = NovListView(grpUplati, "lstViewUplati", 10, 20, 390, 115);
            lstViewUplati.Columns.Add(Lang.GetString("Datum"), 90);
            lstViewUplati.Columns.Add(Lang.GetString("iznos"), 100, HorizontalAlignment.Right);
            lstViewUplati.Columns.Add(Lang.GetString("Opis"), 180);
            lblUplateno = NovLabel(grpUplati, "lblUplateno", "", 10, 140, 390);
            dtpUplata = new DateTimePicker();
            dtpUplata.Name = "dtpUplata";
            dtpUplata.Format = DateTimePickerFormat.Short;
            dtpUplata.SetBounds(10, 168, 100, 22);
            grpUplati.Controls.Add(dtpUplata);
            txtUplataIznos = NovBroj(grpUplati, "txtUplataIznos", 115, 168, 90, 2);
            txtUplataOpis = new txtControl();
            txtUplataOpis.Name = "txtUplataOpis";
            txtUplataOpis.SetBounds(210, 168, 190, 22);
            grpUplati.Controls.Add(txtUplataOpis);
            btnDodajUplata = NovButton(grpUplati, "btnDodajUplata", Lang.GetString("btnVnesiUplata"), 10, 198, 130);
            btnDodajUplata.Click += new EventHandler(btnDodajUplata_Click);
            btnBrisiUplata = NovButton(grpUplati, "btnBrisiUplata", Lang.GetString("btnBrisi"), 150, 198, 130);
            btnBrisiUplata.Click += new EventHandler(btnBrisiUplata_Click);
            #endregion

            #region Zaglavie
            GroupBox grpFaktura = NovGroupBox(Lang.GetString("IzleznaFaktura"), 10, 245, 980, 160);
            txtBroj = NovTekst(grpFaktura, "txtBroj", Lang.GetString("Broj"), 0, 0);
            txtBroj.ReadOnly = true;
            dtpDatum = NovDatum(grpFaktura, "dtpDatum", Lang.GetString("Datum"), 245, 20, 115);
            dtpDatumDDO = NovDatum(grpFaktura, "dtpDatumDDO", Lang.GetString("DatumDDO"), 490, 20, 115);
            txtRok = NovBroj(grpFaktura, "txtRok", 850, 20, 120, 0);
            NovLabel(grpFaktura, "lblRok", Lang.GetString("RokPlacanje"), 735, 23, 115);
            cmbFirma = NovComboBox(grpFaktura, "cmbFirma", Lang.GetString("Komintent"), 0, 47, 115, 120, ComboBoxStyle.DropDown);
            cmbFirma.DropDownWidth = 250;
            cmbFirma.SelectedIndexChanged += new EventHandler(cmbFirma_SelectedIndexChanged);
            txtFirmaIme = NovTekst(grpFaktura, "txtFirmaIme", Lang.GetString("FirmaIme"), 1, 1);
            txtAdresa = NovTekst(grpFaktura, "txtAdresa", Lang.GetString("Adresa"), 2, 1);
            txtMesto = NovTekst(grpFaktura, "txtMesto", Lang.GetString("Mesto"), 3, 1);
            cmbFakturant = NovComboBox(grpFaktura, "cmbFakturant", Lang.GetString("fakturiral"), 0, 74, 115, 120, ComboBoxStyle.DropDownList);
            cmbFakturant.DisplayMember = "LiceIme";
            cmbPlacanje = NovComboBox(grpFaktura, "cmbPlacanje", Lang.GetString("Placanje"), 245, 74, 115, 120, ComboBoxStyle.DropDownList);
            cmbPlacanje.DisplayMember = "PlacanjeIme";
            txtValuta = NovTekst(grpFaktura, "txtValuta", Lang.GetString("Valuta"), 2, 2);
            txtValuta.TextChanged += new EventHandler(Presmetaj_TextChanged);
            NovLabel(grpFaktura, "lblRabatProcent", Lang.GetString("RabatProcent"), 735, 77, 115);
            txtRabat = NovBroj(grpFaktura, "txtRabat", 850, 74, 120, 2);
            txtRabat.TextChanged += new EventHandler(Presmetaj_TextChanged);
            NovLabel(grpFaktura, "lblTransport", Lang.GetString("Transport"), 0, 104, 115);
            txtTransport = NovBroj(grpFaktura, "txtTransport", 115, 101, 120, 2);
            txtTransport.TextChanged += new EventHandler(Presmetaj_TextChanged);
            txtIspratnica = NovTekst(grpFaktura, "txtIspratnica", Lang.GetString("Ispratnica"), 1, 3);
            txtPrimil = NovTekst(grpFaktura, "txtPrimil", Lang.GetString("stokaPrimil"), 2, 3);
            txtDirektor = NovTekst(grpFaktura, "txtDirektor", Lang.GetString("direktor"), 3, 3);
            txtKomentar = NovTekst(grpFaktura, "txtKomentar", Lang.GetString("komentar"), 0, 4);
            txtKomentar.Width = 855;
            #endregion

            #region Stavki
            GroupBox grpStavki = NovGroupBox(Lang.GetString("Stavki"), 10, 410, 980, 180);
            lstViewStavki = NovListView(grpStavki, "lstViewStavki", 10, 20, 960, 120);
            lstViewStavki.Columns.Add(Lang.GetString("Code"), 85);
            lstViewStavki.Columns.Add(Lang.GetString("PrIme"), 260);
            lstViewStavki.Columns.Add(Lang.GetString("EM"), 65);
            lstViewStavki.Columns.Add(Lang.GetString("Kolicina"), 85, HorizontalAlignment.Right);
            lstViewStavki.Columns.Add(Lang.GetString("CenaSoDDV"), 95, HorizontalAlignment.Right);
            lstViewStavki.Columns.Add(Lang.GetString("Tarifa"), 105, HorizontalAlignment.Right);
            lstViewStavki.Columns.Add(Lang.GetString("RabatProcent"), 75, HorizontalAlignment.Right);
            lstViewStavki.Columns.Add(Lang.GetString("iznos"), 110, HorizontalAlignment.Right);
            lstViewStavki.SelectedIndexChanged += new EventHandler(lstViewStavki_SelectedIndexChanged);
            txtSifra = new txtControl();
            txtSifra.Name = "txtSifra";
            txtSifra.SetBounds(10, 147, 80, 22);
            txtIme = new txtControl();
            txtIme.Name = "txtIme";
            txtIme.SetBounds(95, 147, 255, 22);
            grpStavki.Controls.Add(txtSifra);
            grpStavki.Controls.Add(txtIme);
            cmbEdmerka = NovComboBox(grpStavki, "cmbEdmerka", null, 355, 147, 0, 60, ComboBoxStyle.DropDown);
            cmbEdmerka.DisplayMember = "Edmerka";
            txtKolicina = NovBroj(grpStavki, "txtKolicina", 420, 147, 80, 3);
            txtCena = NovBroj(grpStavki, "txtCena", 505, 147, 90, 2);
            cmbTarifa = NovComboBox(grpStavki, "cmbTarifa", null, 600, 147, 0, 100, ComboBoxStyle.DropDownList);
            txtStavkaRabat = NovBroj(grpStavki, "txtStavkaRabat", 705, 147, 70, 2);
            btnDodaj = NovButton(grpStavki, "btnDodaj", Lang.GetString("btnDodaj"), 780, 145, 60);
            btnDodaj.Click += new EventHandler(btnDodaj_Click);
            btnPromeni = NovButton(grpStavki, "btnPromeni", Lang.GetString("btnPromeni"), 845, 145, 60);
            btnPromeni.Click += new EventHandler(btnPromeni_Click);
            btnBrisiStavka = NovButton(grpStavki, "btnBrisiStavka", Lang.GetString("btnBrisi"), 910, 145, 60);
            btnBrisiStavka.Click += new EventHandler(btnBrisiStavka_Click);
            #endregion

            #region Vkupno
            lblVkupno = NovIznos("lblVkupno", Lang.GetString("Vkupno"), 0);
            lblRabat = NovIznos("lblRabat", Lang.GetString("Rabat"), 1);
            lblNeto = NovIznos("lblNeto", Lang.GetString("Neto"), 2);
            lblDDV = NovIznos("lblDDV", Lang.GetString("DDV"), 3);
            lblIznos = NovIznos("lblIznos", Lang.GetString("VkupenIznos"), 4);
            #endregion

            #region Kopchinja
            btnNova = NovButton(this, "btnNova", Lang.GetString("btnNova"), 10, 630, 115);
            btnNova.Click += new EventHandler(btnNova_Click);
            btnSnimi = NovButton(this, "btnSnimi", Lang.GetString("btnSnimi"), 132, 630, 115);
            btnSnimi.Click += new EventHandler(btnSnimi_Click);
            btnBrisi = NovButton(this, "btnBrisi", Lang.GetString("btnBrisi"), 254, 630, 115);
            btnBrisi.Click += new EventHandler(btnBrisi_Click);
            btnPecati = NovButton(this, "btnPecati", Lang.GetString("btnPecati"), 376, 630, 115);
            btnPecati.Click += new EventHandler(btnPecati_Click);
            btnPregled = NovButton(this, "btnPregled", Lang.GetString("btnPregled"), 498, 630, 115);
            btnPregled.Click += new EventHandler(btnPregled_Click);
            btnDomasnaJazik = NovButton(this, "btnDomasnaJazik", Lang.GetString("DomasnaFaktura"), 620, 630, 115);
            btnDomasnaJazik.Click += new EventHandler(btnDomasnaJazik_Click);
            btnIzvoznaJazik = NovButton(this, "btnIzvoznaJazik", Lang.GetString("IzvoznaFaktura"), 742, 630, 115);
            btnIzvoznaJazik.Click += new EventHandler(btnIzvoznaJazik_Click);
            btnIzlez = NovButton(this, "btnIzlez", Lang.GetString("btnIzlez"), 875, 630, 115);
            btnIzlez.Click += new EventHandler(btnIzlez_Click);
            #endregion

            ClientSize = new Size(1000, 668);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frmIzleznaFaktura";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Lang.GetString("STR_IZLEZNA_FAKTURA_SV");
        }

        #region NOVI KONTROLI
        private GroupBox NovGroupBox(string text, int left, int top, int width, int height)
        {
            GroupBox grp = new GroupBox();
            grp.Text = text;
            grp.SetBounds(left, top, width, height);
            Controls.Add(grp);
            return grp;
        }

        private Label NovLabel(Control parent, string name, string text, int left, int top, int width)
        {
            Label lbl = new Label();
            lbl.Name = name;
            lbl.Text = text;
            lbl.SetBounds(left + 5, top, width - 5, 18);
            parent.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Tekst pole vo zaglavieto na fakturata, vo kolona 0-3 i red 0-4.
        /// </summary>
        private txtControl NovTekst(Control parent, string name, string label, int kolona, int red)
        {
            NovLabel(parent, "lbl" + name.Substring(3), label, kolona * 245, 23 + red * 27, 115);
            txtControl txt = new txtControl();
            txt.Name = name;
            txt.SetBounds(kolona * 245 + 115, 20 + red * 27, 120, 22);
            parent.Controls.Add(txt);
            return txt;
        }

        private DateTimePicker NovDatum(Control parent, string name, string label, int left, int top, int labelWidth)
        {
            NovLabel(parent, "lbl" + name.Substring(3), label, left, top + 3, labelWidth);
            DateTimePicker dtp = new DateTimePicker();
            dtp.Name = name;
            dtp.Format = DateTimePickerFormat.Short;
            dtp.SetBounds(left + labelWidth, top, labelWidth == 35 ? 100 : 120, 22);
            parent.Controls.Add(dtp);
            return dtp;
        }

        private ComboBox NovComboBox(Control parent, string name, string label, int left, int top, int labelWidth, int width, ComboBoxStyle style)
        {
            if (label != null)
                NovLabel(parent, "lbl" + name.Substring(3), label, left, top + 3, labelWidth);
            ComboBox cmb = new ComboBox();
            cmb.Name = name;
            cmb.DropDownStyle = style;
            cmb.SetBounds(left + labelWidth, top, width, 22);
            parent.Controls.Add(cmb);
            return cmb;
        }

        private txtNumericControl NovBroj(Control parent, string name, int left, int top, int width, int decimali)
        {
            txtNumericControl txt = new txtNumericControl();
            txt.Name = name;
            txt.NumericPrecision = 13;
            txt.NumericScaleOnFocus = decimali;
            txt.NumericScaleOnLostFocus = decimali;
            txt.NumericValue = 0;
            txt.SetBounds(left, top, width, 22);
            parent.Controls.Add(txt);
            return txt;
        }

        private ListView NovListView(Control parent, string name, int left, int top, int width, int height)
        {
            ListView lst = new ListView();
            lst.Name = name;
            lst.View = View.Details;
            lst.FullRowSelect = true;
            lst.GridLines = true;
            lst.MultiSelect = false;
            lst.HideSelection = false;
            lst.SetBounds(left, top, width, height);
            parent.Controls.Add(lst);
            return lst;
        }

        private Button NovButton(Control parent, string name, string text, int left, int top, int width)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.SetBounds(left, top, width, 26);
            parent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Oznaka i iznos vo redot so vkupnite iznosi pod stavkite.
        /// </summary>
        private Label NovIznos(string name, string label, int kolona)
        {
            NovLabel(this, "lbl" + name.Substring(3) + "Fix", label, 10 + kolona * 196, 599, 90);
            Label lbl = NovLabel(this, name, "", 100 + kolona * 196, 596, 105);
            lbl.BorderStyle = BorderStyle.Fixed3D;
            lbl.TextAlign = ContentAlignment.MiddleRight;
            lbl.Height = 22;
            return lbl;
        }
        #endregion
    }
}
