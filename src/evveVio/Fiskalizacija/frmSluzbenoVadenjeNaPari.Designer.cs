using System;
using System.Windows.Forms;

namespace evveVio.Fiskalizacija
{
    partial class frmSluzbenoVadenjeNaPari
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblIzvestaj;
        private Accounting.txtNumericControl txtNuliranje;
        private System.Windows.Forms.GroupBox groupBoxNuliranje;
        private System.Windows.Forms.Button btnNuliraj;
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIzvestaj = new System.Windows.Forms.Label();
            this.txtNuliranje = new Accounting.txtNumericControl();
            this.groupBoxNuliranje = new System.Windows.Forms.GroupBox();
            this.btnNuliraj = new System.Windows.Forms.Button();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.groupBoxNuliranje.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIzvestaj
            // 
            this.lblIzvestaj.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.lblIzvestaj.ForeColor = System.Drawing.Color.Black;
            this.lblIzvestaj.Location = new System.Drawing.Point(20, 15);
            this.lblIzvestaj.Name = "lblIzvestaj";
            this.lblIzvestaj.Size = new System.Drawing.Size(350, 21);
            this.lblIzvestaj.TabIndex = 0;
            this.lblIzvestaj.Text = "Износ";
            this.lblIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNuliranje
            // 
            this.txtNuliranje.AllowNegative = true;
            this.txtNuliranje.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNuliranje.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtNuliranje.Location = new System.Drawing.Point(370, 15);
            this.txtNuliranje.MaxLength = 15;
            this.txtNuliranje.Name = "txtNuliranje";
            this.txtNuliranje.NumericPrecision = 13;
            this.txtNuliranje.NumericScaleOnFocus = ((byte)(2));
            this.txtNuliranje.NumericScaleOnLostFocus = ((byte)(2));
            this.txtNuliranje.NumericValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNuliranje.Size = new System.Drawing.Size(136, 22);
            this.txtNuliranje.TabIndex = 1;
            this.txtNuliranje.Text = "0.00";
            this.txtNuliranje.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNuliranje.ZeroIsValid = false;
            this.txtNuliranje.KeyPress += new KeyPressEventHandler(txtNuliranje_KeyPress);
            // 
            // groupBoxNuliranje
            // 
            this.groupBoxNuliranje.Controls.Add(this.lblIzvestaj);
            this.groupBoxNuliranje.Controls.Add(this.txtNuliranje);
            this.groupBoxNuliranje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxNuliranje.Location = new System.Drawing.Point(1, -1);
            this.groupBoxNuliranje.Name = "groupBoxNuliranje";
            this.groupBoxNuliranje.Size = new System.Drawing.Size(517, 43);
            this.groupBoxNuliranje.TabIndex = 2;
            this.groupBoxNuliranje.TabStop = false;
            this.groupBoxNuliranje.Text = "Службено внесување на пари";
            // 
            // btnNuliraj
            // 
            this.btnNuliraj.Location = new System.Drawing.Point(367, 44);
            this.btnNuliraj.Name = "btnNuliraj";
            this.btnNuliraj.Size = new System.Drawing.Size(75, 23);
            this.btnNuliraj.TabIndex = 2;
            this.btnNuliraj.TabStop = false;
            this.btnNuliraj.Text = "Внеси";
            this.btnNuliraj.UseVisualStyleBackColor = true;
            this.btnNuliraj.Click += new System.EventHandler(this.btnNuliraj_Click);
            this.btnNuliraj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnNuliraj_KeyPress);
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(443, 44);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 4;
            this.btnIzlez.TabStop = false;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new EventHandler(this.btnIzlez_Click);
            // 
            // frmSluzbenoVadenjeNaPari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 65);
            this.Controls.Add(this.btnIzlez);
            this.Controls.Add(this.btnNuliraj);
            this.Controls.Add(this.groupBoxNuliranje);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(528, 103);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(528, 103);
            this.Name = "frmSluzbenVnesNaPari";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фискализација";           
            this.groupBoxNuliranje.ResumeLayout(false);
            this.groupBoxNuliranje.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
