/*
 * Exercises the program against real files beside the test binary: log.txt and config.xml in the
 * base directory, the localized StringResource lookups, and the WPF resource stream built into the
 * program assembly.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using ThermviewPro;
using ThermviewPro.Resources.Language;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void WriterLine_starts_the_log_anew_then_adds_stamped_lines()
    {
        var log = new logging();
        log.WriterLine("old", true);
        // Writing with append false truncates the file, so the earlier "old" line is gone and
        // exactly two lines remain.
        log.WriterLine("first", false);
        log.WriterLine("second", true);

        string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"));
        Assert.Equal(2, lines.Length);
        // The pattern matches the yyyy-MM-dd HH:mm:ss stamp and the single space that WriterLine
        // puts before the text.
        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d first$", lines[0]);
        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d second$", lines[1]);
    }

    [Fact]
    public void xmlConfig_stores_values_and_reads_null_for_a_missing_key()
    {
        // These writes go to the program's config.xml, so TestA and TestB stay in it.
        new xmlConfig().WriteConfig("TestA", "1");
        new xmlConfig().WriteConfig("TestB", "#FF102030");
        // Rewriting TestA shows that SetElementValue replaces the value; ReadConfig below must
        // return "2".
        new xmlConfig().WriteConfig("TestA", "2");

        var config = new xmlConfig();
        Assert.Equal("2", config.ReadConfig("TestA"));
        Assert.Equal("#FF102030", config.ReadConfig("TestB"));
        Assert.Null(config.ReadConfig("NoSuchKey"));
        // The shipped file holds every setting that SetDialog and MainWindow read.
        foreach (string key in new[] { "Language", "TempUnit", "LengthUnit", "BrushWidth", "BorderColor", "SelectColor",
                     "UnSelColor", "MaxTempColor", "MinTempColor", "Lock", "ShowTemp", "ShowMaxTemp", "ShowMinTemp" })
            Assert.NotNull(config.ReadConfig(key));
    }

    [Fact]
    public void UpdateCulture_switches_the_About_title()
    {
        Languages.UpdateCulture("zh-CN");
        // AboutTitle looks up StringResource.Culture, which UpdateCulture has just set, so each
        // switch changes the next lookup.
        Assert.Equal("关于", StringResource.AboutTitle);
        Languages.UpdateCulture("en-US");
        Assert.Equal("About", StringResource.AboutTitle);
    }

    [Fact]
    public void The_window_images_are_WPF_resources()
    {
        var assembly = typeof(xmlConfig).Assembly;
        // WPF compiles window images into the ThermviewPro.g.resources stream, keyed by their
        // lowercase relative path.
        using (var reader = new ResourceReader(assembly.GetManifestResourceStream("ThermviewPro.g.resources")))
        {
            var keys = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();
            Assert.Contains("resources/btn_close_normal.png", keys);
            Assert.Contains("resources/icon.ico", keys);
        }
    }
}
