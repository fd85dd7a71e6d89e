#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class sp_GetAccountFromJobResult
	{
		
		private int _GenInfoId;
		
		private string _Customer;
		
		public sp_GetAccountFromJobResult()
		{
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
	}
	
	public partial class sp_GetAllBankStatementsResult
	{
		
		private int _OrderBy;
		
		private string _ChequeDate;
		
		private string _ChequeNo;
		
		private string _Details;
		
		private decimal _Debit;
		
		private decimal _Credit;
		
		private string _FirstName;
		
		private string _BankName;
		
		private System.Nullable<System.DateTime> _ChqDate;
		
		private int _BankId;
		
		private int _GenInfoId;
		
		private decimal _PreDebit;
		
		private decimal _PreCredit;
		
		private decimal _Balance;
		
		public sp_GetAllBankStatementsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderBy", DbType="Int NOT NULL")]
		public int OrderBy
		{
			get
			{
				return this._OrderBy;
			}
			set
			{
				if ((this._OrderBy != value))
				{
					this._OrderBy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeDate", DbType="VarChar(25)")]
		public string ChequeDate
		{
			get
			{
				return this._ChequeDate;
			}
			set
			{
				if ((this._ChequeDate != value))
				{
					this._ChequeDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeNo", DbType="VarChar(50)")]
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
					this._ChequeNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Details", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
		public string Details
		{
			get
			{
				return this._Details;
			}
			set
			{
				if ((this._Details != value))
				{
					this._Details = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Debit", DbType="Money NOT NULL")]
		public decimal Debit
		{
			get
			{
				return this._Debit;
			}
			set
			{
				if ((this._Debit != value))
				{
					this._Debit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Credit", DbType="Money NOT NULL")]
		public decimal Credit
		{
			get
			{
				return this._Credit;
			}
			set
			{
				if ((this._Credit != value))
				{
					this._Credit = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChqDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> ChqDate
		{
			get
			{
				return this._ChqDate;
			}
			set
			{
				if ((this._ChqDate != value))
				{
					this._ChqDate = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreDebit", DbType="Decimal(1,1) NOT NULL")]
		public decimal PreDebit
		{
			get
			{
				return this._PreDebit;
			}
			set
			{
				if ((this._PreDebit != value))
				{
					this._PreDebit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreCredit", DbType="Decimal(1,1) NOT NULL")]
		public decimal PreCredit
		{
			get
			{
				return this._PreCredit;
			}
			set
			{
				if ((this._PreCredit != value))
				{
					this._PreCredit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Decimal(1,1) NOT NULL")]
		public decimal Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
	}
	
	public partial class sp_GetAllPreviousBankStatementsResult
	{
		
		private decimal _PreDebit;
		
		private decimal _PreCredit;
		
		private int _BankId;
		
		private int _GenInfoId;
		
		public sp_GetAllPreviousBankStatementsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreDebit", DbType="Money NOT NULL")]
		public decimal PreDebit
		{
			get
			{
				return this._PreDebit;
			}
			set
			{
				if ((this._PreDebit != value))
				{
					this._PreDebit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreCredit", DbType="Money NOT NULL")]
		public decimal PreCredit
		{
			get
			{
				return this._PreCredit;
			}
			set
			{
				if ((this._PreCredit != value))
				{
					this._PreCredit = value;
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
	}
	
	public partial class sp_GetCancelledChequeSearchResult
	{
		
		private string _Account_name;
		
		private string _Cheque_no;
		
		private System.Nullable<System.DateTime> _Cancel_date;
		
		private string _Remarks;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _CancelChequeId;
		
		private int _GenInfoId;
		
		public sp_GetCancelledChequeSearchResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account name]", Storage="_Account_name", DbType="VarChar(50)")]
		public string Account_name
		{
			get
			{
				return this._Account_name;
			}
			set
			{
				if ((this._Account_name != value))
				{
					this._Account_name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cancel date]", Storage="_Cancel_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Cancel_date
		{
			get
			{
				return this._Cancel_date;
			}
			set
			{
				if ((this._Cancel_date != value))
				{
					this._Cancel_date = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add date]", Storage="_Add_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit date]", Storage="_Edit_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelChequeId", DbType="Int NOT NULL")]
		public int CancelChequeId
		{
			get
			{
				return this._CancelChequeId;
			}
			set
			{
				if ((this._CancelChequeId != value))
				{
					this._CancelChequeId = value;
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
	}
	
	public partial class sp_GetCancelledChqNumberResult
	{
		
		private System.Nullable<System.DateTime> _Cancel_date;
		
		private string _Cheque_no;
		
		private string _Account_name;
		
		private string _Remarks;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _CancelChequeId;
		
		private int _GenInfoId;
		
		public sp_GetCancelledChqNumberResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cancel date]", Storage="_Cancel_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Cancel_date
		{
			get
			{
				return this._Cancel_date;
			}
			set
			{
				if ((this._Cancel_date != value))
				{
					this._Cancel_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(6) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account name]", Storage="_Account_name", DbType="VarChar(50)")]
		public string Account_name
		{
			get
			{
				return this._Account_name;
			}
			set
			{
				if ((this._Account_name != value))
				{
					this._Account_name = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Add date]", Storage="_Add_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Edit date]", Storage="_Edit_date", DbType="DateTime")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelChequeId", DbType="Int NOT NULL")]
		public int CancelChequeId
		{
			get
			{
				return this._CancelChequeId;
			}
			set
			{
				if ((this._CancelChequeId != value))
				{
					this._CancelChequeId = value;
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
	}
	
	public partial class sp_GetChequeInUseReportsResult
	{
		
		private string _Account_name;
		
		private System.Nullable<System.DateTime> _Cheque_date;
		
		private string _Cheque_no;
		
		private decimal _Cheque_amount;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_no;
		
		private System.Nullable<System.DateTime> _PV_date;
		
		private string _PV_ref;
		
		private string _Customer;
		
		private string _Paid_to;
		
		private string _Used_in;
		
		private string _Add_by;
		
		private System.Nullable<System.DateTime> _Add_date;
		
		private string _Edit_by;
		
		private System.Nullable<System.DateTime> _Edit_date;
		
		private int _GenInfoID;
		
		public sp_GetChequeInUseReportsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account name]", Storage="_Account_name", DbType="VarChar(50)")]
		public string Account_name
		{
			get
			{
				return this._Account_name;
			}
			set
			{
				if ((this._Account_name != value))
				{
					this._Account_name = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Cheque no]", Storage="_Cheque_no", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Job no]", Storage="_Job_no", DbType="VarChar(60)")]
		public string Job_no
		{
			get
			{
				return this._Job_no;
			}
			set
			{
				if ((this._Job_no != value))
				{
					this._Job_no = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Paid to]", Storage="_Paid_to", DbType="VarChar(50)")]
		public string Paid_to
		{
			get
			{
				return this._Paid_to;
			}
			set
			{
				if ((this._Paid_to != value))
				{
					this._Paid_to = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Used in]", Storage="_Used_in", DbType="VarChar(30)")]
		public string Used_in
		{
			get
			{
				return this._Used_in;
			}
			set
			{
				if ((this._Used_in != value))
				{
					this._Used_in = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoID", DbType="Int NOT NULL")]
		public int GenInfoID
		{
			get
			{
				return this._GenInfoID;
			}
			set
			{
				if ((this._GenInfoID != value))
				{
					this._GenInfoID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
