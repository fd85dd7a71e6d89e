/*
 * Maps rows of dbo.TBL_ReceiptDetail, per-job lines carrying amount, discount and loss for a
 * receipt, to objects for LINQ to SQL. Unlike TBL_Receipt, it implements no change-notification
 * interface, so its setters only store values and raise no events. A DataContext tracking these
 * objects must compare them with copies of their original values to find edits. Rows relate to a
 * receipt and a job through the nullable RvId and JobId values, with no declared association.
 */
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;


namespace NorroRel
{
    /// <summary>
    /// No column is marked IsPrimaryKey, so LINQ to SQL can query this table but refuses inserts,
    /// updates and deletes submitted through it.
    /// </summary>
    [Table(Name = "dbo.TBL_ReceiptDetail")]
    public class TBL_ReceiptDetail 
    {
        /// <summary>
        /// Each Column attribute names one of these fields in Storage, so rows read from the
        /// database fill the fields directly without going through the setters.
        /// </summary>
        private string _RVID_OLD;
        private string _JobID_OLD;
        private System.Nullable<decimal> _Amount;
        private System.Nullable<decimal> _Discount;
        private System.Nullable<decimal> _Loss;
        private System.Nullable<bool> _IsCancelled;
        private System.Nullable<bool> _IsInvoiced;
        private System.Nullable<int> _RvId;
        private System.Nullable<int> _JobId;
        private string _AddBy;
        private string _EditBy;
        private System.Nullable<System.DateTime> _AddDt;
        private System.Nullable<System.DateTime> _EditDt;

        public TBL_ReceiptDetail()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RVID_OLD", DbType = "VarChar(15)")]
        public string RVID_OLD
        {
            get
            {
                return this._RVID_OLD;
            }
            set
            {
                // The comparison only decides whether to assign. With no events to raise, setting
                // an equal value and setting a different one leave the object in the same
                // observable state.
                if ((this._RVID_OLD != value))
                {
                    this._RVID_OLD = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobID_OLD", DbType = "VarChar(15)")]
        public string JobID_OLD
        {
            get
            {
                return this._JobID_OLD;
            }
            set
            {
                if ((this._JobID_OLD != value))
                {
                    this._JobID_OLD = value;
                }
            }
        }

        /// <summary>
        /// Amount, Discount and Loss are all Money columns held as nullable decimals. Each keeps
        /// four decimal places when saved, and null means no value was stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Amount", DbType = "Money")]
        public System.Nullable<decimal> Amount
        {
            get
            {
                return this._Amount;
            }
            set
            {
                if ((this._Amount != value))
                {
                    this._Amount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discount", DbType = "Money")]
        public System.Nullable<decimal> Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this._Discount = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Loss", DbType = "Money")]
        public System.Nullable<decimal> Loss
        {
            get
            {
                return this._Loss;
            }
            set
            {
                if ((this._Loss != value))
                {
                    this._Loss = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCancelled", DbType = "Bit")]
        public System.Nullable<bool> IsCancelled
        {
            get
            {
                return this._IsCancelled;
            }
            set
            {
                if ((this._IsCancelled != value))
                {
                    this._IsCancelled = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsInvoiced", DbType = "Bit")]
        public System.Nullable<bool> IsInvoiced
        {
            get
            {
                return this._IsInvoiced;
            }
            set
            {
                if ((this._IsInvoiced != value))
                {
                    this._IsInvoiced = value;
                }
            }
        }

        /// <summary>
        /// This holds the same key as TBL_Receipt.RvId but is nullable, so a detail row may exist
        /// with no receipt. A query joining the two must handle null, which matches no receipt.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RvId", DbType = "Int")]
        public System.Nullable<int> RvId
        {
            get
            {
                return this._RvId;
            }
            set
            {
                if ((this._RvId != value))
                {
                    this._RvId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobId", DbType = "Int")]
        public System.Nullable<int> JobId
        {
            get
            {
                return this._JobId;
            }
            set
            {
                if ((this._JobId != value))
                {
                    this._JobId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AddBy", DbType = "VarChar(50)")]
        public string AddBy
        {
            get
            {
                return this._AddBy;
            }
            set
            {
                if ((this._AddBy != value))
                {
                    this._AddBy = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EditBy", DbType = "VarChar(50)")]
        public string EditBy
        {
            get
            {
                return this._EditBy;
            }
            set
            {
                if ((this._EditBy != value))
                {
                    this._EditBy = value;
                }
            }
        }

        /// <summary>
        /// The audit times here are full DateTime, so seconds survive a save. The matching AddDT
        /// and EditDT in TBL_Receipt are rounded to the minute.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AddDt", DbType = "DateTime")]
        public System.Nullable<System.DateTime> AddDt
        {
            get
            {
                return this._AddDt;
            }
            set
            {
                if ((this._AddDt != value))
                {
                    this._AddDt = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EditDt", DbType = "DateTime")]
        public System.Nullable<System.DateTime> EditDt
        {
            get
            {
                return this._EditDt;
            }
            set
            {
                if ((this._EditDt != value))
                {
                    this._EditDt = value;
                }
            }
        }
    }
}
