/*
 * Tests SafeFormat on two paths: normal formatting, which follows the current culture, and a bad
 * pattern, which logs an error and falls back to plain text. The second test attaches a
 * MemoryAppender to the log4net repository of the library's assembly to count and inspect the
 * logged events. It detaches the appender afterwards.
 */
using System;
using System.Globalization;
using ALTEVEL.Data;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository.Hierarchy;
using Xunit;

namespace ALTEVEL.Data.Tests
{
    public class DataFormattingTests
    {
        [Fact]
        public void FormatsWithTheCurrentCulture()
        {
            // The thread's culture is saved here and restored in finally, so other tests keep
            // their own culture.
            CultureInfo before = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("a 5", "a {0}".SafeFormat(5));
                // German uses a comma as decimal separator, so 1.5 renders as "1,5".
                Assert.Equal("a 1,5", "a {0}".SafeFormat(1.5));
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }

        [Fact]
        public void MismatchedPatternIsLoggedAndReturnsThePatternWithEachArgument()
        {
            // log4net repositories are kept per assembly, so the library's repository is the one
            // its log calls write to.
            Hierarchy repository = (Hierarchy)LogManager.GetRepository(typeof(DataFormatting).Assembly);
            MemoryAppender appender = new MemoryAppender();
            BasicConfigurator.Configure(repository, appender);
            try
            {
                // Index 1 with one argument fails, and the pattern is returned followed by ", "
                // and each argument.
                Assert.Equal("a {1}, 5", "a {1}".SafeFormat(5));
                // An unclosed brace also fails, and both arguments are appended: "b {, 1, x".
                Assert.Equal("b {, 1, x", "b {".SafeFormat(1, "x"));
                // A null argument is appended as empty text, which leaves two commas in a row.
                Assert.Equal("c {2}, , 2", "c {2}".SafeFormat(null, 2));

                LoggingEvent[] events = appender.GetEvents();
                // Each failing call logs exactly one event.
                Assert.Equal(3, events.Length);
                Assert.All(events, e => Assert.Equal(Level.Error, e.Level));
                Assert.All(events, e => Assert.Equal("Format exception (string.SafeFormat)", e.RenderedMessage));
                Assert.All(events, e => Assert.IsType<FormatException>(e.ExceptionObject));
            }
            finally
            {
                // Removing the appender keeps later tests from adding events to it.
                repository.Root.RemoveAppender(appender);
            }
        }
    }
}
