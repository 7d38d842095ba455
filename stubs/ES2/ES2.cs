// Stand-in for the Easy Save 2 asset's static class: values saved by "file?tag=name", each file a
// JSON object of tags under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

public static class ES2
{
    static (string path, string tag) Parse(string identifier)
    {
        int q = identifier.IndexOf("?tag=");
        string file = q < 0 ? identifier : identifier.Substring(0, q);
        return (Path.Combine(Application.persistentDataPath, file), q < 0 ? null : identifier.Substring(q + 5));
    }

    static JsonObject Read(string path) => File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) as JsonObject ?? new JsonObject() : new JsonObject();

    public static void Save<T>(T value, string identifier)
    {
        var (path, tag) = Parse(identifier);
        var data = Read(path);
        data[tag] = JsonSerializer.SerializeToNode(value);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, data.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
    }

    public static T Load<T>(string identifier)
    {
        var (path, tag) = Parse(identifier);
        var node = Read(path)[tag] ?? throw new KeyNotFoundException(identifier);
        return node.Deserialize<T>();
    }

    /// <summary>Whether the file, or with a tag that tag in it, has been saved.</summary>
    public static bool Exists(string identifier)
    {
        var (path, tag) = Parse(identifier);
        return tag == null ? File.Exists(path) : Read(path).ContainsKey(tag);
    }

    /// <summary>Deletes the file, or with a tag only that tag.</summary>
    public static void Delete(string identifier)
    {
        var (path, tag) = Parse(identifier);
        if (tag == null) { if (File.Exists(path)) File.Delete(path); return; }
        var data = Read(path);
        if (data.Remove(tag)) File.WriteAllText(path, data.ToJsonString());
    }
}
