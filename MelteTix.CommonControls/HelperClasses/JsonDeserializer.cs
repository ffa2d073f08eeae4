using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace MelteTix.CommonControls.HelperClasses;

public class JsonDeserializer<T>
{
    /// <summary>
    /// Downloads JSON data from a URL and deserializes it into an object of the specified type.
    /// </summary>
    /// <param name="url">The URL of the JSON data.</param>
    /// <returns>The deserialized object of type T.</returns>
    public static T DeserializeJsonFromUrl(string url)
    {
        // Network and HTTP errors are thrown from DownloadData, outside the try; only parsing
        // failures return default.
        using (var wc = new WebClient())
        {
            byte[] response = wc.DownloadData(url);
            // The body is decoded as UTF-8 whatever encoding the server declares.
            var json = Encoding.UTF8.GetString(response);
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return default;
            }
        }
    }
    /// <summary>
    /// Deserializes a JSON file into a list of objects of type T.
    /// </summary>
    /// <param name="path">The path to the JSON file.</param>
    /// <returns>A list of objects of type T.</returns>
    public static List<T> DeserializeJsonFromPathList(string path)
    {
        // A missing file or malformed JSON throws here, unlike DeserializeJson, which returns
        // default.
        return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
    }
    /// <summary>
    /// Deserializes a JSON file into an instance of type <typeparamref name="T" />.
    /// </summary>
    /// <param name="path">The path to the JSON file.</param>
    /// <returns>An instance of type <typeparamref name="T" />.</returns>
    public static T DeserializeJsonFromPath(string path)
    {
        return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
    }
    /// <summary>
    /// Deserializes a JSON string into an object of the specified type and returns it.
    /// </summary>
    /// <param name="json">The JSON string to deserialize.</param>
    /// <returns>The deserialized object of the specified type.</returns>
    public static T DeserializeJson(string json)
    {
        try
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
        catch
        {
            // Malformed input yields default: null for reference types, the zero value for value
            // types.
            return default;
        }
    }
    /// <summary>
    /// Serializes an object to its JSON representation.
    /// </summary>
    /// <param name="json">The object to serialize.</param>
    /// <returns>The JSON representation of the object.</returns>
    public static string Serialize(object json)
    {
        try
        {
            return JsonConvert.SerializeObject(json);
        }
        catch
        {
            // Null means serialization failed, for example on a self-referencing object graph, so
            // callers must check it.
            return null;
        }
    }
}
