/*
 * Serializable job income type with an id, a description and an optional display order.
 */
using System.Runtime.Serialization;

namespace NorroRel
{
    [DataContract]
    public class JobIncomeAcc
    {
        private int _jobIncTypeId;
        [DataMember]
        public int JobIncTypeId
        {
            get { return _jobIncTypeId; }
            set { _jobIncTypeId = value; }
        }
        private string _jobIncTypeDesc;
        [DataMember]
        public string JobIncTypeDesc
        {
            get { return _jobIncTypeDesc; }
            set { _jobIncTypeDesc = value; }
        }
        /// <summary>
        /// Nullable, so a type with no order stays null. The serialized name is the property name
        /// JIncTypeDispOrder, not the field's name.
        /// </summary>
        private int? _jobIncTypeDispOrder;
        [DataMember]
        public int? JIncTypeDispOrder
        {
            get { return _jobIncTypeDispOrder; }
            set { _jobIncTypeDispOrder = value; }
        }
    }
}
