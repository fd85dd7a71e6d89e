/*
 * Serializable pair of an integer id and a type string, both stored as given.
 */
using System;
using System.Runtime.Serialization;

namespace NorroRel
{
    /// <summary>
    /// Id/type pair.
    /// </summary>
    [DataContract]
    public class Used_In
    {
        private int _id;
        [DataMember]
        public int ID
        {
            get { return _id; }
            set { _id = value; }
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
