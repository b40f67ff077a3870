/*
 * Four invoice report kinds numbered 1 to 4; zero names none.
 */
namespace rental.Report
{
    public enum ReportType
    {
        InvoiceGL=1,
        InvoiceTotalGrouping=2,
        InvoiceBalanceDetails=3,
        InvoiceOutstanding=4
    }
}
