/*
 * Streamed WCF upload message. File name, folders, version code, extension and an XML data string
 * go as SOAP headers the receiver must understand, and the file content is the body stream.
 */
using System.Web;
using System.ServiceModel;
using System.IO;

namespace DranoRen.ServiceEntity
{
    [MessageContract]
    public class UploadFileData
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileFullName;

        [MessageHeader(MustUnderstand = true)]
        public string FileFullFolder;

        [MessageHeader(MustUnderstand = true)]
        public string VALVAFENVersionCode;

        [MessageHeader(MustUnderstand = true)]
        public string FileFolder;

        [MessageHeader(MustUnderstand = true)]
        public string Extension;

        [MessageHeader(MustUnderstand = true)]
        public string DataXML;

        /// <summary>
        /// In a streamed message contract the stream must be the only body member, so any further
        /// data has to be added as a header.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public System.IO.Stream FileData;
    }
}
