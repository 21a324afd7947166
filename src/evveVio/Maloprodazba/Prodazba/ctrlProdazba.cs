/*
 * Runs the sale-entry screen of a retail till. A code typed into txtProizvodSifra, or one picked
 * from the embedded ctrlAllProizvodi list, is looked up and turned into a CStavka that carries
 * price, quantity and tax percent. A new code is appended as a line, while a code already on the
 * receipt has its line replaced at the same position, and the total label is then recomputed from
 * every line. m_AllStavki holds the line objects and m_lstStavki shows them as rows, and every
 * add, replace, remove or clear touches both at one index. Escape hands the lines, payment code
 * and printer settings to ctrlVkupnaSuma, whose events close that panel, start a new sale or raise
 * onExitFromProdazba.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Resources;

using evveVio.Base;
using ZalmeDor.Services;
using ZalmeDor.IServices;
using MultiLang = ZalmeDor.IServices.MultiLang;

using Accounting;
using evveVio.Common;
using evveVio.Controls;

namespace evveVio.Maloprodazba.Prodazba
{
	
	
	public class ctrlProdazba : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised only from ctrlVkupnaSuma_onExitOrNew, when the totals panel reports the exit
		/// choice; it is how the host learns the cashier left this screen.
		/// </summary>
		public event ExitFromProdazbaEventHandler onExitFromProdazba;
		
		/// <summary>
		/// Name of the current payment method, set together with lblPlacanjeIme by
		/// FindDefaultPlacanje and by the Alt payment keys.
		/// </summary>
		private string m_placanje = string.Empty;
		/// <summary>
		/// One-letter payment code (G, I, K, C, D or B) set by the Alt keys in
		/// txtProizvodSifra_KeyDown and passed to DodeliParamFiskal on Escape while m_fiscal is
		/// set.
		/// </summary>
		private string m_placanjeOznaka = string.Empty;
		
		/// <summary>
		/// Fiscal receipt by default, and m_znak starts in plus mode.
		/// </summary>
		private bool m_fiscal = true;
		/// <summary>
		/// When true, automatic-quantity products add one unit to their line per pick; when false
		/// they take one away.
		/// </summary>
		private bool m_znak = true;
		
		/// <summary>
		/// Price mode from CENA_PRODAZBA. True shows the read-only lblCena and commits a line on
		/// Enter in txtKolicina; false shows the editable txtCena, which Enter in quantity tabs to
		/// and whose own Enter commits.
		/// </summary>
		private bool m_ceniProdazba = true;
		
		/// <summary>
		/// Fiscal printer path and type from FISCPATH and FISCPRINT, handed to ctrlVkupnaSuma once,
		/// through its constructor.
		/// </summary>
		private string m_fiscalPat = string.Empty;
		private string m_fiscalTip = string.Empty;
		
		/// <summary>
		/// Values of LINE_PRINTER_PATH and BLAGODARNOST_DANE, copied into ctrlVkupnaSuma's
		/// LinePrinterPort and Blagodarnost each time Escape opens the totals.
		/// </summary>
		private string m_LinePrinterPath = string.Empty;
		private string m_Blagodarnost = string.Empty;
		
		/// <summary>
		/// Digits after the point for prices and quantities. The defaults 2 and 3 hold unless
		/// ConfigStatus finds the matching setting, and they drive both nfi formatting and the
		/// scale of txtCena and txtKolicina.
		/// </summary>
		private int m_cenaDecMesta = 2;
		private int m_kolicinaDecMesta = 3;
		
		/// <summary>
		/// Product collection shared with ctrlAllProizvodi. FindProizvodPoSifra and
		/// FindProizvodPoIme narrow it and Initialize reloads it, and after each change the code
		/// here rebinds the list with ctrlAllProizvodi.Initialize so the change shows.
		/// </summary>
		private Accounting.CCollProizvod m_collProizvod;
		private ctrlAllProizvodi ctrlAllProizvodi;
		private ctrlVkupnaSuma ctrlVkupnaSuma;
		
		/// <summary>
		/// Untyped list of CStavka, index-aligned with the rows of m_lstStavki. PresmetkaVkupno and
		/// the totals panel read the lines from here, not from the rows.
		/// </summary>
		private ArrayList m_AllStavki;
		
		/// <summary>
		/// m_korekcija is set when the code just entered already has a line, and m_index is that
		/// line's position. The commit paths use them to call KoregirajStavka instead of
		/// DodajStavka, and NovProizvod clears both.
		/// </summary>
		private bool m_korekcija;
		private Int32 m_index;
		
		private System.Windows.Forms.ContextMenu contextMenuProizvod;
		private System.Windows.Forms.MenuItem[] menuItemProizvod = null;
		
		/// <summary>
		/// Set once a product lookup has filled the entry fields. ControlToObject then takes the
		/// price from txtCena rather than from the catalog.
		/// </summary>
		private bool m_AzuriranProizvod;

		/// <summary>
		/// One en-US format shared by all displays. Callers set NumberDecimalDigits right before
		/// each "N" format, because the previous caller may have left the quantity digit count in
		/// it.
		/// </summary>
		NumberFormatInfo nfi;
		private System.Windows.Forms.GroupBox grpBoxProizvod;
		private System.Windows.Forms.Label lblProizvodIme;
		private Accounting.txtControl txtProizvodSifra;
		private Accounting.txtNumericControl txtKolicina;
		private System.Windows.Forms.Label lblTarifaProcent;
		private System.Windows.Forms.Label lblTarifa;
		private System.Windows.Forms.Label lblVkupno;
		private System.Windows.Forms.Label lblProcentFix;
		private System.Windows.Forms.Label lblKolicinaFix;
		private System.Windows.Forms.Label lblProizvodFix;
		private System.Windows.Forms.Label lblTarifaFix;
		private System.Windows.Forms.Label lblCenaFix;
		private System.Windows.Forms.Label lblVkupnoFix;
		private System.Windows.Forms.Label lblPlacanjeIme;
		private System.Windows.Forms.Label lblPlacanjeFix;
		private System.Windows.Forms.GroupBox grpBoxStavki;
		private System.Windows.Forms.Panel pnlAllStavki;
		private System.Windows.Forms.ListView m_lstStavki;
		
		private System.Windows.Forms.ColumnHeader colSifra;
		private System.Windows.Forms.ColumnHeader colProizvodIme;
		private System.Windows.Forms.ColumnHeader	colEdmerka;
		private System.Windows.Forms.ColumnHeader colKolicina;
		private System.Windows.Forms.ColumnHeader colCena;
		private System.Windows.Forms.ColumnHeader colCenaVkupno;
		private System.Windows.Forms.Panel pnlAllProizvodi;

		private System.ComponentModel.IContainer components;
		private Accounting.txtNumericControl txtCena;
		private System.Windows.Forms.Panel pnlVkupnaCena;
		private System.Windows.Forms.Label lblCena;
		private evveVio.Controls.DropDownButton dropBtnProizvod;
		private System.Windows.Forms.ImageList imageListIcons;
		private System.Windows.Forms.Button btnZnak;
		private System.Windows.Forms.ImageList imageListBtnZnak;

		public ctrlProdazba()
		{
			InitializeComponent();
			
			// Must run first: it sets the decimal places, the price mode and the fiscal settings
			// used by the steps below and by the ctrlVkupnaSuma constructor.
			ConfigStatus();
			
			// en-US fixes "." as the decimal separator and "," as the group separator, whatever
			// the machine's culture.
			nfi = new CultureInfo("en-US", false).NumberFormat;
			
			nfi.NumberDecimalDigits = m_cenaDecMesta;
			
			// With 2 price digits zero formats as "0.00", and with 3 as "0.000", so the labels
			// follow the configured width rather than the designer's fixed text.
			Int32 vkNula = 0;

			lblCena.Text = vkNula.ToString("N", nfi);
			lblVkupno.Text = vkNula.ToString("N", nfi);
			
			// Giving the edit boxes the configured scale keeps typed prices and quantities at the
			// same number of places as the formatted labels and rows.
			txtCena.NumericScaleOnFocus = m_cenaDecMesta;
			txtCena.NumericScaleOnLostFocus = m_cenaDecMesta;
			
			txtKolicina.NumericScaleOnFocus = m_kolicinaDecMesta;
			txtKolicina.NumericScaleOnLostFocus = m_kolicinaDecMesta;
					
			m_AllStavki = new ArrayList();
			
			// NovProizvod formats with nfi, so nfi has to exist before this call.
			NovProizvod();
			
			FindDefaultPlacanje();
			
			// lblCena and txtCena share one position. Only one is visible, depending on whether
			// sale prices are fixed.
			if(m_ceniProdazba)
			{
				lblCena.Visible = true;
				txtCena.Visible = false;
			}
			else
			{
				lblCena.Visible = false;
				txtCena.Visible = true;
			}
			
			// Initialize fills the collection before ctrlAllProizvodi binds to it below.
			m_collProizvod = new CCollProizvod();
			m_collProizvod.Initialize();
			
			// ctrlAllProizvodi is created in code and lives hidden inside pnlAllProizvodi. Its
			// three events are how a product search ends.
			this.ctrlAllProizvodi = new ctrlAllProizvodi();
			// Sized to match pnlAllProizvodi (565 x 541).
			this.ctrlAllProizvodi.Size = new System.Drawing.Size(565, 541);
			this.ctrlAllProizvodi.lstViewAllProizvodi.Size = new System.Drawing.Size(555, 530);
			
			this.ctrlAllProizvodi.Initialize(m_collProizvod);
			
			this.ctrlAllProizvodi.MoveInAll += new MoveInAllProizvodiEventHandler(ctrlAllProizvodi_MoveInAll);
			this.ctrlAllProizvodi.SelectOneOffAllProizvodi += new SelectFromAllProizvodiEventHandler(ctrlAllProizvodi_SelectOneOffAllProizvodi);
			this.ctrlAllProizvodi.EscapeFromProizvodi += new EscapeFromProizvodiEventHandler(ctrlAllProizvodi_EscapeFromProizvodi);
			
			// The panel stays hidden until a search, menu item 0 or Enter on an empty code shows
			// it.
			pnlAllProizvodi.Visible = false;
			pnlAllProizvodi.Controls.Add(this.ctrlAllProizvodi);
			
			// ctrlVkupnaSuma gets the fiscal settings here. The lines and the remaining settings
			// are set on it each time Escape opens it.
			this.ctrlVkupnaSuma = new ctrlVkupnaSuma(m_fiscalPat, m_fiscalTip);
			this.ctrlVkupnaSuma.onCloseVkupenIznos += new CloseVkupenIznosEventHandler(ctrlVkupnaSuma_onCloseVkupenIznos);
			this.ctrlVkupnaSuma.onExitOrNew += new ExitAppORNewProdazbaEventHandler(ctrlVkupnaSuma_onExitOrNew);
			
			pnlVkupnaCena.Controls.Add(this.ctrlVkupnaSuma);
			pnlVkupnaCena.Visible = false;
			
			ButtonSearchPoFilterProizvod();

			// The language load comes last and overwrites the designer's fixed captions. The Alt+F
			// toggle later compares lblProizvodFix with the same localized "Proizvod" string, so
			// both must use that key.
			LoadControlLanguage();
		}

		private void ButtonSearchPoFilterProizvod()
		{
			try
			{
				// Menu order matters: 0 shows all products, 1 searches by code and 2 searches by
				// name.
				menuItemProizvod = new MenuItem[3];
				
				menuItemProizvod[0] = new MenuItem();
				menuItemProizvod[0].Click += new EventHandler(menuProizvod0_Click);
				menuItemProizvod[1] = new MenuItem();
				menuItemProizvod[1].Click += new EventHandler(menuProizvod1_Click);
				menuItemProizvod[2] = new MenuItem();
				menuItemProizvod[2].Click += new EventHandler(menuProizvod2_Click);

				menuItemProizvod[0].Text = MultiLang.Lang.GetString("dropSite");
				menuItemProizvod[1].Text = MultiLang.Lang.GetString("dropPoSifr");
				menuItemProizvod[2].Text = MultiLang.Lang.GetString("dropPoIme");
				
				contextMenuProizvod = new System.Windows.Forms.ContextMenu(menuItemProizvod);

				dropBtnProizvod.ContextMenu = contextMenuProizvod;
				// Index 0 shows the first image of imageListIcons on the button.
				dropBtnProizvod.ImageIndex = 0;
			}
			catch(Exception ex)
			{
				// Any failure is shown as text and swallowed, so the control still opens, possibly
				// without the drop-down menu.
				MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Menu item 0 reloads the whole catalog before listing it, so earlier code or name filters
		/// do not carry over.
		/// </summary>
		private void menuProizvod0_Click(object sender, EventArgs e)
		{
			PregledAllProizvodi();
		}

		/// <summary>
		/// Filters the shared collection by the trimmed code and lets FindPoSifra rebind and show
		/// it. With an empty box it only returns focus.
		/// </summary>
		private void menuProizvod1_Click(object sender, EventArgs e)
		{
			if(txtProizvodSifra.Text != "")
			{
				string znaci = txtProizvodSifra.Text.Trim();
				m_collProizvod.FindProizvodPoSifra(znaci);
				FindPoSifra();
			}
			else
				txtProizvodSifra.Focus();
		}

		/// <summary>
		/// Same shape as the code search, but FindPoIme applies the name filter itself.
		/// </summary>
		private void menuProizvod2_Click(object sender, EventArgs e)
		{
			if(txtProizvodSifra.Text.Trim() != "")
			{
				string znaci = txtProizvodSifra.Text.Trim();
				FindPoIme(znaci);
			}
			else
				txtProizvodSifra.Focus();
		}

		/// <summary>
		/// Each caption comes from MultiLang.Lang by key. The "Vkupno", "Kolicina" and "Cena" keys
		/// each serve both a label and a list column.
		/// </summary>
		private void LoadControlLanguage()
		{
			lblKolicinaFix.Text = MultiLang.Lang.GetString("Kolicina");
			colCenaVkupno.Text = MultiLang.Lang.GetString("Vkupno");
			lblVkupnoFix.Text = MultiLang.Lang.GetString("Vkupno");
			grpBoxStavki.Text = MultiLang.Lang.GetString("Stavki");
			colEdmerka.Text = MultiLang.Lang.GetString("EM");
			colKolicina.Text = MultiLang.Lang.GetString("Kolicina");
			lblProizvodFix.Text =MultiLang.Lang.GetString("Proizvod");
			lblTarifaFix.Text = MultiLang.Lang.GetString("Tarifa");
			lblCenaFix.Text = MultiLang.Lang.GetString("Cena");
			lblPlacanjeFix.Text = MultiLang.Lang.GetString("Placanje");
			grpBoxProizvod.Text = MultiLang.Lang.GetString("Proizvodi");
			colSifra.Text = MultiLang.Lang.GetString("Code");
			colProizvodIme.Text = MultiLang.Lang.GetString("PrIme");
			colCena.Text = MultiLang.Lang.GetString("Cena");
		}

		/// <summary>
		/// Reads seven settings through the IConfigFunction service from ProgramServices.Services,
		/// and a missing service throws, which stops the constructor. CENA_PRODAZBA, FISCPATH and
		/// FISCPRINT are read without a null check, so they must exist, while the other four are
		/// optional.
		/// </summary>
		private void ConfigStatus()
		{
			IConfigFunction iConfigFunctions = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
			
			if(iConfigFunctions == null)
				throw new Exception("iConfigFunctions");

			IConfigObject ConfigCenaProdazba = null;
			ConfigCenaProdazba = iConfigFunctions.GetConfig("CENA_PRODAZBA");

			IConfigObject ConfigFiscalPath = null;
			ConfigFiscalPath = iConfigFunctions.GetConfig("FISCPATH");

			IConfigObject ConfigFiscalPrint = null;
			ConfigFiscalPrint = iConfigFunctions.GetConfig("FISCPRINT");

			IConfigObject ConfigLinePrinterPat = null;
			ConfigLinePrinterPat = iConfigFunctions.GetConfig("LINE_PRINTER_PATH");

			IConfigObject ConfigBlagodarnostDane = null;
			ConfigBlagodarnostDane = iConfigFunctions.GetConfig("BLAGODARNOST_DANE");

			IConfigObject ConfigCenaDecimalnaMesta = null;
			ConfigCenaDecimalnaMesta = iConfigFunctions.GetConfig("CENA_DECIMALNI_MESTA");

			IConfigObject ConfigKolicinaDecimalnaMesta = null;
			ConfigKolicinaDecimalnaMesta = iConfigFunctions.GetConfig("KOLICINA_DECIMALNI_MESTA");

			// The (int) cast unboxes ObjectVrednost, so it only succeeds when the stored value is
			// a boxed int.
			if(ConfigCenaDecimalnaMesta != null)
				m_cenaDecMesta = (int)ConfigCenaDecimalnaMesta.ObjectVrednost;

			if(ConfigKolicinaDecimalnaMesta != null)
				m_kolicinaDecMesta = (int)ConfigKolicinaDecimalnaMesta.ObjectVrednost;

			// "D" means fixed sale prices and "N" means an editable price. Any other value keeps
			// the default of true.
			if(ConfigCenaProdazba.Vrednost != "")
			{
				if(ConfigCenaProdazba.Vrednost == "D")
					m_ceniProdazba = true;
				else if(ConfigCenaProdazba.Vrednost == "N")
					m_ceniProdazba = false;
			}

			// Copied as stored. They reach ctrlVkupnaSuma only through its constructor.
			m_fiscalTip = ConfigFiscalPrint.Vrednost;
			m_fiscalPat = ConfigFiscalPath.Vrednost;

			// These two settings are optional. When they are absent, the fields keep their empty
			// strings.
			if(ConfigLinePrinterPat != null)
				m_LinePrinterPath = ConfigLinePrinterPat.Vrednost;

			if(ConfigBlagodarnostDane != null)
				m_Blagodarnost = ConfigBlagodarnostDane.Vrednost;
		}
		
		/// <summary>
		/// This does not filter by itself. The caller runs FindProizvodPoSifra on m_collProizvod
		/// first.
		/// </summary>
		private void FindPoSifra()
		{
			this.ctrlAllProizvodi.Initialize(m_collProizvod);

			pnlAllProizvodi.Visible = true;
			this.ctrlAllProizvodi.lstViewAllProizvodi.Focus();
		}
		
		/// <summary>
		/// Narrows m_collProizvod to names matching znaci, rebinds the list and moves focus into
		/// it, so the following keys go to the list.
		/// </summary>
		private void FindPoIme(string znaci)
		{
			m_collProizvod.FindProizvodPoIme(znaci);
			this.ctrlAllProizvodi.Initialize(m_collProizvod);
		
			pnlAllProizvodi.Visible = true;
			this.ctrlAllProizvodi.lstViewAllProizvodi.Focus();
		}
		
		/// <summary>
		/// A null result, or one with an empty Placanje, leaves the label and m_placanje as they
		/// were.
		/// </summary>
		private void FindDefaultPlacanje()
		{
			CVratiNacinNaPlacanje vratiNacinNaPlacanje = new CVratiNacinNaPlacanje();
			
			CPlacanje placanje = vratiNacinNaPlacanje.ReturnDefaultPlacanje();
		
			// Only the name is set here. m_placanjeOznaka stays empty until one of the Alt payment
			// keys is pressed.
			if(placanje != null)
				if(placanje.Placanje != "")
				{
					lblPlacanjeIme.Text = placanje.PlacanjeIme;
					m_placanje = placanje.PlacanjeIme;
				}
		}

		/// <summary>
		/// Fills the entry fields from a product without adding a line. txtCena gets the plain
		/// ToString of the price, while lblCena gets the en-US "N" form; for 12.5 with 2 digits the
		/// label shows "12.50".
		/// </summary>
		private void ObjectToControl(CProizvod proizvod)
		{
			txtCena.Text = proizvod.ProdaznaCena.ToString();
			
			nfi.NumberDecimalDigits = m_cenaDecMesta;
			
			lblCena.Text = proizvod.ProdaznaCena.ToString("N", nfi);
		
			lblProizvodIme.Text = proizvod.ProizvodIme.Trim();
			
			lblTarifa.Text = proizvod.Tarifa.Tarifa.Trim();
		
			CVratiTarifa vratiTarifa = new CVratiTarifa();
			// The tax percent comes from a second lookup by the trimmed tariff code. If none is
			// found, the percent label keeps its previous text, which NovProizvod normally
			// cleared.
			Accounting.CTarifa tarifa = vratiTarifa.VratiTarifaPoSifra(proizvod.Tarifa.Tarifa.Trim());
		
			if(tarifa != null)	
				if(tarifa.Tarifa != "")
					lblTarifaProcent.Text = tarifa.Procent.ToString();
			
			// Preset to one, so a cashier who only confirms sells one unit.
			txtKolicina.Text = "1";
		}
		
		/// <summary>
		/// Builds a line from what is on screen. It looks the product up again by the code box
		/// text, so that text must still hold the code, which is why the list selection copies the
		/// chosen code into the box first.
		/// </summary>
		private Accounting.CStavka ControlToObject()
		{
			Accounting.CStavka stavka = new Accounting.CStavka();
			
			CVratiProizvod vratiProizvod = new CVratiProizvod();
		
			CProizvod proizvod = vratiProizvod.FindProizvod(this.txtProizvodSifra.Text);
			
			if(proizvod != null)
				if(proizvod.ProizvodSifra != "")
				{
					stavka.Proizvod = proizvod;
					// m_AzuriranProizvod is set on every lookup that fills the fields, so the
					// price normally comes from txtCena. ObjectToControl puts the product price
					// there even when txtCena is hidden, so in that mode it still equals the
					// catalog price.
					if(m_AzuriranProizvod)
						stavka.ProdaznaCena = Convert.ToSingle(txtCena.Text);
					else
						stavka.ProdaznaCena = proizvod.ProdaznaCena;
				}
		
			CVratiTarifa vratiTarifa = new CVratiTarifa();
		
			// This runs even when no product was found above. In that case stavka.Proizvod is
			// whatever a new CStavka holds.
			CTarifa tarifa = vratiTarifa.VratiTarifaPoSifra(stavka.Proizvod.Tarifa.Tarifa);
			
			if(tarifa !=null)
				if(tarifa.Tarifa != "")
					stavka.TarifaProcent = tarifa.Procent;
			
			// The quantity is parsed from the box text with Convert.ToSingle, which uses the
			// current culture.
			stavka.Kolicina = Convert.ToSingle(this.txtKolicina.Text);
			
			return stavka;
		}
		
		/// <summary>
		/// Used by the automatic-quantity paths. The price is the catalog price and the quantity is
		/// the caller's computed value, with nothing read from the entry fields.
		/// </summary>
		private CStavka ControlToObject(CProizvod proizvod, float kolicina)
		{
			Accounting.CStavka stavka = new Accounting.CStavka();
			
			stavka.Proizvod = proizvod;
			
			stavka.ProdaznaCena = proizvod.ProdaznaCena;
			
			stavka.Kolicina = kolicina;
			
			CVratiTarifa vratiTarifa = new CVratiTarifa();
			CTarifa tarifa = vratiTarifa.VratiTarifaPoSifra(proizvod.Tarifa.Tarifa);
			
			if(tarifa != null)
				if(tarifa.Tarifa != "")
					stavka.TarifaProcent = tarifa.Procent;

			return stavka;
		}

		/// <summary>
		/// Appends one line to the end of both lists, so the new row and the new object share the
		/// same index.
		/// </summary>
		private void DodajStavka(CStavka Stavka)
		{
			CStavka stavka = new CStavka();

			stavka = Stavka;
			
			// Lines with an empty code or a zero quantity are never added. A negative quantity is
			// added, and it lowers the total.
			if(stavka.Proizvod.ProizvodSifra != "")
				if (stavka.Kolicina != 0)
				{
					ListViewItem lvItem = new ListViewItem();

					// Sub-items follow the column order: code, name, quantity, unit, price, line
					// total. KoregirajStavka builds its rows the same way.
					lvItem.Text = stavka.Proizvod.ProizvodSifra;
					lvItem.SubItems.Add(stavka.Proizvod.ProizvodIme);

					// nfi is shared, so its digit count is switched before each format. It must be
					// set back to price digits before the prices are formatted. For example, with
					// 3 and 2 digits, 1 becomes "1.000" and 12.5 becomes "12.50".
					nfi.NumberDecimalDigits = m_kolicinaDecMesta;
					
					lvItem.SubItems.Add(stavka.Kolicina.ToString("N", nfi));
					lvItem.SubItems.Add(stavka.Proizvod.Edmerka.Edmerka);
					
					nfi.NumberDecimalDigits = m_cenaDecMesta;
					
					lvItem.SubItems.Add(stavka.ProdaznaCena.ToString("N", nfi));
					// The line total is quantity times price, so 3 × 1.25 shows "3.75".
					lvItem.SubItems.Add((stavka.Kolicina * stavka.ProdaznaCena).ToString("N", nfi));

					lvItem.Tag = stavka.Proizvod.ProizvodSifra;

					m_lstStavki.Items.Add(lvItem);
					
					m_AllStavki.Add(stavka);
				}
		}

		/// <summary>
		/// m_AllStavki and m_lstStavki are kept in the same order, so one index addresses the same
		/// line in both. The new row is inserted before the old one is removed, so the old row sits
		/// at index + 1 at that point. A quantity of zero removes the line instead of replacing it.
		/// </summary>
		private void KoregirajStavka(CStavka Stavka, int index)
		{
			CStavka stavka = new CStavka();
			
			stavka = Stavka;

			if(stavka.Kolicina != 0)
			{
				ListViewItem lvItem = new ListViewItem();

				lvItem.Text = stavka.Proizvod.ProizvodSifra;
				lvItem.SubItems.Add(stavka.Proizvod.ProizvodIme);
				
				nfi.NumberDecimalDigits = m_kolicinaDecMesta;
				
				lvItem.SubItems.Add(stavka.Kolicina.ToString("N", nfi));
				lvItem.SubItems.Add(stavka.Proizvod.Edmerka.Edmerka);
				
				nfi.NumberDecimalDigits = m_cenaDecMesta;
				
				lvItem.SubItems.Add(stavka.ProdaznaCena.ToString("N", nfi));
				lvItem.SubItems.Add((stavka.Kolicina * stavka.ProdaznaCena).ToString("N", nfi));

				lvItem.Tag = stavka.Proizvod.ProizvodSifra;

				// For rows A, B, C and index 1, inserting B2 gives A, B2, B, C, and removing index
				// 2 leaves A, B2, C. The object list is then updated at the same index.
				m_lstStavki.Items.Insert(index, lvItem);

				m_lstStavki.Items[index + 1].Remove();

				m_AllStavki.RemoveAt(index);

				m_AllStavki.Insert(index, stavka);
			}
			else
			{
				// Later lines shift down by one in both lists, so positions found before this call
				// no longer hold.
				m_AllStavki.RemoveAt(index);
				m_lstStavki.Items[index].Remove();
			}
		}

		/// <summary>
		/// Resets the entry area for the next product and leaves the sale lines untouched.
		/// </summary>
		private void NovProizvod()
		{
			// Clearing m_korekcija makes the next Enter add a line rather than replace one.
			m_korekcija = false;
			m_AzuriranProizvod = false;
			// m_index is only meaningful while m_korekcija is true.
			m_index = 0;

			txtProizvodSifra.Focus();

			txtProizvodSifra.Text = string.Empty;
			txtCena.Text = string.Empty;
			
			nfi.NumberDecimalDigits = m_cenaDecMesta;
			
			// m_index is zero here, so this shows a zero price in price format.
			lblCena.Text = m_index.ToString("N", nfi);
			
			lblProizvodIme.Text = string.Empty;
			lblTarifa.Text = string.Empty;
			lblTarifaProcent.Text = string.Empty;
			
			txtKolicina.Text = string.Empty;
		}

		/// <summary>
		/// Starts a fresh sale when the totals panel asks for one. It hides the panel, resets the
		/// entry state and empties both line lists together.
		/// </summary>
		private void NovaProdazba()
		{
			pnlVkupnaCena.Visible = false;
			NovProizvod();
			// Both lists are cleared together to keep them in step.
			m_AllStavki.Clear();
			if(m_lstStavki.Items.Count != 0)
				m_lstStavki.Items.Clear();
			
			nfi.NumberDecimalDigits = m_cenaDecMesta;
			
			Int32 vkNula = 0;

			lblVkupno.Text = vkNula.ToString("N", nfi);
		}

		/// <summary>
		/// Float sum of price times quantity, which is 0 for an empty list. For example, 2 × 1.50 +
		/// (-1) × 3.00 gives 0.00.
		/// </summary>
		private float PresmetkaVkupno()
		{
			float vkupno = 0;

			// Sums the stored float values rather than the rounded text in the rows, so the total
			// is rounded once, at display.
			foreach(CStavka stavka in m_AllStavki)
			{
				vkupno = vkupno + stavka.ProdaznaCena * stavka.Kolicina;
			}
			return vkupno;
		}

		/// <summary>
		/// Leaves the list without choosing. The entry fields and the lines stay as they were.
		/// </summary>
		private void ctrlAllProizvodi_EscapeFromProizvodi(object sender, EscapeFromProizvodiEventArgs arg)
		{
			txtProizvodSifra.Focus();
			pnlAllProizvodi.Visible = false;

		}
		
		private void ctrlAllProizvodi_SelectOneOffAllProizvodi(object sender, SelectFromAllProizvodiEventArgs arg)
		{
			bool korekcija = false;
			Int32 kojIndex = 0;
			float kojaKolicina = 0;

			CStavka stavka = null;
			
			// An empty code from the list is ignored, and the panel stays open.
			if(arg.Proizvod != "")
			{
				// ControlToObject later finds the product by this box text, so the chosen code
				// must be copied here before any commit.
				txtProizvodSifra.Text = arg.Proizvod;
				
				CVratiProizvod vratiProizvod = new CVratiProizvod();

				CProizvod proizvodIf = vratiProizvod.FindProizvod(arg.Proizvod);
				
				if(proizvodIf != null)
					if(proizvodIf.ProizvodSifra != "")
					{
						// Linear scan for a line with the same code. kojIndex counts positions in
						// m_AllStavki and becomes m_index, which KoregirajStavka uses for both
						// lists.
						if(m_AllStavki.Count > 0)
						{
							foreach(CStavka o in m_AllStavki)
							{
								if(o.Proizvod.ProizvodSifra == proizvodIf.ProizvodSifra)
								{
									kojaKolicina = o.Kolicina;
									korekcija = true;
									m_index = kojIndex;
									break;
								}
								else
									kojIndex = ++kojIndex;
							}	
						}

						// When no line matched, m_index keeps its earlier value but goes unused,
						// since m_korekcija is false.
						m_korekcija = korekcija;
						m_AzuriranProizvod = true;
						
						// With automatic quantity, each pick adds or subtracts one on the existing
						// line. For example, quantity 2 in minus mode gives 1, and quantity 1 in
						// minus mode gives 0, which removes the line. A product not yet listed,
						// picked in minus mode, is added with quantity -1.
						if(proizvodIf.AvtomatskaKolicina == true)
						{
							if(m_znak == true)
								stavka = ControlToObject(proizvodIf, kojaKolicina + 1);
							else
								stavka = ControlToObject(proizvodIf, kojaKolicina - 1);
							
							if(m_korekcija == false)
								DodajStavka(stavka);
							else
								KoregirajStavka(stavka, m_index);

							float vkupno = PresmetkaVkupno();
			
							nfi.NumberDecimalDigits = m_cenaDecMesta;
					
							lblVkupno.Text = vkupno.ToString("N", nfi);
					
							NovProizvod();

							// The panel closes only after the line is committed. In the other
							// branch it closes once the fields are filled.
							pnlAllProizvodi.Visible = false;
						}
						else
						{
							// Without automatic quantity, the cashier types the quantity. If the
							// product is already listed, that typed quantity replaces the old one
							// rather than adding to it, which is why the warning is shown.
							ObjectToControl(proizvodIf);
							if(m_korekcija == true)
								MessageBox.Show(MultiLang.Lang.GetString("PostoiProizvod"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							pnlAllProizvodi.Visible = false;
							txtKolicina.Focus();
						}
					}
			}
		}
		
		private void ctrlAllProizvodi_MoveInAll(object sender, MoveInAllProizvodiEventArgs arg)
		{
		}
		
		/// <summary>
		/// Closing the totals returns to entry with the lines kept, so the cashier can go on adding
		/// to the same sale.
		/// </summary>
		private void ctrlVkupnaSuma_onCloseVkupenIznos(object sender, CloseVkupenIznosEventArgs arg)
		{
			pnlVkupnaCena.Visible = false;
			txtProizvodSifra.Focus();
		}

		private void ctrlVkupnaSuma_onExitOrNew(object sender, ExitAppORNewProdazbaEventArgs arg)
		{
			if(arg.ExitORNew == true)
			{
				// True means leave the screen, and the event is raised with null arguments. False
				// starts a new sale.
				if(onExitFromProdazba != null)
					onExitFromProdazba(this, null);
			}
			else
				NovaProdazba();
		}
		
		/// <summary>
		/// Handles Enter (look up, commit or search) and Escape (open the totals) in the code box;
		/// other characters pass through. The Alt shortcuts and Down are handled in
		/// txtProizvodSifra_KeyDown instead.
		/// </summary>
		private void txtProizvodSifra_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool prov = true;
			bool korekcija = false;
			Int32 kojIndex = 0;
			float kojaKolicina = 0;

			CStavka stavka = null;
			
			switch(e.KeyChar)
			{
				case (char)Keys.Enter:
					// Enter on an empty code box opens the full product list instead of a lookup.
					if(this.txtProizvodSifra.Text.Trim() == "")
					{
						PregledAllProizvodi();
						prov = false;
					}
					if(prov == true)
					{
						CVratiProizvod vratiProizvod = new CVratiProizvod();
						CProizvod proizvodIf = vratiProizvod.FindProizvod(this.txtProizvodSifra.Text.Trim());
						if(proizvodIf.ProizvodSifra != "")
						{
							// Same steps as ctrlAllProizvodi_SelectOneOffAllProizvodi, except that
							// the list panel is not involved. A change to one should be made in
							// both.
							if(m_AllStavki.Count > 0)
							{
								foreach(CStavka o in m_AllStavki)
								{
									if(o.Proizvod.ProizvodSifra == proizvodIf.ProizvodSifra)
									{
										kojaKolicina = o.Kolicina;
										korekcija = true;
										m_index = kojIndex;
										break;
									}
									else
										kojIndex = ++kojIndex;
								}	
							}

							m_korekcija = korekcija;
							m_AzuriranProizvod = true;
							
							if(proizvodIf.AvtomatskaKolicina == true)
							{
								if(m_znak == true)
									stavka = ControlToObject(proizvodIf, kojaKolicina + 1);
								else
									stavka = ControlToObject(proizvodIf, kojaKolicina - 1);
								
								if(m_korekcija == false)
									DodajStavka(stavka);
								else
									KoregirajStavka(stavka, m_index);

								// The total is recomputed from every line after each add or
								// change.
								float vkupno = PresmetkaVkupno();
			
								nfi.NumberDecimalDigits = m_cenaDecMesta;

								lblVkupno.Text = vkupno.ToString("N", nfi);
					
								NovProizvod();
							}
							else
							{
								ObjectToControl(proizvodIf);
								if(m_korekcija == true)			
									MessageBox.Show(MultiLang.Lang.GetString("PostoiProizvod"), MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								// Tab moves focus from the code box (TabIndex 3) to quantity
								// (TabIndex 4).
								SendKeys.Send("\t");
							}								
						}
						else
						{
							// The code matched no product, so the list is filtered by code and
							// shown for a choice.
							string znak = this.txtProizvodSifra.Text.Trim();
							m_collProizvod.FindProizvodPoSifra(znak);
							FindPoSifra();
						}
					}
					break;
				// Escape opens the totals panel. The fiscal flag decides whether the items go out
				// with the payment code or as plain items.
				case (char)Keys.Escape:
					// The total is computed here and passed as a number, while the lines go over
					// as the m_AllStavki object itself.
					float vkupnoIznos = PresmetkaVkupno();
					this.ctrlVkupnaSuma.SmetkaORFiscal = m_fiscal;
					this.ctrlVkupnaSuma.LinePrinterPort = m_LinePrinterPath;
					this.ctrlVkupnaSuma.Blagodarnost = m_Blagodarnost;
					if (m_fiscal == true)
						this.ctrlVkupnaSuma.DodeliParamFiskal(this.m_AllStavki, this.m_placanjeOznaka);
					else
						this.ctrlVkupnaSuma.DodeliStavki(this.m_AllStavki);					
					this.ctrlVkupnaSuma.PrikaziVkupenIznos(vkupnoIznos);
					pnlVkupnaCena.Visible = true;
					this.ctrlVkupnaSuma.Focus();
					break;
			}
		}

		private void PregledAllProizvodi()
		{
			// Initialize is called again before binding, unlike the code and name searches, which
			// bind the collection as last filtered.
			m_collProizvod.Initialize();
			
			this.ctrlAllProizvodi.Initialize(m_collProizvod);

			pnlAllProizvodi.Visible = true;
			this.ctrlAllProizvodi.lstViewAllProizvodi.Focus();
		}

		/// <summary>
		/// Handles the name search and the Alt shortcuts. Each Alt case tests ModifierKeys ==
		/// Keys.Alt exactly, so Alt held together with Ctrl or Shift does nothing.
		/// </summary>
		private void txtProizvodSifra_KeyDown(object sender, KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case(Keys.Down):
					// Pronaogja na proizvod po ime
					if(this.txtProizvodSifra.Text.Trim() != "")
					{
						string znak = this.txtProizvodSifra.Text.Trim();
						// Down searches by name only when the box holds text.
						FindPoIme(znak);
					}
					break;
				// The sign lives in both m_znak and btnZnak.ImageIndex (0 plus, 1 minus). Both
				// must change together, as btnZnak_Click also does.
				case(Keys.Z):
					// Smeta se so znak
					if(ModifierKeys == Keys.Alt)
						if(btnZnak.ImageIndex == 0)
						{
							m_znak = false;
							btnZnak.ImageIndex = 1;
						}
						else if(btnZnak.ImageIndex == 1)
							{
								m_znak = true;
								btnZnak.ImageIndex = 0;
							}
					break;
				case(Keys.F):
					// Cek plakjanje fiskalizirana smetka
					if(ModifierKeys == Keys.Alt)
					{
						// The fiscal state is read back from the label text, where a leading "-"
						// means a plain receipt. This only works while the label matches the
						// localized "Proizvod" string exactly.
						if(lblProizvodFix.Text == MultiLang.Lang.GetString("Proizvod"))
						{
							m_fiscal = false;
							lblProizvodFix.Text = "-" + MultiLang.Lang.GetString("Proizvod");
						}
						else if(lblProizvodFix.Text == ("-" + MultiLang.Lang.GetString("Proizvod")))
								{
									m_fiscal = true;
									lblProizvodFix.Text = MultiLang.Lang.GetString("Proizvod");
								}
					}
					break;
				// Each Alt payment key sets the label, m_placanje and m_placanjeOznaka together.
				// The code letter is what the fiscal path uses on Escape.
				case(Keys.I):
					// Cek plakjanje ispratnica
					if(ModifierKeys == Keys.Alt)
					{
						lblPlacanjeIme.Text = MultiLang.Lang.GetString("Ispratnica");
						m_placanje = MultiLang.Lang.GetString("Ispratnica");
						m_placanjeOznaka = "I";
					}
					break;
				case(Keys.G):
					// Cek plakjanje gotovinsko
					if(ModifierKeys == Keys.Alt)
					{
						lblPlacanjeIme.Text = MultiLang.Lang.GetString("Gotovinsko");
						m_placanje = MultiLang.Lang.GetString("Gotovinsko");
						m_placanjeOznaka = "G";
					}
					break;
				case(Keys.K):
					// Cek plakjanje kreditna karticka
					if(ModifierKeys == Keys.Alt)
					{
						lblPlacanjeIme.Text =MultiLang.Lang.GetString("CreditCard");
						m_placanje = MultiLang.Lang.GetString("CreditCard");
						m_placanjeOznaka = "K";
					}
					break;
				case(Keys.C):
					// Cek plakjanje vo cek
					if(ModifierKeys == Keys.Alt)
					{						
						lblPlacanjeIme.Text = MultiLang.Lang.GetString("Cek");
						m_placanje = MultiLang.Lang.GetString("Cek");
						m_placanjeOznaka = "C";
					}
					break;
				case(Keys.D):
					// Cek plakjanje debitno
					if(ModifierKeys == Keys.Alt)
					{
						lblPlacanjeIme.Text = MultiLang.Lang.GetString("Debitno");
						m_placanje = MultiLang.Lang.GetString("Debitno");
						m_placanjeOznaka = "D";
					}
					break;
				case(Keys.B):
					// Cek plakjanje bon
					if(ModifierKeys == Keys.Alt)
					{
						lblPlacanjeIme.Text = MultiLang.Lang.GetString("Bon");
						m_placanje = MultiLang.Lang.GetString("Bon");
						m_placanjeOznaka = "B";
					}
					break;
			}
		}

		/// <summary>
		/// Enter here commits the on-screen line with the typed price, because ControlToObject
		/// reads txtCena whenever a lookup has filled the fields.
		/// </summary>
		private void txtCena_KeyPress(object sender, KeyPressEventArgs e)
		{
			CStavka stavka = null;
			
			switch(e.KeyChar)
			{
			case(char)Keys.Enter:
				stavka = ControlToObject();
				if(m_korekcija == false)
				{
					DodajStavka(stavka);
				}
				else
					KoregirajStavka(stavka, m_index);
							
				float vkupno = PresmetkaVkupno();
			
				nfi.NumberDecimalDigits = m_cenaDecMesta;
				
				lblVkupno.Text = vkupno.ToString("N", nfi);
				
				NovProizvod();

				break;
			// Escape discards the current entry and leaves the list unchanged.
			case (char)Keys.Escape:
				NovProizvod();
				break;
			}
		}
		
		/// <summary>
		/// With editable prices, Enter moves on to txtCena (TabIndex 5), whose Enter commits.
		/// Escape discards the entry, as in txtCena_KeyPress.
		/// </summary>
		private void txtKolicina_KeyPress(object sender, KeyPressEventArgs e)
		{
			CStavka stavka = null;
			
			switch(e.KeyChar)
			{
				case(char)Keys.Enter:
					// With fixed sale prices, Enter on quantity commits the line at once.
					if(m_ceniProdazba == true)
					{
						stavka = ControlToObject();
						if(m_korekcija == false)
						{
							DodajStavka(stavka);
						}
						else
							KoregirajStavka(stavka, m_index);
							
						float vkupno = PresmetkaVkupno();
			
						nfi.NumberDecimalDigits = m_cenaDecMesta;
			
						lblVkupno.Text = vkupno.ToString("N", nfi);
						
						NovProizvod();
					}
					else
						SendKeys.Send("\t");
					break;

				case (char)Keys.Escape:
					NovProizvod();
					break;
			}
		}

		/// <summary>
		/// Toggles the sign the same way as Alt+Z, then returns focus to the code box so entry
		/// continues from the keyboard.
		/// </summary>
		private void btnZnak_Click(object sender, EventArgs e)
		{
			if(btnZnak.ImageIndex == 0)
			{
				m_znak = false;
				btnZnak.ImageIndex = 1;
			}
			else
			{
				m_znak = true;
				btnZnak.ImageIndex = 0;
			}
			txtProizvodSifra.Focus();
		}

		/// <summary>
		/// Disposing components releases the two ImageLists created with it. base.Dispose releases
		/// the child controls, including ctrlAllProizvodi and ctrlVkupnaSuma inside their panels.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlProdazba));
			this.grpBoxProizvod = new System.Windows.Forms.GroupBox();
			this.btnZnak = new System.Windows.Forms.Button();
			this.dropBtnProizvod = new evveVio.Controls.DropDownButton();
			this.lblCena = new System.Windows.Forms.Label();
			this.txtCena = new Accounting.txtNumericControl();
			this.lblPlacanjeIme = new System.Windows.Forms.Label();
			this.lblPlacanjeFix = new System.Windows.Forms.Label();
			this.lblVkupno = new System.Windows.Forms.Label();
			this.lblVkupnoFix = new System.Windows.Forms.Label();
			this.lblCenaFix = new System.Windows.Forms.Label();
			this.lblProcentFix = new System.Windows.Forms.Label();
			this.lblTarifaProcent = new System.Windows.Forms.Label();
			this.lblTarifa = new System.Windows.Forms.Label();
			this.lblTarifaFix = new System.Windows.Forms.Label();
			this.txtKolicina = new Accounting.txtNumericControl();
			this.lblKolicinaFix = new System.Windows.Forms.Label();
			this.lblProizvodIme = new System.Windows.Forms.Label();
			this.txtProizvodSifra = new Accounting.txtControl();
			this.lblProizvodFix = new System.Windows.Forms.Label();
			this.grpBoxStavki = new System.Windows.Forms.GroupBox();
			this.pnlAllStavki = new System.Windows.Forms.Panel();
			this.m_lstStavki = new System.Windows.Forms.ListView();
			this.colSifra = new System.Windows.Forms.ColumnHeader();
			this.colProizvodIme = new System.Windows.Forms.ColumnHeader();
			this.colKolicina = new System.Windows.Forms.ColumnHeader();
			this.colEdmerka = new System.Windows.Forms.ColumnHeader();
			this.colCena = new System.Windows.Forms.ColumnHeader();
			this.colCenaVkupno = new System.Windows.Forms.ColumnHeader();
			this.pnlAllProizvodi = new System.Windows.Forms.Panel();
			this.pnlVkupnaCena = new System.Windows.Forms.Panel();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.imageListBtnZnak = new System.Windows.Forms.ImageList(this.components);
			this.grpBoxProizvod.SuspendLayout();
			this.grpBoxStavki.SuspendLayout();
			this.pnlAllStavki.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBoxProizvod
			// 
			this.grpBoxProizvod.Controls.Add(this.btnZnak);
			this.grpBoxProizvod.Controls.Add(this.dropBtnProizvod);
			this.grpBoxProizvod.Controls.Add(this.lblCena);
			this.grpBoxProizvod.Controls.Add(this.txtCena);
			this.grpBoxProizvod.Controls.Add(this.lblPlacanjeIme);
			this.grpBoxProizvod.Controls.Add(this.lblPlacanjeFix);
			this.grpBoxProizvod.Controls.Add(this.lblVkupno);
			this.grpBoxProizvod.Controls.Add(this.lblVkupnoFix);
			this.grpBoxProizvod.Controls.Add(this.lblCenaFix);
			this.grpBoxProizvod.Controls.Add(this.lblProcentFix);
			this.grpBoxProizvod.Controls.Add(this.lblTarifaProcent);
			this.grpBoxProizvod.Controls.Add(this.lblTarifa);
			this.grpBoxProizvod.Controls.Add(this.lblTarifaFix);
			this.grpBoxProizvod.Controls.Add(this.txtKolicina);
			this.grpBoxProizvod.Controls.Add(this.lblKolicinaFix);
			this.grpBoxProizvod.Controls.Add(this.lblProizvodIme);
			this.grpBoxProizvod.Controls.Add(this.txtProizvodSifra);
			this.grpBoxProizvod.Controls.Add(this.lblProizvodFix);
			this.grpBoxProizvod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.grpBoxProizvod.Location = new System.Drawing.Point(2, -1);
			this.grpBoxProizvod.Name = "grpBoxProizvod";
			this.grpBoxProizvod.Size = new System.Drawing.Size(891, 90);
			this.grpBoxProizvod.TabIndex = 0;
			this.grpBoxProizvod.TabStop = false;
			this.grpBoxProizvod.Text = "Производи";
			// 
			// btnZnak
			// 
			this.btnZnak.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.btnZnak.ImageIndex = 0;
			this.btnZnak.ImageList = this.imageListBtnZnak;
			this.btnZnak.Location = new System.Drawing.Point(258, 38);
			this.btnZnak.Name = "btnZnak";
			this.btnZnak.Size = new System.Drawing.Size(32, 22);
			this.btnZnak.TabIndex = 24;
			this.btnZnak.TabStop = false;
			this.btnZnak.UseVisualStyleBackColor = true;
			this.btnZnak.Click += new System.EventHandler(this.btnZnak_Click);
			// 
			// dropBtnProizvod
			// 
			this.dropBtnProizvod.ImageIndex = 0;
			this.dropBtnProizvod.ImageList = this.imageListIcons;
			this.dropBtnProizvod.ImageSize = new System.Drawing.Size(16, 16);
			this.dropBtnProizvod.Location = new System.Drawing.Point(292, 17);
			this.dropBtnProizvod.Name = "dropBtnProizvod";
			this.dropBtnProizvod.Size = new System.Drawing.Size(36, 21);
			this.dropBtnProizvod.TabIndex = 23;
			// 
			// lblCena
			// 
			this.lblCena.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCena.Location = new System.Drawing.Point(130, 61);
			this.lblCena.Name = "lblCena";
			this.lblCena.Size = new System.Drawing.Size(113, 21);
			this.lblCena.TabIndex = 22;
			this.lblCena.Text = "0.00";
			this.lblCena.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCena
			// 
			this.txtCena.AllowNegative = true;
			this.txtCena.Location = new System.Drawing.Point(130, 61);
			this.txtCena.MaxLength = 30;
			this.txtCena.Name = "txtCena";
			this.txtCena.NumericPrecision = 13;
			this.txtCena.NumericScaleOnFocus = 2;
			this.txtCena.NumericScaleOnLostFocus = 2;
			this.txtCena.NumericValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
			this.txtCena.Size = new System.Drawing.Size(113, 21);
			this.txtCena.TabIndex = 5;
			this.txtCena.Text = "0.00";
			this.txtCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCena.ZeroIsValid = true;
			this.txtCena.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCena_KeyPress);
			// 
			// lblPlacanjeIme
			// 
			this.lblPlacanjeIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPlacanjeIme.Location = new System.Drawing.Point(744, 40);
			this.lblPlacanjeIme.Name = "lblPlacanjeIme";
			this.lblPlacanjeIme.Size = new System.Drawing.Size(138, 21);
			this.lblPlacanjeIme.TabIndex = 21;
			this.lblPlacanjeIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlacanjeFix
			// 
			this.lblPlacanjeFix.Location = new System.Drawing.Point(654, 40);
			this.lblPlacanjeFix.Name = "lblPlacanjeFix";
			this.lblPlacanjeFix.Size = new System.Drawing.Size(84, 21);
			this.lblPlacanjeFix.TabIndex = 19;
			this.lblPlacanjeFix.Text = "Плаќање:";
			this.lblPlacanjeFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVkupno
			// 
			this.lblVkupno.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVkupno.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblVkupno.ForeColor = System.Drawing.Color.Red;
			this.lblVkupno.Location = new System.Drawing.Point(744, 62);
			this.lblVkupno.Name = "lblVkupno";
			this.lblVkupno.Size = new System.Drawing.Size(138, 21);
			this.lblVkupno.TabIndex = 15;
			this.lblVkupno.Text = "0.00";
			this.lblVkupno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVkupnoFix
			// 
			this.lblVkupnoFix.Location = new System.Drawing.Point(673, 62);
			this.lblVkupnoFix.Name = "lblVkupnoFix";
			this.lblVkupnoFix.Size = new System.Drawing.Size(65, 21);
			this.lblVkupnoFix.TabIndex = 14;
			this.lblVkupnoFix.Text = "Вкупно:";
			this.lblVkupnoFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCenaFix
			// 
			this.lblCenaFix.Location = new System.Drawing.Point(59, 60);
			this.lblCenaFix.Name = "lblCenaFix";
			this.lblCenaFix.Size = new System.Drawing.Size(65, 21);
			this.lblCenaFix.TabIndex = 12;
			this.lblCenaFix.Text = "Цена:";
			this.lblCenaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProcentFix
			// 
			this.lblProcentFix.Location = new System.Drawing.Point(832, 18);
			this.lblProcentFix.Name = "lblProcentFix";
			this.lblProcentFix.Size = new System.Drawing.Size(25, 21);
			this.lblProcentFix.TabIndex = 11;
			this.lblProcentFix.Text = "%";
			this.lblProcentFix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTarifaProcent
			// 
			this.lblTarifaProcent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTarifaProcent.Location = new System.Drawing.Point(785, 18);
			this.lblTarifaProcent.Name = "lblTarifaProcent";
			this.lblTarifaProcent.Size = new System.Drawing.Size(45, 21);
			this.lblTarifaProcent.TabIndex = 10;
			this.lblTarifaProcent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTarifa
			// 
			this.lblTarifa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTarifa.Location = new System.Drawing.Point(744, 18);
			this.lblTarifa.Name = "lblTarifa";
			this.lblTarifa.Size = new System.Drawing.Size(40, 21);
			this.lblTarifa.TabIndex = 9;
			this.lblTarifa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTarifaFix
			// 
			this.lblTarifaFix.Location = new System.Drawing.Point(676, 16);
			this.lblTarifaFix.Name = "lblTarifaFix";
			this.lblTarifaFix.Size = new System.Drawing.Size(62, 21);
			this.lblTarifaFix.TabIndex = 7;
			this.lblTarifaFix.Text = "Тарифа:";
			this.lblTarifaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKolicina
			// 
			this.txtKolicina.AllowNegative = true;
			this.txtKolicina.Location = new System.Drawing.Point(130, 39);
			this.txtKolicina.MaxLength = 30;
			this.txtKolicina.Name = "txtKolicina";
			this.txtKolicina.NumericPrecision = 10;
			this.txtKolicina.NumericScaleOnFocus = 3;
			this.txtKolicina.NumericScaleOnLostFocus = 3;
			this.txtKolicina.NumericValue = (new decimal(new int[] {
            0,
            0,
            0,
            0}));
			this.txtKolicina.Size = new System.Drawing.Size(113, 21);
			this.txtKolicina.TabIndex = 4;
			this.txtKolicina.Text = "0.000";
			this.txtKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtKolicina.ZeroIsValid = true;
			this.txtKolicina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKolicina_KeyPress);
			// 
			// lblKolicinaFix
			// 
			this.lblKolicinaFix.Location = new System.Drawing.Point(6, 38);
			this.lblKolicinaFix.Name = "lblKolicinaFix";
			this.lblKolicinaFix.Size = new System.Drawing.Size(118, 21);
			this.lblKolicinaFix.TabIndex = 5;
			this.lblKolicinaFix.Text = "Количина:";
			this.lblKolicinaFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblProizvodIme
			// 
			this.lblProizvodIme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblProizvodIme.Location = new System.Drawing.Point(330, 17);
			this.lblProizvodIme.Name = "lblProizvodIme";
			this.lblProizvodIme.Size = new System.Drawing.Size(337, 22);
			this.lblProizvodIme.TabIndex = 4;
			this.lblProizvodIme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtProizvodSifra
			// 
			this.txtProizvodSifra.Location = new System.Drawing.Point(130, 17);
			this.txtProizvodSifra.MaxLength = 30;
			this.txtProizvodSifra.Name = "txtProizvodSifra";
			this.txtProizvodSifra.Size = new System.Drawing.Size(160, 21);
			this.txtProizvodSifra.TabIndex = 3;
			this.txtProizvodSifra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProizvodSifra_KeyDown);
			this.txtProizvodSifra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProizvodSifra_KeyPress);
			// 
			// lblProizvodFix
			// 
			this.lblProizvodFix.Location = new System.Drawing.Point(10, 16);
			this.lblProizvodFix.Name = "lblProizvodFix";
			this.lblProizvodFix.Size = new System.Drawing.Size(114, 21);
			this.lblProizvodFix.TabIndex = 2;
			this.lblProizvodFix.Text = "Производ:";
			this.lblProizvodFix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpBoxStavki
			// 
			this.grpBoxStavki.Controls.Add(this.pnlAllStavki);
			this.grpBoxStavki.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.grpBoxStavki.Location = new System.Drawing.Point(3, 92);
			this.grpBoxStavki.Name = "grpBoxStavki";
			this.grpBoxStavki.Size = new System.Drawing.Size(890, 473);
			this.grpBoxStavki.TabIndex = 1;
			this.grpBoxStavki.TabStop = false;
			this.grpBoxStavki.Text = "Ставки";
			// 
			// pnlAllStavki
			// 
			this.pnlAllStavki.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlAllStavki.Controls.Add(this.m_lstStavki);
			this.pnlAllStavki.Location = new System.Drawing.Point(6, 18);
			this.pnlAllStavki.Name = "pnlAllStavki";
			this.pnlAllStavki.Size = new System.Drawing.Size(878, 450);
			this.pnlAllStavki.TabIndex = 1;
			// 
			// m_lstStavki
			// 
			this.m_lstStavki.BackColor = System.Drawing.Color.Yellow;
            this.m_lstStavki.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSifra,
            this.colProizvodIme,
            this.colKolicina,
            this.colEdmerka,
            this.colCena,
            this.colCenaVkupno});
			this.m_lstStavki.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.m_lstStavki.FullRowSelect = true;
			this.m_lstStavki.GridLines = true;
			this.m_lstStavki.Location = new System.Drawing.Point(3, 3);
			this.m_lstStavki.MultiSelect = false;
			this.m_lstStavki.Name = "m_lstStavki";
			this.m_lstStavki.Size = new System.Drawing.Size(872, 444);
			this.m_lstStavki.TabIndex = 0;
			this.m_lstStavki.UseCompatibleStateImageBehavior = false;
			this.m_lstStavki.View = System.Windows.Forms.View.Details;
			// 
			// colSifra
			// 
			this.colSifra.Text = "Шифра";
			this.colSifra.Width = 120;
			// 
			// colProizvodIme
			// 
			this.colProizvodIme.Text = "Име на производот";
			this.colProizvodIme.Width = 300;
			// 
			// colKolicina
			// 
			this.colKolicina.Text = "Количина";
			this.colKolicina.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colKolicina.Width = 110;
			// 
			// colEdmerka
			// 
			this.colEdmerka.Text = "ЕМ";
			this.colEdmerka.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colEdmerka.Width = 50;
			// 
			// colCena
			// 
			this.colCena.Text = "Цена";
			this.colCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colCena.Width = 130;
			// 
			// colCenaVkupno
			// 
			this.colCenaVkupno.Text = "Вкупно";
			this.colCenaVkupno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colCenaVkupno.Width = 130;
			// 
			// pnlAllProizvodi
			// 
			this.pnlAllProizvodi.Location = new System.Drawing.Point(116, 16);
			this.pnlAllProizvodi.Name = "pnlAllProizvodi";
			this.pnlAllProizvodi.Size = new System.Drawing.Size(565, 541);
			this.pnlAllProizvodi.TabIndex = 22;
			// 
			// pnlVkupnaCena
			// 
			this.pnlVkupnaCena.Location = new System.Drawing.Point(9, 1);
			this.pnlVkupnaCena.Name = "pnlVkupnaCena";
			this.pnlVkupnaCena.Size = new System.Drawing.Size(878, 285);
			this.pnlVkupnaCena.TabIndex = 22;
			this.pnlVkupnaCena.Visible = false;
			// 
			// imageListIcons
			// 
			this.imageListIcons.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListIcons.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName(0, "Search 16x16x256.ico");
			this.imageListIcons.Images.SetKeyName(1, "Search 16x16x256.ico");
			// 
			// imageListBtnZnak
			// 
			this.imageListBtnZnak.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListBtnZnak.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListBtnZnak.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListBtnZnak.Images.SetKeyName(0, "oX_ plus.ico");
			this.imageListBtnZnak.Images.SetKeyName(1, "oX_ minus.ico");
			// 
			// ctrlProdazba
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlVkupnaCena);
			this.Controls.Add(this.pnlAllProizvodi);
			this.Controls.Add(this.grpBoxStavki);
			this.Controls.Add(this.grpBoxProizvod);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "ctrlProdazba";
			this.Size = new System.Drawing.Size(896, 568);
			this.grpBoxProizvod.ResumeLayout(false);
			this.grpBoxProizvod.PerformLayout();
			this.grpBoxStavki.ResumeLayout(false);
			this.pnlAllStavki.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
