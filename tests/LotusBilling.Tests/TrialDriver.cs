using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LotusBilling.Tests
{
    /// <summary>
    /// The test assembly's own entry: "expired <hidden file>" starts Program.Main with that trial
    /// file and presses Exit in the licence dialog. The process ends with 0 when the program
    /// ends there, with ReachedLogin when the login screen opens instead.
    /// </summary>
    public static class TrialDriver
    {
        public const int ExitedInTrial = 0, ReachedLogin = 3, Returned = 4;

        public static int Main(string[] args)
        {
            Lotus.Data.Global_Data.HideFileName = args[1];
            Ui.Run(StartupTests.RunMain, form =>
            {
                if (form is ZalreTro.TORVEZA_CommanForms.FrmLogin) Environment.Exit(ReachedLogin);
                if (form.Text.EndsWith(" - Licence"))
                    return Ui.All(form).OfType<Button>().Single(b => b.Text == "&Trial").Enabled ? "Trial" : "Exit";
                return Ui.MessageText(form) != null ? "OK" : null;
            });
            return Returned;
        }
    }
}
