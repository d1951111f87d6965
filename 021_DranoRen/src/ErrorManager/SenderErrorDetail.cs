/*
 * A WCF data contract that carries an error message, a description and a list of element strings.
 * All three constructors funnel into the three-argument one, and the shorter ones fill in an empty
 * description and null elements. The list is exposed through a property named ErrorHoster but is
 * serialized under the contract name ErrorElements.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DranoRen.ErrorManager
{
    [DataContract]
    public class SenderErrorDetail
    {
        string errorMessage;
        string errorDescription;

        /// <summary>
        /// Example: new SenderErrorDetail("x") chains to ("x", "", null), giving an empty
        /// description and the empty default list.
        /// </summary>
        public SenderErrorDetail(string message)
            : this(message, null)
        {
        }

        public SenderErrorDetail(string message, List<string> elements)
            : this(message, "", elements)
        {
            
        }

        /// <summary>
        /// Starts as an empty list so the null check in the full constructor leaves a usable list
        /// when no elements are given.
        /// </summary>
        List<string> errorElements = new List<string>();

        public SenderErrorDetail(string message, string description, List<string> elements)
        {
            this.errorMessage = message;
            this.errorDescription = description;
            if (elements != null)
                this.errorElements = elements;
        }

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

        /// <summary>
        /// The setter accepts null, so after construction the list is only guaranteed non-null if
        /// it was never reassigned.
        /// </summary>
        [DataMember(Name = "ErrorElements", IsRequired = true, Order = 2)]
        public List<string> ErrorHoster
        {
            get { return errorElements; }
            set { errorElements = value; }
        }
    }
}
