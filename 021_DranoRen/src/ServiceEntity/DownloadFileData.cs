/*
 * Describes a streamed WCF download message. The file's GUID and extension travel as SOAP headers
 * the receiver must understand, and the content is the single stream body.
 */
using System.Web;
using System.ServiceModel;
using System.IO;

namespace DranoRen.ServiceEntity
{
    [MessageContract]
    public class DownloadFileData
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileGUID;

        [MessageHeader(MustUnderstand = true)]
        public string Extension;

        [MessageBodyMember(Order = 1)]
        public System.IO.Stream FileData;
    }
}
