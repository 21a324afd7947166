using System;
using System.Windows.Forms;

namespace evveVio.Fiskalizacija
{
    partial class frmDateTime
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxDatumVreme;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.Label lblVreme;
        private System.Windows.Forms.DateTimePicker dtpVreme;
        private System.Windows.Forms.Button btnPotvrdi;
        private System.Windows.Forms.Button btnIzlez;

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
            this.groupBoxDatumVreme = new System.Windows.Forms.GroupBox();
            this.lblDatum = new System.Windows.Forms.Label();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.lblVreme = new System.Windows.Forms.Label();
            this.dtpVreme = new System.Windows.Forms.DateTimePicker();
            this.btnPotvrdi = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.groupBoxDatumVreme.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(10, 20);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(80, 21);
            this.lblDatum.TabIndex = 0;
            this.lblDatum.Text = "Датум";
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(95, 20);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(110, 21);
            this.dtpDatum.TabIndex = 1;
            // 
            // lblVreme
            // 
            this.lblVreme.Location = new System.Drawing.Point(210, 20);
            this.lblVreme.Name = "lblVreme";
            this.lblVreme.Size = new System.Drawing.Size(80, 21);
            this.lblVreme.TabIndex = 2;
            this.lblVreme.Text = "Време";
            this.lblVreme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpVreme
            // 
            this.dtpVreme.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpVreme.Location = new System.Drawing.Point(295, 20);
            this.dtpVreme.Name = "dtpVreme";
            this.dtpVreme.ShowUpDown = true;
            this.dtpVreme.Size = new System.Drawing.Size(110, 21);
            this.dtpVreme.TabIndex = 3;
            // 
            // groupBoxDatumVreme
            // 
            this.groupBoxDatumVreme.Controls.Add(this.lblDatum);
            this.groupBoxDatumVreme.Controls.Add(this.dtpDatum);
            this.groupBoxDatumVreme.Controls.Add(this.lblVreme);
            this.groupBoxDatumVreme.Controls.Add(this.dtpVreme);
            this.groupBoxDatumVreme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxDatumVreme.Location = new System.Drawing.Point(1, -1);
            this.groupBoxDatumVreme.Name = "groupBoxDatumVreme";
            this.groupBoxDatumVreme.Size = new System.Drawing.Size(415, 50);
            this.groupBoxDatumVreme.TabIndex = 0;
            this.groupBoxDatumVreme.TabStop = false;
            this.groupBoxDatumVreme.Text = "Промена на датум и време";
            // 
            // btnPotvrdi
            // 
            this.btnPotvrdi.Location = new System.Drawing.Point(265, 52);
            this.btnPotvrdi.Name = "btnPotvrdi";
            this.btnPotvrdi.Size = new System.Drawing.Size(75, 23);
            this.btnPotvrdi.TabIndex = 1;
            this.btnPotvrdi.Text = "Потврди";
            this.btnPotvrdi.UseVisualStyleBackColor = true;
            this.btnPotvrdi.Click += new System.EventHandler(this.btnPotvrdi_Click);
            // 
            // btnIzlez
            // 
            this.btnIzlez.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIzlez.Location = new System.Drawing.Point(341, 52);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 2;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            // 
            // frmDateTime
            // 
            this.AcceptButton = this.btnPotvrdi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnIzlez;
            this.ClientSize = new System.Drawing.Size(418, 80);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnPotvrdi);
            this.Controls.Add(this.groupBoxDatumVreme);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDateTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фискализација";
            this.groupBoxDatumVreme.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
