/*
 * Persistent singleton that offers two string conversions. One is generic XML serialization of
 * objects through XmlSerializer. The other is a flat form for string-keyed dictionaries, written
 * as key=value pairs joined by semicolons. The public dictionary methods only forward to the
 * private writers and parsers. The parsers split on both ';' and '=', so keys and values must
 * contain neither character to come back as written.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using System.Collections.Generic;

public class SerializationManager : MonoBehaviour
{
    #region singleton
    public static SerializationManager Instance;
    /// <summary>
    /// The first instance becomes Instance and survives scene loads; any later copy destroys its
    /// own GameObject and returns before DontDestroyOnLoad.
    /// </summary>
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            //Если такой объект уже создан то удаляем его. Важно: удаляем не Instance а gameObject
            Destroy(gameObject);
            return;
        }

        //Помечаем объект который требуется оставить при переключении сцен
        DontDestroyOnLoad(gameObject);
    }
    #endregion

    #region methods

    #region serialize
    public string SerializeObject<T>(T toSerialize)
    {
        // The runtime type of toSerialize is used rather than T, so a derived object is written
        // with its own members; a null argument throws at GetType.
        XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());

        using (StringWriter textWriter = new StringWriter())
        {
            xmlSerializer.Serialize(textWriter, toSerialize);
            return textWriter.ToString();
        }
    }
    #endregion

    #region deserialize
    public T DeserializeObject<T>(string toDeserialize)
    {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
        StringReader textReader = new StringReader(toDeserialize);

        // DTDs are prohibited and no resolver is set, so input containing a DOCTYPE fails to read
        // instead of being expanded.
        XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        using (XmlReader xmlReader = XmlReader.Create(textReader, readerSettings))
        {
            return (T)xmlSerializer.Deserialize(xmlReader);
        }
    }
    #endregion

    #region dictionaries serialization

    public string DictionariesSIToString(Dictionary<string, int> value)
    {
        return GetLineSI(value);
    }

    public string DictionariesSSToString(Dictionary<string, string> value)
    {
        return GetLineSS(value);
    }

    public Dictionary<string, int> GetDictionariesSIFromString(string value)
    {
        return GetDictSI(value);
    }

    public Dictionary<string, string> GetDictionariesSSFromString(string value)
    {
        return GetDictSS(value);
    }
    #endregion

    #endregion

    #region getter, setter

    #region SS
    private string GetLineSS(Dictionary<string, string> d)
    {
        // Example: {"a":"x","b":"y"} becomes "a=x;b=y", and an empty dictionary becomes an empty
        // string.
        return string.Join(";", d.Select(x => x.Key + "=" + x.Value).ToArray()); //SELECT C# 
    }

    private string GetLineSI(Dictionary<string, int> d)
    {
        return string.Join(";", d.Select(x => x.Key + "=" + x.Value).ToArray()); //SELECT C# 
    }
    #endregion

    #region SS
    private Dictionary<string, int> GetDictSI(string s)
    {
        Dictionary<string, int> d = new Dictionary<string, int>();
        // Example: "a=1;b=2" splits into ["a","1","b","2"], read as pairs. Empty pieces are
        // dropped, so an empty string gives an empty dictionary. A duplicate key makes Add throw,
        // a non-integer value makes int.Parse throw, and an odd piece count runs past the array
        // end.
        string[] strArray = s.Split(new char[2] { ';', '=' }, System.StringSplitOptions.RemoveEmptyEntries);

        for (int index = 0; index < strArray.Length; index += 2)
        {
            string key = strArray[index];
            int value = int.Parse(strArray[index + 1]);
            d.Add(key, value);
        }

        return d;
    }

    private Dictionary<string, string> GetDictSS(string s)
    {
        Dictionary<string, string> d = new Dictionary<string, string>();
        string[] strArray = s.Split(new char[2] { ';', '=' }, System.StringSplitOptions.RemoveEmptyEntries);

        if (strArray.Length > 0)
        {
            for (int index = 0; index < strArray.Length; index += 2)
            {
                string key = strArray[index];
                // With an odd number of pieces, for example "a=1;b", the last key has no value and
                // this index is out of range.
                string value = strArray[index + 1];
                d.Add(key, value);
            }
        }

        return d;
    }
    #endregion

    #endregion
}
