/*
 * Tests for the static DebugLog writer in a new folder under TestEnvironment.Root. The first
 * checks that the log level filters trace lines while exceptions and coded messages are written
 * even after FileClose. The second checks that DeleteLogFile removes only dated logs older than
 * the retention days.
 */
using System;
using System.IO;
using BelnoTo;
using Xunit;

namespace BelnoTo.Tests
{
    public class DebugLogTests
    {
        [Fact]
        public void TheLogLevelGatesTracesAndWritingGoesOnAfterFileClose()
        {
            string folder = Path.Combine(TestEnvironment.Root, "debuglog-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
            DebugLog.Initialize(0, 30, folder);
            Assert.True(DebugLog.CreateLogFolder());

            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, "Caller", "Traced");
            DebugLog.ExceptionWriteLog(new InvalidOperationException("first"), "Caller", "Failed");
            DebugLog.FileClose();
            // This write comes after FileClose and still has to reach the day's file.
            DebugLog.WriteLog("9006", 0, "after close");
            DebugLog.FileClose();

            string text = File.ReadAllText(file);
            Assert.DoesNotContain("Traced", text);
            Assert.Contains("Caller.Failed", text);
            Assert.Contains("[9006] after close", text);

            // Initialize is called again with level 2, which lets trace lines through into the
            // same dated file.
            DebugLog.Initialize(2, 30, folder);
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, "Caller", "Traced");
            DebugLog.FileClose();
            Assert.Contains("TRACE Out Caller.Traced", File.ReadAllText(file));
        }

        [Fact]
        public void DeleteLogFileRemovesOnlyDatedLogsPastTheRetention()
        {
            string folder = Path.Combine(TestEnvironment.Root, "debuglog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // With a retention of 7, the file dated eight days back is deleted, the one from seven
            // days back stays, and a name that is not a date is never touched.
            string old = Path.Combine(folder, DateTime.Now.AddDays(-8).ToString("yyyyMMdd") + ".log");
            string kept = Path.Combine(folder, DateTime.Now.AddDays(-7).ToString("yyyyMMdd") + ".log");
            string other = Path.Combine(folder, "notes.log");
            File.WriteAllText(old, "");
            File.WriteAllText(kept, "");
            File.WriteAllText(other, "");

            DebugLog.Initialize(0, 7, folder);
            Assert.True(DebugLog.DeleteLogFile());

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(kept));
            Assert.True(File.Exists(other));
        }
    }
}
