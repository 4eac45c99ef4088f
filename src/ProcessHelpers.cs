/*
 * Lists top-level windows of valid processes, skips processes whose name contains an ignored
 * substring, and keeps one window per process id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Snoop;

using Dalrovio.Core;

namespace Dalrovio.UI
{
    public static class ProcessHelpers
    {
        public static IList<WindowInfo> GetRunningWpfWindows() 
        {
            return NativeMethods.ToplevelWindows.Select((ptr) => new WindowInfo(ptr)).Where(
                    (wi) => wi.IsValidProcess && !ProcessNamesToIgnore.Any(wi.OwningProcess.ProcessName.Contains)).DistinctBy(
                    (wi) => wi.OwningProcess.Id).ToList();
        }

        /// <summary>
        /// Matched with case-sensitive substring checks.
        /// </summary>
        private static readonly string[] ProcessNamesToIgnore = { "devenv", "Idle" };
    }
}
