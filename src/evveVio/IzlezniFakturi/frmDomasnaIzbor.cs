/*
 * Shows a fixed-size dialog that lists invoice languages and reports the user's choice through the
 * SelectOneOfAllJazici event. On Load the language collection is initialized, and each entry
 * becomes a row whose first column holds the trimmed code. The first row is then preselected.
 * Enter, a double-click or the shared control's select button each pass the selected row's code to
 * subscribers and then close the form. Escape or the escape button close it without raising the
 * event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using evveVio.ObjectDomasnaJazik;
using ZalmeDor.Services;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;

namespace evveVio.IzlezniFakturi
{
	public class frmDomasnaIzbor : System.Windows.Forms.Form
	{

		/// <summary>
		/// Carries the trimmed code from the selected row's first column, and is raised only when a
		/// row is selected.
		/// </summary>
		public event SelectFromAllJaziciEventHandler SelectOneOfAllJazici;

		private CCollDFakturaJazik m_collFakturaJazik;
			
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.ListView lstViewAllJazici;
		private System.Windows.Forms.ColumnHeader columnOznaka;
		private System.Windows.Forms.ColumnHeader columnJazik;
		private System.Windows.Forms.Panel pnlButtons;
		private Accounting.ctrlListViewButton ctrlListViewButton1;


		
		
		public frmDomasnaIzbor()
		{
			InitializeComponent();

			// The collection is created empty here and is filled only in the Load handler.
			m_collFakturaJazik = new CCollDFakturaJazik();

			this.Load += new EventHandler(frmIzbor_Load);
			// Binding the list view lets the shared button control act on this list's selection.
			ctrlListViewButton1.ListViewForButton = lstViewAllJazici;
			ctrlListViewButton1.btnSelectLVI.Click +=new EventHandler(btnSelectLVI_Click);
			ctrlListViewButton1.btnEscapeLV.Click +=new EventHandler(btnEscapeLV_Click);

			// The localized strings replace the captions set in InitializeComponent, so this must
			// run after that call.
			ILanguageService languageService = (ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService));
			this.Text = languageService.GetString("IzborJazik");
			columnJazik.Text = languageService.GetString("Jazik");
			columnOznaka.Text = languageService.GetString("Oznaka");
		}


	

		private void AddJazikInListView(CCollDFakturaJazik collJazik)
		{
			ListViewItem lviJazik;
			foreach(CDFakturaJazik obj in collJazik)
			{
				lviJazik = new ListViewItem();
				// The trimmed code becomes the item's Text, which is the value later sent with the
				// event.
				lviJazik.Text = obj.JazikOznaka.Trim();
				lviJazik.SubItems.Add(obj.FakturaJazik);
				lstViewAllJazici.Items.Add(lviJazik);
			}
			lstViewAllJazici.Focus();
		}

		private void OnSelectOneOfAllJazici()
		{
			string jazikOznaka = "";
			// With nothing selected no event is raised, although every caller still closes the
			// form.
			if(this.lstViewAllJazici.SelectedItems.Count>0)
			{
				if((this.lstViewAllJazici.SelectedItems!=null)&&(this.lstViewAllJazici.SelectedItems.Count>0))
				{
					ListViewItem listViewItem = this.lstViewAllJazici.SelectedItems[0];
					jazikOznaka = listViewItem.Text;
				
				}
				SelectOneOfAllJazici(this, new SelectFromAllJaziciEventArgs(jazikOznaka));
			}
		}

		#region EventHendlers
		private void frmIzbor_Load(object sender, System.EventArgs e)
		{
			m_collFakturaJazik.Initialize();
			AddJazikInListView(m_collFakturaJazik);
			lstViewAllJazici.Focus();
			this.ActiveControl = lstViewAllJazici;

			// Preselecting row 0 lets Enter confirm at once without a click; an empty list leaves
			// nothing selected.
			if(this.lstViewAllJazici.Items.Count!=0)
			{
				this.lstViewAllJazici.Items[0].Selected = true;
			}

		}

		private void btnEscapeLV_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnSelectLVI_Click(object sender, System.EventArgs e)
		{
			OnSelectOneOfAllJazici();
			Close();
		}

		

		private void lstViewAllJazici_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
					{              
						// '\r' is the Enter key; the choice is reported before Close so
						// subscribers receive it first.
						case '\r': OnSelectOneOfAllJazici();
							Close();
							break;
						// Keys.Escape cast to char is 27, the Escape character, which closes the
						// form without raising the event.
						case (char)Keys.Escape: Close();
							break;
					}
		}

		private void lstViewAllJazici_DoubleClick(object sender, System.EventArgs e)
		{
			OnSelectOneOfAllJazici();
			Close();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is released here; the base Form disposes
			// its child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstViewAllJazici = new System.Windows.Forms.ListView();
			this.columnOznaka = new System.Windows.Forms.ColumnHeader();
			this.columnJazik = new System.Windows.Forms.ColumnHeader();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctrlListViewButton1 = new Accounting.ctrlListViewButton();
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lstViewAllJazici);
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(302, 146);
			this.panel1.TabIndex = 1;
			// 
			// lstViewAllJazici
			// 
			this.lstViewAllJazici.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnOznaka,
																								this.columnJazik});
			this.lstViewAllJazici.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstViewAllJazici.FullRowSelect = true;
			this.lstViewAllJazici.GridLines = true;
			this.lstViewAllJazici.Location = new System.Drawing.Point(0, 0);
			this.lstViewAllJazici.MultiSelect = false;
			this.lstViewAllJazici.Name = "lstViewAllJazici";
			this.lstViewAllJazici.Size = new System.Drawing.Size(298, 119);
			this.lstViewAllJazici.TabIndex = 0;
			this.lstViewAllJazici.UseCompatibleStateImageBehavior = false;
			this.lstViewAllJazici.View = System.Windows.Forms.View.Details;
			this.lstViewAllJazici.DoubleClick += new System.EventHandler(this.lstViewAllJazici_DoubleClick);
			this.lstViewAllJazici.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewAllJazici_KeyPress);
			// 
			// columnOznaka
			// 
			this.columnOznaka.Text = "Ознака";
			// 
			// columnJazik
			// 
			this.columnJazik.Text = "Јазик";
			this.columnJazik.Width = 160;
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.Control;
			this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlButtons.Controls.Add(this.ctrlListViewButton1);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 119);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(298, 23);
			this.pnlButtons.TabIndex = 32;
			// 
			// ctrlListViewButton1
			// 
			this.ctrlListViewButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlListViewButton1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.ctrlListViewButton1.ListViewForButton = null;
			this.ctrlListViewButton1.Location = new System.Drawing.Point(178, 1);
			this.ctrlListViewButton1.Name = "ctrlListViewButton1";
			this.ctrlListViewButton1.Size = new System.Drawing.Size(115, 20);
			this.ctrlListViewButton1.TabIndex = 0;
			// 
			// frmDomasnaIzbor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(302, 146);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(310, 180);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(310, 180);
			this.Name = "frmIzbor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Избор на јазик";
			this.panel1.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
