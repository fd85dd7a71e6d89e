/*
 * Serializable country record with an id, a name and an inactive flag, all stored as given.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class Country
    {
        private int _countryId;
        [DataMember]
        public int CountryID
        {
            get { return _countryId; }
            set { _countryId = value; }
        }
        private string _countryName;
        [DataMember]
        public string CountryName
        {
            get { return _countryName; }
            set { _countryName = value; }
        }

        /// <summary>
        /// A plain bool, so a country whose flag is never set serializes as false (active), unlike
        /// Area's nullable flag.
        /// </summary>
        private bool _inactive;
        [DataMember]
        public bool Inactive
        {
            get { return _inactive; }
            set { _inactive = value; }
        }

    }
}
