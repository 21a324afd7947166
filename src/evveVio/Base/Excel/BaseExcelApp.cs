/*
 * Wraps a hidden Excel instance, driven through COM interop, that opens one workbook and prints,
 * previews, saves and switches its sheets. A subclass sets m_BaseExcelDocument, and optionally
 * m_Password, before Start, which fills appExcel, workBook and sheet; the other methods use those
 * fields. Stop closes the workbook without saving and quits Excel, while Dispose and the finalizer
 * only quit it. Each teardown forces a garbage collection to release the COM wrappers.
 */
using System;
using System.IO;
using System.Reflection;
using Excel;
using Workbook = Excel.Workbook;


using System.Windows.Forms;

namespace evveVio.Base.Excel
{
    public class BaseExcelApp : IDisposable
    {
        protected ApplicationClass	appExcel;
		protected Workbook		workBook;
		protected Worksheet			sheet;

        protected Range iRange;

		protected string m_BaseExcelDocument;
		protected string m_Password;

		public BaseExcelApp()
		{
			m_BaseExcelDocument = String.Empty;
			m_Password = String.Empty;
		}

		/// <summary>
		/// If Dispose or Stop already ran, appExcel is null and only the clearing and collection
		/// remain.
		/// </summary>
		~BaseExcelApp()
		{
			if (appExcel != null)
				appExcel.Quit();
			appExcel = null;
			workBook = null;
			sheet = null;

			iRange = null;


			System.GC.WaitForPendingFinalizers();
			System.GC.Collect();
		}

        public void Dispose()
        {
            if (appExcel != null)
                appExcel.Quit();
            appExcel = null;

            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }

        /// <summary>
        /// Start a base excel application
        /// Overrides in clients when define your excel application
        /// </summary>
        public virtual void Start()
		{
			// The file check runs before Excel is launched, so a missing document throws
			// IOException without starting an Excel process.
			if(!File.Exists(m_BaseExcelDocument))
				throw new IOException("BaseExcelDocument:" + m_BaseExcelDocument + " could not be found!");

			try
			{
				appExcel		= new ApplicationClass();
				// Hidden, with screen updating and alerts off, so opening and the later Close and
				// Quit run without showing Excel or prompting the user.
				appExcel.Visible	= false;
				appExcel.ScreenUpdating = false;
				appExcel.DisplayAlerts  = false;
                workBook = appExcel.Workbooks.Open(m_BaseExcelDocument, 0, false, 5, m_Password, "", false, XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                sheet = (Worksheet)workBook.ActiveSheet;
			}
			catch(Exception err)
			{
				throw err;
			}
		}
		/// <summary>
		/// Start a base excel application with password
		/// Overrides in clients when define your excel application
		/// </summary>
		/// <param name="Password"></param>
		public virtual void Start(string Password)
		{
			// The password stays in the field, so a later Start() without arguments reuses it.
			m_Password = Password;
			Start();
		}

        public virtual void SaveToFile(string fileName)
        {
            workBook.SaveCopyAs(fileName);
        }

        public virtual void Save()
        {
            workBook.Save();
        }

        /// <summary>
		/// Stop all excel aplication process
		/// </summary>
		public virtual void Stop()
		{
			iRange = null;
			sheet = null;

			// References are dropped and the workbook is closed with SaveChanges false before
			// Quit, so unsaved edits are discarded; call Save or SaveToFile first to keep them.
			if (workBook != null)
				workBook.Close(false, "", null);
			workBook		= null;
			if (appExcel != null)
				appExcel.Quit();
			appExcel		= null;

			System.GC.WaitForPendingFinalizers();
			System.GC.Collect();
		}



		protected virtual void PrintSheet(Worksheet iWorksheet, bool withPreview)
		{
			if (iWorksheet != null)
			{
				// PrintOut gets From 1, To 1 and Copies 1, so only the first page of the sheet
				// prints, once.
				iWorksheet.PrintOut(1, 1, 1, withPreview, System.Type.Missing, System.Type.Missing, System.Type.Missing,System.Type.Missing);
			}
		}

		protected virtual void PrintPreviewSheet(Worksheet iWorksheet)
		{
			if (iWorksheet != null)
			{
				iWorksheet.PrintPreview(false);
			}
		}

		/// <summary>
		/// Print the current worksheet selected in the active WorkBook with/without preview
		/// </summary>
		/// <param name="withPreview"></param>
		public virtual void Print(bool withPreview)
		{
			// Excel is shown only when a preview is wanted and hidden again afterwards, even when
			// sheet is null.
			appExcel.Visible = withPreview;
			if (sheet != null)
			{
				PrintSheet(sheet, withPreview);
			}
			appExcel.Visible = false;
		}

		/// <summary>
		/// Print all worksheets in the current active WorkBook with/without preview
		/// </summary>
		/// <param name="withPreviw"></param>
		public virtual void PrintAll(bool withPreviw)
		{
			appExcel.Visible = withPreviw;

			if (workBook != null)
			{
				foreach (Worksheet iWorkSheet in workBook.Worksheets)
				{
					// A failure on one sheet is swallowed so the loop moves on to the next.
					try
					{
						PrintSheet(iWorkSheet, withPreviw);
					}
					catch
					{ }
				}
			}
			appExcel.Visible = false;
		}

		/// <summary>
		/// Print priview for the active worksheet
		/// </summary>
		public virtual void PrintPreview()
		{
			if (sheet != null)
			{
				appExcel.Visible = true;
				PrintPreviewSheet(sheet);
				appExcel.Visible = false;
			}
		}



		/// <summary>
		/// Print priview for all worksheets
		/// </summary>
		public virtual void PrintPreviewAll()
		{
			if (appExcel != null)
			{
				appExcel.Visible = true;
			}
			if (workBook != null)
			{
				foreach (Worksheet iWorkSheet in workBook.Worksheets)
				{
					try
					{
						PrintPreviewSheet(iWorkSheet);
					}
					catch(Exception)
					{ }
				}
			}
			if (appExcel != null)
			{
				appExcel.Visible = false;
			}
		}

		/// <summary>
		/// CahngeActivSheet metoda
		/// </summary>
		/// <param name="index">index to Excel sheet</param>
		public virtual Worksheet CahngeActivSheet(int index)
		{
            Worksheet worksheet = null;

            if (workBook == null)
                throw new Exception("WorkBook object is null!");

            // Indexes are 1-based as in Excel: with three sheets, 1 to 3 are accepted and 0 or 4
            // throw.
            if (index > workBook.Sheets.Count || index < 1)
                throw new Exception("Invalid index!");

            worksheet = (Worksheet)workBook.Sheets[index];
            sheet = worksheet;
            return worksheet;
        }

		/// <summary>
		/// CahngeActivSheet metoda
		/// </summary>
		/// <param name="sheetName">Excel worksheet name</param>
		public virtual Worksheet CahngeActivSheet(string sheetName)
		{
			Worksheet worksheet=null;

			if (workBook == null)
				throw new Exception("WorkBook object is null!");

			foreach (Worksheet iWorkSheet in workBook.Sheets)
			{
				// Comparison is exact and case-sensitive; the first sheet with a matching name
				// wins.
				if (iWorkSheet.Name == sheetName)
				{
					worksheet = iWorkSheet;
					break;
				}
			}

			if (worksheet == null)
				throw new Exception(string.Format("Sheet with name: {0} , could not be found!",sheetName));

			sheet = worksheet;
			return worksheet;
		}


	}
}
