/*
 * Writes outgoing invoices into a per-year Excel workbook, one row per invoice from row 6 down.
 * The constructor builds the workbook path from the EXCELPATH setting or the program folder, plus
 * the work year read from Database.xml. A caller first hands over the invoice with
 * AddFakturaToExcel, then FindNextFreeRow picks a row, then ExportToExcel fills columns 1 to 8 and
 * their cell comments. FindNextFreeRow and ExportToExcel share the editing flag, which marks a row
 * that already holds this invoice. DeleteExcelRow removes an invoice's row by document ID.
 */
#region uses

using Accounting;
using ZalmeDor.LicenseManager;
using evveVio.Base;
using evveVio.Base.Excel;
using evveVio.Common;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using Excel;
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.IO;
#endregion

namespace evveVio.IzlezniFakturi
{
    public class CIzleznaFakturaExcel : BaseExcelApp
    {
        bool m_IsLicenced;
        CIzleznaFaktura m_izleznaFaktura;
        CDBUplataFakturi m_dbUplatiFaktura;
        /// <summary>
        /// Set by FindNextFreeRow when the chosen row already holds this invoice's ID.
        /// ExportToExcel then deletes old cell comments before adding new ones, and clears the flag
        /// again.
        /// </summary>
        bool m_editiranje;
        /// <summary>
        /// Filled by ConfigStatus from EXCELPATH; left empty, the workbook goes in the program
        /// folder.
        /// </summary>
        string m_file = "";
        

        public CIzleznaFakturaExcel()
        {
            // Must run before m_file is read on the next lines.
            ConfigStatus();
            string fileToOpen = Application.StartupPath + @"\FAK";
            
            string config = m_file;
            string path = "";

            if (config != "")
            {
                FileInfo fi = new FileInfo(config);
                path = fi.FullName;
                // "FAK" is appended to the text, not joined as a folder. So EXCELPATH "D:\Books\"
                // gives "D:\Books\FAK" plus the year plus ".xls", while "D:\Books" gives
                // "D:\BooksFAK..." in D:\.
                path = path + "FAK";
                
                
                // GetWorkYear returns an empty string on any failure, which leaves the name as
                // "FAK.xls".
                m_BaseExcelDocument = path + GetWorkYear() + ".xls";
            }
            else
            {
                m_BaseExcelDocument = Application.StartupPath + @"\FAK" + GetWorkYear() + ".xls";
            }

            m_dbUplatiFaktura = new CDBUplataFakturi();
            m_izleznaFaktura = null;
            m_editiranje = false;
            // This flag also gates ExportToExcel and DeleteExcelRow; unlicensed, both do nothing.
            m_IsLicenced = LicenseCheker.isLicenseEx();
            if (m_IsLicenced)
            {
                // The workbook for a new year is created by copying the FAK.xls template from the
                // program folder to the workbook path above, and only when licensed.
                if (!File.Exists(m_BaseExcelDocument))
                {
                    File.Copy(fileToOpen + ".xls", m_BaseExcelDocument);
                }
            }

        }

        private void ConfigStatus()
        {
            // The config service is fetched from the program's service container; without it,
            // construction fails with an exception.
            IConfigFunction iConfigFunction = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));

            if (iConfigFunction == null)
            {
                throw new Exception("iConfigFunctions");
            }

            IConfigObject iConfigObject = null;
            iConfigObject = iConfigFunction.GetConfig("EXCELPATH");
            if (iConfigObject.Vrednost != "")
            {
                // The value is trimmed and its backslashes are swapped for the platform's
                // directory separator.
                m_file = iConfigObject.Vrednost.Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
        }


        /// <summary>
        /// Only a root element named Connection is searched, since document.ChildNodes holds
        /// top-level nodes only. If several WorkYear children exist, the last one with content
        /// wins. A missing file or bad XML is swallowed and yields an empty string.
        /// </summary>
        public static string GetWorkYear()
        {
            string result = string.Empty;
            try
            {
                string path = Application.StartupPath + "\\Database.xml";

                XmlDocument document = new XmlDocument();
                document.Load(path);

                foreach (XmlNode item in document.ChildNodes)
                {
                    if (item.Name == "Connection")
                    {
                        foreach (XmlNode componentNode in item.ChildNodes)
                        {
                            if (componentNode.FirstChild != null)
                            {
                                switch (componentNode.Name)
                                {

                                    case "WorkYear":
                                        result = componentNode.FirstChild.InnerText.Trim();
                                        break;
                                    default:
                                        break;

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Only a reference is stored. It must be set before FindNextFreeRow, PostoiFaktura or
        /// ExportToExcel, because all three read its fields.
        /// </summary>
        public void AddFakturaToExcel(CIzleznaFaktura izleznaFaktura)
        {
            m_izleznaFaktura = izleznaFaktura;
        }


        /// <summary>
        /// Returns the first row from 6 to 6500 that is empty in columns 1 to 3 or holds this
        /// invoice's DocumentID, and 0 if neither is found. For example, rows 6 and 7 hold other
        /// IDs and row 8 holds this one: it returns 8 and sets the editing flag. The scan stops at
        /// the first empty row, so a matching row below a gap is not seen.
        /// </summary>
        public int FindNextFreeRow()
        {
            int nextRow = 0;
            for (int row = 6; row <= 6500; row++)
            {
                if (FreeRow(row))
                {
                    nextRow = row;
                    break;
                }
                else
                {
                    if (PostoiFaktura(row))
                    {
                        m_editiranje = true;
                        nextRow = row;
                        break;
                    }
                }
            }
            return nextRow;
        }


        /// <summary>
        /// A row is free only when columns 1, 2 and 3 are all empty; the first filled one ends the
        /// check.
        /// </summary>
        public bool FreeRow(int row)
        {
            bool IsFree = false;
            ExcelCell cell = new ExcelCell(row, 1);
            ExcelCell cel2 = new ExcelCell(row, 2);
            ExcelCell cell3 = new ExcelCell(row, 3);
            iRange = sheet.get_Range(cell.Cell, cell.Cell);
            if (iRange.Value2 == null)
            {
                iRange = sheet.get_Range(cel2.Cell, cel2.Cell);
                if (iRange.Value2 == null)
                {
                    iRange = sheet.get_Range(cell3.Cell, cell3.Cell);
                    if (iRange.Value2 == null)
                    {
                        IsFree = true;
                    }
                }
            }
            return IsFree;
        }


        public bool PostoiFaktura(int row)
        {
            bool postoi = false;
            ExcelCell cell = new ExcelCell(row, 1);
            iRange = sheet.get_Range(cell.Cell, cell.Cell);
            // FindNextFreeRow only calls this after FreeRow returned false, but a row with only
            // column 2 or 3 filled still reaches this line with an empty column 1.
            if (iRange.Value2 != null && iRange.Value2.ToString().Trim() == m_izleznaFaktura.DocumentID.ToString().Trim())
            {
                postoi = true;
            }
            return postoi;
        }


        /// <summary>
        /// Column order is document ID, date, number, partner name, partner place, amount,
        /// payments, intermediary. Every write goes through the shared iRange field.
        /// </summary>
        public void ExportToExcel(int row)
        {
            if (m_IsLicenced)
            {
                ExcelCell cellDocID = new ExcelCell(row, 1);
                ExcelCell cellDatum = new ExcelCell(row, 2);
                ExcelCell cellBroj = new ExcelCell(row, 3);
                ExcelCell cellFirmaIme = new ExcelCell(row, 4);
                ExcelCell cellFirmaMesto = new ExcelCell(row, 5);
                ExcelCell cellIznos = new ExcelCell(row, 6);
                ExcelCell cellUplati = new ExcelCell(row, 7);
                ExcelCell cellPosrednik = new ExcelCell(row, 8);
                ExcelCell cellProceFaktura = new ExcelCell(row, 9);


                iRange = sheet.get_Range(cellDocID.Cell, cellDocID.Cell);
                iRange.Value2 = m_izleznaFaktura.DocumentID.ToString().Trim();

                iRange = sheet.get_Range(cellDatum.Cell, cellDatum.Cell);
                // The date is written as short-date text in the current culture, not as an Excel
                // date value.
                iRange.Value2 = m_izleznaFaktura.Datum.ToShortDateString().Trim();

                iRange = sheet.get_Range(cellBroj.Cell, cellBroj.Cell);
                iRange.Value2 = m_izleznaFaktura.Broj.Trim();
                if (m_editiranje)
                {
                    // Excel's AddComment fails on a cell that already has a comment, so an edited
                    // row's comment is removed first.
                    iRange.Comment.Delete();
                }
                iRange.AddComment("i-ca " + m_izleznaFaktura.IspratnicaBroj.Trim());

                CVratiFirma firma = new CVratiFirma();
                CKomintent komintent = firma.FindFirmaGeneralii(m_izleznaFaktura.FirmaSifra.Trim());
                // With no partner found, or an empty Firma, columns 4 and 5 keep whatever they
                // held before.
                if ((komintent != null) && (komintent.Firma != ""))
                {
                    iRange = sheet. get_Range(cellFirmaIme.Cell, cellFirmaIme.Cell);
                    iRange.Value2 = komintent.Ime.Trim();

                    iRange = sheet.get_Range(cellFirmaMesto.Cell, cellFirmaMesto.Cell);
                    iRange.Value2 = komintent.Mesto.Trim();
                }
               
                iRange = sheet.get_Range(cellIznos.Cell, cellIznos.Cell);
                iRange.Value2 = m_izleznaFaktura.Iznos;
                if (m_editiranje)
                {
                    iRange.Comment.Delete();
                }


                string comm = "";
                foreach (CStavka stavka in m_izleznaFaktura.Stavki)
                {
                    // Each item adds one line of the form "name = quantity * price". For example,
                    // item Oil with quantity 3 and CenaSoRabat 12.5 gives "Oil = 3 * 12.50", using
                    // the current culture's decimal separator.
                    comm = comm + stavka.Proizvod.ProizvodIme.Trim() + " = " + stavka.Kolicina.ToString().Trim() + " * " + System.Convert.ToString(String.Format("{0:f2}", stavka.CenaSoRabat)) + "\n";
                }


                iRange.AddComment(comm);

                // Payments for the document are summed into column 7, and each one is listed as
                // "date - amount" in its comment. No payments gives 0 and an empty comment.
                ArrayList arr = m_dbUplatiFaktura.ReturnAllUplatiFakturi(m_izleznaFaktura.DocumentID);
                float suma = 0;
                string detali = string.Empty;
                foreach (CUplataFakturi uplati in arr)
                {
                    suma += uplati.Iznos;
                    detali = detali + System.Convert.ToString(uplati.Datum.ToShortDateString()) + " - " + System.Convert.ToString(String.Format("{0:f2}", uplati.Iznos)) + "\n";
                }

                iRange = sheet.get_Range(cellUplati.Cell, cellUplati.Cell);
                iRange.Value2 = suma;
                if (m_editiranje)
                {
                    iRange.Comment.Delete();
                }

                iRange.AddComment(detali);
                // Cleared here, so a later export skipped by FindNextFreeRow treats its row as
                // new. Only an edited cell's comments are deleted.
                m_editiranje = false;

                // Column 8 is written only when the intermediary code matches a partner with a
                // non-empty Firma.
                CKomintent posrednik = firma.FindFirmaGeneralii(m_izleznaFaktura.Posrednik.Trim());
                if ((posrednik != null) && (posrednik.Firma != ""))
                {
                    iRange = sheet.get_Range(cellPosrednik.Cell, cellPosrednik.Cell);
                    iRange.Value2 = posrednik.Ime.Trim();
                    
                }
            }

        }


        /// <summary>
        /// Deletes the first row from 6 to 6500 whose column 1 equals docID, shifting the rows
        /// below it up. The scan ends at the first row empty in columns 1 to 3. A row whose column
        /// 1 is empty but whose column 2 or 3 is filled is passed over.
        /// </summary>
        public void DeleteExcelRow(int docID)
        {
            if (m_IsLicenced)
            {
                for (int i = 6; i <= 6500; i++)
                {
                    ExcelCell cellDocID = new ExcelCell(i, 1);

                    iRange = sheet.get_Range(cellDocID.Cell, cellDocID.Cell);
                    if (iRange.Value2 != null)
                    {
                        if (iRange.Value2.ToString().Trim() == docID.ToString().Trim())
                        {
                            iRange.EntireRow.Delete(XlDeleteShiftDirection.xlShiftUp);
                            break;
                        }
                    }
                    else
                    {
                        if (FreeRow(i))
                        {
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Setting this after construction changes what ExportToExcel and DeleteExcelRow do. The
        /// template copy happens only in the constructor.
        /// </summary>
        public bool IsLicenced
        {
            get { return m_IsLicenced; }
            set { m_IsLicenced = value; }
        }
    }
}
