using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The parts share process-wide singletons (DBAdapter, TM, the open document) and WinForms state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SWX.Tests
{
    /// <summary>
    /// The program reads its string resources from Resources/ and the report's table styles from DBase/
    /// in the program folder (Application.StartupPath); under the test host that is the host's folder,
    /// so the files the build ships next to the exe are put there once.
    /// </summary>
    public static class ProgramFolder
    {
        /// <summary>
        /// The build output the tests run from. xunit.runner.json keeps the tests in the host's own
        /// domain: unloading a second domain with live WinForms windows can crash Mono at the end.
        /// </summary>
        public static readonly string Bin = Path.GetDirectoryName(typeof(ProgramFolder).Assembly.Location);

        public static void Ensure()
        {
            foreach (string folder in new[] { "Resources", "DBase" })
            {
                string from = Path.Combine(Bin, folder);
                string to = Path.Combine(Application.StartupPath, folder);
                if (from == to)
                {
                    return;
                }
                Directory.CreateDirectory(to);
                foreach (string file in Directory.GetFiles(from))
                {
                    string target = Path.Combine(to, Path.GetFileName(file));
                    if (!File.Exists(target) || new FileInfo(target).Length != new FileInfo(file).Length)
                    {
                        File.Copy(file, target, true);
                    }
                }
            }
        }
    }
}
