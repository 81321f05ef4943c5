/*
 * These tests check command-line parsing by running CommandLineParams.Parse on argument arrays
 * that begin with a program name. They check the fields Parse sets, that it returns null when
 * nothing follows the program name, and the exception for an /id with no value. The last test
 * covers the separate profile-name lookup in CheckForProfileName.
 */
using System;
using Xunit;

namespace Fraktexport.Tests
{
    /// <summary>
    /// CommandLineParams.Parse skips element 0 (the program), as Environment.GetCommandLineArgs
    /// and the pipe both hand it.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// The array is one slot longer than args, and CopyTo at offset 1 keeps their order, so
        /// {"/id","5"} becomes {"FraktExport.exe","/id","5"}.
        /// </summary>
        private static CommandLineParams Parse(params string[] args)
        {
            var all = new string[args.Length + 1];
            all[0] = "FraktExport.exe";
            args.CopyTo(all, 1);
            return CommandLineParams.Parse(all);
        }

        [Fact]
        public void VismaPathWithSpacesEndsAtTheNextSwitch()
        {
            // A value may span several elements. "Mitt", "Bolag" and "AB" are joined with single
            // spaces until "/id" starts the next switch, which gives "Mitt Bolag AB".
            var p = Parse("/vismapath", "Mitt", "Bolag", "AB", "/id", "1234", "/tologtrade", "/shutdown", "/nogui", "/unlockgui");

            Assert.Equal("Mitt Bolag AB", p.VismaPath);
            Assert.Equal("1234", p.OrderNr);
            Assert.True(p.SendToLogtrade);
            Assert.True(p.Shutdown);
            Assert.True(p.DisableGui);
            Assert.True(p.UnlockGui);
            Assert.False(p.SearchAndQueue);
        }

        [Fact]
        public void PrinterQueueAndSearchSwitchesReadTheirValues()
        {
            // "/grabfirstinqueue" comes last with no value after it and is still read as a flag.
            var p = Parse("/skrivarko", "SKR1", "/searchandqueue", "Dagens", "/grabfirstinqueue");
            Assert.Equal("SKR1", p.PrinterQueueId);
            Assert.True(p.SearchAndQueue);
            Assert.Equal("Dagens", p.SearchDefinition);
            Assert.True(p.GrabFirstInQueue);

            // "/searchandqueue" is followed directly by "/id", so it is set with no definition.
            // The spelling "/skrivareko" fills PrinterQueueId just as "/skrivarko" does.
            var q = Parse("/searchandqueue", "/id", "5", "/skrivareko", "SKR2");
            Assert.True(q.SearchAndQueue);
            Assert.Null(q.SearchDefinition);
            Assert.Equal("5", q.OrderNr);
            Assert.Equal("SKR2", q.PrinterQueueId);
        }

        [Fact]
        public void NothingToParseGivesNullAndIdWithoutValueThrows()
        {
            // A bare program name gives null rather than an empty object. An "/id" in last place
            // throws a plain Exception whose message ends in "null".
            Assert.Null(CommandLineParams.Parse(new[] { "FraktExport.exe" }));
            var ex = Assert.Throws<Exception>(() => Parse("/tologtrade", "/id"));
            Assert.Equal("Felaktigt anrop /id null", ex.Message);
        }

        [Fact]
        public void ProfileNameIsFoundIgnoringCase()
        {
            // "/PROFILE" matches whatever its case, and the element after it is the name. A
            // trailing switch and a null array both give an empty string, not null.
            Assert.Equal("Lager2", CommandLineParams.CheckForProfileName(new[] { "FraktExport.exe", "/id", "1", "/PROFILE", "Lager2" }));
            Assert.Equal(string.Empty, CommandLineParams.CheckForProfileName(new[] { "FraktExport.exe", "/profile" }));
            Assert.Equal(string.Empty, CommandLineParams.CheckForProfileName(null));
        }
    }
}
