#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class sp_GetAllExpensesResult
	{
		
		private System.Nullable<System.DateTime> _Exp_date;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _Customer;
		
		private string _Job_expense;
		
		private string _Exp_account;
		
		private string _Account_type;
		
		private string _Cheque_no;
		
		private System.Nullable<System.DateTime> _Cheque_date;
		
		private System.Nullable<decimal> _Amount;
		
		private string _Remarks;
		
		public sp_GetAllExpensesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp date]", Storage="_Exp_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Exp_date
		{
			get
			{
				return this._Exp_date;
			}
			set
			{
				if ((this._Exp_date != value))
				{
					this._Exp_date = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp account]", Storage="_Exp_account", DbType="VarChar(50)")]
		public string Exp_account
		{
			get
			{
				return this._Exp_account;
			}
			set
			{
				if ((this._Exp_account != value))
				{
					this._Exp_account = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Account type]", Storage="_Account_type", DbType="VarChar(15)")]
		public string Account_type
		{
			get
			{
				return this._Account_type;
			}
			set
			{
				if ((this._Account_type != value))
				{
					this._Account_type = value;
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
	}
	
	public partial class sp_GetAllMarkUpsResult
	{
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private System.Nullable<System.DateTime> _Inv_date;
		
		private string _Inv_ref;
		
		private string _Customer;
		
		private System.Nullable<decimal> _Exp_amount;
		
		private System.Nullable<decimal> _Markup;
		
		private System.Nullable<decimal> _Inv_amount;
		
		public sp_GetAllMarkUpsResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Exp amount]", Storage="_Exp_amount", DbType="Money")]
		public System.Nullable<decimal> Exp_amount
		{
			get
			{
				return this._Exp_amount;
			}
			set
			{
				if ((this._Exp_amount != value))
				{
					this._Exp_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Markup", DbType="Money")]
		public System.Nullable<decimal> Markup
		{
			get
			{
				return this._Markup;
			}
			set
			{
				if ((this._Markup != value))
				{
					this._Markup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv amount]", Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
	}
	
	public partial class sp_GetAllOutStandingStmtDetailedResult
	{
		
		private int _GenInfoId;
		
		private string _Customer;
		
		private int _JobId;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private System.Nullable<System.DateTime> _Inv_date;
		
		private string _Inv_ref;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _Balance;
		
		private System.Nullable<decimal> _BBF;
		
		private System.Nullable<decimal> _RunningTotal;
		
		private System.Nullable<bool> _DisplayLogo;
		
		public sp_GetAllOutStandingStmtDetailedResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv amount]", Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BBF", DbType="Money")]
		public System.Nullable<decimal> BBF
		{
			get
			{
				return this._BBF;
			}
			set
			{
				if ((this._BBF != value))
				{
					this._BBF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RunningTotal", DbType="Money")]
		public System.Nullable<decimal> RunningTotal
		{
			get
			{
				return this._RunningTotal;
			}
			set
			{
				if ((this._RunningTotal != value))
				{
					this._RunningTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLogo", DbType="Bit")]
		public System.Nullable<bool> DisplayLogo
		{
			get
			{
				return this._DisplayLogo;
			}
			set
			{
				if ((this._DisplayLogo != value))
				{
					this._DisplayLogo = value;
				}
			}
		}
	}
	
	public partial class sp_GetAllPreviousOutStandingStmtDetailedResult
	{
		
		private int _GenInfoId;
		
		private System.Nullable<decimal> _BBF;
		
		public sp_GetAllPreviousOutStandingStmtDetailedResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BBF", DbType="Money")]
		public System.Nullable<decimal> BBF
		{
			get
			{
				return this._BBF;
			}
			set
			{
				if ((this._BBF != value))
				{
					this._BBF = value;
				}
			}
		}
	}
	
	public partial class sp_GetAllPreviousStatementOfAccountsResult
	{
		
		private int _CustomerId;
		
		private decimal _PreDebit;
		
		private decimal _PreCredit;
		
		public sp_GetAllPreviousStatementOfAccountsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int NOT NULL")]
		public int CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					this._CustomerId = value;
				}
			}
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
	}
	
	public partial class sp_GetAllStatementOfAccountsResult
	{
		
		private int _CustomerId;
		
		private string _Customer;
		
		private System.Nullable<System.DateTime> _Doc_date;
		
		private string _Doc_type;
		
		private string _Doc_ref;
		
		private string _Job_ref;
		
		private decimal _Debit;
		
		private decimal _Credit;
		
		private decimal _PreDebit;
		
		private decimal _PreCredit;
		
		private decimal _Balance;
		
		private System.Nullable<bool> _DisplayLogo;
		
		public sp_GetAllStatementOfAccountsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerId", DbType="Int NOT NULL")]
		public int CustomerId
		{
			get
			{
				return this._CustomerId;
			}
			set
			{
				if ((this._CustomerId != value))
				{
					this._CustomerId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Doc date]", Storage="_Doc_date", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> Doc_date
		{
			get
			{
				return this._Doc_date;
			}
			set
			{
				if ((this._Doc_date != value))
				{
					this._Doc_date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Doc type]", Storage="_Doc_type", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string Doc_type
		{
			get
			{
				return this._Doc_type;
			}
			set
			{
				if ((this._Doc_type != value))
				{
					this._Doc_type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Doc ref]", Storage="_Doc_ref", DbType="VarChar(60)")]
		public string Doc_ref
		{
			get
			{
				return this._Doc_ref;
			}
			set
			{
				if ((this._Doc_ref != value))
				{
					this._Doc_ref = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLogo", DbType="Bit")]
		public System.Nullable<bool> DisplayLogo
		{
			get
			{
				return this._DisplayLogo;
			}
			set
			{
				if ((this._DisplayLogo != value))
				{
					this._DisplayLogo = value;
				}
			}
		}
	}
	
	public partial class sp_GetCreditorByIdResult
	{
		
		private int _JobId;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _Customer;
		
		private System.Nullable<short> _JobIncTypeId;
		
		private string _Job_expense;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_GetCreditorByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpAmount", DbType="Money")]
		public System.Nullable<decimal> ExpAmount
		{
			get
			{
				return this._ExpAmount;
			}
			set
			{
				if ((this._ExpAmount != value))
				{
					this._ExpAmount = value;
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
	}
	
	public partial class sp_GetDebtorByIdResult
	{
		
		private int _JobId;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _Inv_ref;
		
		private System.Nullable<short> _JobIncTypeId;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_GetDebtorByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv amount]", Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpAmount", DbType="Money")]
		public System.Nullable<decimal> ExpAmount
		{
			get
			{
				return this._ExpAmount;
			}
			set
			{
				if ((this._ExpAmount != value))
				{
					this._ExpAmount = value;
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
	}
	
	public partial class sp_GetPaymentDetailByCreditorResult
	{
		
		private int _JobId;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _Customer;
		
		private System.Nullable<short> _JobIncTypeId;
		
		private string _Job_expense;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_GetPaymentDetailByCreditorResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpAmount", DbType="Money")]
		public System.Nullable<decimal> ExpAmount
		{
			get
			{
				return this._ExpAmount;
			}
			set
			{
				if ((this._ExpAmount != value))
				{
					this._ExpAmount = value;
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
	}
	
	public partial class sp_GetPaymentDetailByDebtorResult
	{
		
		private int _JobId;
		
		private System.Nullable<System.DateTime> _Job_date;
		
		private string _Job_ref;
		
		private string _Inv_ref;
		
		private System.Nullable<short> _JobIncTypeId;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_GetPaymentDetailByDebtorResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL")]
		public int JobId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv amount]", Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpAmount", DbType="Money")]
		public System.Nullable<decimal> ExpAmount
		{
			get
			{
				return this._ExpAmount;
			}
			set
			{
				if ((this._ExpAmount != value))
				{
					this._ExpAmount = value;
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
	}
	
	public partial class sp_GetPaymentVoucherChqDetailsResult
	{
		
		private int _PvId;
		
		private string _PVRef;
		
		private System.Nullable<System.DateTime> _PVDate;
		
		private string _PayTo;
		
		private string _PayMode;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_GetPaymentVoucherChqDetailsResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVRef", DbType="VarChar(10)")]
		public string PVRef
		{
			get
			{
				return this._PVRef;
			}
			set
			{
				if ((this._PVRef != value))
				{
					this._PVRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				if ((this._PVDate != value))
				{
					this._PVDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayTo", DbType="VarChar(50)")]
		public string PayTo
		{
			get
			{
				return this._PayTo;
			}
			set
			{
				if ((this._PayTo != value))
				{
					this._PayTo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayMode", DbType="VarChar(50)")]
		public string PayMode
		{
			get
			{
				return this._PayMode;
			}
			set
			{
				if ((this._PayMode != value))
				{
					this._PayMode = value;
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
					this._ChequeNo = value;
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
					this._ChequeDate = value;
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
	}
	
	public partial class sp_OutStandingStmtSummarizedResult
	{
		
		private int _GenInfoId;
		
		private string _Customer;
		
		private string _Invoice_to;
		
		private string _Phone_no;
		
		private string _Mobile_no;
		
		private string _Fax_no;
		
		private string _Followup_by;
		
		private System.Nullable<decimal> _Inv_amount;
		
		private System.Nullable<decimal> _Received;
		
		private System.Nullable<decimal> _Balance;
		
		public sp_OutStandingStmtSummarizedResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Invoice to]", Storage="_Invoice_to", DbType="VarChar(255)")]
		public string Invoice_to
		{
			get
			{
				return this._Invoice_to;
			}
			set
			{
				if ((this._Invoice_to != value))
				{
					this._Invoice_to = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Phone no]", Storage="_Phone_no", DbType="VarChar(50)")]
		public string Phone_no
		{
			get
			{
				return this._Phone_no;
			}
			set
			{
				if ((this._Phone_no != value))
				{
					this._Phone_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Mobile no]", Storage="_Mobile_no", DbType="VarChar(50)")]
		public string Mobile_no
		{
			get
			{
				return this._Mobile_no;
			}
			set
			{
				if ((this._Mobile_no != value))
				{
					this._Mobile_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Fax no]", Storage="_Fax_no", DbType="VarChar(50)")]
		public string Fax_no
		{
			get
			{
				return this._Fax_no;
			}
			set
			{
				if ((this._Fax_no != value))
				{
					this._Fax_no = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Followup by]", Storage="_Followup_by", DbType="VarChar(255)")]
		public string Followup_by
		{
			get
			{
				return this._Followup_by;
			}
			set
			{
				if ((this._Followup_by != value))
				{
					this._Followup_by = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Inv amount]", Storage="_Inv_amount", DbType="Money")]
		public System.Nullable<decimal> Inv_amount
		{
			get
			{
				return this._Inv_amount;
			}
			set
			{
				if ((this._Inv_amount != value))
				{
					this._Inv_amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Received", DbType="Money")]
		public System.Nullable<decimal> Received
		{
			get
			{
				return this._Received;
			}
			set
			{
				if ((this._Received != value))
				{
					this._Received = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Money")]
		public System.Nullable<decimal> Balance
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
	
	public partial class sp_PaymentByCreditorResult
	{
		
		private int _GenInfoId;
		
		private string _FirstName;
		
		public sp_PaymentByCreditorResult()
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
	}
	
	public partial class sp_PaymentByDebtorResult
	{
		
		private int _GenInfoId;
		
		private string _FirstName;
		
		public sp_PaymentByDebtorResult()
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
	}
	
	public partial class sp_PaymentPrintChqDetailsResult
	{
		
		private int _JobID;
		
		private string _JobNumber;
		
		private int _PvId;
		
		private string _PVRef;
		
		private System.Nullable<System.DateTime> _PVDate;
		
		private string _PayTo;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_PaymentPrintChqDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int NOT NULL")]
		public int JobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					this._JobID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="VarChar(60)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this._JobNumber = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVRef", DbType="VarChar(10)")]
		public string PVRef
		{
			get
			{
				return this._PVRef;
			}
			set
			{
				if ((this._PVRef != value))
				{
					this._PVRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				if ((this._PVDate != value))
				{
					this._PVDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayTo", DbType="VarChar(50)")]
		public string PayTo
		{
			get
			{
				return this._PayTo;
			}
			set
			{
				if ((this._PayTo != value))
				{
					this._PayTo = value;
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
					this._ChequeNo = value;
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
					this._ChequeDate = value;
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
	}
	
	public partial class sp_PrintCreditorByIdResult
	{
		
		private System.Nullable<bool> _DisplayLogo;
		
		private int _PvId;
		
		private string _PVRef;
		
		private System.Nullable<System.DateTime> _PVDate;
		
		private string _PayTo;
		
		private string _PayMode;
		
		private string _TypeName;
		
		private string _Remarks;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<int> _JobId;
		
		private string _JobNumber;
		
		private string _JobIncTypeDesc;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_PrintCreditorByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLogo", DbType="Bit")]
		public System.Nullable<bool> DisplayLogo
		{
			get
			{
				return this._DisplayLogo;
			}
			set
			{
				if ((this._DisplayLogo != value))
				{
					this._DisplayLogo = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVRef", DbType="VarChar(10)")]
		public string PVRef
		{
			get
			{
				return this._PVRef;
			}
			set
			{
				if ((this._PVRef != value))
				{
					this._PVRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				if ((this._PVDate != value))
				{
					this._PVDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayTo", DbType="VarChar(50)")]
		public string PayTo
		{
			get
			{
				return this._PayTo;
			}
			set
			{
				if ((this._PayTo != value))
				{
					this._PayTo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayMode", DbType="VarChar(50)")]
		public string PayMode
		{
			get
			{
				return this._PayMode;
			}
			set
			{
				if ((this._PayMode != value))
				{
					this._PayMode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="VarChar(60)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this._JobNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeDesc", DbType="VarChar(255)")]
		public string JobIncTypeDesc
		{
			get
			{
				return this._JobIncTypeDesc;
			}
			set
			{
				if ((this._JobIncTypeDesc != value))
				{
					this._JobIncTypeDesc = value;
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
	}
	
	public partial class sp_PrintDebtorByIdResult
	{
		
		private System.Nullable<bool> _DisplayLogo;
		
		private int _PvId;
		
		private string _PVRef;
		
		private System.Nullable<System.DateTime> _PVDate;
		
		private string _PayTo;
		
		private string _PayMode;
		
		private string _TypeName;
		
		private string _Remarks;
		
		private System.Nullable<decimal> _TotalAmount;
		
		private System.Nullable<int> _JobId;
		
		private string _JobNumber;
		
		private string _InvRef;
		
		private System.Nullable<decimal> _Amount;
		
		public sp_PrintDebtorByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLogo", DbType="Bit")]
		public System.Nullable<bool> DisplayLogo
		{
			get
			{
				return this._DisplayLogo;
			}
			set
			{
				if ((this._DisplayLogo != value))
				{
					this._DisplayLogo = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVRef", DbType="VarChar(10)")]
		public string PVRef
		{
			get
			{
				return this._PVRef;
			}
			set
			{
				if ((this._PVRef != value))
				{
					this._PVRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				if ((this._PVDate != value))
				{
					this._PVDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayTo", DbType="VarChar(50)")]
		public string PayTo
		{
			get
			{
				return this._PayTo;
			}
			set
			{
				if ((this._PayTo != value))
				{
					this._PayTo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayMode", DbType="VarChar(50)")]
		public string PayMode
		{
			get
			{
				return this._PayMode;
			}
			set
			{
				if ((this._PayMode != value))
				{
					this._PayMode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="VarChar(60)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this._JobNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvRef", DbType="VarChar(60)")]
		public string InvRef
		{
			get
			{
				return this._InvRef;
			}
			set
			{
				if ((this._InvRef != value))
				{
					this._InvRef = value;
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
	}
	
	public partial class sp_PrintOfficeExpByIdResult
	{
		
		private System.Nullable<bool> _DisplayLogo;
		
		private int _PvId;
		
		private string _PVRef;
		
		private System.Nullable<System.DateTime> _PVDate;
		
		private string _PayTo;
		
		private string _PayMode;
		
		private string _TypeName;
		
		private string _Remarks;
		
		private System.Nullable<decimal> _TotalAmount;
		
		public sp_PrintOfficeExpByIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLogo", DbType="Bit")]
		public System.Nullable<bool> DisplayLogo
		{
			get
			{
				return this._DisplayLogo;
			}
			set
			{
				if ((this._DisplayLogo != value))
				{
					this._DisplayLogo = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVRef", DbType="VarChar(10)")]
		public string PVRef
		{
			get
			{
				return this._PVRef;
			}
			set
			{
				if ((this._PVRef != value))
				{
					this._PVRef = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PVDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> PVDate
		{
			get
			{
				return this._PVDate;
			}
			set
			{
				if ((this._PVDate != value))
				{
					this._PVDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayTo", DbType="VarChar(50)")]
		public string PayTo
		{
			get
			{
				return this._PayTo;
			}
			set
			{
				if ((this._PayTo != value))
				{
					this._PayTo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayMode", DbType="VarChar(50)")]
		public string PayMode
		{
			get
			{
				return this._PayMode;
			}
			set
			{
				if ((this._PayMode != value))
				{
					this._PayMode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
