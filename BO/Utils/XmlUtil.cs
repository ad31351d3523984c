/*
 * Writes objects to XML files and reads them back with XmlSerializer. Writing uses the object's
 * runtime type; reading uses T.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace BO.Utils
{
    public static class XmlUtil
    {
        public static void SerializerObjToFile(object obj, string fileName)
        {
            // GetFullPath comes first so that a bare name such as "a.xml" yields the working
            // folder, not an empty folder name that CreateDirectory would reject. CreateDirectory
            // does nothing when the folder already exists.
            var folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Directory.CreateDirectory(folder);
            // File.Create overwrites any existing file of that name.
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        /// <summary>
        /// A missing file gives an empty object, which the callers use at once.
        /// </summary>
        public static T DeserializeFromFile<T>(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return Activator.CreateInstance<T>();
            }
            using (var stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
