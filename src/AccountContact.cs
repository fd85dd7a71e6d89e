/*
 * Serializable contact entry for an account, holding a description, a number string, a
 * one-character type and a default flag.
 */
using System.Runtime.Serialization;


namespace NorroRel
{
    [DataContract]
    public class AccountContact
    {
    
        private string _contactDesc;
        [DataMember]
        public string ContactDesc
        {
            get { return _contactDesc; }
            set { _contactDesc = value; }
        }

        /// <summary>
        /// The number is kept as a string, so leading zeros and separators pass through unchanged.
        /// </summary>
        private string _contactNmbr;
        [DataMember]
        public string ContactNmbr
        {
            get { return _contactNmbr; }
            set { _contactNmbr = value; }
        }

        /// <summary>
        /// An unset char is '\0', which callers receive as is.
        /// </summary>
        private char _contactType;
        [DataMember]
        public char ContactType
        {
            get { return _contactType; }
            set { _contactType = value; }
        }

        /// <summary>
        /// Starts false; whether only one contact is marked default is left to callers.
        /// </summary>
        private bool _isDefault;
        [DataMember]
        public bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }
    }
}
