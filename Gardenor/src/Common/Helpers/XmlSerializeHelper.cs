using System.IO;
using System.Xml.Serialization;

namespace Gardenor.Common.Helpers
{
    /// <summary>
    /// Writes an object to an XML file and reads it back with XmlSerializer.
    /// </summary>
    public static class XmlSerializeHelper
    {
        public static void SaveToFile(object obj, string path)
        {
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        public static T LoadFromFile<T>(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
