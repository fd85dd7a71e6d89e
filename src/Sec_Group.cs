/*
 * Serializable group record with an id, a name and remarks, each held in a private field with a
 * plain accessor.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class Sec_Group
    {
        private int _gid;
        [DataMember]
        public int GID
        {
            get { return _gid; }
            set { _gid = value; }
        }

        private string _gname;
        [DataMember]
        public string GName
        {
            get { return _gname; }
            set { _gname = value; }
        }

        private string _gRemarks;
        [DataMember]
        public string GRemarks
        {
            get { return _gRemarks; }
            set { _gRemarks = value; }
        }




    }
}
