/*
 * Tests ConfigManager against a Config folder inside a fresh temporary directory. The constructor
 * makes that directory current, so relative paths resolve inside it. Dispose restores the previous
 * directory and deletes the temporary one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TogetherRemote.Config;
using Xunit;

namespace TogetherRemote.Tests;

// All tests stay in this class, so they never run in parallel while each changes the working directory.
public class ConfigManagerTests : IDisposable
{
    private const string NickNamePath = "Config/NickName.Json";
    private readonly string _previous = Directory.GetCurrentDirectory();
    /// <summary>
    /// xUnit builds a new instance per test, so every test starts in its own empty folder.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

    public ConfigManagerTests()
    {
        Directory.SetCurrentDirectory(_folder);
    }

    public void Dispose()
    {
        // Restoring first means the folder is no longer current when it is deleted recursively.
        Directory.SetCurrentDirectory(_previous);
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void EmptyFolderGetsThreeDefaultFiles()
    {
        var config = new ConfigManager();

        Assert.Equal("{}", File.ReadAllText("Config/Config.Json"));
        Assert.Equal("{}", File.ReadAllText("Config/APPMatching.Json"));
        // The comparison is on exact text, so the file must use two-space indents and plain
        // newline endings.
        Assert.Equal("{\n  \"Mappings\": {\n    \"000000\": \"StoreName\"\n  }\n}", File.ReadAllText(NickNamePath));
        Assert.Equal(new Dictionary<string, string> { { "000000", "StoreName" } }, config.NickNameConfig.Mappings);
    }

    [Fact]
    public void ExistingNickNamesAreLoaded()
    {
        Directory.CreateDirectory("Config");
        File.WriteAllText(NickNamePath, "{\"Mappings\":{\"1\":\"A\",\"2\":\"B\"}}");

        var config = new ConfigManager();

        Assert.Equal(new Dictionary<string, string> { { "1", "A" }, { "2", "B" } }, config.NickNameConfig.Mappings);
    }

    [Fact]
    public void SaveWritesIndentedJsonThatIsReadBack()
    {
        var config = new ConfigManager();
        config.NickNameConfig.Mappings["1"] = "A";

        config.Save(NickNamePath, config.NickNameConfig);

        Assert.Contains("\n    \"1\": \"A\"\n", File.ReadAllText(NickNamePath));
        // A second manager reloads the file, which shows that the saved mapping round-trips.
        Assert.Equal("A", new ConfigManager().NickNameConfig.Mappings["1"]);
    }

    [Fact]
    public void NullFileGivesDefaultAndStays()
    {
        Directory.CreateDirectory("Config");
        // A literal JSON null loads as the default mappings, and the file itself is left
        // unchanged.
        File.WriteAllText(NickNamePath, "null");

        var config = new ConfigManager();

        Assert.Equal("StoreName", config.NickNameConfig.Mappings["000000"]);
        Assert.Equal("null", File.ReadAllText(NickNamePath));
    }

    [Fact]
    public void SaveIntoMissingFolderThrows()
    {
        var config = new ConfigManager();

        // Save does not create missing folders, and Missing was never made in the temporary
        // directory.
        Assert.Throws<DirectoryNotFoundException>(() => config.Save("Missing/NickName.Json", new object()));
    }
}
