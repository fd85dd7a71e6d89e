namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	
	public class sp_GetPaymentSearchDetailResult
	{
		
		private System.Nullable<bool> _Email;
		
		private System.Nullable<bool> _IsCancelled;
		
		private System.Nullable<System.DateTime> _PV_date;
		
		private string _PV_ref;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private System.Nullable<System.DateTime> _Inv_date;
		
		private string _Inv_ref;
		
		private string _Customer;
		
		private string _Pay_by_account;
		
		private string _Cheque_no;
		
		private System.Nullable<System.DateTime> _Cheque_date;
		
		private decimal _Cheque_amount;
		
		private string _Pay_type;
		
		private System.Nullable<decimal> _Amount;
		
		private string _Pay_to_account;
		
		private string _Job_expense;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private System.Nullable<int> _PayModeTypeId;
		
		private string _TypeName;
		
		private System.Nullable<int> _PayToTypeId;
		
		private System.Nullable<int> _GenInfoId_PayToAccount;
		
		private System.Nullable<int> _GenInfoId_PayModeAccount;

		private System.Nullable<short> _JobIncTypeId;
		
		private int _PvId;
		
		public sp_GetPaymentSearchDetailResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="Bit")]
		public System.Nullable<bool> Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this._Email = value;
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
					this._IsCancelled = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[PV date]", Storage="_PV_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PV_date
		{
			get
			{
				return this._PV_date;
			}
			set
			{
				if ((this._PV_date != value))
				{
					this._PV_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[PV ref]", Storage="_PV_ref", DbType="VarChar(20)")]
		public string PV_ref
		{
			get
			{
				return this._PV_ref;
			}
			set
			{
				if ((this._PV_ref != value))
				{
					this._PV_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job date]", Storage="_Job_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Job_date
		{
			get
			{
				return this._Job_date;
			}
			set
			{
				if ((this._Job_date != value))
				{
					this._Job_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job ref]", Storage="_Job_ref", DbType="VarChar(60)")]
		public string Job_ref
		{
			get
			{
				return this._Job_ref;
			}
			set
			{
				if ((this._Job_ref != value))
				{
					this._Job_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv date]", Storage="_Inv_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Inv_date
		{
			get
			{
				return this._Inv_date;
			}
			set
			{
				if ((this._Inv_date != value))
				{
					this._Inv_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv ref]", Storage="_Inv_ref", DbType="VarChar(60)")]
		public string Inv_ref
		{
			get
			{
				return this._Inv_ref;
			}
			set
			{
				if ((this._Inv_ref != value))
				{
					this._Inv_ref = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer", DbType="VarChar(50)")]
		public string Customer
		{
			get
			{
				return this._Customer;
			}
			set
			{
				if ((this._Customer != value))
				{
					this._Customer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Pay by account]", Storage="_Pay_by_account", DbType="VarChar(50)")]
		public string Pay_by_account
		{
			get
			{
				return this._Pay_by_account;
			}
			set
			{
				if ((this._Pay_by_account != value))
				{
					this._Pay_by_account = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(6)")]
		public string Cheque_no
		{
			get
			{
				return this._Cheque_no;
			}
			set
			{
				if ((this._Cheque_no != value))
				{
					this._Cheque_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque date]", Storage="_Cheque_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Cheque_date
		{
			get
			{
				return this._Cheque_date;
			}
			set
			{
				if ((this._Cheque_date != value))
				{
					this._Cheque_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque amount]", Storage="_Cheque_amount", DbType="Money NOT NULL")]
		public decimal Cheque_amount
		{
			get
			{
				return this._Cheque_amount;
			}
			set
			{
				if ((this._Cheque_amount != value))
				{
					this._Cheque_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Pay type]", Storage="_Pay_type", DbType="VarChar(15)")]
		public string Pay_type
		{
			get
			{
				return this._Pay_type;
			}
			set
			{
				if ((this._Pay_type != value))
				{
					this._Pay_type = value;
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
					this._Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Pay to account]", Storage="_Pay_to_account", DbType="VarChar(50)")]
		public string Pay_to_account
		{
			get
			{
				return this._Pay_to_account;
			}
			set
			{
				if ((this._Pay_to_account != value))
				{
					this._Pay_to_account = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job expense]", Storage="_Job_expense", DbType="VarChar(255)")]
		public string Job_expense
		{
			get
			{
				return this._Job_expense;
			}
			set
			{
				if ((this._Job_expense != value))
				{
					this._Job_expense = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add by]", Storage="_Add_by", DbType="VarChar(50)")]
		public string Add_by
		{
			get
			{
				return this._Add_by;
			}
			set
			{
				if ((this._Add_by != value))
				{
					this._Add_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add date]", Storage="_Add_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Add_date
		{
			get
			{
				return this._Add_date;
			}
			set
			{
				if ((this._Add_date != value))
				{
					this._Add_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit by]", Storage="_Edit_by", DbType="VarChar(50)")]
		public string Edit_by
		{
			get
			{
				return this._Edit_by;
			}
			set
			{
				if ((this._Edit_by != value))
				{
					this._Edit_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit date]", Storage="_Edit_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Edit_date
		{
			get
			{
				return this._Edit_date;
			}
			set
			{
				if ((this._Edit_date != value))
				{
					this._Edit_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayModeTypeId", DbType="Int")]
		public System.Nullable<int> PayModeTypeId
		{
			get
			{
				return this._PayModeTypeId;
			}
			set
			{
				if ((this._PayModeTypeId != value))
				{
					this._PayModeTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="VarChar(15)")]
		public string TypeName
		{
			get
			{
				return this._TypeName;
			}
			set
			{
				if ((this._TypeName != value))
				{
					this._TypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayToTypeId", DbType="Int")]
		public System.Nullable<int> PayToTypeId
		{
			get
			{
				return this._PayToTypeId;
			}
			set
			{
				if ((this._PayToTypeId != value))
				{
					this._PayToTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId_PayToAccount", DbType="Int")]
		public System.Nullable<int> GenInfoId_PayToAccount
		{
			get
			{
				return this._GenInfoId_PayToAccount;
			}
			set
			{
				if ((this._GenInfoId_PayToAccount != value))
				{
					this._GenInfoId_PayToAccount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId_PayModeAccount", DbType="Int")]
		public System.Nullable<int> GenInfoId_PayModeAccount
		{
			get
			{
				return this._GenInfoId_PayModeAccount;
			}
			set
			{
				if ((this._GenInfoId_PayModeAccount != value))
				{
					this._GenInfoId_PayModeAccount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeId", DbType="SmallInt")]
		public System.Nullable<short> JobIncTypeId
		{
			get
			{
				return this._JobIncTypeId;
			}
			set
			{
				if ((this._JobIncTypeId != value))
				{
					this._JobIncTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PvId", DbType="Int NOT NULL")]
		public int PvId
		{
			get
			{
				return this._PvId;
			}
			set
			{
				if ((this._PvId != value))
				{
					this._PvId = value;
				}
			}
		}
	}

	
	public class sp_TBL_Bank_GetMaxIdResult
	{
		
		private System.Nullable<int> _BankId;
		
		public sp_TBL_Bank_GetMaxIdResult()
		{
		}
		
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankId", DbType="Int")]
		public System.Nullable<int> BankId
		{
			get
			{
				return this._BankId;
			}
			set
			{
				if ((this._BankId != value))
				{
					this._BankId = value;
				}
			}
		}
	}

	
	public class sp_TBL_Bank_GetResult
	{
		
		private string _BankName;
		
		private string _BankAbbr;
		
		private int _BankId;
		
		public sp_TBL_Bank_GetResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="VarChar(50)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this._BankName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAbbr", DbType="VarChar(25)")]
		public string BankAbbr
		{
			get
			{
				return this._BankAbbr;
			}
			set
			{
				if ((this._BankAbbr != value))
				{
					this._BankAbbr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankId", DbType="Int NOT NULL")]
		public int BankId
		{
			get
			{
				return this._BankId;
			}
			set
			{
				if ((this._BankId != value))
				{
					this._BankId = value;
				}
			}
		}
	}

	
	public class sp_GetAccountByIdResult
	{
		
		private string _AreaName;
		
		private string _Expr3;
		
		private int _GenInfoId;
		
		private System.Nullable<int> _BACID;
		
		private string _CGenInfoId_OLD;
		
		private string _FirstName;
		
		private string _CRNo;
		
		private string _CCNo;
		
		private string _Email;
		
		private string _Address;
		
		private string _POBox;
		
		private System.Nullable<decimal> _OpeningBalAmount;
		
		private System.Nullable<System.DateTime> _OpeningBalDt;
		
		private System.Nullable<bool> _IsRegular;
		
		private System.Nullable<System.DateTime> _ExpiryDt;
		
		private System.Nullable<bool> _ExpiryPopup;
		
		private System.Nullable<int> _AreaId;
		
		private System.Nullable<int> _TypeId;
		
		private System.Nullable<int> _BankId;
		
		private System.Nullable<int> _FollowupEmployeeId;
		
		private string _FollowUpBy;
		
		private System.Nullable<bool> _Inactive;
		
		private string _Remarks;
		
		private string _AddBy;
		
		private System.Nullable<int> _AddBy_OLD;
		
		private System.Nullable<System.DateTime> _AddDt;
		
		private string _EditBy;
		
		private System.Nullable<int> _EditBy_OLD;
		
		private System.Nullable<System.DateTime> _EditDt;
		
		private string _TypeName;
		
		private string _BankName;
		
		private System.Nullable<System.DateTime> _CRExpiryDt;
		
		private string _CPRNo;
		
		public sp_GetAccountByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AreaName", DbType="VarChar(50)")]
		public string AreaName
		{
			get
			{
				return this._AreaName;
			}
			set
			{
				if ((this._AreaName != value))
				{
					this._AreaName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Expr3", DbType="VarChar(15)")]
		public string Expr3
		{
			get
			{
				return this._Expr3;
			}
			set
			{
				if ((this._Expr3 != value))
				{
					this._Expr3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId", DbType="Int NOT NULL")]
		public int GenInfoId
		{
			get
			{
				return this._GenInfoId;
			}
			set
			{
				if ((this._GenInfoId != value))
				{
					this._GenInfoId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACID", DbType="Int")]
		public System.Nullable<int> BACID
		{
			get
			{
				return this._BACID;
			}
			set
			{
				if ((this._BACID != value))
				{
					this._BACID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CGenInfoId_OLD", DbType="VarChar(50)")]
		public string CGenInfoId_OLD
		{
			get
			{
				return this._CGenInfoId_OLD;
			}
			set
			{
				if ((this._CGenInfoId_OLD != value))
				{
					this._CGenInfoId_OLD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstName", DbType="VarChar(50)")]
		public string FirstName
		{
			get
			{
				return this._FirstName;
			}
			set
			{
				if ((this._FirstName != value))
				{
					this._FirstName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRNo", DbType="VarChar(15)")]
		public string CRNo
		{
			get
			{
				return this._CRNo;
			}
			set
			{
				if ((this._CRNo != value))
				{
					this._CRNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCNo", DbType="VarChar(15)")]
		public string CCNo
		{
			get
			{
				return this._CCNo;
			}
			set
			{
				if ((this._CCNo != value))
				{
					this._CCNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(25)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this._Email = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="VarChar(255)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this._Address = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POBox", DbType="VarChar(6)")]
		public string POBox
		{
			get
			{
				return this._POBox;
			}
			set
			{
				if ((this._POBox != value))
				{
					this._POBox = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningBalAmount", DbType="Money")]
		public System.Nullable<decimal> OpeningBalAmount
		{
			get
			{
				return this._OpeningBalAmount;
			}
			set
			{
				if ((this._OpeningBalAmount != value))
				{
					this._OpeningBalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningBalDt", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> OpeningBalDt
		{
			get
			{
				return this._OpeningBalDt;
			}
			set
			{
				if ((this._OpeningBalDt != value))
				{
					this._OpeningBalDt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsRegular", DbType="Bit")]
		public System.Nullable<bool> IsRegular
		{
			get
			{
				return this._IsRegular;
			}
			set
			{
				if ((this._IsRegular != value))
				{
					this._IsRegular = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryDt", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> ExpiryDt
		{
			get
			{
				return this._ExpiryDt;
			}
			set
			{
				if ((this._ExpiryDt != value))
				{
					this._ExpiryDt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryPopup", DbType="Bit")]
		public System.Nullable<bool> ExpiryPopup
		{
			get
			{
				return this._ExpiryPopup;
			}
			set
			{
				if ((this._ExpiryPopup != value))
				{
					this._ExpiryPopup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AreaId", DbType="Int")]
		public System.Nullable<int> AreaId
		{
			get
			{
				return this._AreaId;
			}
			set
			{
				if ((this._AreaId != value))
				{
					this._AreaId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="Int")]
		public System.Nullable<int> TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				if ((this._TypeId != value))
				{
					this._TypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankId", DbType="Int")]
		public System.Nullable<int> BankId
		{
			get
			{
				return this._BankId;
			}
			set
			{
				if ((this._BankId != value))
				{
					this._BankId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FollowupEmployeeId", DbType="Int")]
		public System.Nullable<int> FollowupEmployeeId
		{
			get
			{
				return this._FollowupEmployeeId;
			}
			set
			{
				if ((this._FollowupEmployeeId != value))
				{
					this._FollowupEmployeeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FollowUpBy", DbType="VarChar(255)")]
		public string FollowUpBy
		{
			get
			{
				return this._FollowUpBy;
			}
			set
			{
				if ((this._FollowUpBy != value))
				{
					this._FollowUpBy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inactive", DbType="Bit")]
		public System.Nullable<bool> Inactive
		{
			get
			{
				return this._Inactive;
			}
			set
			{
				if ((this._Inactive != value))
				{
					this._Inactive = value;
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
					this._Remarks = value;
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
					this._AddBy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddBy_OLD", DbType="Int")]
		public System.Nullable<int> AddBy_OLD
		{
			get
			{
				return this._AddBy_OLD;
			}
			set
			{
				if ((this._AddBy_OLD != value))
				{
					this._AddBy_OLD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDt", DbType="DateTime")]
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
					this._EditBy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditBy_OLD", DbType="Int")]
		public System.Nullable<int> EditBy_OLD
		{
			get
			{
				return this._EditBy_OLD;
			}
			set
			{
				if ((this._EditBy_OLD != value))
				{
					this._EditBy_OLD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditDt", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="VarChar(15)")]
		public string TypeName
		{
			get
			{
				return this._TypeName;
			}
			set
			{
				if ((this._TypeName != value))
				{
					this._TypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="VarChar(50)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this._BankName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CRExpiryDt", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> CRExpiryDt
		{
			get
			{
				return this._CRExpiryDt;
			}
			set
			{
				if ((this._CRExpiryDt != value))
				{
					this._CRExpiryDt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPRNo", DbType="VarChar(15)")]
		public string CPRNo
		{
			get
			{
				return this._CPRNo;
			}
			set
			{
				if ((this._CPRNo != value))
				{
					this._CPRNo = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
