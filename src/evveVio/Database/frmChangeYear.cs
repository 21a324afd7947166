/*
 * Dialog for switching the working year. When it is created it reads Database.xml into m_xml, then
 * asks CFindAllDatabases for the server's database names. The handler keeps the names made of the
 * configured Database name followed only by digits, lists those digits as years and preselects the
 * current WorkYear. Confirming writes the chosen year back to Database.xml and raises
 * onChangeDatabase with true; cancelling raises it with false. Both then close the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using evveVio.Base;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Database
{
    /// <summary>
    /// Promena na rabotnata godina: gi nudi godinite za koi na serverot ima baza Database+godina,
    /// a potvrdeniot izbor go zapishuva vo Database.xml.
    /// </summary>
    public class frmChangeYear : Form
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// Backing delegate for the event, invoked directly by the two button handlers.
        /// </summary>
        private ChangeDatabaseEventHandler m_onChangeDatabase;
        private CGetAndSetXML m_GetAndSetXML = new CGetAndSetXML();
        private CXML m_xml;
        private ListBox lstGodini;
        private Button btnPromeni;
        private Button btnOtkazi;
        #endregion

        public event ChangeDatabaseEventHandler onChangeDatabase
        {
            add { m_onChangeDatabase += value; }
            remove { m_onChangeDatabase -= value; }
        }

        #region CTOR
        public frmChangeYear()
        {
            InitializeComponent();
            // m_xml must be loaded before FindDatabases, because the handler reads its Database
            // and WorkYear; a missing or unreadable Database.xml throws out of the constructor.
            m_xml = m_GetAndSetXML.GetFromXML();
            CFindAllDatabases findAllDatabases = new CFindAllDatabases();
            findAllDatabases.OnFindDatabases += new FindDatabaseEventHandler(findAllDatabases_OnFindDatabases);
            findAllDatabases.FindDatabases();
        }
        #endregion

        /// <summary>
        /// Double-clicking a year does the same as Promeni, and Enter and Escape map to Promeni and
        /// Otkazi.
        /// </summary>
        private void InitializeComponent()
        {
            lstGodini = new ListBox();
            btnPromeni = new Button();
            btnOtkazi = new Button();
            lstGodini.Name = "lstGodini";
            lstGodini.SetBounds(10, 10, 240, 160);
            lstGodini.DoubleClick += new EventHandler(btnPromeni_Click);
            btnPromeni.Name = "btnPromeni";
            btnPromeni.Text = Lang.GetString("btnPromeni");
            btnPromeni.SetBounds(10, 180, 115, 28);
            btnPromeni.Click += new EventHandler(btnPromeni_Click);
            btnOtkazi.Name = "btnOtkazi";
            btnOtkazi.Text = Lang.GetString("btnOtkazi");
            btnOtkazi.SetBounds(135, 180, 115, 28);
            btnOtkazi.Click += new EventHandler(btnOtkazi_Click);
            Controls.AddRange(new Control[] { lstGodini, btnPromeni, btnOtkazi });
            AcceptButton = btnPromeni;
            CancelButton = btnOtkazi;
            ClientSize = new Size(260, 218);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmChangeYear";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Lang.GetString("STR_PROMENAGODINA");
        }

        #region EVENTS
        /// <summary>
        /// Od site bazi na serverot gi zema samo onie na firmata: Database pa godina od samo cifri.
        /// </summary>
        private void findAllDatabases_OnFindDatabases(object sender, FindDatabaseEventArgs arg)
        {
            string firma = m_xml.Database.Trim();
            // Runs from 1 to DatabaseIndex inclusive, so DatabaseYear is read as 1-based, with
            // DatabaseIndex as the last filled slot.
            for (int i = 1; i <= arg.DatabaseIndex; i++)
            {
                string baza = arg.DatabaseYear[i];
                // The name must be longer than the prefix so the bare name with no year is
                // skipped, and the prefix match ignores case. Example: with Database "Firma", the
                // names "FIRMA2023" and "Firma" yield only "2023".
                if (baza.Length > firma.Length && baza.StartsWith(firma, StringComparison.OrdinalIgnoreCase))
                {
                    string godina = baza.Substring(firma.Length);
                    // Keeps only years made of digits; "Firma2023_old" leaves "2023_old" and is
                    // dropped.
                    if (godina.All(char.IsDigit))
                    {
                        lstGodini.Items.Add(godina);
                        // Compared exactly against the trimmed WorkYear, so the current year is
                        // selected when its database exists.
                        if (godina == m_xml.WorkYear.Trim())
                            lstGodini.SelectedItem = godina;
                    }
                }
            }
        }

        private void btnPromeni_Click(object sender, EventArgs e)
        {
            // With nothing selected it warns and keeps the dialog open.
            if (lstGodini.SelectedItem == null)
            {
                MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // WorkYear changes in memory first; if saving throws, m_xml keeps the new year,
                // but the file and the subscribers are not updated and the form stays open.
                m_xml.WorkYear = (string)lstGodini.SelectedItem;
                m_GetAndSetXML.SetToXML(m_xml);
                if (m_onChangeDatabase != null)
                    m_onChangeDatabase(this, new ChangeDatabaseEventArgs(true));
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            // Cancel still raises the event, with false, before closing.
            if (m_onChangeDatabase != null)
                m_onChangeDatabase(this, new ChangeDatabaseEventArgs(false));
            Close();
        }
        #endregion
    }
}
