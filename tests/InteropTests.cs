/*
 * Checks that the custom-events configuration section loads from a config file. A temporary config
 * file is written, opened as a mapped exe configuration, and both event lists are read back with
 * their attributes and defaults. A second test checks that reading the section from the test
 * host's own configuration gives an object, not null.
 */
using System.Configuration;
using System.IO;
using Fraktexport.Interop;
using Xunit;

namespace Fraktexport.Tests
{
    public class InteropTests
    {
        [Fact]
        public void CustomEventsSectionIsReadFromConfigFile()
        {
            // The random part of the name keeps runs from writing to the same file.
            var file = Path.Combine(Path.GetTempPath(), "customevents-" + Path.GetRandomFileName() + ".config");
            File.WriteAllText(file, @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <section name=""FraktExport.CustomEvents"" type=""Fraktexport.Interop.CustomEventsConfigSections, FraktexportInterop"" />
  </configSections>
  <FraktExport.CustomEvents>
    <AfterSentToLogTrade>
      <CustomEvents>
        <CustomEvent executable=""notify.exe"" paramsetversion=""v2"" workdir=""C:\work"" />
      </CustomEvents>
    </AfterSentToLogTrade>
    <AfterFinishLogTrade>
      <CustomEvents>
        <CustomEvent executable=""first.exe"" waitforexit=""true"" waittimeout=""30"" />
        <CustomEvent executable=""second.exe"" username=""u"" password=""p"" />
      </CustomEvents>
    </AfterFinishLogTrade>
  </FraktExport.CustomEvents>
</configuration>");
            // A mapped exe configuration reads a file other than the test host's own config; the
            // section's type attribute names the class and the FraktexportInterop assembly that
            // parse it.
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
            var section = (CustomEventsConfigSections)config.GetSection(CustomEventsConfigSections.DefaultConfigSectionName);

            var sent = section.AfterSentToLogTrade.CustomEvents;
            Assert.Equal(1, sent.Count);
            // The collection can be indexed by executable name as well as by position.
            Assert.Equal("v2", sent["notify.exe"].ParamSetVersion);
            Assert.Equal(@"C:\work", sent["notify.exe"].Workdir);
            // Attributes that are left out read as null, so these properties are nullable.
            Assert.Null(sent["notify.exe"].WaitForExit);
            Assert.Null(sent["notify.exe"].WaitTimeout);

            var finish = section.AfterFinishLogTrade.CustomEvents;
            Assert.Equal(2, finish.Count);
            Assert.Equal("first.exe", finish[0].Executable);
            // first.exe sets no paramsetversion yet reads "v1", which makes "v1" the default
            // value.
            Assert.Equal("v1", finish[0].ParamSetVersion);
            Assert.True(finish[0].WaitForExit);
            Assert.Equal(30, finish[0].WaitTimeout);
            Assert.Equal("u", finish["second.exe"].Username);
            Assert.Equal("p", finish["second.exe"].Password);
        }

        [Fact]
        public void MissingSectionGivesEmptySection()
        {
            // The test host's configuration has no such section, yet GetConfig returns an object
            // rather than null.
            var section = CustomEventsConfigSections.GetConfig();
            Assert.NotNull(section);
        }
    }
}
