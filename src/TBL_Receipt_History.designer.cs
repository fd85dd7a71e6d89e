#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Receipt_History")]
	public partial class TBL_Receipt_History : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _RecordId;
		
		private string _RVID_OLD;
		
		private string _RVNo;
		
		private string _SrNo;
		
		private string _RVRef;
		
		private System.Nullable<System.DateTime> _RVDate;
		
		private System.Nullable<short> _RByID;
		
		private System.Nullable<short> _BACID;
		
		private System.Nullable<short> _BACTypeID;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private string _ChequeNo;
		
		private string _Bank;
		
		private string _BranchID;
		
		private System.Nullable<bool> _IsCancelled;
		
		private System.Nullable<bool> _IsInvoiced;
		
		private string _Remarks;
		
		private string _ORemarks;
		
		private System.Nullable<System.DateTime> _AddDT;
		
		private System.Nullable<short> _RVAddByID;
		
		private System.Nullable<System.DateTime> _EditDT;
		
		private System.Nullable<short> _RVEditByID;
		
		private System.Nullable<bool> _IsChqCancelled;
		
		private string _CGenInfoID_OLD;
		
		private string _OtherAccount;
		
		private string _RvRefPrefix;
		
		private string _RvRefSuffix;
		
		private System.Nullable<int> _GenInfoId_RvInvoiceTo;
		
		private System.Nullable<int> _GenInfoId_RvAccount;
		
		private System.Nullable<bool> _IsTransfer;
		
		private string _AddBy;
		
		private string _EditBy;
		
		private System.Nullable<int> _RvId;
		
		private System.Nullable<decimal> _Amount;
		
		private System.DateTime _EffectiveFrom;
		
		private System.Nullable<System.DateTime> _EffectiveTo;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRecordIdChanging(long value);
    partial void OnRecordIdChanged();
    partial void OnRVID_OLDChanging(string value);
    partial void OnRVID_OLDChanged();
    partial void OnRVNoChanging(string value);
    partial void OnRVNoChanged();
    partial void OnSrNoChanging(string value);
    partial void OnSrNoChanged();
    partial void OnRVRefChanging(string value);
    partial void OnRVRefChanged();
    partial void OnRVDateChanging(System.Nullable<System.DateTime> value);
    partial void OnRVDateChanged();
    partial void OnRByIDChanging(System.Nullable<short> value);
    partial void OnRByIDChanged();
    partial void OnBACIDChanging(System.Nullable<short> value);
    partial void OnBACIDChanged();
    partial void OnBACTypeIDChanging(System.Nullable<short> value);
    partial void OnBACTypeIDChanged();
    partial void OnChequeDateChanging(System.Nullable<System.DateTime> value);
    partial void OnChequeDateChanged();
    partial void OnChequeNoChanging(string value);
    partial void OnChequeNoChanged();
    partial void OnBankChanging(string value);
    partial void OnBankChanged();
    partial void OnBranchIDChanging(string value);
    partial void OnBranchIDChanged();
    partial void OnIsCancelledChanging(System.Nullable<bool> value);
    partial void OnIsCancelledChanged();
    partial void OnIsInvoicedChanging(System.Nullable<bool> value);
    partial void OnIsInvoicedChanged();
    partial void OnRemarksChanging(string value);
    partial void OnRemarksChanged();
    partial void OnORemarksChanging(string value);
    partial void OnORemarksChanged();
    partial void OnAddDTChanging(System.Nullable<System.DateTime> value);
    partial void OnAddDTChanged();
    partial void OnRVAddByIDChanging(System.Nullable<short> value);
    partial void OnRVAddByIDChanged();
    partial void OnEditDTChanging(System.Nullable<System.DateTime> value);
    partial void OnEditDTChanged();
    partial void OnRVEditByIDChanging(System.Nullable<short> value);
    partial void OnRVEditByIDChanged();
    partial void OnIsChqCancelledChanging(System.Nullable<bool> value);
    partial void OnIsChqCancelledChanged();
    partial void OnCGenInfoID_OLDChanging(string value);
    partial void OnCGenInfoID_OLDChanged();
    partial void OnOtherAccountChanging(string value);
    partial void OnOtherAccountChanged();
    partial void OnRvRefPrefixChanging(string value);
    partial void OnRvRefPrefixChanged();
    partial void OnRvRefSuffixChanging(string value);
    partial void OnRvRefSuffixChanged();
    partial void OnGenInfoId_RvInvoiceToChanging(System.Nullable<int> value);
    partial void OnGenInfoId_RvInvoiceToChanged();
    partial void OnGenInfoId_RvAccountChanging(System.Nullable<int> value);
    partial void OnGenInfoId_RvAccountChanged();
    partial void OnIsTransferChanging(System.Nullable<bool> value);
    partial void OnIsTransferChanged();
    partial void OnAddByChanging(string value);
    partial void OnAddByChanged();
    partial void OnEditByChanging(string value);
    partial void OnEditByChanged();
    partial void OnRvIdChanging(System.Nullable<int> value);
    partial void OnRvIdChanged();
    partial void OnAmountChanging(System.Nullable<decimal> value);
    partial void OnAmountChanged();
    partial void OnEffectiveFromChanging(System.DateTime value);
    partial void OnEffectiveFromChanged();
    partial void OnEffectiveToChanging(System.Nullable<System.DateTime> value);
    partial void OnEffectiveToChanged();
    #endregion
		
		public TBL_Receipt_History()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long RecordId
		{
			get
			{
				return this._RecordId;
			}
			set
			{
				if ((this._RecordId != value))
				{
					this.OnRecordIdChanging(value);
					this.SendPropertyChanging();
					this._RecordId = value;
					this.SendPropertyChanged("RecordId");
					this.OnRecordIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVID_OLD", DbType="VarChar(15)")]
		public string RVID_OLD
		{
			get
			{
				return this._RVID_OLD;
			}
			set
			{
				if ((this._RVID_OLD != value))
				{
					this.OnRVID_OLDChanging(value);
					this.SendPropertyChanging();
					this._RVID_OLD = value;
					this.SendPropertyChanged("RVID_OLD");
					this.OnRVID_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVNo", DbType="VarChar(7)")]
		public string RVNo
		{
			get
			{
				return this._RVNo;
			}
			set
			{
				if ((this._RVNo != value))
				{
					this.OnRVNoChanging(value);
					this.SendPropertyChanging();
					this._RVNo = value;
					this.SendPropertyChanged("RVNo");
					this.OnRVNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SrNo", DbType="Char(3)")]
		public string SrNo
		{
			get
			{
				return this._SrNo;
			}
			set
			{
				if ((this._SrNo != value))
				{
					this.OnSrNoChanging(value);
					this.SendPropertyChanging();
					this._SrNo = value;
					this.SendPropertyChanged("SrNo");
					this.OnSrNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVRef", DbType="VarChar(10)")]
		public string RVRef
		{
			get
			{
				return this._RVRef;
			}
			set
			{
				if ((this._RVRef != value))
				{
					this.OnRVRefChanging(value);
					this.SendPropertyChanging();
					this._RVRef = value;
					this.SendPropertyChanged("RVRef");
					this.OnRVRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> RVDate
		{
			get
			{
				return this._RVDate;
			}
			set
			{
				if ((this._RVDate != value))
				{
					this.OnRVDateChanging(value);
					this.SendPropertyChanging();
					this._RVDate = value;
					this.SendPropertyChanged("RVDate");
					this.OnRVDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RByID", DbType="SmallInt")]
		public System.Nullable<short> RByID
		{
			get
			{
				return this._RByID;
			}
			set
			{
				if ((this._RByID != value))
				{
					this.OnRByIDChanging(value);
					this.SendPropertyChanging();
					this._RByID = value;
					this.SendPropertyChanged("RByID");
					this.OnRByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACID", DbType="SmallInt")]
		public System.Nullable<short> BACID
		{
			get
			{
				return this._BACID;
			}
			set
			{
				if ((this._BACID != value))
				{
					this.OnBACIDChanging(value);
					this.SendPropertyChanging();
					this._BACID = value;
					this.SendPropertyChanged("BACID");
					this.OnBACIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACTypeID", DbType="SmallInt")]
		public System.Nullable<short> BACTypeID
		{
			get
			{
				return this._BACTypeID;
			}
			set
			{
				if ((this._BACTypeID != value))
				{
					this.OnBACTypeIDChanging(value);
					this.SendPropertyChanging();
					this._BACTypeID = value;
					this.SendPropertyChanged("BACTypeID");
					this.OnBACTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> ChequeDate
		{
			get
			{
				return this._ChequeDate;
			}
			set
			{
				if ((this._ChequeDate != value))
				{
					this.OnChequeDateChanging(value);
					this.SendPropertyChanging();
					this._ChequeDate = value;
					this.SendPropertyChanged("ChequeDate");
					this.OnChequeDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeNo", DbType="VarChar(6)")]
		public string ChequeNo
		{
			get
			{
				return this._ChequeNo;
			}
			set
			{
				if ((this._ChequeNo != value))
				{
					this.OnChequeNoChanging(value);
					this.SendPropertyChanging();
					this._ChequeNo = value;
					this.SendPropertyChanged("ChequeNo");
					this.OnChequeNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="VarChar(50)")]
		public string Bank
		{
			get
			{
				return this._Bank;
			}
			set
			{
				if ((this._Bank != value))
				{
					this.OnBankChanging(value);
					this.SendPropertyChanging();
					this._Bank = value;
					this.SendPropertyChanged("Bank");
					this.OnBankChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BranchID", DbType="VarChar(2)")]
		public string BranchID
		{
			get
			{
				return this._BranchID;
			}
			set
			{
				if ((this._BranchID != value))
				{
					this.OnBranchIDChanging(value);
					this.SendPropertyChanging();
					this._BranchID = value;
					this.SendPropertyChanged("BranchID");
					this.OnBranchIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCancelled", DbType="Bit")]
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
					this.OnIsCancelledChanging(value);
					this.SendPropertyChanging();
					this._IsCancelled = value;
					this.SendPropertyChanged("IsCancelled");
					this.OnIsCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInvoiced", DbType="Bit")]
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
					this.OnIsInvoicedChanging(value);
					this.SendPropertyChanging();
					this._IsInvoiced = value;
					this.SendPropertyChanged("IsInvoiced");
					this.OnIsInvoicedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remarks", DbType="VarChar(255)")]
		public string Remarks
		{
			get
			{
				return this._Remarks;
			}
			set
			{
				if ((this._Remarks != value))
				{
					this.OnRemarksChanging(value);
					this.SendPropertyChanging();
					this._Remarks = value;
					this.SendPropertyChanged("Remarks");
					this.OnRemarksChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORemarks", DbType="VarChar(255)")]
		public string ORemarks
		{
			get
			{
				return this._ORemarks;
			}
			set
			{
				if ((this._ORemarks != value))
				{
					this.OnORemarksChanging(value);
					this.SendPropertyChanging();
					this._ORemarks = value;
					this.SendPropertyChanged("ORemarks");
					this.OnORemarksChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDT", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> AddDT
		{
			get
			{
				return this._AddDT;
			}
			set
			{
				if ((this._AddDT != value))
				{
					this.OnAddDTChanging(value);
					this.SendPropertyChanging();
					this._AddDT = value;
					this.SendPropertyChanged("AddDT");
					this.OnAddDTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVAddByID", DbType="SmallInt")]
		public System.Nullable<short> RVAddByID
		{
			get
			{
				return this._RVAddByID;
			}
			set
			{
				if ((this._RVAddByID != value))
				{
					this.OnRVAddByIDChanging(value);
					this.SendPropertyChanging();
					this._RVAddByID = value;
					this.SendPropertyChanged("RVAddByID");
					this.OnRVAddByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditDT", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> EditDT
		{
			get
			{
				return this._EditDT;
			}
			set
			{
				if ((this._EditDT != value))
				{
					this.OnEditDTChanging(value);
					this.SendPropertyChanging();
					this._EditDT = value;
					this.SendPropertyChanged("EditDT");
					this.OnEditDTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RVEditByID", DbType="SmallInt")]
		public System.Nullable<short> RVEditByID
		{
			get
			{
				return this._RVEditByID;
			}
			set
			{
				if ((this._RVEditByID != value))
				{
					this.OnRVEditByIDChanging(value);
					this.SendPropertyChanging();
					this._RVEditByID = value;
					this.SendPropertyChanged("RVEditByID");
					this.OnRVEditByIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChqCancelled", DbType="Bit")]
		public System.Nullable<bool> IsChqCancelled
		{
			get
			{
				return this._IsChqCancelled;
			}
			set
			{
				if ((this._IsChqCancelled != value))
				{
					this.OnIsChqCancelledChanging(value);
					this.SendPropertyChanging();
					this._IsChqCancelled = value;
					this.SendPropertyChanged("IsChqCancelled");
					this.OnIsChqCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CGenInfoID_OLD", DbType="VarChar(10)")]
		public string CGenInfoID_OLD
		{
			get
			{
				return this._CGenInfoID_OLD;
			}
			set
			{
				if ((this._CGenInfoID_OLD != value))
				{
					this.OnCGenInfoID_OLDChanging(value);
					this.SendPropertyChanging();
					this._CGenInfoID_OLD = value;
					this.SendPropertyChanged("CGenInfoID_OLD");
					this.OnCGenInfoID_OLDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherAccount", DbType="VarChar(255)")]
		public string OtherAccount
		{
			get
			{
				return this._OtherAccount;
			}
			set
			{
				if ((this._OtherAccount != value))
				{
					this.OnOtherAccountChanging(value);
					this.SendPropertyChanging();
					this._OtherAccount = value;
					this.SendPropertyChanged("OtherAccount");
					this.OnOtherAccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RvRefPrefix", DbType="VarChar(15)")]
		public string RvRefPrefix
		{
			get
			{
				return this._RvRefPrefix;
			}
			set
			{
				if ((this._RvRefPrefix != value))
				{
					this.OnRvRefPrefixChanging(value);
					this.SendPropertyChanging();
					this._RvRefPrefix = value;
					this.SendPropertyChanged("RvRefPrefix");
					this.OnRvRefPrefixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RvRefSuffix", DbType="VarChar(15)")]
		public string RvRefSuffix
		{
			get
			{
				return this._RvRefSuffix;
			}
			set
			{
				if ((this._RvRefSuffix != value))
				{
					this.OnRvRefSuffixChanging(value);
					this.SendPropertyChanging();
					this._RvRefSuffix = value;
					this.SendPropertyChanged("RvRefSuffix");
					this.OnRvRefSuffixChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId_RvInvoiceTo", DbType="Int")]
		public System.Nullable<int> GenInfoId_RvInvoiceTo
		{
			get
			{
				return this._GenInfoId_RvInvoiceTo;
			}
			set
			{
				if ((this._GenInfoId_RvInvoiceTo != value))
				{
					this.OnGenInfoId_RvInvoiceToChanging(value);
					this.SendPropertyChanging();
					this._GenInfoId_RvInvoiceTo = value;
					this.SendPropertyChanged("GenInfoId_RvInvoiceTo");
					this.OnGenInfoId_RvInvoiceToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId_RvAccount", DbType="Int")]
		public System.Nullable<int> GenInfoId_RvAccount
		{
			get
			{
				return this._GenInfoId_RvAccount;
			}
			set
			{
				if ((this._GenInfoId_RvAccount != value))
				{
					this.OnGenInfoId_RvAccountChanging(value);
					this.SendPropertyChanging();
					this._GenInfoId_RvAccount = value;
					this.SendPropertyChanged("GenInfoId_RvAccount");
					this.OnGenInfoId_RvAccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsTransfer", DbType="Bit")]
		public System.Nullable<bool> IsTransfer
		{
			get
			{
				return this._IsTransfer;
			}
			set
			{
				if ((this._IsTransfer != value))
				{
					this.OnIsTransferChanging(value);
					this.SendPropertyChanging();
					this._IsTransfer = value;
					this.SendPropertyChanged("IsTransfer");
					this.OnIsTransferChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddBy", DbType="VarChar(50)")]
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
					this.OnAddByChanging(value);
					this.SendPropertyChanging();
					this._AddBy = value;
					this.SendPropertyChanged("AddBy");
					this.OnAddByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditBy", DbType="VarChar(50)")]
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
					this.OnEditByChanging(value);
					this.SendPropertyChanging();
					this._EditBy = value;
					this.SendPropertyChanged("EditBy");
					this.OnEditByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RvId", DbType="Int")]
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
					this.OnRvIdChanging(value);
					this.SendPropertyChanging();
					this._RvId = value;
					this.SendPropertyChanged("RvId");
					this.OnRvIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Money")]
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
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveFrom", DbType="DateTime NOT NULL")]
		public System.DateTime EffectiveFrom
		{
			get
			{
				return this._EffectiveFrom;
			}
			set
			{
				if ((this._EffectiveFrom != value))
				{
					this.OnEffectiveFromChanging(value);
					this.SendPropertyChanging();
					this._EffectiveFrom = value;
					this.SendPropertyChanged("EffectiveFrom");
					this.OnEffectiveFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectiveTo", DbType="DateTime")]
		public System.Nullable<System.DateTime> EffectiveTo
		{
			get
			{
				return this._EffectiveTo;
			}
			set
			{
				if ((this._EffectiveTo != value))
				{
					this.OnEffectiveToChanging(value);
					this.SendPropertyChanging();
					this._EffectiveTo = value;
					this.SendPropertyChanged("EffectiveTo");
					this.OnEffectiveToChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
