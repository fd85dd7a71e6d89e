/*
 * Holds one row of a LINQ to SQL query result. Each public property has a ColumnAttribute that
 * names its source column and database type. Its Storage value names the private field that LINQ
 * to SQL fills when it builds a row, and the getter reads that field. Instances share no state,
 * and properties can be read or set in any order.
 */
namespace NorroRel {
    public class sp_GetDuplicatePayChequeNumberResult {
        
        /// <summary>
        /// This is nullable because the SmallDateTime column allows NULL, so a NULL column leaves
        /// the field without a value instead of holding a default date.
        /// </summary>
        private System.Nullable<System.DateTime> _PV_date;
        
        private string _PV_ref;
        
        private string _Customer;
        
        private System.Nullable<System.DateTime> _Cheque_date;
        
        private string _Cheque_no;
        
        private decimal _Amount;
        
        private string _Account_name;
        
        private string _Used_in;
        
        private int _PvId;
        
        private System.Nullable<int> _GenInfoId;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create each row before it writes
        /// the fields.
        /// </summary>
        public sp_GetDuplicatePayChequeNumberResult() {
        }

        /// <summary>
        /// The brackets in Name quote a column name that contains a space. The property name uses
        /// an underscore where the column has the space.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[PV date]", Storage="_PV_date", DbType="SmallDateTime")]
        public System.Nullable<System.DateTime> PV_date {
            get {
                return this._PV_date;
            }
            set {
                // This is a lifted comparison on Nullable, so two nulls compare equal and
                // assigning null over null skips the write. No change notification is raised
                // either way.
                if (this._PV_date != value) {
                    this._PV_date = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[PV ref]", Storage="_PV_ref", DbType="VarChar(20)")]
        public string PV_ref {
            get {
                return this._PV_ref;
            }
            set {
                if (this._PV_ref != value) {
                    this._PV_ref = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
        public string Customer {
            get {
                return this._Customer;
            }
            set {
                if (this._Customer != value) {
                    this._Customer = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque date]", Storage="_Cheque_date", DbType="SmallDateTime")]
        public System.Nullable<System.DateTime> Cheque_date {
            get {
                return this._Cheque_date;
            }
            set {
                if (this._Cheque_date != value) {
                    this._Cheque_date = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(6) limits any value the database returns for this column to six characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(6)")]
        public string Cheque_no {
            get {
                return this._Cheque_no;
            }
            set {
                if (this._Cheque_no != value) {
                    this._Cheque_no = value;
                }
            }
        }
        
        /// <summary>
        /// NOT NULL matches the non-nullable decimal, because this field has no null state to hold
        /// a NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money NOT NULL")]
        public decimal Amount {
            get {
                return this._Amount;
            }
            set {
                if (this._Amount != value) {
                    this._Amount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account name]", Storage="_Account_name", DbType="VarChar(50)")]
        public string Account_name {
            get {
                return this._Account_name;
            }
            set {
                if (this._Account_name != value) {
                    this._Account_name = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Used in]", Storage="_Used_in", DbType="VarChar(30)")]
        public string Used_in {
            get {
                return this._Used_in;
            }
            set {
                if (this._Used_in != value) {
                    this._Used_in = value;
                }
            }
        }
        
        /// <summary>
        /// Int NOT NULL maps to a plain int here, while GenInfoId below maps its nullable Int
        /// column to int?.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId", DbType="Int NOT NULL")]
        public int PvId {
            get {
                return this._PvId;
            }
            set {
                if (this._PvId != value) {
                    this._PvId = value;
                }
            }
        }
        
        /// <summary>
        /// When the column is NULL, HasValue on this property is false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId", DbType="Int")]
        public System.Nullable<int> GenInfoId {
            get {
                return this._GenInfoId;
            }
            set {
                if (this._GenInfoId != value) {
                    this._GenInfoId = value;
                }
            }
        }
    }
}
