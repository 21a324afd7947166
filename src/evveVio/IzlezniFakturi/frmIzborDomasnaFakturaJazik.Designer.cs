namespace evveVio.IzlezniFakturi
{
    partial class frmIzborDomasnaFakturaJazik
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpBoxIzbor = new System.Windows.Forms.GroupBox();
            this.txtJazik = new Accounting.txtControl();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBoxFaktura = new System.Windows.Forms.GroupBox();
            this.grpBoxKorisnik = new System.Windows.Forms.GroupBox();
            this.txtTel = new Accounting.txtControl();
            this.lblDanBroj = new System.Windows.Forms.Label();
            this.txtFax = new Accounting.txtControl();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtDanBroj = new Accounting.txtControl();
            this.lblTelefon = new System.Windows.Forms.Label();
            this.grpBoxProizvodi = new System.Windows.Forms.GroupBox();
            this.grpBoxSeparators = new System.Windows.Forms.GroupBox();
            this.lblExampleFix = new System.Windows.Forms.Label();
            this.lblExample = new System.Windows.Forms.Label();
            this.lblGroup2 = new System.Windows.Forms.Label();
            this.lblGroup1 = new System.Windows.Forms.Label();
            this.lblDec2 = new System.Windows.Forms.Label();
            this.lblDec1 = new System.Windows.Forms.Label();
            this.radButtonSep2 = new Accounting.radButtonControl();
            this.radButtonSep1 = new Accounting.radButtonControl();
            this.lblDecimalFix = new System.Windows.Forms.Label();
            this.lblGroupFix = new System.Windows.Forms.Label();
            this.lblSoBukviOpis = new System.Windows.Forms.Label();
            this.txtSoBukvi = new Accounting.txtControl();
            this.grpBoxFaktPrDrir = new System.Windows.Forms.GroupBox();
            this.lblFakturant = new System.Windows.Forms.Label();
            this.txtDirektor = new Accounting.txtControl();
            this.txtFakturant = new Accounting.txtControl();
            this.lblDirektor = new System.Windows.Forms.Label();
            this.txtPrimil = new Accounting.txtControl();
            this.lblPrimil = new System.Windows.Forms.Label();
            this.grpBoxRabat = new System.Windows.Forms.GroupBox();
            this.txtDokumentRabat = new Accounting.txtControl();
            this.lblDokumentRabat = new System.Windows.Forms.Label();
            this.lblVkupenRabat = new System.Windows.Forms.Label();
            this.txtVkupenRabat = new Accounting.txtControl();
            this.label17 = new System.Windows.Forms.Label();
            this.txtKomentar = new Accounting.txtControl();
            this.txtNenavremeno = new Accounting.txtControl();
            this.txtPoDogovor = new Accounting.txtControl();
            this.label21 = new System.Windows.Forms.Label();
            this.txtDenaPo = new Accounting.txtControl();
            this.label20 = new System.Windows.Forms.Label();
            this.txtVednas = new Accounting.txtControl();
            this.label19 = new System.Windows.Forms.Label();
            this.txtIspratnicaBroj = new Accounting.txtControl();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtOsnovenSud = new Accounting.txtControl();
            this.txtNacinPlacanje = new Accounting.txtControl();
            this.txtRokPlacanje = new Accounting.txtControl();
            this.label14 = new System.Windows.Forms.Label();
            this.txtNetoIznos = new Accounting.txtControl();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTransport = new Accounting.txtControl();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTransportDDV = new Accounting.txtControl();
            this.label11 = new System.Windows.Forms.Label();
            this.txtManTrosoci = new Accounting.txtControl();
            this.label10 = new System.Windows.Forms.Label();
            this.txtManDDV = new Accounting.txtControl();
            this.label9 = new System.Windows.Forms.Label();
            this.txtVkupnoPresDDV = new Accounting.txtControl();
            this.txtPresDDV = new Accounting.txtControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTarifa = new Accounting.txtControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCenaBezDDV = new Accounting.txtControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProizvodRabat = new Accounting.txtControl();
            this.lblRabat1 = new System.Windows.Forms.Label();
            this.lblRabat = new System.Windows.Forms.Label();
            this.txtRedBroj = new Accounting.txtControl();
            this.txtProizvodIme = new Accounting.txtControl();
            this.txtUMeasure = new Accounting.txtControl();
            this.txtUnit = new Accounting.txtControl();
            this.txtCenaSoDDV = new Accounting.txtControl();
            this.txtUnitTotal = new Accounting.txtControl();
            this.lblRBR = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblU1 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblU = new System.Windows.Forms.Label();
            this.txtTotal = new Accounting.txtControl();
            this.lblUM = new System.Windows.Forms.Label();
            this.lblTP1 = new System.Windows.Forms.Label();
            this.lblUP1 = new System.Windows.Forms.Label();
            this.lblUP = new System.Windows.Forms.Label();
            this.lblTP = new System.Windows.Forms.Label();
            this.lblUM1 = new System.Windows.Forms.Label();
            this.lblRBR1 = new System.Windows.Forms.Label();
            this.lblDescription1 = new System.Windows.Forms.Label();
            this.chkBoxDefRabat = new Accounting.chkBoxControl();
            this.chkBoxDefFakPrDir = new Accounting.chkBoxControl();
            this.grpBoxFaktDatum = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDateDDO = new Accounting.txtControl();
            this.txtFakturaBroj = new Accounting.txtControl();
            this.lblFakturaBroj = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new Accounting.txtControl();
            this.grpBoxZiroSmetka = new System.Windows.Forms.GroupBox();
            this.txtZSmetka = new Accounting.txtControl();
            this.lblZSmetka = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkBoxDefKorisnik = new Accounting.chkBoxControl();
            this.chkBoxDefault = new Accounting.chkBoxControl();
            this.cmbBoxJazik = new System.Windows.Forms.ComboBox();
            this.lblIzborNaJazik = new System.Windows.Forms.Label();
            this.grpBoxIzbor.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.grpBoxFaktura.SuspendLayout();
            this.grpBoxKorisnik.SuspendLayout();
            this.grpBoxProizvodi.SuspendLayout();
            this.grpBoxSeparators.SuspendLayout();
            this.grpBoxFaktPrDrir.SuspendLayout();
            this.grpBoxRabat.SuspendLayout();
            this.grpBoxFaktDatum.SuspendLayout();
            this.grpBoxZiroSmetka.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIzbor
            // 
            this.grpBoxIzbor.Controls.Add(this.txtJazik);
            this.grpBoxIzbor.Controls.Add(this.btnIzlez);
            this.grpBoxIzbor.Controls.Add(this.panelButtons);
            this.grpBoxIzbor.Controls.Add(this.grpBoxFaktura);
            this.grpBoxIzbor.Controls.Add(this.chkBoxDefault);
            this.grpBoxIzbor.Controls.Add(this.cmbBoxJazik);
            this.grpBoxIzbor.Controls.Add(this.lblIzborNaJazik);
            this.grpBoxIzbor.Location = new System.Drawing.Point(4, 0);
            this.grpBoxIzbor.Name = "grpBoxIzbor";
            this.grpBoxIzbor.Size = new System.Drawing.Size(935, 675);
            this.grpBoxIzbor.TabIndex = 0;
            this.grpBoxIzbor.TabStop = false;
            // 
            // txtJazik
            // 
            this.txtJazik.Location = new System.Drawing.Point(352, 17);
            this.txtJazik.MaxLength = 30;
            this.txtJazik.Name = "txtJazik";
            this.txtJazik.Size = new System.Drawing.Size(122, 21);
            this.txtJazik.TabIndex = 2;
            this.txtJazik.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJazik_KeyPress);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(860, 646);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 44;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRecord);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(696, 644);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 43;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(3, 2);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.TabIndex = 2;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnRecord_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(84, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnCancel_KeyPress);
            // 
            // grpBoxFaktura
            // 
            this.grpBoxFaktura.Controls.Add(this.grpBoxKorisnik);
            this.grpBoxFaktura.Controls.Add(this.grpBoxProizvodi);
            this.grpBoxFaktura.Controls.Add(this.grpBoxFaktDatum);
            this.grpBoxFaktura.Controls.Add(this.grpBoxZiroSmetka);
            this.grpBoxFaktura.Controls.Add(this.chkBoxDefKorisnik);
            this.grpBoxFaktura.Location = new System.Drawing.Point(4, 44);
            this.grpBoxFaktura.Name = "grpBoxFaktura";
            this.grpBoxFaktura.Size = new System.Drawing.Size(927, 595);
            this.grpBoxFaktura.TabIndex = 5;
            this.grpBoxFaktura.TabStop = false;
            this.grpBoxFaktura.Text = "Излезна фактура";
            // 
            // grpBoxKorisnik
            // 
            this.grpBoxKorisnik.Controls.Add(this.txtTel);
            this.grpBoxKorisnik.Controls.Add(this.lblDanBroj);
            this.grpBoxKorisnik.Controls.Add(this.txtFax);
            this.grpBoxKorisnik.Controls.Add(this.lblFax);
            this.grpBoxKorisnik.Controls.Add(this.txtDanBroj);
            this.grpBoxKorisnik.Controls.Add(this.lblTelefon);
            this.grpBoxKorisnik.Location = new System.Drawing.Point(5, 24);
            this.grpBoxKorisnik.Name = "grpBoxKorisnik";
            this.grpBoxKorisnik.Size = new System.Drawing.Size(268, 80);
            this.grpBoxKorisnik.TabIndex = 35;
            this.grpBoxKorisnik.TabStop = false;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(7, 12);
            this.txtTel.MaxLength = 30;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(121, 21);
            this.txtTel.TabIndex = 39;
            this.txtTel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTel_KeyPress);
            // 
            // lblDanBroj
            // 
            this.lblDanBroj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDanBroj.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDanBroj.Location = new System.Drawing.Point(130, 54);
            this.lblDanBroj.Name = "lblDanBroj";
            this.lblDanBroj.Size = new System.Drawing.Size(132, 21);
            this.lblDanBroj.TabIndex = 44;
            this.lblDanBroj.Text = "MK 40000xxx";
            this.lblDanBroj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(7, 33);
            this.txtFax.MaxLength = 30;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(121, 21);
            this.txtFax.TabIndex = 40;
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // lblFax
            // 
            this.lblFax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFax.Location = new System.Drawing.Point(130, 33);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(132, 21);
            this.lblFax.TabIndex = 43;
            this.lblFax.Text = "+389 48 4xx xxx";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDanBroj
            // 
            this.txtDanBroj.Location = new System.Drawing.Point(7, 54);
            this.txtDanBroj.MaxLength = 30;
            this.txtDanBroj.Name = "txtDanBroj";
            this.txtDanBroj.Size = new System.Drawing.Size(121, 21);
            this.txtDanBroj.TabIndex = 41;
            this.txtDanBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDanBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDanBroj_KeyPress);
            // 
            // lblTelefon
            // 
            this.lblTelefon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTelefon.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTelefon.Location = new System.Drawing.Point(130, 12);
            this.lblTelefon.Name = "lblTelefon";
            this.lblTelefon.Size = new System.Drawing.Size(132, 21);
            this.lblTelefon.TabIndex = 42;
            this.lblTelefon.Text = "+389 48 4xx xxx";
            this.lblTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBoxProizvodi
            // 
            this.grpBoxProizvodi.Controls.Add(this.grpBoxSeparators);
            this.grpBoxProizvodi.Controls.Add(this.lblSoBukviOpis);
            this.grpBoxProizvodi.Controls.Add(this.txtSoBukvi);
            this.grpBoxProizvodi.Controls.Add(this.grpBoxFaktPrDrir);
            this.grpBoxProizvodi.Controls.Add(this.grpBoxRabat);
            this.grpBoxProizvodi.Controls.Add(this.label17);
            this.grpBoxProizvodi.Controls.Add(this.txtKomentar);
            this.grpBoxProizvodi.Controls.Add(this.txtNenavremeno);
            this.grpBoxProizvodi.Controls.Add(this.txtPoDogovor);
            this.grpBoxProizvodi.Controls.Add(this.label21);
            this.grpBoxProizvodi.Controls.Add(this.txtDenaPo);
            this.grpBoxProizvodi.Controls.Add(this.label20);
            this.grpBoxProizvodi.Controls.Add(this.txtVednas);
            this.grpBoxProizvodi.Controls.Add(this.label19);
            this.grpBoxProizvodi.Controls.Add(this.txtIspratnicaBroj);
            this.grpBoxProizvodi.Controls.Add(this.label15);
            this.grpBoxProizvodi.Controls.Add(this.label16);
            this.grpBoxProizvodi.Controls.Add(this.label18);
            this.grpBoxProizvodi.Controls.Add(this.txtOsnovenSud);
            this.grpBoxProizvodi.Controls.Add(this.txtNacinPlacanje);
            this.grpBoxProizvodi.Controls.Add(this.txtRokPlacanje);
            this.grpBoxProizvodi.Controls.Add(this.label14);
            this.grpBoxProizvodi.Controls.Add(this.txtNetoIznos);
            this.grpBoxProizvodi.Controls.Add(this.label13);
            this.grpBoxProizvodi.Controls.Add(this.txtTransport);
            this.grpBoxProizvodi.Controls.Add(this.label12);
            this.grpBoxProizvodi.Controls.Add(this.txtTransportDDV);
            this.grpBoxProizvodi.Controls.Add(this.label11);
            this.grpBoxProizvodi.Controls.Add(this.txtManTrosoci);
            this.grpBoxProizvodi.Controls.Add(this.label10);
            this.grpBoxProizvodi.Controls.Add(this.txtManDDV);
            this.grpBoxProizvodi.Controls.Add(this.label9);
            this.grpBoxProizvodi.Controls.Add(this.txtVkupnoPresDDV);
            this.grpBoxProizvodi.Controls.Add(this.txtPresDDV);
            this.grpBoxProizvodi.Controls.Add(this.label7);
            this.grpBoxProizvodi.Controls.Add(this.label8);
            this.grpBoxProizvodi.Controls.Add(this.txtTarifa);
            this.grpBoxProizvodi.Controls.Add(this.label5);
            this.grpBoxProizvodi.Controls.Add(this.label6);
            this.grpBoxProizvodi.Controls.Add(this.txtCenaBezDDV);
            this.grpBoxProizvodi.Controls.Add(this.label3);
            this.grpBoxProizvodi.Controls.Add(this.label4);
            this.grpBoxProizvodi.Controls.Add(this.txtProizvodRabat);
            this.grpBoxProizvodi.Controls.Add(this.lblRabat1);
            this.grpBoxProizvodi.Controls.Add(this.lblRabat);
            this.grpBoxProizvodi.Controls.Add(this.txtRedBroj);
            this.grpBoxProizvodi.Controls.Add(this.txtProizvodIme);
            this.grpBoxProizvodi.Controls.Add(this.txtUMeasure);
            this.grpBoxProizvodi.Controls.Add(this.txtUnit);
            this.grpBoxProizvodi.Controls.Add(this.txtCenaSoDDV);
            this.grpBoxProizvodi.Controls.Add(this.txtUnitTotal);
            this.grpBoxProizvodi.Controls.Add(this.lblRBR);
            this.grpBoxProizvodi.Controls.Add(this.lblTotal);
            this.grpBoxProizvodi.Controls.Add(this.lblU1);
            this.grpBoxProizvodi.Controls.Add(this.lblDescription);
            this.grpBoxProizvodi.Controls.Add(this.lblU);
            this.grpBoxProizvodi.Controls.Add(this.txtTotal);
            this.grpBoxProizvodi.Controls.Add(this.lblUM);
            this.grpBoxProizvodi.Controls.Add(this.lblTP1);
            this.grpBoxProizvodi.Controls.Add(this.lblUP1);
            this.grpBoxProizvodi.Controls.Add(this.lblUP);
            this.grpBoxProizvodi.Controls.Add(this.lblTP);
            this.grpBoxProizvodi.Controls.Add(this.lblUM1);
            this.grpBoxProizvodi.Controls.Add(this.lblRBR1);
            this.grpBoxProizvodi.Controls.Add(this.lblDescription1);
            this.grpBoxProizvodi.Controls.Add(this.chkBoxDefRabat);
            this.grpBoxProizvodi.Controls.Add(this.chkBoxDefFakPrDir);
            this.grpBoxProizvodi.Location = new System.Drawing.Point(3, 170);
            this.grpBoxProizvodi.Name = "grpBoxProizvodi";
            this.grpBoxProizvodi.Size = new System.Drawing.Size(919, 415);
            this.grpBoxProizvodi.TabIndex = 38;
            this.grpBoxProizvodi.TabStop = false;
            this.grpBoxProizvodi.Text = "Производи";
            // 
            // grpBoxSeparators
            // 
            this.grpBoxSeparators.Controls.Add(this.lblExampleFix);
            this.grpBoxSeparators.Controls.Add(this.lblExample);
            this.grpBoxSeparators.Controls.Add(this.lblGroup2);
            this.grpBoxSeparators.Controls.Add(this.lblGroup1);
            this.grpBoxSeparators.Controls.Add(this.lblDec2);
            this.grpBoxSeparators.Controls.Add(this.lblDec1);
            this.grpBoxSeparators.Controls.Add(this.radButtonSep2);
            this.grpBoxSeparators.Controls.Add(this.radButtonSep1);
            this.grpBoxSeparators.Controls.Add(this.lblDecimalFix);
            this.grpBoxSeparators.Controls.Add(this.lblGroupFix);
            this.grpBoxSeparators.Location = new System.Drawing.Point(674, 247);
            this.grpBoxSeparators.Name = "grpBoxSeparators";
            this.grpBoxSeparators.Size = new System.Drawing.Size(241, 99);
            this.grpBoxSeparators.TabIndex = 19;
            this.grpBoxSeparators.TabStop = false;
            // 
            // lblExampleFix
            // 
            this.lblExampleFix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblExampleFix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExampleFix.Location = new System.Drawing.Point(5, 73);
            this.lblExampleFix.Name = "lblExampleFix";
            this.lblExampleFix.Size = new System.Drawing.Size(115, 21);
            this.lblExampleFix.TabIndex = 45;
            this.lblExampleFix.Text = "Пример";
            this.lblExampleFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExample
            // 
            this.lblExample.BackColor = System.Drawing.Color.White;
            this.lblExample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblExample.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExample.Location = new System.Drawing.Point(121, 73);
            this.lblExample.Name = "lblExample";
            this.lblExample.Size = new System.Drawing.Size(115, 21);
            this.lblExample.TabIndex = 44;
            this.lblExample.Text = "1,234,567.89";
            this.lblExample.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroup2
            // 
            this.lblGroup2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGroup2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroup2.Location = new System.Drawing.Point(211, 51);
            this.lblGroup2.Name = "lblGroup2";
            this.lblGroup2.Size = new System.Drawing.Size(25, 21);
            this.lblGroup2.TabIndex = 43;
            this.lblGroup2.Text = ".";
            this.lblGroup2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGroup1
            // 
            this.lblGroup1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGroup1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroup1.Location = new System.Drawing.Point(185, 51);
            this.lblGroup1.Name = "lblGroup1";
            this.lblGroup1.Size = new System.Drawing.Size(25, 21);
            this.lblGroup1.TabIndex = 42;
            this.lblGroup1.Text = ",";
            this.lblGroup1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDec2
            // 
            this.lblDec2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDec2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDec2.Location = new System.Drawing.Point(211, 30);
            this.lblDec2.Name = "lblDec2";
            this.lblDec2.Size = new System.Drawing.Size(25, 21);
            this.lblDec2.TabIndex = 41;
            this.lblDec2.Text = ",";
            this.lblDec2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDec1
            // 
            this.lblDec1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDec1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDec1.Location = new System.Drawing.Point(185, 30);
            this.lblDec1.Name = "lblDec1";
            this.lblDec1.Size = new System.Drawing.Size(25, 21);
            this.lblDec1.TabIndex = 40;
            this.lblDec1.Text = ".";
            this.lblDec1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radButtonSep2
            // 
            this.radButtonSep2.Location = new System.Drawing.Point(216, 12);
            this.radButtonSep2.Name = "radButtonSep2";
            this.radButtonSep2.Size = new System.Drawing.Size(15, 15);
            this.radButtonSep2.TabIndex = 40;
            this.radButtonSep2.UseVisualStyleBackColor = true;
            // 
            // radButtonSep1
            // 
            this.radButtonSep1.Checked = true;
            this.radButtonSep1.Location = new System.Drawing.Point(190, 12);
            this.radButtonSep1.Name = "radButtonSep1";
            this.radButtonSep1.Size = new System.Drawing.Size(15, 15);
            this.radButtonSep1.TabIndex = 39;
            this.radButtonSep1.TabStop = true;
            this.radButtonSep1.UseVisualStyleBackColor = true;
            this.radButtonSep1.CheckedChanged += new System.EventHandler(this.radButtonSep1_CheckedChanged);
            // 
            // lblDecimalFix
            // 
            this.lblDecimalFix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDecimalFix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDecimalFix.Location = new System.Drawing.Point(5, 30);
            this.lblDecimalFix.Name = "lblDecimalFix";
            this.lblDecimalFix.Size = new System.Drawing.Size(179, 21);
            this.lblDecimalFix.TabIndex = 37;
            this.lblDecimalFix.Text = "Симбол за децимали";
            this.lblDecimalFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupFix
            // 
            this.lblGroupFix.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGroupFix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroupFix.Location = new System.Drawing.Point(5, 51);
            this.lblGroupFix.Name = "lblGroupFix";
            this.lblGroupFix.Size = new System.Drawing.Size(179, 21);
            this.lblGroupFix.TabIndex = 38;
            this.lblGroupFix.Text = "Симбол за групи";
            this.lblGroupFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSoBukviOpis
            // 
            this.lblSoBukviOpis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSoBukviOpis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSoBukviOpis.Location = new System.Drawing.Point(154, 286);
            this.lblSoBukviOpis.Name = "lblSoBukviOpis";
            this.lblSoBukviOpis.Size = new System.Drawing.Size(402, 21);
            this.lblSoBukviOpis.TabIndex = 79;
            this.lblSoBukviOpis.Text = "Четириесет и четири денари и педесет дени";
            this.lblSoBukviOpis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSoBukvi
            // 
            this.txtSoBukvi.Location = new System.Drawing.Point(2, 286);
            this.txtSoBukvi.MaxLength = 30;
            this.txtSoBukvi.Name = "txtSoBukvi";
            this.txtSoBukvi.Size = new System.Drawing.Size(150, 21);
            this.txtSoBukvi.TabIndex = 28;
            this.txtSoBukvi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSoBukvi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSoBukvi_KeyPress);
            // 
            // grpBoxFaktPrDrir
            // 
            this.grpBoxFaktPrDrir.Controls.Add(this.lblFakturant);
            this.grpBoxFaktPrDrir.Controls.Add(this.txtDirektor);
            this.grpBoxFaktPrDrir.Controls.Add(this.txtFakturant);
            this.grpBoxFaktPrDrir.Controls.Add(this.lblDirektor);
            this.grpBoxFaktPrDrir.Controls.Add(this.txtPrimil);
            this.grpBoxFaktPrDrir.Controls.Add(this.lblPrimil);
            this.grpBoxFaktPrDrir.Location = new System.Drawing.Point(47, 341);
            this.grpBoxFaktPrDrir.Name = "grpBoxFaktPrDrir";
            this.grpBoxFaktPrDrir.Size = new System.Drawing.Size(836, 65);
            this.grpBoxFaktPrDrir.TabIndex = 31;
            this.grpBoxFaktPrDrir.TabStop = false;
            // 
            // lblFakturant
            // 
            this.lblFakturant.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFakturant.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFakturant.Location = new System.Drawing.Point(11, 37);
            this.lblFakturant.Name = "lblFakturant";
            this.lblFakturant.Size = new System.Drawing.Size(227, 21);
            this.lblFakturant.TabIndex = 22;
            this.lblFakturant.Text = "Г-дин. Фактурант";
            this.lblFakturant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDirektor
            // 
            this.txtDirektor.Location = new System.Drawing.Point(659, 13);
            this.txtDirektor.MaxLength = 30;
            this.txtDirektor.Name = "txtDirektor";
            this.txtDirektor.Size = new System.Drawing.Size(95, 21);
            this.txtDirektor.TabIndex = 30;
            this.txtDirektor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDirektor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDirektor_KeyPress);
            // 
            // txtFakturant
            // 
            this.txtFakturant.Location = new System.Drawing.Point(74, 13);
            this.txtFakturant.MaxLength = 30;
            this.txtFakturant.Name = "txtFakturant";
            this.txtFakturant.Size = new System.Drawing.Size(95, 21);
            this.txtFakturant.TabIndex = 28;
            this.txtFakturant.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFakturant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFakturant_KeyPress);
            // 
            // lblDirektor
            // 
            this.lblDirektor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDirektor.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDirektor.Location = new System.Drawing.Point(596, 37);
            this.lblDirektor.Name = "lblDirektor";
            this.lblDirektor.Size = new System.Drawing.Size(227, 21);
            this.lblDirektor.TabIndex = 23;
            this.lblDirektor.Text = "Г-дин. Директор";
            this.lblDirektor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPrimil
            // 
            this.txtPrimil.Location = new System.Drawing.Point(375, 13);
            this.txtPrimil.MaxLength = 30;
            this.txtPrimil.Name = "txtPrimil";
            this.txtPrimil.Size = new System.Drawing.Size(95, 21);
            this.txtPrimil.TabIndex = 29;
            this.txtPrimil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPrimil.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrimil_KeyPress);
            // 
            // lblPrimil
            // 
            this.lblPrimil.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPrimil.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPrimil.Location = new System.Drawing.Point(312, 37);
            this.lblPrimil.Name = "lblPrimil";
            this.lblPrimil.Size = new System.Drawing.Size(227, 21);
            this.lblPrimil.TabIndex = 38;
            this.lblPrimil.Text = "Г-дин. Примил";
            this.lblPrimil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBoxRabat
            // 
            this.grpBoxRabat.Controls.Add(this.txtDokumentRabat);
            this.grpBoxRabat.Controls.Add(this.lblDokumentRabat);
            this.grpBoxRabat.Controls.Add(this.lblVkupenRabat);
            this.grpBoxRabat.Controls.Add(this.txtVkupenRabat);
            this.grpBoxRabat.Location = new System.Drawing.Point(419, 86);
            this.grpBoxRabat.Name = "grpBoxRabat";
            this.grpBoxRabat.Size = new System.Drawing.Size(229, 61);
            this.grpBoxRabat.TabIndex = 11;
            this.grpBoxRabat.TabStop = false;
            // 
            // txtDokumentRabat
            // 
            this.txtDokumentRabat.Location = new System.Drawing.Point(6, 13);
            this.txtDokumentRabat.MaxLength = 20;
            this.txtDokumentRabat.Name = "txtDokumentRabat";
            this.txtDokumentRabat.Size = new System.Drawing.Size(122, 21);
            this.txtDokumentRabat.TabIndex = 10;
            this.txtDokumentRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDokumentRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDokumentRabat_KeyPress);
            // 
            // lblDokumentRabat
            // 
            this.lblDokumentRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDokumentRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDokumentRabat.Location = new System.Drawing.Point(128, 13);
            this.lblDokumentRabat.Name = "lblDokumentRabat";
            this.lblDokumentRabat.Size = new System.Drawing.Size(95, 21);
            this.lblDokumentRabat.TabIndex = 24;
            this.lblDokumentRabat.Text = "5.00 %";
            this.lblDokumentRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupenRabat
            // 
            this.lblVkupenRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupenRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupenRabat.Location = new System.Drawing.Point(128, 34);
            this.lblVkupenRabat.Name = "lblVkupenRabat";
            this.lblVkupenRabat.Size = new System.Drawing.Size(95, 21);
            this.lblVkupenRabat.TabIndex = 26;
            this.lblVkupenRabat.Text = "5.30";
            this.lblVkupenRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVkupenRabat
            // 
            this.txtVkupenRabat.Location = new System.Drawing.Point(6, 34);
            this.txtVkupenRabat.MaxLength = 20;
            this.txtVkupenRabat.Name = "txtVkupenRabat";
            this.txtVkupenRabat.Size = new System.Drawing.Size(122, 21);
            this.txtVkupenRabat.TabIndex = 11;
            this.txtVkupenRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVkupenRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVkupenRabat_KeyPress);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.Location = new System.Drawing.Point(154, 308);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 21);
            this.label17.TabIndex = 77;
            this.label17.Text = "Коментар";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKomentar
            // 
            this.txtKomentar.Location = new System.Drawing.Point(2, 308);
            this.txtKomentar.MaxLength = 30;
            this.txtKomentar.Name = "txtKomentar";
            this.txtKomentar.Size = new System.Drawing.Size(150, 21);
            this.txtKomentar.TabIndex = 29;
            this.txtKomentar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtKomentar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKomentar_KeyPress);
            // 
            // txtNenavremeno
            // 
            this.txtNenavremeno.Location = new System.Drawing.Point(2, 242);
            this.txtNenavremeno.MaxLength = 256;
            this.txtNenavremeno.Name = "txtNenavremeno";
            this.txtNenavremeno.Size = new System.Drawing.Size(554, 21);
            this.txtNenavremeno.TabIndex = 26;
            this.txtNenavremeno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNenavremeno_KeyPress);
            // 
            // txtPoDogovor
            // 
            this.txtPoDogovor.Location = new System.Drawing.Point(191, 220);
            this.txtPoDogovor.MaxLength = 256;
            this.txtPoDogovor.Name = "txtPoDogovor";
            this.txtPoDogovor.Size = new System.Drawing.Size(365, 21);
            this.txtPoDogovor.TabIndex = 25;
            this.txtPoDogovor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPoDogovor_KeyPress);
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label21.Location = new System.Drawing.Point(154, 220);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 21);
            this.label21.TabIndex = 73;
            this.label21.Text = "99";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDenaPo
            // 
            this.txtDenaPo.Location = new System.Drawing.Point(191, 198);
            this.txtDenaPo.MaxLength = 256;
            this.txtDenaPo.Name = "txtDenaPo";
            this.txtDenaPo.Size = new System.Drawing.Size(365, 21);
            this.txtDenaPo.TabIndex = 24;
            this.txtDenaPo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDenaPo_KeyPress);
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label20.Location = new System.Drawing.Point(154, 198);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 21);
            this.label20.TabIndex = 71;
            this.label20.Text = "15";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVednas
            // 
            this.txtVednas.Location = new System.Drawing.Point(191, 176);
            this.txtVednas.MaxLength = 256;
            this.txtVednas.Name = "txtVednas";
            this.txtVednas.Size = new System.Drawing.Size(365, 21);
            this.txtVednas.TabIndex = 23;
            this.txtVednas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVednas_KeyPress);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(154, 132);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(105, 21);
            this.label19.TabIndex = 69;
            this.label19.Text = "148/20xx";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIspratnicaBroj
            // 
            this.txtIspratnicaBroj.Location = new System.Drawing.Point(2, 132);
            this.txtIspratnicaBroj.MaxLength = 30;
            this.txtIspratnicaBroj.Name = "txtIspratnicaBroj";
            this.txtIspratnicaBroj.Size = new System.Drawing.Size(150, 21);
            this.txtIspratnicaBroj.TabIndex = 20;
            this.txtIspratnicaBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIspratnicaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIspratnicaBroj_KeyPress);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label15.Location = new System.Drawing.Point(309, 264);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(247, 21);
            this.label15.TabIndex = 67;
            this.label15.Text = "Основен Суд Град";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label16.Location = new System.Drawing.Point(154, 154);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 21);
            this.label16.TabIndex = 66;
            this.label16.Text = "Готовинско";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label18.Location = new System.Drawing.Point(154, 176);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 21);
            this.label18.TabIndex = 64;
            this.label18.Text = "0";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOsnovenSud
            // 
            this.txtOsnovenSud.Location = new System.Drawing.Point(2, 264);
            this.txtOsnovenSud.MaxLength = 256;
            this.txtOsnovenSud.Name = "txtOsnovenSud";
            this.txtOsnovenSud.Size = new System.Drawing.Size(307, 21);
            this.txtOsnovenSud.TabIndex = 27;
            this.txtOsnovenSud.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOsnovenSud.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOsnovenSud_KeyPress);
            // 
            // txtNacinPlacanje
            // 
            this.txtNacinPlacanje.Location = new System.Drawing.Point(2, 154);
            this.txtNacinPlacanje.MaxLength = 30;
            this.txtNacinPlacanje.Name = "txtNacinPlacanje";
            this.txtNacinPlacanje.Size = new System.Drawing.Size(150, 21);
            this.txtNacinPlacanje.TabIndex = 21;
            this.txtNacinPlacanje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNacinPlacanje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNacinPlacanje_KeyPress);
            // 
            // txtRokPlacanje
            // 
            this.txtRokPlacanje.Location = new System.Drawing.Point(2, 176);
            this.txtRokPlacanje.MaxLength = 30;
            this.txtRokPlacanje.Name = "txtRokPlacanje";
            this.txtRokPlacanje.Size = new System.Drawing.Size(150, 21);
            this.txtRokPlacanje.TabIndex = 22;
            this.txtRokPlacanje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRokPlacanje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRokPlacanje_KeyPress);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label14.Location = new System.Drawing.Point(820, 88);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 21);
            this.label14.TabIndex = 59;
            this.label14.Text = "22.63";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNetoIznos
            // 
            this.txtNetoIznos.Location = new System.Drawing.Point(674, 88);
            this.txtNetoIznos.MaxLength = 30;
            this.txtNetoIznos.Name = "txtNetoIznos";
            this.txtNetoIznos.Size = new System.Drawing.Size(146, 21);
            this.txtNetoIznos.TabIndex = 12;
            this.txtNetoIznos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNetoIznos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNetoIznos_KeyPress);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label13.Location = new System.Drawing.Point(820, 110);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 21);
            this.label13.TabIndex = 57;
            this.label13.Text = "8.47";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTransport
            // 
            this.txtTransport.Location = new System.Drawing.Point(674, 110);
            this.txtTransport.MaxLength = 30;
            this.txtTransport.Name = "txtTransport";
            this.txtTransport.Size = new System.Drawing.Size(146, 21);
            this.txtTransport.TabIndex = 13;
            this.txtTransport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransport_KeyPress);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label12.Location = new System.Drawing.Point(820, 132);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 21);
            this.label12.TabIndex = 55;
            this.label12.Text = "1.53";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTransportDDV
            // 
            this.txtTransportDDV.Location = new System.Drawing.Point(674, 132);
            this.txtTransportDDV.MaxLength = 30;
            this.txtTransportDDV.Name = "txtTransportDDV";
            this.txtTransportDDV.Size = new System.Drawing.Size(146, 21);
            this.txtTransportDDV.TabIndex = 14;
            this.txtTransportDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransportDDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTransportDDV_KeyPress);
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(820, 154);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 21);
            this.label11.TabIndex = 53;
            this.label11.Text = "8.47";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManTrosoci
            // 
            this.txtManTrosoci.Location = new System.Drawing.Point(674, 154);
            this.txtManTrosoci.MaxLength = 30;
            this.txtManTrosoci.Name = "txtManTrosoci";
            this.txtManTrosoci.Size = new System.Drawing.Size(146, 21);
            this.txtManTrosoci.TabIndex = 15;
            this.txtManTrosoci.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtManTrosoci.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtManTrosoci_KeyPress);
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(820, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 21);
            this.label10.TabIndex = 51;
            this.label10.Text = "1.53";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtManDDV
            // 
            this.txtManDDV.Location = new System.Drawing.Point(674, 176);
            this.txtManDDV.MaxLength = 30;
            this.txtManDDV.Name = "txtManDDV";
            this.txtManDDV.Size = new System.Drawing.Size(146, 21);
            this.txtManDDV.TabIndex = 16;
            this.txtManDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtManDDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtManDDV_KeyPress);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(820, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 21);
            this.label9.TabIndex = 49;
            this.label9.Text = "2.07";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVkupnoPresDDV
            // 
            this.txtVkupnoPresDDV.Location = new System.Drawing.Point(674, 198);
            this.txtVkupnoPresDDV.MaxLength = 30;
            this.txtVkupnoPresDDV.Name = "txtVkupnoPresDDV";
            this.txtVkupnoPresDDV.Size = new System.Drawing.Size(146, 21);
            this.txtVkupnoPresDDV.TabIndex = 17;
            this.txtVkupnoPresDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVkupnoPresDDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVkupnoPresDDV_KeyPress);
            // 
            // txtPresDDV
            // 
            this.txtPresDDV.Location = new System.Drawing.Point(649, 20);
            this.txtPresDDV.MaxLength = 30;
            this.txtPresDDV.Name = "txtPresDDV";
            this.txtPresDDV.Size = new System.Drawing.Size(95, 21);
            this.txtPresDDV.TabIndex = 7;
            this.txtPresDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPresDDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPresDDV_KeyPress);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(649, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 21);
            this.label7.TabIndex = 47;
            this.label7.Text = "0.77";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(649, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 21);
            this.label8.TabIndex = 46;
            this.label8.Text = "1.30";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTarifa
            // 
            this.txtTarifa.Location = new System.Drawing.Point(567, 20);
            this.txtTarifa.MaxLength = 30;
            this.txtTarifa.Name = "txtTarifa";
            this.txtTarifa.Size = new System.Drawing.Size(82, 21);
            this.txtTarifa.TabIndex = 6;
            this.txtTarifa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTarifa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(567, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 21);
            this.label5.TabIndex = 44;
            this.label5.Text = "Д2  5%";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(567, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 21);
            this.label6.TabIndex = 43;
            this.label6.Text = "Д1 18%";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCenaBezDDV
            // 
            this.txtCenaBezDDV.Location = new System.Drawing.Point(472, 20);
            this.txtCenaBezDDV.MaxLength = 30;
            this.txtCenaBezDDV.Name = "txtCenaBezDDV";
            this.txtCenaBezDDV.Size = new System.Drawing.Size(95, 21);
            this.txtCenaBezDDV.TabIndex = 5;
            this.txtCenaBezDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCenaBezDDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCenaBezDDV_KeyPress);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(472, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 21);
            this.label3.TabIndex = 41;
            this.label3.Text = "19.05";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(472, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 21);
            this.label4.TabIndex = 40;
            this.label4.Text = "8.47";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProizvodRabat
            // 
            this.txtProizvodRabat.Location = new System.Drawing.Point(744, 20);
            this.txtProizvodRabat.MaxLength = 30;
            this.txtProizvodRabat.Name = "txtProizvodRabat";
            this.txtProizvodRabat.Size = new System.Drawing.Size(76, 21);
            this.txtProizvodRabat.TabIndex = 8;
            this.txtProizvodRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtProizvodRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodRabat_KeyPress);
            // 
            // lblRabat1
            // 
            this.lblRabat1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRabat1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRabat1.Location = new System.Drawing.Point(744, 63);
            this.lblRabat1.Name = "lblRabat1";
            this.lblRabat1.Size = new System.Drawing.Size(76, 21);
            this.lblRabat1.TabIndex = 22;
            this.lblRabat1.Text = "15.00 %";
            this.lblRabat1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRabat
            // 
            this.lblRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRabat.Location = new System.Drawing.Point(744, 42);
            this.lblRabat.Name = "lblRabat";
            this.lblRabat.Size = new System.Drawing.Size(76, 21);
            this.lblRabat.TabIndex = 21;
            this.lblRabat.Text = "10.00 %";
            this.lblRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRedBroj
            // 
            this.txtRedBroj.Location = new System.Drawing.Point(2, 20);
            this.txtRedBroj.MaxLength = 30;
            this.txtRedBroj.Name = "txtRedBroj";
            this.txtRedBroj.Size = new System.Drawing.Size(50, 21);
            this.txtRedBroj.TabIndex = 0;
            this.txtRedBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRedBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRedBroj_KeyPress);
            // 
            // txtProizvodIme
            // 
            this.txtProizvodIme.Location = new System.Drawing.Point(52, 20);
            this.txtProizvodIme.MaxLength = 30;
            this.txtProizvodIme.Name = "txtProizvodIme";
            this.txtProizvodIme.Size = new System.Drawing.Size(162, 21);
            this.txtProizvodIme.TabIndex = 1;
            this.txtProizvodIme.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtProizvodIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodIme_KeyPress);
            // 
            // txtUMeasure
            // 
            this.txtUMeasure.Location = new System.Drawing.Point(309, 20);
            this.txtUMeasure.MaxLength = 30;
            this.txtUMeasure.Name = "txtUMeasure";
            this.txtUMeasure.Size = new System.Drawing.Size(68, 21);
            this.txtUMeasure.TabIndex = 3;
            this.txtUMeasure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUMeasure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUMeasure_KeyPress);
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(214, 20);
            this.txtUnit.MaxLength = 30;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(95, 21);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnit_KeyPress);
            // 
            // txtCenaSoDDV
            // 
            this.txtCenaSoDDV.Location = new System.Drawing.Point(377, 20);
            this.txtCenaSoDDV.MaxLength = 30;
            this.txtCenaSoDDV.Name = "txtCenaSoDDV";
            this.txtCenaSoDDV.Size = new System.Drawing.Size(95, 21);
            this.txtCenaSoDDV.TabIndex = 4;
            this.txtCenaSoDDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCenaSoDDV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitPrice_KeyPress);
            // 
            // txtUnitTotal
            // 
            this.txtUnitTotal.Location = new System.Drawing.Point(820, 20);
            this.txtUnitTotal.MaxLength = 30;
            this.txtUnitTotal.Name = "txtUnitTotal";
            this.txtUnitTotal.Size = new System.Drawing.Size(95, 21);
            this.txtUnitTotal.TabIndex = 9;
            this.txtUnitTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUnitTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitTotal_KeyPress);
            // 
            // lblRBR
            // 
            this.lblRBR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRBR.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRBR.Location = new System.Drawing.Point(2, 42);
            this.lblRBR.Name = "lblRBR";
            this.lblRBR.Size = new System.Drawing.Size(50, 21);
            this.lblRBR.TabIndex = 6;
            this.lblRBR.Text = "1.";
            this.lblRBR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotal
            // 
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTotal.Location = new System.Drawing.Point(820, 220);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(95, 21);
            this.lblTotal.TabIndex = 19;
            this.lblTotal.Text = "44.50";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblU1
            // 
            this.lblU1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblU1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblU1.Location = new System.Drawing.Point(214, 63);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(95, 21);
            this.lblU1.TabIndex = 15;
            this.lblU1.Text = "1.000";
            this.lblU1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescription.Location = new System.Drawing.Point(52, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(162, 21);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = "Производ име 1";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblU
            // 
            this.lblU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblU.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblU.Location = new System.Drawing.Point(214, 42);
            this.lblU.Name = "lblU";
            this.lblU.Size = new System.Drawing.Size(95, 21);
            this.lblU.TabIndex = 9;
            this.lblU.Text = "1.000";
            this.lblU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(674, 220);
            this.txtTotal.MaxLength = 30;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(146, 21);
            this.txtTotal.TabIndex = 18;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // lblUM
            // 
            this.lblUM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUM.Location = new System.Drawing.Point(309, 42);
            this.lblUM.Name = "lblUM";
            this.lblUM.Size = new System.Drawing.Size(68, 21);
            this.lblUM.TabIndex = 8;
            this.lblUM.Text = "PC";
            this.lblUM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTP1
            // 
            this.lblTP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTP1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTP1.Location = new System.Drawing.Point(820, 63);
            this.lblTP1.Name = "lblTP1";
            this.lblTP1.Size = new System.Drawing.Size(95, 21);
            this.lblTP1.TabIndex = 17;
            this.lblTP1.Text = "16.15";
            this.lblTP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUP1
            // 
            this.lblUP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUP1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUP1.Location = new System.Drawing.Point(377, 63);
            this.lblUP1.Name = "lblUP1";
            this.lblUP1.Size = new System.Drawing.Size(95, 21);
            this.lblUP1.TabIndex = 16;
            this.lblUP1.Text = "20.00";
            this.lblUP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUP
            // 
            this.lblUP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUP.Location = new System.Drawing.Point(377, 42);
            this.lblUP.Name = "lblUP";
            this.lblUP.Size = new System.Drawing.Size(95, 21);
            this.lblUP.TabIndex = 10;
            this.lblUP.Text = "10.00";
            this.lblUP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTP
            // 
            this.lblTP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTP.Location = new System.Drawing.Point(820, 42);
            this.lblTP.Name = "lblTP";
            this.lblTP.Size = new System.Drawing.Size(95, 21);
            this.lblTP.TabIndex = 11;
            this.lblTP.Text = "8.55";
            this.lblTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUM1
            // 
            this.lblUM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUM1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUM1.Location = new System.Drawing.Point(309, 63);
            this.lblUM1.Name = "lblUM1";
            this.lblUM1.Size = new System.Drawing.Size(68, 21);
            this.lblUM1.TabIndex = 14;
            this.lblUM1.Text = "PC";
            this.lblUM1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRBR1
            // 
            this.lblRBR1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRBR1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRBR1.Location = new System.Drawing.Point(2, 63);
            this.lblRBR1.Name = "lblRBR1";
            this.lblRBR1.Size = new System.Drawing.Size(50, 21);
            this.lblRBR1.TabIndex = 12;
            this.lblRBR1.Text = "2.";
            this.lblRBR1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDescription1
            // 
            this.lblDescription1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDescription1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescription1.Location = new System.Drawing.Point(52, 63);
            this.lblDescription1.Name = "lblDescription1";
            this.lblDescription1.Size = new System.Drawing.Size(162, 21);
            this.lblDescription1.TabIndex = 13;
            this.lblDescription1.Text = "Производ име 2";
            this.lblDescription1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBoxDefRabat
            // 
            this.chkBoxDefRabat.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefRabat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefRabat.Location = new System.Drawing.Point(645, 99);
            this.chkBoxDefRabat.Name = "chkBoxDefRabat";
            this.chkBoxDefRabat.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefRabat.TabIndex = 10;
            this.chkBoxDefRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefRabat.UseVisualStyleBackColor = false;
            this.chkBoxDefRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefRabat_KeyPress);
            this.chkBoxDefRabat.CheckedChanged += new System.EventHandler(this.chkBoxDefRabat_CheckedChanged);
            // 
            // chkBoxDefFakPrDir
            // 
            this.chkBoxDefFakPrDir.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefFakPrDir.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefFakPrDir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefFakPrDir.Location = new System.Drawing.Point(880, 354);
            this.chkBoxDefFakPrDir.Name = "chkBoxDefFakPrDir";
            this.chkBoxDefFakPrDir.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefFakPrDir.TabIndex = 30;
            this.chkBoxDefFakPrDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefFakPrDir.UseVisualStyleBackColor = false;
            this.chkBoxDefFakPrDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefFakPrDir_KeyPress);
            this.chkBoxDefFakPrDir.CheckedChanged += new System.EventHandler(this.chkBoxDefFakPrDir_CheckedChanged);
            // 
            // grpBoxFaktDatum
            // 
            this.grpBoxFaktDatum.Controls.Add(this.label2);
            this.grpBoxFaktDatum.Controls.Add(this.txtDateDDO);
            this.grpBoxFaktDatum.Controls.Add(this.txtFakturaBroj);
            this.grpBoxFaktDatum.Controls.Add(this.lblFakturaBroj);
            this.grpBoxFaktDatum.Controls.Add(this.lblDate);
            this.grpBoxFaktDatum.Controls.Add(this.txtDate);
            this.grpBoxFaktDatum.Location = new System.Drawing.Point(697, 40);
            this.grpBoxFaktDatum.Name = "grpBoxFaktDatum";
            this.grpBoxFaktDatum.Size = new System.Drawing.Size(224, 95);
            this.grpBoxFaktDatum.TabIndex = 36;
            this.grpBoxFaktDatum.TabStop = false;
            this.grpBoxFaktDatum.Text = "Фактура - датум и број";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(118, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 21);
            this.label2.TabIndex = 29;
            this.label2.Text = "01.01.2001";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDateDDO
            // 
            this.txtDateDDO.Location = new System.Drawing.Point(6, 68);
            this.txtDateDDO.MaxLength = 30;
            this.txtDateDDO.Name = "txtDateDDO";
            this.txtDateDDO.Size = new System.Drawing.Size(110, 21);
            this.txtDateDDO.TabIndex = 28;
            this.txtDateDDO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDateDDO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDateDDO_KeyPress);
            // 
            // txtFakturaBroj
            // 
            this.txtFakturaBroj.Location = new System.Drawing.Point(6, 18);
            this.txtFakturaBroj.MaxLength = 30;
            this.txtFakturaBroj.Name = "txtFakturaBroj";
            this.txtFakturaBroj.Size = new System.Drawing.Size(110, 21);
            this.txtFakturaBroj.TabIndex = 24;
            this.txtFakturaBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFakturaBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFakturaBroj_KeyPress);
            // 
            // lblFakturaBroj
            // 
            this.lblFakturaBroj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFakturaBroj.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFakturaBroj.Location = new System.Drawing.Point(118, 18);
            this.lblFakturaBroj.Name = "lblFakturaBroj";
            this.lblFakturaBroj.Size = new System.Drawing.Size(99, 21);
            this.lblFakturaBroj.TabIndex = 25;
            this.lblFakturaBroj.Text = "143 / 00012";
            this.lblFakturaBroj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDate
            // 
            this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDate.Location = new System.Drawing.Point(118, 43);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(99, 21);
            this.lblDate.TabIndex = 27;
            this.lblDate.Text = "01.01.2001";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(6, 43);
            this.txtDate.MaxLength = 30;
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(110, 21);
            this.txtDate.TabIndex = 26;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // grpBoxZiroSmetka
            // 
            this.grpBoxZiroSmetka.Controls.Add(this.txtZSmetka);
            this.grpBoxZiroSmetka.Controls.Add(this.lblZSmetka);
            this.grpBoxZiroSmetka.Controls.Add(this.label1);
            this.grpBoxZiroSmetka.Location = new System.Drawing.Point(3, 115);
            this.grpBoxZiroSmetka.Name = "grpBoxZiroSmetka";
            this.grpBoxZiroSmetka.Size = new System.Drawing.Size(471, 49);
            this.grpBoxZiroSmetka.TabIndex = 37;
            this.grpBoxZiroSmetka.TabStop = false;
            this.grpBoxZiroSmetka.Text = "Жиро сметка";
            // 
            // txtZSmetka
            // 
            this.txtZSmetka.Location = new System.Drawing.Point(10, 18);
            this.txtZSmetka.MaxLength = 30;
            this.txtZSmetka.Name = "txtZSmetka";
            this.txtZSmetka.Size = new System.Drawing.Size(84, 21);
            this.txtZSmetka.TabIndex = 28;
            this.txtZSmetka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZSmetka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZSmetka_KeyPress);
            // 
            // lblZSmetka
            // 
            this.lblZSmetka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblZSmetka.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZSmetka.Location = new System.Drawing.Point(96, 18);
            this.lblZSmetka.Name = "lblZSmetka";
            this.lblZSmetka.Size = new System.Drawing.Size(211, 21);
            this.lblZSmetka.TabIndex = 29;
            this.lblZSmetka.Text = "1000000000000000";
            this.lblZSmetka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(313, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 21);
            this.label1.TabIndex = 31;
            this.label1.Text = " - Банка";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBoxDefKorisnik
            // 
            this.chkBoxDefKorisnik.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefKorisnik.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefKorisnik.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefKorisnik.Location = new System.Drawing.Point(269, 36);
            this.chkBoxDefKorisnik.Name = "chkBoxDefKorisnik";
            this.chkBoxDefKorisnik.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefKorisnik.TabIndex = 34;
            this.chkBoxDefKorisnik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefKorisnik.UseVisualStyleBackColor = false;
            this.chkBoxDefKorisnik.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefKorisnik_KeyPress);
            this.chkBoxDefKorisnik.CheckedChanged += new System.EventHandler(this.chkBoxDefKorisnik_CheckedChanged);
            // 
            // chkBoxDefault
            // 
            this.chkBoxDefault.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefault.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefault.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefault.Location = new System.Drawing.Point(470, 21);
            this.chkBoxDefault.Name = "chkBoxDefault";
            this.chkBoxDefault.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefault.TabIndex = 3;
            this.chkBoxDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefault.UseVisualStyleBackColor = false;
            this.chkBoxDefault.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefault_KeyPress);
            // 
            // cmbBoxJazik
            // 
            this.cmbBoxJazik.FormattingEnabled = true;
            this.cmbBoxJazik.Location = new System.Drawing.Point(283, 17);
            this.cmbBoxJazik.MaxLength = 3;
            this.cmbBoxJazik.Name = "cmbBoxJazik";
            this.cmbBoxJazik.Size = new System.Drawing.Size(67, 21);
            this.cmbBoxJazik.TabIndex = 1;
            this.cmbBoxJazik.Leave += new System.EventHandler(this.cmbBoxJazik_Leave);
            this.cmbBoxJazik.SelectedIndexChanged += new System.EventHandler(this.cmbBoxJazik_SelectedIndexChanged);
            this.cmbBoxJazik.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBoxJazik_KeyPress);
            // 
            // lblIzborNaJazik
            // 
            this.lblIzborNaJazik.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIzborNaJazik.Location = new System.Drawing.Point(5, 17);
            this.lblIzborNaJazik.Name = "lblIzborNaJazik";
            this.lblIzborNaJazik.Size = new System.Drawing.Size(272, 21);
            this.lblIzborNaJazik.TabIndex = 0;
            this.lblIzborNaJazik.Text = "Јазик на кој ќе се печати фактурата:";
            this.lblIzborNaJazik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmIzborDomasnaFakturaJazik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 681);
            this.Controls.Add(this.grpBoxIzbor);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 715);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(950, 715);
            this.Name = "frmIzborDomasnaFakturaJazik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Излезна фактура - избор на јазик";
            this.grpBoxIzbor.ResumeLayout(false);
            this.grpBoxIzbor.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.grpBoxFaktura.ResumeLayout(false);
            this.grpBoxKorisnik.ResumeLayout(false);
            this.grpBoxKorisnik.PerformLayout();
            this.grpBoxProizvodi.ResumeLayout(false);
            this.grpBoxProizvodi.PerformLayout();
            this.grpBoxSeparators.ResumeLayout(false);
            this.grpBoxFaktPrDrir.ResumeLayout(false);
            this.grpBoxFaktPrDrir.PerformLayout();
            this.grpBoxRabat.ResumeLayout(false);
            this.grpBoxRabat.PerformLayout();
            this.grpBoxFaktDatum.ResumeLayout(false);
            this.grpBoxFaktDatum.PerformLayout();
            this.grpBoxZiroSmetka.ResumeLayout(false);
            this.grpBoxZiroSmetka.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxIzbor;
        private System.Windows.Forms.Label lblIzborNaJazik;
        private System.Windows.Forms.ComboBox cmbBoxJazik;
        private System.Windows.Forms.GroupBox grpBoxFaktura;
        private Accounting.txtControl txtRedBroj;
        private Accounting.txtControl txtUnit;
        private Accounting.txtControl txtUMeasure;
        private Accounting.txtControl txtProizvodIme;
        private Accounting.txtControl txtUnitTotal;
        private Accounting.txtControl txtCenaSoDDV;
        private System.Windows.Forms.Label lblTP;
        private System.Windows.Forms.Label lblUP;
        private System.Windows.Forms.Label lblU;
        private System.Windows.Forms.Label lblUM;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblRBR;
        private System.Windows.Forms.Label lblTotal;
        private Accounting.txtControl txtTotal;
        private System.Windows.Forms.Label lblTP1;
        private System.Windows.Forms.Label lblUP1;
        private System.Windows.Forms.Label lblU1;
        private System.Windows.Forms.Label lblUM1;
        private System.Windows.Forms.Label lblDescription1;
        private System.Windows.Forms.Label lblRBR1;
        private System.Windows.Forms.Label lblDirektor;
        private System.Windows.Forms.Label lblFakturant;
        private Accounting.txtControl txtDirektor;
        private Accounting.txtControl txtFakturant;
        private System.Windows.Forms.Label lblDate;
        private Accounting.txtControl txtDate;
        private System.Windows.Forms.Label lblFakturaBroj;
        private Accounting.txtControl txtFakturaBroj;
        private System.Windows.Forms.Label lblZSmetka;
        private Accounting.txtControl txtZSmetka;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpBoxFaktDatum;
        private System.Windows.Forms.GroupBox grpBoxZiroSmetka;
        private System.Windows.Forms.GroupBox grpBoxProizvodi;
        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnCancel;
        private Accounting.txtControl txtProizvodRabat;
        private System.Windows.Forms.Label lblRabat1;
        private System.Windows.Forms.Label lblRabat;
        private Accounting.txtControl txtDokumentRabat;
        private System.Windows.Forms.Label lblDokumentRabat;
        private Accounting.txtControl txtVkupenRabat;
        private System.Windows.Forms.Label lblVkupenRabat;
        private Accounting.txtControl txtJazik;
        private System.Windows.Forms.Label label2;
        private Accounting.txtControl txtDateDDO;
        private System.Windows.Forms.Label lblPrimil;
        private Accounting.txtControl txtPrimil;
        private System.Windows.Forms.Label lblDanBroj;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblTelefon;
        private Accounting.txtControl txtDanBroj;
        private Accounting.txtControl txtFax;
        private Accounting.txtControl txtTel;
        private Accounting.txtControl txtPresDDV;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Accounting.txtControl txtTarifa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Accounting.txtControl txtCenaBezDDV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private Accounting.txtControl txtNetoIznos;
        private System.Windows.Forms.Label label13;
        private Accounting.txtControl txtTransport;
        private System.Windows.Forms.Label label12;
        private Accounting.txtControl txtTransportDDV;
        private System.Windows.Forms.Label label11;
        private Accounting.txtControl txtManTrosoci;
        private System.Windows.Forms.Label label10;
        private Accounting.txtControl txtManDDV;
        private System.Windows.Forms.Label label9;
        private Accounting.txtControl txtVkupnoPresDDV;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private Accounting.txtControl txtOsnovenSud;
        private Accounting.txtControl txtNacinPlacanje;
        private Accounting.txtControl txtRokPlacanje;
        private System.Windows.Forms.Label label19;
        private Accounting.txtControl txtIspratnicaBroj;
        private Accounting.txtControl txtVednas;
        private Accounting.txtControl txtDenaPo;
        private System.Windows.Forms.Label label20;
        private Accounting.txtControl txtPoDogovor;
        private System.Windows.Forms.Label label21;
        private Accounting.txtControl txtNenavremeno;
        private System.Windows.Forms.Label label17;
        private Accounting.txtControl txtKomentar;
        private System.Windows.Forms.GroupBox grpBoxKorisnik;
        private Accounting.chkBoxControl chkBoxDefault;
        private Accounting.chkBoxControl chkBoxDefKorisnik;
        private System.Windows.Forms.GroupBox grpBoxFaktPrDrir;
        private System.Windows.Forms.GroupBox grpBoxRabat;
        private Accounting.chkBoxControl chkBoxDefRabat;
        private Accounting.chkBoxControl chkBoxDefFakPrDir;
        private System.Windows.Forms.Label lblSoBukviOpis;
        private Accounting.txtControl txtSoBukvi;
        private System.Windows.Forms.GroupBox grpBoxSeparators;
        private System.Windows.Forms.Label lblExampleFix;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblGroup2;
        private System.Windows.Forms.Label lblGroup1;
        private System.Windows.Forms.Label lblDec2;
        private System.Windows.Forms.Label lblDec1;
        private Accounting.radButtonControl radButtonSep2;
        private Accounting.radButtonControl radButtonSep1;
        private System.Windows.Forms.Label lblDecimalFix;
        private System.Windows.Forms.Label lblGroupFix;
    }
}
