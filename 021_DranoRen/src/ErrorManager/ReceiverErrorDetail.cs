/*
 * A WCF data contract that carries an error message, a description and a hoster string as
 * serialized members in a fixed order. The two-argument constructor forwards to the three-argument
 * one with an empty description, and every property reads and writes its backing field directly.
 */
using System.Runtime.Serialization;

namespace DranoRen.ErrorManager
{
    [DataContract]
    public class ReceiverErrorDetail
    {
        string errorMessage;
        string errorDescription;
        string errorHoster;

        /// <summary>
        /// Supplies an empty string rather than null for the description, so ErrorDescription
        /// (marked IsRequired) still holds text.
        /// </summary>
        public ReceiverErrorDetail(string message, string hoster)
            : this(message, "", hoster)
        {
        }

        public ReceiverErrorDetail(string message, string description, string hoster)
        {
            this.errorMessage = message;
            this.errorDescription = description;
            this.errorHoster = hoster;
        }

        /// <summary>
        /// ErrorMessage is the only member not marked IsRequired, and Order places the members as
        /// message, description, hoster.
        /// </summary>
        [DataMember(Name = "ErrorMessage", IsRequired = false, Order = 0)]
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        [DataMember(Name = "ErrorDescription", IsRequired = true, Order = 1)]
        public string ErrorDescription
        {
            get { return errorDescription; }
            set { errorDescription = value; }
        }

        [DataMember(Name = "ErrorHoster", IsRequired = true, Order = 2)]
        public string ErrorHoster
        {
            get { return errorHoster; }
            set { errorHoster = value; }
        }
    }
}
