using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// Pole za broevi: prima samo cifri, eden decimalen znak (tochka ili zapirka, se zapishuva
    /// decimalniot znak na kulturata) i minus na pochetokot koga AllowNegative e vkluchen.
    /// NumericPrecision e vkupniot broj cifri, a decimalite se NumericScaleOnFocus dodeka se pishuva
    /// i NumericScaleOnLostFocus po izlezot od poleto, koga brojot se zaokruzhuva i formatira.
    /// Nula koga ZeroIsValid e iskluchen se oznachuva so boja kako nevaliden vnes.
    /// </summary>
    public class txtNumericControl : TextBox
    {
        #region PRIVATE VARIABLES
        private int m_NumericPrecision = 13;
        private int m_NumericScaleOnFocus = 2;
        private int m_NumericScaleOnLostFocus = 2;
        private bool m_AllowNegative;
        private bool m_ZeroIsValid = true;
        #endregion

        public txtNumericControl()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        #region PROPERTIES
        public int NumericPrecision
        {
            get { return m_NumericPrecision; }
            set { m_NumericPrecision = value; }
        }

        public int NumericScaleOnFocus
        {
            get { return m_NumericScaleOnFocus; }
            set { m_NumericScaleOnFocus = value; }
        }

        public int NumericScaleOnLostFocus
        {
            get { return m_NumericScaleOnLostFocus; }
            set { m_NumericScaleOnLostFocus = value; }
        }

        public bool AllowNegative
        {
            get { return m_AllowNegative; }
            set { m_AllowNegative = value; }
        }

        public bool ZeroIsValid
        {
            get { return m_ZeroIsValid; }
            set { m_ZeroIsValid = value; }
        }

        /// <summary>
        /// Vrednosta na tekstot; tekst shto ne e broj vrakja 0.
        /// </summary>
        public decimal NumericValue
        {
            get
            {
                decimal vrednost;
                if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out vrednost))
                    return vrednost;
                return 0;
            }
            set { Formatiraj(value, Focused ? m_NumericScaleOnFocus : m_NumericScaleOnLostFocus); }
        }
        #endregion

        #region PRIVATE FUNCTION
        private void Formatiraj(decimal vrednost, int decimali)
        {
            Text = Math.Round(vrednost, decimali).ToString("F" + decimali, CultureInfo.CurrentCulture);
            BackColor = (vrednost == 0 && !m_ZeroIsValid) ? Color.MistyRose : SystemColors.Window;
        }

        /// <summary>
        /// Dali tekstot e pochetok na dozvolen broj: znak samo ako e dozvolen, najmnogu
        /// NumericScaleOnFocus decimali i NumericPrecision cifri vkupno.
        /// </summary>
        private bool Dozvolen(string tekst)
        {
            string decZnak = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (tekst.StartsWith("-"))
            {
                if (!m_AllowNegative)
                    return false;
                tekst = tekst.Substring(1);
            }
            string[] delovi = tekst.Split(new string[] { decZnak }, StringSplitOptions.None);
            if (delovi.Length > 2 || (delovi.Length == 2 && m_NumericScaleOnFocus == 0))
                return false;
            int cifri = 0;
            foreach (string del in delovi)
            {
                foreach (char c in del)
                    if (!char.IsDigit(c))
                        return false;
                cifri += del.Length;
            }
            if (delovi.Length == 2 && delovi[1].Length > m_NumericScaleOnFocus)
                return false;
            return delovi[0].Length <= m_NumericPrecision - m_NumericScaleOnFocus && cifri <= m_NumericPrecision;
        }
        #endregion

        #region EVENTS
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
                return;
            string vnes = e.KeyChar.ToString();
            if (e.KeyChar == '.' || e.KeyChar == ',')
                vnes = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string nov = Text.Substring(0, SelectionStart) + vnes + Text.Substring(SelectionStart + SelectionLength);
            e.Handled = true;
            if (Dozvolen(nov))
                SelectedText = vnes;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Formatiraj(NumericValue, m_NumericScaleOnFocus);
            SelectAll();
        }

        protected override void OnLeave(EventArgs e)
        {
            Formatiraj(NumericValue, m_NumericScaleOnLostFocus);
            base.OnLeave(e);
        }
        #endregion
    }
}
