/*
 * Wraps XmlSerializer for one type T, turning objects into XML text, stream or file output and
 * back again. All methods share one serializer that GetXmlSerializer creates on first use.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace GarsaLin.Common
{
    public static class SerializerHelper<T>
    {
        /// <summary>
        /// Static fields of a generic class are separate for each T, so every closed type keeps its
        /// own cached serializer.
        /// </summary>
        private static XmlSerializer xmlSerializer;

        private static XmlSerializer GetXmlSerializer()
        {
            if (xmlSerializer == null)
                xmlSerializer = new XmlSerializer(typeof(T));
            return xmlSerializer;
        }

        public static string XmlSerialize(T obj)
        {
            StringBuilder sb = new StringBuilder();
            using (TextWriter tw = new StringWriter(sb))
            {
                XmlSerializer xmlSerializer = GetXmlSerializer();
                xmlSerializer.Serialize(tw, obj);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The stream is written to but not closed; the caller keeps ownership of it.
        /// </summary>
        public static void XmlSerialize(Stream stream, T obj)
        {
            XmlSerializer _xmlSerializer = GetXmlSerializer();
            _xmlSerializer.Serialize(stream, obj);
        }

        public static void XmlSerialize(string file, T obj)
        {
            // File.Create replaces any existing file of that name.
            using (FileStream fs = File.Create(file))
            {
                XmlSerialize(fs, obj);
            }
        }



        public static T XmlDeserializeStr(string xmlString)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(xmlString);
            XmlSerializer xmlSerializer = GetXmlSerializer();
            using (TextReader reader = new StringReader(sb.ToString()))
            {
                return (T)xmlSerializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Reads from the caller's stream and leaves it open.
        /// </summary>
        public static T XmlDeserialize(Stream stream)
        {
            XmlSerializer _xmlSerializer = GetXmlSerializer();
            return (T)_xmlSerializer.Deserialize(stream);
        }

        public static T XmlDeserialize(string file)
        {
            // The file is opened read-only and closed when deserializing returns or throws.
            using (FileStream fs = File.OpenRead(file))
            {
                return XmlDeserialize(fs);
            }
        }

    }
}
