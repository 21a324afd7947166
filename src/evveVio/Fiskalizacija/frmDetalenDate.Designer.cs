using System;
using System.Windows.Forms;

namespace evveVio.Fiskalizacija
{
    partial class frmDetalenDate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxPeriod;
        private System.Windows.Forms.Label lblOdDatum;
        private System.Windows.Forms.DateTimePicker dtpOdDatum;
        private System.Windows.Forms.Label lblDoDatum;
        private System.Windows.Forms.DateTimePicker dtpDoDatum;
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
            this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
            this.lblOdDatum = new System.Windows.Forms.Label();
            this.dtpOdDatum = new System.Windows.Forms.DateTimePicker();
            this.lblDoDatum = new System.Windows.Forms.Label();
            this.dtpDoDatum = new System.Windows.Forms.DateTimePicker();
            this.btnPotvrdi = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.groupBoxPeriod.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOdDatum
            // 
            this.lblOdDatum.Location = new System.Drawing.Point(10, 20);
            this.lblOdDatum.Name = "lblOdDatum";
            this.lblOdDatum.Size = new System.Drawing.Size(80, 21);
            this.lblOdDatum.TabIndex = 0;
            this.lblOdDatum.Text = "Од датум";
            this.lblOdDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpOdDatum
            // 
            this.dtpOdDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOdDatum.Location = new System.Drawing.Point(95, 20);
            this.dtpOdDatum.Name = "dtpOdDatum";
            this.dtpOdDatum.Size = new System.Drawing.Size(110, 21);
            this.dtpOdDatum.TabIndex = 1;
            // 
            // lblDoDatum
            // 
            this.lblDoDatum.Location = new System.Drawing.Point(210, 20);
            this.lblDoDatum.Name = "lblDoDatum";
            this.lblDoDatum.Size = new System.Drawing.Size(80, 21);
            this.lblDoDatum.TabIndex = 2;
            this.lblDoDatum.Text = "До датум";
            this.lblDoDatum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpDoDatum
            // 
            this.dtpDoDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDoDatum.Location = new System.Drawing.Point(295, 20);
            this.dtpDoDatum.Name = "dtpDoDatum";
            this.dtpDoDatum.Size = new System.Drawing.Size(110, 21);
            this.dtpDoDatum.TabIndex = 3;
            // 
            // groupBoxPeriod
            // 
            this.groupBoxPeriod.Controls.Add(this.lblOdDatum);
            this.groupBoxPeriod.Controls.Add(this.dtpOdDatum);
            this.groupBoxPeriod.Controls.Add(this.lblDoDatum);
            this.groupBoxPeriod.Controls.Add(this.dtpDoDatum);
            this.groupBoxPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxPeriod.Location = new System.Drawing.Point(1, -1);
            this.groupBoxPeriod.Name = "groupBoxPeriod";
            this.groupBoxPeriod.Size = new System.Drawing.Size(415, 50);
            this.groupBoxPeriod.TabIndex = 0;
            this.groupBoxPeriod.TabStop = false;
            this.groupBoxPeriod.Text = "Детален финансиски извештај";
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
            // frmDetalenDate
            // 
            this.AcceptButton = this.btnPotvrdi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnIzlez;
            this.ClientSize = new System.Drawing.Size(418, 80);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnPotvrdi);
            this.Controls.Add(this.groupBoxPeriod);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDetalenDate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фискализација";
            this.groupBoxPeriod.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
