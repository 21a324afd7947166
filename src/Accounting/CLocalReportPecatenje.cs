using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

namespace Accounting
{
    /// <summary>
    /// Pecatenje na LocalReport, koj samiot nema pecatenje: izveshtajot se iscrtuva vo EMF
    /// strani so goleminata i marginite na pageSettings, pa stranite se pecatat so PrintDocument
    /// na pecatacot od pageSettings.PrinterSettings (default pecatacot, ako ne e izbran drug),
    /// kako shto pecati frmPrintingLandscape.
    /// </summary>
    public static class CLocalReportPecatenje
    {
        public static void PrintToPrinter(this LocalReport report, short kopii, PageSettings pageSettings, bool prikaziDijalog)
        {
            // Goleminata i marginite se vo stotinki od inch; na legnata strana shirinata i visinata
            // si gi menuvaat mestata.
            int shirina = pageSettings.Landscape ? pageSettings.PaperSize.Height : pageSettings.PaperSize.Width;
            int visina = pageSettings.Landscape ? pageSettings.PaperSize.Width : pageSettings.PaperSize.Height;
            string deviceInfo = string.Format(CultureInfo.InvariantCulture,
                "<DeviceInfo><OutputFormat>EMF</OutputFormat><PageWidth>{0}in</PageWidth><PageHeight>{1}in</PageHeight>" +
                "<MarginTop>{2}in</MarginTop><MarginLeft>{3}in</MarginLeft><MarginRight>{4}in</MarginRight>" +
                "<MarginBottom>{5}in</MarginBottom></DeviceInfo>",
                shirina / 100.0, visina / 100.0, pageSettings.Margins.Top / 100.0, pageSettings.Margins.Left / 100.0,
                pageSettings.Margins.Right / 100.0, pageSettings.Margins.Bottom / 100.0);

            List<Stream> strani = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, (ime, ekstenzija, encoding, mimeType, willSeek) =>
            {
                Stream strana = new MemoryStream();
                strani.Add(strana);
                return strana;
            }, out warnings);

            PrintDocument dokument = new PrintDocument();
            dokument.PrinterSettings = pageSettings.PrinterSettings;
            dokument.DefaultPageSettings = pageSettings;
            dokument.PrinterSettings.Copies = kopii;
            dokument.PrintController = new StandardPrintController();

            if (prikaziDijalog)
            {
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = dokument;
                if (printDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            int tekovnaStrana = 0;
            dokument.BeginPrint += (sender, e) =>
            {
                tekovnaStrana = 0;
            };
            dokument.PrintPage += (sender, e) =>
            {
                Stream strana = strani[tekovnaStrana];
                strana.Position = 0;
                using (Metafile slika = new Metafile(strana))
                    e.Graphics.DrawImage(slika, e.PageBounds);
                tekovnaStrana++;
                e.HasMorePages = tekovnaStrana < strani.Count;
            };
            dokument.Print();
        }
    }
}
