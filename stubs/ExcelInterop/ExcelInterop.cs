// Stand-in for Microsoft.Office.Interop.Excel (the Excel interop assembly, which no package
// registry serves). It declares only the members ExcelWriterReader calls, so that the program
// compiles and loads; Excel itself is a host program that cannot run here (no COM under Mono),
// so ExcelWriterReader.Open fails and Form_Excel reports that Excel was not found.
namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        object ActiveWorkbook { get; }
        Range ActiveCell { get; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public interface Workbooks
    {
        int Count { get; }
        Workbook Add(object Template = null);
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad);
    }

    public interface Workbook
    {
        Sheets Sheets { get; }
        object ActiveSheet { get; }
    }

    public interface Sheets
    {
    }

    public interface Worksheet
    {
        Range Cells { get; }
    }

    public interface Range
    {
        int Row { get; }
        int Column { get; }
        object this[object RowIndex, object ColumnIndex] { get; set; }
    }
}
