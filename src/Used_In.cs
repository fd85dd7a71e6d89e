using System;
using System.Runtime.Serialization;

namespace NorroRel
{
    /// <summary>
    /// Id/type pair. The field is named Iid, but the wire name is "ID".
    /// </summary>
    [DataContract]
    public class Used_In
    {
        private int Iid;
        [DataMember]
        public int ID
        {
            get { return Iid; }
            set { Iid = value; }
        }

        private string _type;
        [DataMember]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
