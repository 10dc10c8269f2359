/*
 * Extension methods that turn any object into XML text with XmlSerializer and parse such text back
 * into T. Each call builds a new serializer for T, and the two methods share no state.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public static class DeSerialize {
    public static string Serialize<T>(this T toSerialize) {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        StringWriter writer = new StringWriter();
        serializer.Serialize(writer, toSerialize);
        return writer.ToString();
    }

    public static T Deserialize<T>(this string toDeserialize) {
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        XmlReaderSettings settings = new XmlReaderSettings();
        // With no resolver, the reader does not fetch external entities or DTDs while parsing.
        settings.XmlResolver = null;
        using (StringReader stringReader = new StringReader(toDeserialize))
        using (XmlReader xmlReader = XmlReader.Create(stringReader, settings)) {
            return (T)serializer.Deserialize(xmlReader);
        }
    }
}
