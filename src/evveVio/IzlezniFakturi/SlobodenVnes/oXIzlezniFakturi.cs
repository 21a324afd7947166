/*
 * Implements a menu command that loads its icon from an embedded resource when constructed and,
 * when executed, builds an Accounting.frmIzleznaFaktura with true and calls frmIzleznaFakturaShow,
 * reporting any exception in an error box.
 */
using System;
using evveVio.Base;
using System.Windows.Forms;
using System.Drawing;

namespace evveVio.IzlezniFakturi.SlobodenVnes
{
    public class oXIzlezniFakturi : IMenuCommand
    {
      
        private Image m_Icon;
        private String text = String.Empty;


        public oXIzlezniFakturi()
        {
            // The image is fetched once here, using this type to locate the resource; the Icon
            // property returns this cached value.
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.IzlezniFakturi.SlobodenVnes.slobodenvnes.png");
        }

        public string ID
        {
            // Menu identifier for this entry.
            get { return "pr07p01"; }
        }

        public string STR_ID
        {
            get { return "STR_IZLEZNA_FAKTURA_SV"; }
        }

        public void Execude()
        {
            try
            {
                // Exceptions from building or showing the form are caught below and shown as a
                // message instead of propagating to the caller.
                new Accounting.frmIzleznaFaktura(true).frmIzleznaFakturaShow();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get
            {
                // Text starts empty and only holds what a caller sets; nothing here fills it from
                // STR_ID.
                return text;
            }

            set
            {
                text = value;
            }
        }
    }
}
