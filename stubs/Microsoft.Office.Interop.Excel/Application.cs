// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel): Mono has no COM, so
// ClsExcel.Kurulu looks for this Application type where the ProgID can't be asked.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
    }
}
