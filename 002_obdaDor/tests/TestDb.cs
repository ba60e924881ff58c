using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

// obdaDor runs Windows Forms controls and one report engine per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obdaDor.Tests
{
    /// <summary>
    /// Shared test helper: a fresh SQLite database built from 002_obdaDor/db/*.sql (in name order) in a temp folder,
    /// the CONNECTION argument that reaches it through unixODBC, and runs of Program.Main against it.
    /// </summary>
    public sealed class TestDb : IDisposable
    {
        /// <summary>
        /// Builds the database; pExtraSql (optional) runs after the shipped files.
        /// </summary>
        public TestDb(string pExtraSql = "")
        {
            // The culture is fixed to hr-HR so that culture-dependent formatting matches the
            // Croatian strings the tests expect, on any machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
            // Each instance gets its own folder, so tests never share a database or export files.
            Folder = Path.Combine(Path.GetTempPath(), "obdaDorTest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            DbPath = Path.Combine(Folder, "obdaDor.db");
            // Files are sorted ordinally so they always run in the same name order. Each file gets
            // a newline so its last line is not joined to the next file's first line. pExtraSql
            // runs after all shipped data.
            Execute(string.Concat(Directory.GetFiles(Path.Combine(RepoRoot, "002_obdaDor", "db"), "*.sql").OrderBy(f => f, StringComparer.Ordinal).Select(f => File.ReadAllText(f) + "\n")) + pExtraSql);
        }

        /// <summary>
        /// The repository root (the folder holding Enterprise.sln), found from the test assembly's location.
        /// </summary>
        public static string RepoRoot
        {
            get
            {
                // CodeBase: the test runner may shadow-copy the assembly (Location is then a temp folder)
                string lStart = new Uri(typeof(TestDb).Assembly.CodeBase).LocalPath;
                string lDir = Path.GetDirectoryName(lStart);
                while (lDir != null && !File.Exists(Path.Combine(lDir, "Enterprise.sln"))) lDir = Path.GetDirectoryName(lDir);
                return lDir ?? throw new InvalidOperationException("Enterprise.sln not found above " + lStart);
            }
        }

        /// <summary>Temp folder holding the database and the export files.</summary>
        public string Folder { get; }

        /// <summary>Path of the SQLite database file.</summary>
        public string DbPath { get; }

        /// <summary>The CONNECTION argument of obdaDor.exe (ReportSettings flag 3: ODBC, driver SQLite3).</summary>
        public string Connection => "3::::::::::Driver=SQLite3;Database=" + DbPath;

        /// <summary>Runs SQL on the database through the sqlite3 binary (fails the test on an SQL error).</summary>
        public void Execute(string pSql)
        {
            string lFile = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".sql");
            // The file is written as UTF-8 without a byte order mark, so the SQL starts at the
            // file's first byte.
            File.WriteAllText(lFile, pSql, new UTF8Encoding(false));
            // -bail stops at the first error. Because Sqlite3 also returns the error stream, any
            // output fails the test, so shipped SQL must print nothing.
            Assert.Equal("", Sqlite3("-bail", DbPath, ".read '" + lFile + "'"));
            // The file is removed only on success; otherwise Dispose deletes it with the folder.
            File.Delete(lFile);
        }

        /// <summary>Runs a query through the sqlite3 binary; rows one a line, columns separated by '|'.</summary>
        public string Query(string pSql)
        {
            // The final newline is dropped so that a single value compares as plain text.
            return Sqlite3(DbPath, pSql).TrimEnd('\n');
        }

        /// <summary>Program.Main with the given arguments; returns its exit code.</summary>
        public int Main(params string[] pArgs)
        {
            return Program.Main(pArgs);
        }

        /// <summary>
        /// Runs "obdaDor.exe REPORT USER CONNECTION LANGUAGE TYPE PATH [TRANSLATIONNAME]" through Program.Main,
        /// checks exit code 0 and returns the export file's text (UTF-8).
        /// </summary>
        public string Export(string pReport, string pType = "Txt", int pLanguage = 1, long pUser = 1, string pTranslationName = null)
        {
            string lPath = ExportPath(pReport, pType);
            string[] lArgs = { pReport, pUser.ToString(), Connection, pLanguage.ToString(), pType, lPath };
            if (pTranslationName != null) lArgs = lArgs.Concat(new[] { pTranslationName }).ToArray();
            Assert.Equal(0, Program.Main(lArgs));
            return File.ReadAllText(lPath, Encoding.UTF8);
        }

        /// <summary>The file Export writes for a report and export type (in Folder).</summary>
        public string ExportPath(string pReport, string pType = "Txt")
        {
            // Excel maps to "xlsx", and every other type gives its lowercased name, so "Pdf" gives
            // "RptPaymentList.pdf".
            return Path.Combine(Folder, pReport + "." + (pType.Equals("Excel", StringComparison.OrdinalIgnoreCase) ? "xlsx" : pType.ToLowerInvariant()));
        }

        public void Dispose()
        {
            // A file still held open leaves the folder in temp rather than failing the test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        private static string Sqlite3(params string[] pArgs)
        {
            // Each argument is quoted and its inner quotes are escaped, so paths with spaces pass
            // as one argument.
            ProcessStartInfo lInfo = new ProcessStartInfo("sqlite3", string.Join(" ", pArgs.Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            using (Process lProcess = Process.Start(lInfo))
            {
                // Standard error is read asynchronously while standard output is read. Reading the
                // two streams one after the other can deadlock once the child fills the unread
                // pipe.
                System.Threading.Tasks.Task<string> lErr = lProcess.StandardError.ReadToEndAsync();
                string lOut = lProcess.StandardOutput.ReadToEnd();
                lProcess.WaitForExit();
                // Error text is appended to the output, so callers see any error as output.
                return lOut + lErr.Result;
            }
        }
    }
}
