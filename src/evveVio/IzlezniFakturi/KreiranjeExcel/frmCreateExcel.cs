/*
 * Lets the user rebuild an Excel workbook of outgoing invoices after typing a confirmation word.
 * The constructor first reads two config values through ConfigStatus: the export flag and the
 * target folder prefix, both kept in fields for the rest of the form's life. Pressing Enter in the
 * text box or clicking the button checks the word and calls KreirajExcelDokument. After a license
 * check, that method copies the FAK.xls template from the startup folder to the configured prefix
 * plus the work year. It then calls CreateExcelDocumnet, which writes every invoice and its items
 * through the shared fakturaExcel object, then saves and stops it.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using evveVio.Base.Excel;
using evveVio.Base;
using System.Xml.Serialization;
using Accounting;
using System.Collections;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.IzlezniFakturi.KreiranjeExcel
{
	public class frmCreateExcel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Prefix taken from the EXCELPATH config value. It is joined directly to "FAK", so it must
		/// end with its own separator. It stays empty when the config value is empty.
		/// </summary>
		private string m_file=string.Empty;
		private CCollIzlezniFakturi m_collIzlezniFakturi;
		private CIzleznaFakturaExcel fakturaExcel;
		/// <summary>
		/// True only when the EXCEL_DANE value is exactly "D"; "d" or " D" gives false.
		/// </summary>
		private bool m_exportToExcel;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblIzvestaj;
		private Accounting.txtControl txtNuliranje;
		private System.Windows.Forms.GroupBox groupBoxNuliranje;
		private System.Windows.Forms.Button btnKreiraj;
		private System.Windows.Forms.Button btnIzlez;


		public frmCreateExcel()
		{
			InitializeComponent();
			// Runs before the invoice collection and Excel wrapper exist. If it throws,
			// construction fails and the caller's catch reports the error.
			this.ConfigStatus();
	
			m_collIzlezniFakturi = new CCollIzlezniFakturi();
			fakturaExcel = new CIzleznaFakturaExcel();
			
			this.txtNuliranje.Focus();
			this.Text = Lang.GetString("AzuriranjeEXCEL");
			this.groupBoxNuliranje.Text = Lang.GetString("Azuriranje");
			this.btnIzlez.Text = Lang.GetString("btnIzlez");	
			this.btnKreiraj.Text = Lang.GetString("Azuriraj");	
			this.lblIzvestaj.Text = Lang.GetString("ZaDaSeIzvrsiAzuriranje")+"  "+Lang.GetString("NOV").ToUpper();		
		
		}

		private void ConfigStatus()
		{
			IConfigFunction iConfigFunction = (IConfigFunction)ZalmeDor.Services.ProgramServices.Services.GetService(typeof(IConfigFunction));
			if (iConfigFunction == null)
			{
				throw new Exception("iConfigFunctions");
			}

			IConfigObject excel_dane=null;
			excel_dane = iConfigFunction.GetConfig("EXCEL_DANE");
		
			IConfigObject excel_putanja=null;
			excel_putanja = iConfigFunction.GetConfig("EXCELPATH");
			
			if (excel_dane.Vrednost == "D")
			{
				m_exportToExcel=true;
			} 
			else 
			{
				m_exportToExcel=false;
			}
		
			if(excel_putanja.Vrednost!="")
			{
				m_file = excel_putanja.Vrednost.Trim();

			}
		}
		/// <summary>
		/// Reads Database.xml from the startup folder and returns the trimmed text of the first
		/// child of each WorkYear element under a top-level Connection node, so the last one wins.
		/// Any load or parse error yields an empty string. Example: m_file "Out\" and WorkYear "A"
		/// give the target "Out\FAKA.xls".
		/// </summary>
		public static string GetWorkYear()
		{
			string workYear = string.Empty;
			try
			{
				string projectDataBase = System.Windows.Forms.Application.StartupPath+"\\Database.xml";
				XmlDocument doc = new XmlDocument();
				doc.Load(projectDataBase);
				foreach(XmlNode node in doc.ChildNodes)
				{
					if(node.Name=="Connection")
					{
						foreach(XmlNode node2 in node.ChildNodes)
						{
							if(node2.FirstChild!=null)
							{
								switch(node2.Name)
								{
									case "WorkYear":					
										workYear = node2.FirstChild.InnerText.Trim();
										break;
								}
							}
						}
					}
				}
			}
			catch(Exception)
			{
			}
			return workYear;
		}
		
		private void CreateExcelDocumnet()
		{
			try
			{
				// Start comes before any sheet work. On any exception the catch calls Stop, so the
				// Excel wrapper is stopped on both paths.
				fakturaExcel.Start();
				
				fakturaExcel.CahngeActivSheet("General");
				ArrayList fakturi =  m_collIzlezniFakturi.InitializeFakturi();
				
				foreach(CIzleznaFaktura faktura in fakturi)
				{
	
					ArrayList stavki = new ArrayList();
					// Items are looked up by each invoice's DocumentID and attached before the
					// invoice is handed to the Excel wrapper.
					stavki = m_collIzlezniFakturi.FindStavki(faktura.DocumentID);
					
					faktura.Stavki = stavki;

				  fakturaExcel.AddFakturaToExcel(faktura);
					// The free row is searched after AddFakturaToExcel, and that row is passed to
					// ExportToExcel.
					int row = fakturaExcel.FindNextFreeRow();				
					fakturaExcel.ExportToExcel(row);
				}

				fakturaExcel.Save();
				
				fakturaExcel.Stop();
				

				MessageBox.Show(Lang.GetString("SuccesEXCEL"),Lang.GetString("messInformation"),MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
				this.fakturaExcel.Stop();
			}
		
			GC.Collect();
		}
	
		/// <summary>
		/// The box forces upper case, so typed text matches the upper-cased localized word. Escape
		/// (27) closes the form.
		/// </summary>
		private void txtNuliranje_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					string nuliranje = this.txtNuliranje.Text.Trim();
					if(nuliranje==Lang.GetString("NOV").ToUpper()) 
					{
						this.KreirajExcelDokument(); 
					}
					else 
					{
						MessageBox.Show(Lang.GetString("messGreskaVnes"),Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
						// Returning here keeps the form open so the word can be typed again.
						return;
					}
					break;	
				case (char) 27:
					this.Close();
					break;
			}
		}

		private void btnKreiraj_Click(object sender, System.EventArgs e)
		{
			string nuliranje = this.txtNuliranje.Text.Trim();
			if(nuliranje==Lang.GetString("NOV").ToUpper()) 
			{
				this.KreirajExcelDokument(); 
			}
			else 
			{
				MessageBox.Show(Lang.GetString("messGreskaVnes"),Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
				this.txtNuliranje.Focus();
				return;
			}
		}

		/// <summary>
		/// On a failed license check the form just closes with no message. CreateExcelDocumnet
		/// handles its own errors, so only a failing copy reaches this catch and keeps the form
		/// open.
		/// </summary>
		private void KreirajExcelDokument()
		{
			try
			{
				if(ZalmeDor.LicenseManager.LicenseCheker.isLicense())
				{
					if(m_exportToExcel==true)
					{
						String sourceFile  = System.Windows.Forms.Application.StartupPath+"\\FAK";
						String targetFile  = m_file+"FAK";
						// The copy overwrites any existing target. The source is <startup>\FAK.xls
						// and the target is m_file + "FAK" + work year + ".xls".
						File.Copy(sourceFile+".xls",targetFile+GetWorkYear()+".xls",true);
						
						CreateExcelDocumnet();
					}
					else
					{
						string message2 = Lang.GetString("VoGlavnoMeni") +" "+ Lang.GetString("STR_POMOS")+ " -> "+Lang.GetString("STR_05")+"\n" + Lang.GetString("PromeniEXCEL_DANE") +" "+ Lang.GetString("D")+"!";
						MessageBox.Show(message2,Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
					}
				}
				this.Close();
			}		
			catch
			{
				MessageBox.Show(Lang.GetString("NoSuccesEXCEL"),Lang.GetString("messWarning"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Escape pressed while the button has focus closes the form, like Escape in the text box.
		/// </summary>
		private void btnKreiraj_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch(e.KeyChar)
			{
				case (char)Keys.Escape:
					this.Close();
					break;
			}
		
		}

		private void btnIzlez_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	    #region Windows Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateExcel));
			this.lblIzvestaj = new System.Windows.Forms.Label();
			this.txtNuliranje = new Accounting.txtControl();
			this.groupBoxNuliranje = new System.Windows.Forms.GroupBox();
			this.btnKreiraj = new System.Windows.Forms.Button();
			this.btnIzlez = new System.Windows.Forms.Button();
			this.groupBoxNuliranje.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblIzvestaj
			// 
			this.lblIzvestaj.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblIzvestaj.ForeColor = System.Drawing.Color.Red;
			this.lblIzvestaj.Location = new System.Drawing.Point(0, 15);
			this.lblIzvestaj.Name = "lblIzvestaj";
			this.lblIzvestaj.Size = new System.Drawing.Size(374, 21);
			this.lblIzvestaj.TabIndex = 0;
			this.lblIzvestaj.Text = "За ажурирање на EXCEL докумнет, куцај НОВ";
			this.lblIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtNuliranje
			// 
			this.txtNuliranje.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNuliranje.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtNuliranje.Location = new System.Drawing.Point(380, 15);
			this.txtNuliranje.MaxLength = 15;
			this.txtNuliranje.Name = "txtNuliranje";
			this.txtNuliranje.Size = new System.Drawing.Size(127, 22);
			this.txtNuliranje.TabIndex = 1;
			this.txtNuliranje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNuliranje_KeyPress);
			// 
			// groupBoxNuliranje
			// 
			this.groupBoxNuliranje.Controls.Add(this.lblIzvestaj);
			this.groupBoxNuliranje.Controls.Add(this.txtNuliranje);
			this.groupBoxNuliranje.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBoxNuliranje.Location = new System.Drawing.Point(1, -2);
			this.groupBoxNuliranje.Name = "groupBoxNuliranje";
			this.groupBoxNuliranje.Size = new System.Drawing.Size(517, 43);
			this.groupBoxNuliranje.TabIndex = 2;
			this.groupBoxNuliranje.TabStop = false;
			this.groupBoxNuliranje.Text = "Ажурирање";
			// 
			// btnKreiraj
			// 
			this.btnKreiraj.Location = new System.Drawing.Point(367, 44);
			this.btnKreiraj.Name = "btnKreiraj";
			this.btnKreiraj.Size = new System.Drawing.Size(75, 23);
			this.btnKreiraj.TabIndex = 2;
			this.btnKreiraj.TabStop = false;
			this.btnKreiraj.Text = "Ажурирај";
			this.btnKreiraj.UseVisualStyleBackColor = true;
			this.btnKreiraj.Click += new System.EventHandler(this.btnKreiraj_Click);
			this.btnKreiraj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnKreiraj_KeyPress);
			// 
			// btnIzlez
			// 
			this.btnIzlez.Location = new System.Drawing.Point(443, 44);
			this.btnIzlez.Name = "btnIzlez";
			this.btnIzlez.Size = new System.Drawing.Size(75, 23);
			this.btnIzlez.TabIndex = 3;
			this.btnIzlez.TabStop = false;
			this.btnIzlez.Text = "Излез";
			this.btnIzlez.UseVisualStyleBackColor = true;
			this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
			// 
			// frmCreateExcel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(520, 69);
			this.Controls.Add(this.btnIzlez);
			this.Controls.Add(this.btnKreiraj);
			this.Controls.Add(this.groupBoxNuliranje);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(528, 103);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(528, 103);
			this.Name = "frmCreateExcel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ажурирање на Excel документ";
			this.groupBoxNuliranje.ResumeLayout(false);
			this.groupBoxNuliranje.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}		
}
