/*
 * Wraps JsonFx and file I/O. Two methods deserialize Resources text assets into either an object
 * or an array, one parses a string, and one logs a text asset line by line. Two pairs of methods
 * write text files and read text back.
 */
using System.IO;
using System;
using UnityEngine;
using JsonFx.Json;

public class JsonReaderWriter
{
    const string FILE_PATH = "/Assets/Resources/JSON/MyFileX.txt";
    StringReader reader;

    public T GetJsonFromFile<T>(string file)
    {
        // The path is relative to a Resources folder and has no extension, for example JSON/Guns.
        StringReader reader = new StringReader(((TextAsset)Resources.Load(file, typeof(TextAsset))).text);
        T content = JsonReader.Deserialize<T>(reader.ReadToEnd());
        reader.Close();
        return content;
    }

	public T[] GetJsonFromFileToList<T>(string file)
    {
        StringReader reader = new StringReader(((TextAsset)Resources.Load(file, typeof(TextAsset))).text);
        // The JSON root must be an array; GunsManager uses this method to load the gun list.
        T[] content = JsonReader.Deserialize<T[]>(reader.ReadToEnd());
        reader.Close();
        return content;
    }

    public void GetJsonFromText(TextAsset file)
    {
        reader = new StringReader(file.text);
        if (reader == null)
        {
            Debug.Log("not found or not readable");
        }
        else
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                Debug.Log("-->" + line);
            }
        }
    }

    public T[] GetJsonFromTextToList<T>(string text)
    {
        return JsonReader.Deserialize<T[]>(text);
    }

	
    public string ReadContents()
{
    string text;
    using (var stream = new FileStream(Application.persistentDataPath + FILE_PATH, FileMode.Open))
    {
        using (var reader = new BinaryReader(stream))
        {
            // ReadString expects the length-prefixed format that BinaryWriter.Write(string)
            // produces in SaveContents.
            text = reader.ReadString();
            stream.Close();
        }
    }
    return text;
}

    public void SaveJsonToFile(string fileName, string data)
    {
        // Writes under the process working directory rather than persistentDataPath, and adds a
        // .json extension to the name.
        string direc = Environment.CurrentDirectory + "/Assets/Resources/JSON/";
        if (!Directory.Exists(direc))
            Directory.CreateDirectory(direc);

        StreamWriter sw = new StreamWriter(direc + fileName + ".json");
        sw.Write(data);
        sw.Close();
        Debug.Log("End save");
    }

    /// <summary>
    /// Saves under persistentDataPath, where ReadContents reads.
    /// </summary>
    public void SaveContents(string text)
{
    // Creates the folder below persistentDataPath first, because FileMode.Create does not create
    // missing directories.
    Directory.CreateDirectory(Path.GetDirectoryName(Application.persistentDataPath + FILE_PATH));
    using (var stream = new FileStream(Application.persistentDataPath + FILE_PATH, FileMode.Create))
    {
        Debug.Log(text);
        using (var writer = new BinaryWriter(stream))
        {
            writer.Write(text);
            stream.Close();
            Debug.Log("Sav end");
        }
    }
}
}
