/*
 * Serializable error payload with a message, stack trace text and an access-denied flag. It does
 * not derive from Exception, so it is plain data, not something that can be thrown directly.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class MyFaultException
    {
        private string errorMessage;
        [DataMember]
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        private string stackTraceMessage;
        [DataMember]
        public string StackTraceMessage
        {
            get { return stackTraceMessage; }
            set { stackTraceMessage = value; }
        }

        /// <summary>
        /// Defaults to false, so a fault object built without setting it does not report access
        /// denied.
        /// </summary>
        private bool acessDenied;
        [DataMember]
        public bool AcessDenied
        {
            get { return acessDenied; }
            set { acessDenied = value; }
        }
    }
}
