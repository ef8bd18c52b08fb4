using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Versioning;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Utilities related to computing processes.
    /// </summary>
    public static class Computer
    {
        /// <summary>
        /// This process will be able to run just on the core processors chosen randomly
        /// from all the processor cores of the machine.
        /// </summary>
        /// <param name="dFraction">
        /// Must be a number between 0 and 1 (inclusive). The fraction of the cores of
        /// the machine that accessible to this process.
        /// </param>
		[SupportedOSPlatform("windows")]
		[SupportedOSPlatform("linux")]
		public static void SetProcessorAffinity(double dFraction)
        {
            // Convert.ToInt32 rounds halves to even. For example, 6 cores at 0.25 gives 1.5, which
            // rounds to 2, and 10 cores at 0.25 gives 2.5, which also rounds to 2.
            int iShifts = Convert.ToInt32(Environment.ProcessorCount * dFraction);
            var sequencesToSelect = DataProcessing.Extensions.Random(Enumerable.Range(0, Environment.ProcessorCount), iShifts);
            long lAffinity = 0;
            foreach (var bit in sequencesToSelect)
            {
                // Adding powers of two equals setting bits only while the indices are distinct;
                // cores 0 and 2 give 1 + 4 = 5.
                lAffinity += 1L << bit;
            }

            Process proc = Process.GetCurrentProcess();
            proc.ProcessorAffinity = (IntPtr)lAffinity;
        }
    }
}
