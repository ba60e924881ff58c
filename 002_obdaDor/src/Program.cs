using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using obdaDor.Reports;
using obdaDor.Utils;

namespace obdaDor
{
    /// <summary>
    /// Start programa.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// obdaDor.exe REPORT USER CONNECTION LANGUAGE [EXPORTTYPE EXPORTPATH [TRANSLATIONNAME]] (redoslijed konstruktora ReportSettings).
        /// Uz tip exporta različit od None report se izvozi u EXPORTPATH bez prozora, inače se prikazuje u MainForm.
        /// </summary>
        /// <param name="args">Argumenti.</param>
        /// <returns>0 ako je uspjelo.</returns>
        [STAThread]
        public static int Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
            Application.EnableVisualStyles();

            if (args.Length < 4)
            {
                Console.Error.WriteLine("obdaDor.exe REPORT USER CONNECTION LANGUAGE [EXPORTTYPE EXPORTPATH [TRANSLATIONNAME]]");
                return 1;
            }

            ReportSettings lSettings = new ReportSettings(args[0], args[1].ToLong(), args[2], args[3].ToInt(1),
                args.Length > 4 ? (ExportType)Enum.Parse(typeof(ExportType), args[4], true) : ExportType.None,
                args.Length > 5 ? args[5] : "", args.Length > 6 ? args[6] : "");

            RptMain lReport = ReportUtil.GetReport(lSettings);
            if (lReport == null)
            {
                Console.Error.WriteLine("Nepoznat report: " + lSettings.Name);
                if (lSettings.ExportMode == ExportType.None) MessageBox.Show("Nepoznat report: " + lSettings.Name);
                return 2;
            }

            if (lSettings.ExportMode == ExportType.None)
            {
                lReport.Dispose();
                Application.Run(new MainForm(lSettings));
                return 0;
            }

            lReport.Run();
            MainForm.Export(lSettings.ExportMode, lSettings.ExportPath, lReport.Document);
            return File.Exists(lSettings.ExportPath) ? 0 : 3;
        }
    }
}
