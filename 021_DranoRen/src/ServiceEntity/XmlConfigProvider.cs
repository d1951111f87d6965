/*
 * Loads and saves one object of type T as XML through XmlSerializer, backed either by a file or by
 * an in-memory string. The constructor fixes the backing from resourceType. FileStream resolves
 * the path and creates its folder, while StringStream keeps the given text as XmlString. GetConfig
 * and SetConfig then branch on ResourceType, so one instance round-trips: SetConfig writes the
 * file or replaces XmlString, and a later GetConfig reads that back. FileName, XmlString and
 * ResourceType are public and settable, and changing them between calls redirects both methods.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DranoRen.ServiceEntity
{
	public class XmlConfigProvider<T>
	{
		private string filename = string.Empty;

        /// <summary>
        /// resourceType defaults to FileStream, so passing only a path means file mode.
        /// </summary>
        public XmlConfigProvider(string resource, XmlResourceType resourceType = XmlResourceType.FileStream)
        {
            switch (resourceType)
            {
                case XmlResourceType.FileStream:
                    // Path.GetFullPath resolves a relative path against the current directory at
                    // construction time, so a later change of directory does not move the file.
                    var filePath = Path.GetFullPath(resource);
                    FileInfo fileInfo = new FileInfo(filePath);
                    DirectoryInfo directoryInfo = new DirectoryInfo(fileInfo.DirectoryName);
                    // Only the folder is created here, so that SetConfig's StreamWriter can create
                    // the file later; the file itself is not created.
                    if (!directoryInfo.Exists) directoryInfo.Create();
                    filename = filePath;
                    break;
                case XmlResourceType.StringStream:
                    XmlString = resource;
                    break;
                default:
                    break;
            }
            this.ResourceType = resourceType;
        }

        public T GetConfig(bool writeIfNotExists = true)
        {
            switch (ResourceType)
            {
                // Because default shares this branch, every ResourceType except StringStream is
                // treated as a file.
                case XmlResourceType.FileStream:
                default:
                    // A missing file is first written with default(T), which is null for a
                    // reference type. The recursive call then reads that new file back, so the
                    // first call on a fresh path creates the file.
                    if (!System.IO.File.Exists(filename)) {
                        SetConfig(default(T));
                        return this.GetConfig(true);
                    }
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));
                    // StreamReader detects the encoding from a byte-order mark and otherwise reads
                    // UTF-8.
                    TextReader tr = new StreamReader(filename);
                    var t =(T)deserializer.Deserialize(tr);
                    tr.Close();
                    return t;
                case XmlResourceType.StringStream:
                    XmlSerializer deserializerStr = new XmlSerializer(typeof(T));
                    // This reads whatever XmlString holds now, which is the constructor's text
                    // until SetConfig replaces it.
                    TextReader trStr = new StringReader(XmlString);
                    var tStr = (T)deserializerStr.Deserialize(trStr);
                    trStr.Close();
                    return tStr;
            }
        }

		/// <summary>
		/// Serializes t into the current backing and overwrites the file or XmlString entirely.
		/// </summary>
		public void SetConfig(T t)
		{
            XmlSerializer xmlSer = new XmlSerializer(typeof(T));

            switch (ResourceType)
            {
                case XmlResourceType.FileStream:
                default:
                    // A StreamWriter given only a path overwrites an existing file and writes
                    // UTF-8.
                    TextWriter tw = new StreamWriter(filename);
                    xmlSer.Serialize(tw,t);
                    tw.Close();
                    break;
                case XmlResourceType.StringStream:
                    // The writer's encoding is the one named in the XML declaration (gb2312); the
                    // text is written to a string, so no character is lost to that code page.
                    StringWriter stringWriter = new Gb2312StringWriter();
                    XmlTextWriter textWriter = new XmlTextWriter(stringWriter);
                    xmlSer.Serialize(textWriter, t);
                    // A fresh writer is made on each call, so only this object's XML ends up in
                    // XmlString.
                    XmlString = stringWriter.ToString();
                    break;
            }
		}

        public string FileName
        {
            get { return this.filename; }
            set { this.filename = value; }
        }

        private string _xmlString;
        public string XmlString
        {
            get { return _xmlString; }
            set { _xmlString = value; }
        }

        private XmlResourceType _resourceType;
        /// <summary>
        /// Switching ResourceType after construction changes the branch that GetConfig and
        /// SetConfig take. It does not set up the file name or string that the new mode needs.
        /// </summary>
        public XmlResourceType ResourceType
        {
            get { return _resourceType; }
            set { _resourceType = value; }
        }

        /// <summary>A string writer that names gb2312 as its encoding, for the XML declaration.</summary>
        private class Gb2312StringWriter : StringWriter
        {
            /// <summary>
            /// Encoding.GetEncoding looks the code page up by name on each read of this property.
            /// </summary>
            public override Encoding Encoding { get { return Encoding.GetEncoding("gb2312"); } }
        }
	}
}
