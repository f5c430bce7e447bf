// Part of the game server's stand-in: the shop's paths. common/prop answers with the shop rows, the
// gift offers and the feature switches of the data file ServerConfig.json (copied beside the
// program by the build; edit it to change what the server offers, e.g. to open the scene theme or
// announce a newer version). The file is read on each request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public partial class GameServer
{
    static readonly string ConfigFile = Path.Combine(AppContext.BaseDirectory, "ServerConfig.json");

    // The data file's lists with the key of this answer (the game sends it back next time).
    Reply ServerConfig(Dictionary<string, string> p)
    {
        Dictionary<string, object> data = new Dictionary<string, object>();
        using (JsonDocument config = JsonDocument.Parse(File.ReadAllText(ConfigFile)))
        {
            foreach (JsonProperty list in config.RootElement.EnumerateObject())
                data[list.Name] = list.Value.Clone();
        }
        data["key"] = File.GetLastWriteTimeUtc(ConfigFile).Ticks.ToString();
        return Reply.Ok(data);
    }
}
