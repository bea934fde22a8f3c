using System;

class ClsExcel
{
    // BİLGİSAYARDA EXCEL KURULU MU?
    public static bool Kurulu()
    {
        // Only the ProgID registration is checked; Excel is not started.
        Type Tip;
        try { Tip = Type.GetTypeFromProgID("Excel.Application"); }
        // Mono has no COM: there the interop's Application type is looked for instead.
        catch (NotImplementedException) { Tip = Type.GetType("Microsoft.Office.Interop.Excel.Application, Microsoft.Office.Interop.Excel"); }
        return Tip != null;
    }
}
