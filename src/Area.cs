/*
 * Serializable area record with an id, a name and an optional inactive flag, all stored as given.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class Area
    {
        private int _areaId;
        [DataMember]
        public int AreaID
        {
            get { return _areaId; }
            set { _areaId = value; }
        }
        private string _areaName;
        [DataMember]
        public string AreaName
        {
            get { return _areaName; }
            set { _areaName = value; }
        }

        /// <summary>
        /// Nullable, so an unset flag stays null rather than false; Country.Inactive, by contrast,
        /// is a plain bool.
        /// </summary>
        private bool? _inactive;
        [DataMember]
        public bool? Inactive
        {
            get { return _inactive; }
            set { _inactive = value; }
        }

    }
}
