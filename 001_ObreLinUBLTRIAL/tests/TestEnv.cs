/*
 * Provides shared helpers: paths to the sample invoice and the UBL Invoice schema, a fresh
 * temporary folder per call, and RunMain, which runs Program.Main with console output captured and
 * standard input fed from a string.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObreLin.Tests
{
    /// <summary>
    /// Paths and a run of ObreLin's Main with captured console.
    /// </summary>
    internal static class TestEnv
    {
        /// <summary>Folder of Enterprise.sln, found by walking up from the test assembly (its CodeBase: the runner may shadow-copy it).</summary>
        public static string RepoRoot { get; } = FindRepoRoot();

        public static string SampleInvoice => Path.Combine(RepoRoot, "001_ObreLinUBLTRIAL", "tests", "Samples", "invoice.xml");

        /// <summary>
        /// The schema sits in a shared folder beside the repository root; GetFullPath resolves the
        /// ".." into a plain path.
        /// </summary>
        public static string UblInvoiceXsd => Path.GetFullPath(Path.Combine(RepoRoot, "..", "shared", "ubl-2.1", "xsd", "maindoc", "UBL-Invoice-2.1.xsd"));

        public static void SetCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("hr-HR");
        }

        public static string NewTempDir()
        {
            // A GUID in N format gives every call its own folder, so tests never see each other's
            // files.
            string dir = Path.Combine(Path.GetTempPath(), "ObreLinTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static int RunMain(out string pOutput, string pStdIn, params string[] pArgs)
        {
            TextWriter oldOut = Console.Out;
            TextReader oldIn = Console.In;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                // A null pStdIn becomes an empty reader, so any read by Main reaches end of input
                // instead of waiting on the real console.
                Console.SetIn(new StringReader(pStdIn ?? ""));
                return Program.Main(pArgs);
            }
            finally
            {
                // Restoring in finally keeps a throwing Main from leaving the console redirected;
                // pOutput then takes everything printed while Main ran.
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
                pOutput = output.ToString();
            }
        }

        private static string FindRepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(TestEnv).Assembly.CodeBase).LocalPath));
            // Climbs one parent at a time until a folder holds Enterprise.sln; passing the drive
            // root leaves dir null, and the method then throws.
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Enterprise.sln")))
            {
                dir = dir.Parent;
            }
            return dir?.FullName ?? throw new InvalidOperationException("Enterprise.sln not found above the test assembly");
        }
    }
}
