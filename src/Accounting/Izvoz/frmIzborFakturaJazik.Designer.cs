namespace Accounting.Izvoz
{
    partial class frmIzborFakturaJazik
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
            this.lblFreeVAT = new System.Windows.Forms.Label();
            this.lblNetoKG = new System.Windows.Forms.Label();
            this.lblBrutoKG = new System.Windows.Forms.Label();
            this.lblPaketi = new System.Windows.Forms.Label();
            this.lblPaleti = new System.Windows.Forms.Label();
            this.txtFreeVAT = new Accounting.txtControl();
            this.txtNetoKG = new Accounting.txtControl();
            this.txtBrutoKG = new Accounting.txtControl();
            this.txtPaketi = new Accounting.txtControl();
            this.txtPaleti = new Accounting.txtControl();
            this.txtProizvodRabat = new Accounting.txtControl();
            this.lblRabat1 = new System.Windows.Forms.Label();
            this.lblRabat = new System.Windows.Forms.Label();
            this.txtRedBroj = new Accounting.txtControl();
            this.txtProizvodIme = new Accounting.txtControl();
            this.txtUMeasure = new Accounting.txtControl();
            this.txtUnit = new Accounting.txtControl();
            this.txtUnitPrice = new Accounting.txtControl();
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
            this.grpBodVkupenRabat = new System.Windows.Forms.GroupBox();
            this.txtDokumentRabat = new Accounting.txtControl();
            this.lblDokumentRabat = new System.Windows.Forms.Label();
            this.lblVkupenRabat = new System.Windows.Forms.Label();
            this.txtVkupenRabat = new Accounting.txtControl();
            this.chkBoxDefRabat = new Accounting.chkBoxControl();
            this.grpBoxFaktPrDir = new System.Windows.Forms.GroupBox();
            this.txtFakturant = new Accounting.txtControl();
            this.txtDirektor = new Accounting.txtControl();
            this.lblDirektor = new System.Windows.Forms.Label();
            this.lblFakturant = new System.Windows.Forms.Label();
            this.chkBoxDefFaktPrDir = new Accounting.chkBoxControl();
            this.grpBoxFaktDatum = new System.Windows.Forms.GroupBox();
            this.txtFakturaBroj = new Accounting.txtControl();
            this.lblFakturaBroj = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new Accounting.txtControl();
            this.grpBoxZiroSmetka = new System.Windows.Forms.GroupBox();
            this.txtZSmetka = new Accounting.txtControl();
            this.lblSWIFT = new System.Windows.Forms.Label();
            this.lblZSmetka = new System.Windows.Forms.Label();
            this.txtSWIFT = new Accounting.txtControl();
            this.txtBank = new Accounting.txtControl();
            this.lblIBAN = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIBAN = new Accounting.txtControl();
            this.grpBoxKorisnik = new System.Windows.Forms.GroupBox();
            this.txtTel = new Accounting.txtControl();
            this.txtFax = new Accounting.txtControl();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblTelefon = new System.Windows.Forms.Label();
            this.chkBoxDefKorisnik = new Accounting.chkBoxControl();
            this.cmbBoxJazik = new System.Windows.Forms.ComboBox();
            this.lblIzborNaJazik = new System.Windows.Forms.Label();
            this.chkBoxDefault = new Accounting.chkBoxControl();
            this.grpBoxIzbor.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.grpBoxFaktura.SuspendLayout();
            this.grpBoxProizvodi.SuspendLayout();
            this.grpBoxSeparators.SuspendLayout();
            this.grpBodVkupenRabat.SuspendLayout();
            this.grpBoxFaktPrDir.SuspendLayout();
            this.grpBoxFaktDatum.SuspendLayout();
            this.grpBoxZiroSmetka.SuspendLayout();
            this.grpBoxKorisnik.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxIzbor
            // 
            this.grpBoxIzbor.Controls.Add(this.txtJazik);
            this.grpBoxIzbor.Controls.Add(this.btnIzlez);
            this.grpBoxIzbor.Controls.Add(this.panelButtons);
            this.grpBoxIzbor.Controls.Add(this.grpBoxFaktura);
            this.grpBoxIzbor.Controls.Add(this.cmbBoxJazik);
            this.grpBoxIzbor.Controls.Add(this.lblIzborNaJazik);
            this.grpBoxIzbor.Controls.Add(this.chkBoxDefault);
            this.grpBoxIzbor.Location = new System.Drawing.Point(4, 0);
            this.grpBoxIzbor.Name = "grpBoxIzbor";
            this.grpBoxIzbor.Size = new System.Drawing.Size(734, 583);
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
            this.btnIzlez.Location = new System.Drawing.Point(653, 554);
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
            this.panelButtons.Location = new System.Drawing.Point(488, 552);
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
            this.grpBoxFaktura.Controls.Add(this.grpBoxProizvodi);
            this.grpBoxFaktura.Controls.Add(this.grpBoxFaktDatum);
            this.grpBoxFaktura.Controls.Add(this.grpBoxZiroSmetka);
            this.grpBoxFaktura.Controls.Add(this.grpBoxKorisnik);
            this.grpBoxFaktura.Controls.Add(this.chkBoxDefKorisnik);
            this.grpBoxFaktura.Location = new System.Drawing.Point(6, 44);
            this.grpBoxFaktura.Name = "grpBoxFaktura";
            this.grpBoxFaktura.Size = new System.Drawing.Size(722, 506);
            this.grpBoxFaktura.TabIndex = 5;
            this.grpBoxFaktura.TabStop = false;
            this.grpBoxFaktura.Text = "Извозна фактура";
            // 
            // grpBoxProizvodi
            // 
            this.grpBoxProizvodi.Controls.Add(this.grpBoxSeparators);
            this.grpBoxProizvodi.Controls.Add(this.lblFreeVAT);
            this.grpBoxProizvodi.Controls.Add(this.lblNetoKG);
            this.grpBoxProizvodi.Controls.Add(this.lblBrutoKG);
            this.grpBoxProizvodi.Controls.Add(this.lblPaketi);
            this.grpBoxProizvodi.Controls.Add(this.lblPaleti);
            this.grpBoxProizvodi.Controls.Add(this.txtFreeVAT);
            this.grpBoxProizvodi.Controls.Add(this.txtNetoKG);
            this.grpBoxProizvodi.Controls.Add(this.txtBrutoKG);
            this.grpBoxProizvodi.Controls.Add(this.txtPaketi);
            this.grpBoxProizvodi.Controls.Add(this.txtPaleti);
            this.grpBoxProizvodi.Controls.Add(this.txtProizvodRabat);
            this.grpBoxProizvodi.Controls.Add(this.lblRabat1);
            this.grpBoxProizvodi.Controls.Add(this.lblRabat);
            this.grpBoxProizvodi.Controls.Add(this.txtRedBroj);
            this.grpBoxProizvodi.Controls.Add(this.txtProizvodIme);
            this.grpBoxProizvodi.Controls.Add(this.txtUMeasure);
            this.grpBoxProizvodi.Controls.Add(this.txtUnit);
            this.grpBoxProizvodi.Controls.Add(this.txtUnitPrice);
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
            this.grpBoxProizvodi.Controls.Add(this.grpBodVkupenRabat);
            this.grpBoxProizvodi.Controls.Add(this.chkBoxDefRabat);
            this.grpBoxProizvodi.Controls.Add(this.grpBoxFaktPrDir);
            this.grpBoxProizvodi.Controls.Add(this.chkBoxDefFaktPrDir);
            this.grpBoxProizvodi.Location = new System.Drawing.Point(6, 154);
            this.grpBoxProizvodi.Name = "grpBoxProizvodi";
            this.grpBoxProizvodi.Size = new System.Drawing.Size(714, 347);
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
            this.grpBoxSeparators.Location = new System.Drawing.Point(473, 124);
            this.grpBoxSeparators.Name = "grpBoxSeparators";
            this.grpBoxSeparators.Size = new System.Drawing.Size(241, 99);
            this.grpBoxSeparators.TabIndex = 10;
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
            this.lblExampleFix.Text = "Example";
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
            this.lblDecimalFix.Text = "Decimal separator";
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
            this.lblGroupFix.Text = "Group separator";
            this.lblGroupFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFreeVAT
            // 
            this.lblFreeVAT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFreeVAT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFreeVAT.Location = new System.Drawing.Point(327, 260);
            this.lblFreeVAT.Name = "lblFreeVAT";
            this.lblFreeVAT.Size = new System.Drawing.Size(95, 21);
            this.lblFreeVAT.TabIndex = 36;
            this.lblFreeVAT.Text = "Free V.A.T";
            this.lblFreeVAT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetoKG
            // 
            this.lblNetoKG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNetoKG.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNetoKG.Location = new System.Drawing.Point(158, 219);
            this.lblNetoKG.Name = "lblNetoKG";
            this.lblNetoKG.Size = new System.Drawing.Size(74, 21);
            this.lblNetoKG.TabIndex = 35;
            this.lblNetoKG.Text = "Neto kg";
            this.lblNetoKG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrutoKG
            // 
            this.lblBrutoKG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBrutoKG.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBrutoKG.Location = new System.Drawing.Point(158, 196);
            this.lblBrutoKG.Name = "lblBrutoKG";
            this.lblBrutoKG.Size = new System.Drawing.Size(74, 21);
            this.lblBrutoKG.TabIndex = 34;
            this.lblBrutoKG.Text = "Bruto kg";
            this.lblBrutoKG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPaketi
            // 
            this.lblPaketi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPaketi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPaketi.Location = new System.Drawing.Point(158, 173);
            this.lblPaketi.Name = "lblPaketi";
            this.lblPaketi.Size = new System.Drawing.Size(74, 21);
            this.lblPaketi.TabIndex = 33;
            this.lblPaketi.Text = "Packets";
            this.lblPaketi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPaleti
            // 
            this.lblPaleti.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPaleti.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPaleti.Location = new System.Drawing.Point(158, 150);
            this.lblPaleti.Name = "lblPaleti";
            this.lblPaleti.Size = new System.Drawing.Size(74, 21);
            this.lblPaleti.TabIndex = 32;
            this.lblPaleti.Text = "Pallets";
            this.lblPaleti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFreeVAT
            // 
            this.txtFreeVAT.Location = new System.Drawing.Point(6, 260);
            this.txtFreeVAT.MaxLength = 30;
            this.txtFreeVAT.Name = "txtFreeVAT";
            this.txtFreeVAT.Size = new System.Drawing.Size(320, 21);
            this.txtFreeVAT.TabIndex = 15;
            this.txtFreeVAT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFreeVAT_KeyPress);
            // 
            // txtNetoKG
            // 
            this.txtNetoKG.Location = new System.Drawing.Point(6, 219);
            this.txtNetoKG.MaxLength = 20;
            this.txtNetoKG.Name = "txtNetoKG";
            this.txtNetoKG.Size = new System.Drawing.Size(150, 21);
            this.txtNetoKG.TabIndex = 14;
            this.txtNetoKG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNetoKG_KeyPress);
            // 
            // txtBrutoKG
            // 
            this.txtBrutoKG.Location = new System.Drawing.Point(6, 196);
            this.txtBrutoKG.MaxLength = 20;
            this.txtBrutoKG.Name = "txtBrutoKG";
            this.txtBrutoKG.Size = new System.Drawing.Size(150, 21);
            this.txtBrutoKG.TabIndex = 13;
            this.txtBrutoKG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBrutoKG_KeyPress);
            // 
            // txtPaketi
            // 
            this.txtPaketi.Location = new System.Drawing.Point(6, 173);
            this.txtPaketi.MaxLength = 20;
            this.txtPaketi.Name = "txtPaketi";
            this.txtPaketi.Size = new System.Drawing.Size(150, 21);
            this.txtPaketi.TabIndex = 12;
            this.txtPaketi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaketi_KeyPress);
            // 
            // txtPaleti
            // 
            this.txtPaleti.Location = new System.Drawing.Point(6, 150);
            this.txtPaleti.MaxLength = 20;
            this.txtPaleti.Name = "txtPaleti";
            this.txtPaleti.Size = new System.Drawing.Size(150, 21);
            this.txtPaleti.TabIndex = 11;
            this.txtPaleti.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPaleti_KeyPress);
            // 
            // txtProizvodRabat
            // 
            this.txtProizvodRabat.Location = new System.Drawing.Point(517, 20);
            this.txtProizvodRabat.MaxLength = 20;
            this.txtProizvodRabat.Name = "txtProizvodRabat";
            this.txtProizvodRabat.Size = new System.Drawing.Size(95, 21);
            this.txtProizvodRabat.TabIndex = 5;
            this.txtProizvodRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtProizvodRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodRabat_KeyPress);
            // 
            // lblRabat1
            // 
            this.lblRabat1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRabat1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRabat1.Location = new System.Drawing.Point(517, 63);
            this.lblRabat1.Name = "lblRabat1";
            this.lblRabat1.Size = new System.Drawing.Size(95, 21);
            this.lblRabat1.TabIndex = 22;
            this.lblRabat1.Text = "10.00 %";
            this.lblRabat1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRabat
            // 
            this.lblRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRabat.Location = new System.Drawing.Point(517, 42);
            this.lblRabat.Name = "lblRabat";
            this.lblRabat.Size = new System.Drawing.Size(95, 21);
            this.lblRabat.TabIndex = 21;
            this.lblRabat.Text = "5.00 %";
            this.lblRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRedBroj
            // 
            this.txtRedBroj.Location = new System.Drawing.Point(2, 20);
            this.txtRedBroj.MaxLength = 10;
            this.txtRedBroj.Name = "txtRedBroj";
            this.txtRedBroj.Size = new System.Drawing.Size(50, 21);
            this.txtRedBroj.TabIndex = 0;
            this.txtRedBroj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRedBroj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRedBroj_KeyPress);
            // 
            // txtProizvodIme
            // 
            this.txtProizvodIme.Location = new System.Drawing.Point(52, 20);
            this.txtProizvodIme.MaxLength = 20;
            this.txtProizvodIme.Name = "txtProizvodIme";
            this.txtProizvodIme.Size = new System.Drawing.Size(180, 21);
            this.txtProizvodIme.TabIndex = 1;
            this.txtProizvodIme.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtProizvodIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodIme_KeyPress);
            // 
            // txtUMeasure
            // 
            this.txtUMeasure.Location = new System.Drawing.Point(327, 20);
            this.txtUMeasure.MaxLength = 15;
            this.txtUMeasure.Name = "txtUMeasure";
            this.txtUMeasure.Size = new System.Drawing.Size(95, 21);
            this.txtUMeasure.TabIndex = 3;
            this.txtUMeasure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUMeasure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUMeasure_KeyPress);
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(232, 20);
            this.txtUnit.MaxLength = 15;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(95, 21);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnit_KeyPress);
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.Location = new System.Drawing.Point(422, 20);
            this.txtUnitPrice.MaxLength = 20;
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.Size = new System.Drawing.Size(95, 21);
            this.txtUnitPrice.TabIndex = 4;
            this.txtUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUnitPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnitPrice_KeyPress);
            // 
            // txtUnitTotal
            // 
            this.txtUnitTotal.Location = new System.Drawing.Point(612, 20);
            this.txtUnitTotal.MaxLength = 20;
            this.txtUnitTotal.Name = "txtUnitTotal";
            this.txtUnitTotal.Size = new System.Drawing.Size(95, 21);
            this.txtUnitTotal.TabIndex = 6;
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
            this.lblTotal.Location = new System.Drawing.Point(612, 100);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(95, 21);
            this.lblTotal.TabIndex = 19;
            this.lblTotal.Text = "6.50";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblU1
            // 
            this.lblU1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblU1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblU1.Location = new System.Drawing.Point(232, 63);
            this.lblU1.Name = "lblU1";
            this.lblU1.Size = new System.Drawing.Size(95, 21);
            this.lblU1.TabIndex = 15;
            this.lblU1.Text = "2.000";
            this.lblU1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDescription.Location = new System.Drawing.Point(52, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(180, 21);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = "Product name 1";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblU
            // 
            this.lblU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblU.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblU.Location = new System.Drawing.Point(232, 42);
            this.lblU.Name = "lblU";
            this.lblU.Size = new System.Drawing.Size(95, 21);
            this.lblU.TabIndex = 9;
            this.lblU.Text = "1.000";
            this.lblU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(517, 100);
            this.txtTotal.MaxLength = 20;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(95, 21);
            this.txtTotal.TabIndex = 9;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTotal_KeyPress);
            // 
            // lblUM
            // 
            this.lblUM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUM.Location = new System.Drawing.Point(327, 42);
            this.lblUM.Name = "lblUM";
            this.lblUM.Size = new System.Drawing.Size(95, 21);
            this.lblUM.TabIndex = 8;
            this.lblUM.Text = "PC";
            this.lblUM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTP1
            // 
            this.lblTP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTP1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTP1.Location = new System.Drawing.Point(612, 63);
            this.lblTP1.Name = "lblTP1";
            this.lblTP1.Size = new System.Drawing.Size(95, 21);
            this.lblTP1.TabIndex = 17;
            this.lblTP1.Text = "6.00";
            this.lblTP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUP1
            // 
            this.lblUP1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUP1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUP1.Location = new System.Drawing.Point(422, 63);
            this.lblUP1.Name = "lblUP1";
            this.lblUP1.Size = new System.Drawing.Size(95, 21);
            this.lblUP1.TabIndex = 16;
            this.lblUP1.Text = "3.00";
            this.lblUP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUP
            // 
            this.lblUP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUP.Location = new System.Drawing.Point(422, 42);
            this.lblUP.Name = "lblUP";
            this.lblUP.Size = new System.Drawing.Size(95, 21);
            this.lblUP.TabIndex = 10;
            this.lblUP.Text = "2.00";
            this.lblUP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTP
            // 
            this.lblTP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTP.Location = new System.Drawing.Point(612, 42);
            this.lblTP.Name = "lblTP";
            this.lblTP.Size = new System.Drawing.Size(95, 21);
            this.lblTP.TabIndex = 11;
            this.lblTP.Text = "2.00";
            this.lblTP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUM1
            // 
            this.lblUM1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblUM1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblUM1.Location = new System.Drawing.Point(327, 63);
            this.lblUM1.Name = "lblUM1";
            this.lblUM1.Size = new System.Drawing.Size(95, 21);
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
            this.lblDescription1.Size = new System.Drawing.Size(180, 21);
            this.lblDescription1.TabIndex = 13;
            this.lblDescription1.Text = "Product name 2";
            this.lblDescription1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBodVkupenRabat
            // 
            this.grpBodVkupenRabat.Controls.Add(this.txtDokumentRabat);
            this.grpBodVkupenRabat.Controls.Add(this.lblDokumentRabat);
            this.grpBodVkupenRabat.Controls.Add(this.lblVkupenRabat);
            this.grpBodVkupenRabat.Controls.Add(this.txtVkupenRabat);
            this.grpBodVkupenRabat.Location = new System.Drawing.Point(202, 80);
            this.grpBodVkupenRabat.Name = "grpBodVkupenRabat";
            this.grpBodVkupenRabat.Size = new System.Drawing.Size(225, 58);
            this.grpBodVkupenRabat.TabIndex = 7;
            this.grpBodVkupenRabat.TabStop = false;
            // 
            // txtDokumentRabat
            // 
            this.txtDokumentRabat.Location = new System.Drawing.Point(4, 12);
            this.txtDokumentRabat.MaxLength = 20;
            this.txtDokumentRabat.Name = "txtDokumentRabat";
            this.txtDokumentRabat.Size = new System.Drawing.Size(122, 21);
            this.txtDokumentRabat.TabIndex = 7;
            this.txtDokumentRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDokumentRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDokumentRabat_KeyPress);
            // 
            // lblDokumentRabat
            // 
            this.lblDokumentRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDokumentRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDokumentRabat.Location = new System.Drawing.Point(126, 12);
            this.lblDokumentRabat.Name = "lblDokumentRabat";
            this.lblDokumentRabat.Size = new System.Drawing.Size(95, 21);
            this.lblDokumentRabat.TabIndex = 24;
            this.lblDokumentRabat.Text = "10.00 %";
            this.lblDokumentRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVkupenRabat
            // 
            this.lblVkupenRabat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVkupenRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVkupenRabat.Location = new System.Drawing.Point(126, 33);
            this.lblVkupenRabat.Name = "lblVkupenRabat";
            this.lblVkupenRabat.Size = new System.Drawing.Size(95, 21);
            this.lblVkupenRabat.TabIndex = 26;
            this.lblVkupenRabat.Text = "1.50";
            this.lblVkupenRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVkupenRabat
            // 
            this.txtVkupenRabat.Location = new System.Drawing.Point(4, 33);
            this.txtVkupenRabat.MaxLength = 20;
            this.txtVkupenRabat.Name = "txtVkupenRabat";
            this.txtVkupenRabat.Size = new System.Drawing.Size(122, 21);
            this.txtVkupenRabat.TabIndex = 8;
            this.txtVkupenRabat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVkupenRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVkupenRabat_KeyPress);
            // 
            // chkBoxDefRabat
            // 
            this.chkBoxDefRabat.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefRabat.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefRabat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefRabat.Location = new System.Drawing.Point(423, 92);
            this.chkBoxDefRabat.Name = "chkBoxDefRabat";
            this.chkBoxDefRabat.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefRabat.TabIndex = 8;
            this.chkBoxDefRabat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefRabat.UseVisualStyleBackColor = false;
            this.chkBoxDefRabat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefRabat_KeyPress);
            this.chkBoxDefRabat.CheckedChanged += new System.EventHandler(this.chkBoxDefRabat_CheckedChanged);
            // 
            // grpBoxFaktPrDir
            // 
            this.grpBoxFaktPrDir.Controls.Add(this.txtFakturant);
            this.grpBoxFaktPrDir.Controls.Add(this.txtDirektor);
            this.grpBoxFaktPrDir.Controls.Add(this.lblDirektor);
            this.grpBoxFaktPrDir.Controls.Add(this.lblFakturant);
            this.grpBoxFaktPrDir.Location = new System.Drawing.Point(67, 280);
            this.grpBoxFaktPrDir.Name = "grpBoxFaktPrDir";
            this.grpBoxFaktPrDir.Size = new System.Drawing.Size(589, 62);
            this.grpBoxFaktPrDir.TabIndex = 16;
            this.grpBoxFaktPrDir.TabStop = false;
            // 
            // txtFakturant
            // 
            this.txtFakturant.Location = new System.Drawing.Point(67, 12);
            this.txtFakturant.MaxLength = 15;
            this.txtFakturant.Name = "txtFakturant";
            this.txtFakturant.Size = new System.Drawing.Size(95, 21);
            this.txtFakturant.TabIndex = 15;
            this.txtFakturant.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFakturant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFakturant_KeyPress);
            // 
            // txtDirektor
            // 
            this.txtDirektor.Location = new System.Drawing.Point(420, 12);
            this.txtDirektor.MaxLength = 15;
            this.txtDirektor.Name = "txtDirektor";
            this.txtDirektor.Size = new System.Drawing.Size(95, 21);
            this.txtDirektor.TabIndex = 16;
            this.txtDirektor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDirektor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDirektor_KeyPress);
            // 
            // lblDirektor
            // 
            this.lblDirektor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDirektor.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDirektor.Location = new System.Drawing.Point(357, 36);
            this.lblDirektor.Name = "lblDirektor";
            this.lblDirektor.Size = new System.Drawing.Size(227, 21);
            this.lblDirektor.TabIndex = 23;
            this.lblDirektor.Text = "Mr. Director";
            this.lblDirektor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFakturant
            // 
            this.lblFakturant.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFakturant.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFakturant.Location = new System.Drawing.Point(4, 36);
            this.lblFakturant.Name = "lblFakturant";
            this.lblFakturant.Size = new System.Drawing.Size(227, 21);
            this.lblFakturant.TabIndex = 22;
            this.lblFakturant.Text = "Mr. Salesman";
            this.lblFakturant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkBoxDefFaktPrDir
            // 
            this.chkBoxDefFaktPrDir.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefFaktPrDir.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefFaktPrDir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefFaktPrDir.Location = new System.Drawing.Point(652, 292);
            this.chkBoxDefFaktPrDir.Name = "chkBoxDefFaktPrDir";
            this.chkBoxDefFaktPrDir.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefFaktPrDir.TabIndex = 17;
            this.chkBoxDefFaktPrDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefFaktPrDir.UseVisualStyleBackColor = false;
            this.chkBoxDefFaktPrDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefFaktPrDir_KeyPress);
            this.chkBoxDefFaktPrDir.CheckedChanged += new System.EventHandler(this.chkBoxDefFaktPrDir_CheckedChanged);
            // 
            // grpBoxFaktDatum
            // 
            this.grpBoxFaktDatum.Controls.Add(this.txtFakturaBroj);
            this.grpBoxFaktDatum.Controls.Add(this.lblFakturaBroj);
            this.grpBoxFaktDatum.Controls.Add(this.lblDate);
            this.grpBoxFaktDatum.Controls.Add(this.txtDate);
            this.grpBoxFaktDatum.Location = new System.Drawing.Point(492, 13);
            this.grpBoxFaktDatum.Name = "grpBoxFaktDatum";
            this.grpBoxFaktDatum.Size = new System.Drawing.Size(224, 75);
            this.grpBoxFaktDatum.TabIndex = 36;
            this.grpBoxFaktDatum.TabStop = false;
            this.grpBoxFaktDatum.Text = "Фактура - датум и број";
            // 
            // txtFakturaBroj
            // 
            this.txtFakturaBroj.Location = new System.Drawing.Point(6, 17);
            this.txtFakturaBroj.MaxLength = 20;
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
            this.lblFakturaBroj.Location = new System.Drawing.Point(118, 17);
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
            this.lblDate.Location = new System.Drawing.Point(118, 46);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(99, 21);
            this.lblDate.TabIndex = 27;
            this.lblDate.Text = "01.01.2001";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(6, 46);
            this.txtDate.MaxLength = 20;
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(110, 21);
            this.txtDate.TabIndex = 26;
            this.txtDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            // 
            // grpBoxZiroSmetka
            // 
            this.grpBoxZiroSmetka.Controls.Add(this.txtZSmetka);
            this.grpBoxZiroSmetka.Controls.Add(this.lblSWIFT);
            this.grpBoxZiroSmetka.Controls.Add(this.lblZSmetka);
            this.grpBoxZiroSmetka.Controls.Add(this.txtSWIFT);
            this.grpBoxZiroSmetka.Controls.Add(this.txtBank);
            this.grpBoxZiroSmetka.Controls.Add(this.lblIBAN);
            this.grpBoxZiroSmetka.Controls.Add(this.label1);
            this.grpBoxZiroSmetka.Controls.Add(this.txtIBAN);
            this.grpBoxZiroSmetka.Location = new System.Drawing.Point(6, 80);
            this.grpBoxZiroSmetka.Name = "grpBoxZiroSmetka";
            this.grpBoxZiroSmetka.Size = new System.Drawing.Size(471, 70);
            this.grpBoxZiroSmetka.TabIndex = 37;
            this.grpBoxZiroSmetka.TabStop = false;
            this.grpBoxZiroSmetka.Text = "Жиро сметка";
            // 
            // txtZSmetka
            // 
            this.txtZSmetka.Location = new System.Drawing.Point(10, 18);
            this.txtZSmetka.MaxLength = 10;
            this.txtZSmetka.Name = "txtZSmetka";
            this.txtZSmetka.Size = new System.Drawing.Size(84, 21);
            this.txtZSmetka.TabIndex = 28;
            this.txtZSmetka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZSmetka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZSmetka_KeyPress);
            // 
            // lblSWIFT
            // 
            this.lblSWIFT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSWIFT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSWIFT.Location = new System.Drawing.Point(340, 41);
            this.lblSWIFT.Name = "lblSWIFT";
            this.lblSWIFT.Size = new System.Drawing.Size(121, 21);
            this.lblSWIFT.TabIndex = 35;
            this.lblSWIFT.Text = "XBa MK xx - xxx";
            this.lblSWIFT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZSmetka
            // 
            this.lblZSmetka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblZSmetka.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblZSmetka.Location = new System.Drawing.Point(96, 18);
            this.lblZSmetka.Name = "lblZSmetka";
            this.lblZSmetka.Size = new System.Drawing.Size(156, 21);
            this.lblZSmetka.TabIndex = 29;
            this.lblZSmetka.Text = "1000000000000000";
            this.lblZSmetka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSWIFT
            // 
            this.txtSWIFT.Location = new System.Drawing.Point(254, 41);
            this.txtSWIFT.MaxLength = 10;
            this.txtSWIFT.Name = "txtSWIFT";
            this.txtSWIFT.Size = new System.Drawing.Size(84, 21);
            this.txtSWIFT.TabIndex = 31;
            this.txtSWIFT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSWIFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSWIFT_KeyPress);
            // 
            // txtBank
            // 
            this.txtBank.Location = new System.Drawing.Point(254, 18);
            this.txtBank.MaxLength = 10;
            this.txtBank.Name = "txtBank";
            this.txtBank.Size = new System.Drawing.Size(84, 21);
            this.txtBank.TabIndex = 29;
            this.txtBank.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBank_KeyPress);
            // 
            // lblIBAN
            // 
            this.lblIBAN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIBAN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIBAN.Location = new System.Drawing.Point(96, 41);
            this.lblIBAN.Name = "lblIBAN";
            this.lblIBAN.Size = new System.Drawing.Size(156, 21);
            this.lblIBAN.TabIndex = 33;
            this.lblIBAN.Text = "MK xxxxx";
            this.lblIBAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(340, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 21);
            this.label1.TabIndex = 31;
            this.label1.Text = "Bank";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIBAN
            // 
            this.txtIBAN.Location = new System.Drawing.Point(10, 41);
            this.txtIBAN.MaxLength = 10;
            this.txtIBAN.Name = "txtIBAN";
            this.txtIBAN.Size = new System.Drawing.Size(84, 21);
            this.txtIBAN.TabIndex = 30;
            this.txtIBAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIBAN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIBAN_KeyPress);
            // 
            // grpBoxKorisnik
            // 
            this.grpBoxKorisnik.Controls.Add(this.txtTel);
            this.grpBoxKorisnik.Controls.Add(this.txtFax);
            this.grpBoxKorisnik.Controls.Add(this.lblFax);
            this.grpBoxKorisnik.Controls.Add(this.lblTelefon);
            this.grpBoxKorisnik.Location = new System.Drawing.Point(6, 14);
            this.grpBoxKorisnik.Name = "grpBoxKorisnik";
            this.grpBoxKorisnik.Size = new System.Drawing.Size(272, 60);
            this.grpBoxKorisnik.TabIndex = 34;
            this.grpBoxKorisnik.TabStop = false;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(10, 12);
            this.txtTel.MaxLength = 30;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(121, 21);
            this.txtTel.TabIndex = 1;
            this.txtTel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTel_KeyPress);
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(10, 33);
            this.txtFax.MaxLength = 30;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(121, 21);
            this.txtFax.TabIndex = 2;
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // lblFax
            // 
            this.lblFax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFax.Location = new System.Drawing.Point(133, 33);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(132, 21);
            this.lblFax.TabIndex = 43;
            this.lblFax.Text = "+389 48 4xx xxx";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTelefon
            // 
            this.lblTelefon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTelefon.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTelefon.Location = new System.Drawing.Point(133, 12);
            this.lblTelefon.Name = "lblTelefon";
            this.lblTelefon.Size = new System.Drawing.Size(132, 21);
            this.lblTelefon.TabIndex = 42;
            this.lblTelefon.Text = "+389 48 4xx xxx";
            this.lblTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBoxDefKorisnik
            // 
            this.chkBoxDefKorisnik.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefKorisnik.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefKorisnik.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefKorisnik.Location = new System.Drawing.Point(274, 26);
            this.chkBoxDefKorisnik.Name = "chkBoxDefKorisnik";
            this.chkBoxDefKorisnik.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefKorisnik.TabIndex = 35;
            this.chkBoxDefKorisnik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefKorisnik.UseVisualStyleBackColor = false;
            this.chkBoxDefKorisnik.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefKorisnik_KeyPress);
            this.chkBoxDefKorisnik.CheckedChanged += new System.EventHandler(this.chkBoxDefKorisnik_CheckedChanged);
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
            // chkBoxDefault
            // 
            this.chkBoxDefault.BackColor = System.Drawing.SystemColors.Control;
            this.chkBoxDefault.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefault.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkBoxDefault.Location = new System.Drawing.Point(470, 20);
            this.chkBoxDefault.Name = "chkBoxDefault";
            this.chkBoxDefault.Size = new System.Drawing.Size(21, 16);
            this.chkBoxDefault.TabIndex = 3;
            this.chkBoxDefault.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBoxDefault.UseVisualStyleBackColor = false;
            this.chkBoxDefault.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chkBoxDefault_KeyPress);
            // 
            // frmIzborFakturaJazik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 586);
            this.Controls.Add(this.grpBoxIzbor);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(750, 620);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(750, 620);
            this.Name = "frmIzborFakturaJazik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Извозна фактура - избор на јазик";
            this.grpBoxIzbor.ResumeLayout(false);
            this.grpBoxIzbor.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.grpBoxFaktura.ResumeLayout(false);
            this.grpBoxProizvodi.ResumeLayout(false);
            this.grpBoxProizvodi.PerformLayout();
            this.grpBoxSeparators.ResumeLayout(false);
            this.grpBodVkupenRabat.ResumeLayout(false);
            this.grpBodVkupenRabat.PerformLayout();
            this.grpBoxFaktPrDir.ResumeLayout(false);
            this.grpBoxFaktPrDir.PerformLayout();
            this.grpBoxFaktDatum.ResumeLayout(false);
            this.grpBoxFaktDatum.PerformLayout();
            this.grpBoxZiroSmetka.ResumeLayout(false);
            this.grpBoxZiroSmetka.PerformLayout();
            this.grpBoxKorisnik.ResumeLayout(false);
            this.grpBoxKorisnik.PerformLayout();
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
        private Accounting.txtControl txtUnitPrice;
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
        private System.Windows.Forms.Label lblSWIFT;
        private Accounting.txtControl txtSWIFT;
        private System.Windows.Forms.Label lblIBAN;
        private Accounting.txtControl txtIBAN;
        private System.Windows.Forms.Label label1;
        private Accounting.txtControl txtBank;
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
        private Accounting.txtControl txtPaketi;
        private Accounting.txtControl txtPaleti;
        private Accounting.txtControl txtFreeVAT;
        private Accounting.txtControl txtNetoKG;
        private Accounting.txtControl txtBrutoKG;
        private System.Windows.Forms.Label lblNetoKG;
        private System.Windows.Forms.Label lblBrutoKG;
        private System.Windows.Forms.Label lblPaketi;
        private System.Windows.Forms.Label lblPaleti;
        private System.Windows.Forms.Label lblFreeVAT;
        private Accounting.chkBoxControl chkBoxDefault;
        private System.Windows.Forms.GroupBox grpBoxKorisnik;
        private Accounting.txtControl txtTel;
        private Accounting.txtControl txtFax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label lblTelefon;
        private Accounting.chkBoxControl chkBoxDefKorisnik;
        private System.Windows.Forms.GroupBox grpBodVkupenRabat;
        private System.Windows.Forms.GroupBox grpBoxFaktPrDir;
        private Accounting.chkBoxControl chkBoxDefRabat;
        private Accounting.chkBoxControl chkBoxDefFaktPrDir;
        private System.Windows.Forms.Label lblDecimalFix;
        private System.Windows.Forms.Label lblGroupFix;
        private System.Windows.Forms.GroupBox grpBoxSeparators;
        private Accounting.radButtonControl radButtonSep1;
        private System.Windows.Forms.Label lblDec1;
        private Accounting.radButtonControl radButtonSep2;
        private System.Windows.Forms.Label lblGroup2;
        private System.Windows.Forms.Label lblGroup1;
        private System.Windows.Forms.Label lblDec2;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.Label lblExampleFix;
    }
}
