/*
 * Contract that supplies article details and barcodes by article id, and saves, lists and removes
 * PrintLabel records.
 */
using SelroTro.PriroDor.Printer.Models;
using System.Collections.Generic;

namespace SelroTro.PriroDor.Printer.Services
{
  public interface IPrinterHandlerSource
  {
    PrintArticleDAO GetArticleDetails(int articleId);
    List<BarcodeResult> GetBarcodesFromDB(IEnumerable<int> articleIds);
    void SaveLabelForFuturePrint(PrintLabel pl);
    List<PrintLabelView> GetAllLabelsForPrint();
    void RemovePrintedLabels(PrintLabel pl);
  }
}
