using System;
using System.Windows.Forms;
using Qam_Headend_Interface;

/// <summary>
/// Stands in for the calling program: opens the dialog named by the argument and prints what it
/// hands back when it closes.
/// </summary>
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        string dialog = args.Length == 1 ? args[0] : "";
        Form form = dialog == "turksat" ? new turksatForm()
            : dialog == "hotbird" ? new hotbirdForm()
            : dialog == "pid" ? (Form)new pidForm()
            : null;
        if (form == null)
        {
            Console.Error.WriteLine("usage: Qam_Headend_Interface.Example.exe turksat|hotbird|pid");
            return 2;
        }
        Console.WriteLine("DialogResult: " + form.ShowDialog());
        if (form is pidForm)
        {
            Console.WriteLine("ReturnFlag1: " + ((pidForm)form).ReturnFlag1);
        }
        for (int i = 1; i <= (form is pidForm ? 17 : 8); i++)
        {
            Console.WriteLine("ReturnValue" + i + ": " + form.GetType().GetProperty("ReturnValue" + i).GetValue(form));
        }
        return 0;
    }
}
