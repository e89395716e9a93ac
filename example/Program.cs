using Newtonsoft.Json;
using System;
using TogetherRemote.Config;

// Loads or creates ./Config; with KEY NAME, adds that nickname and saves NickName.Json.
var config = new ConfigManager();
if (args.Length == 2)
{
    config.NickNameConfig.Mappings[args[0]] = args[1];
    config.Save("Config/NickName.Json", config.NickNameConfig);
}
Console.WriteLine(JsonConvert.SerializeObject(new { config.AppConfig, config.AppMatching, config.NickNameConfig }, Formatting.Indented));
