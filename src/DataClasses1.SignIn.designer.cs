#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class sp_GetUserIdResult
	{
		
		private int _EmployeeId;
		
		public sp_GetUserIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL")]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					this._EmployeeId = value;
				}
			}
		}
	}
	
	public partial class sp_GetSessionTokenBySessionKeyResult
	{
		
		private string _sessionkey;
		
		private System.Nullable<System.DateTime> _expirytime;
		
		private System.Nullable<long> _userid;
		
		public sp_GetSessionTokenBySessionKeyResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sessionkey", DbType="VarChar(255)")]
		public string sessionkey
		{
			get
			{
				return this._sessionkey;
			}
			set
			{
				if ((this._sessionkey != value))
				{
					this._sessionkey = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expirytime", DbType="DateTime")]
		public System.Nullable<System.DateTime> expirytime
		{
			get
			{
				return this._expirytime;
			}
			set
			{
				if ((this._expirytime != value))
				{
					this._expirytime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", DbType="BigInt")]
		public System.Nullable<long> userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this._userid = value;
				}
			}
		}
	}
	
	public partial class sp_GetSessionTokenByEmployeeIdResult
	{
		
		private string _sessionkey;
		
		public sp_GetSessionTokenByEmployeeIdResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sessionkey", DbType="VarChar(255)")]
		public string sessionkey
		{
			get
			{
				return this._sessionkey;
			}
			set
			{
				if ((this._sessionkey != value))
				{
					this._sessionkey = value;
				}
			}
		}
	}
	
	public partial class sp_JobsOnDashBoardResult
	{
		
		private int _JobId;
		
		private string _JobNumber;
		
		private System.Nullable<System.DateTime> _JobDate;
		
		private string _Customer;
		
		private System.Nullable<bool> _Invoiced;
		
		private System.Nullable<bool> _HasInactiveInvoice;
		
		public sp_JobsOnDashBoardResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> JobDate
		{
			get
			{
				return this._JobDate;
			}
			set
			{
				if ((this._JobDate != value))
				{
					this._JobDate = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoiced", DbType="Bit")]
		public System.Nullable<bool> Invoiced
		{
			get
			{
				return this._Invoiced;
			}
			set
			{
				if ((this._Invoiced != value))
				{
					this._Invoiced = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasInactiveInvoice", DbType="Bit")]
		public System.Nullable<bool> HasInactiveInvoice
		{
			get
			{
				return this._HasInactiveInvoice;
			}
			set
			{
				if ((this._HasInactiveInvoice != value))
				{
					this._HasInactiveInvoice = value;
				}
			}
		}
	}
	
	public partial class sp_GetEmployeeSearchDetailsResult
	{
		
		private int _EmployeeId;
		
		private string _EmployeeCode;
		
		private string _Employee;
		
		private string _FirstName;
		
		private string _LastName;
		
		private string _UserName;
		
		private string _GName;
		
		private string _Department;
		
		private string _Position;
		
		private string _Stus;
		
		private System.Nullable<bool> _Inactive;
		
		public sp_GetEmployeeSearchDetailsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL")]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					this._EmployeeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeCode", DbType="VarChar(50)")]
		public string EmployeeCode
		{
			get
			{
				return this._EmployeeCode;
			}
			set
			{
				if ((this._EmployeeCode != value))
				{
					this._EmployeeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Employee", DbType="VarChar(50)")]
		public string Employee
		{
			get
			{
				return this._Employee;
			}
			set
			{
				if ((this._Employee != value))
				{
					this._Employee = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastName", DbType="VarChar(50)")]
		public string LastName
		{
			get
			{
				return this._LastName;
			}
			set
			{
				if ((this._LastName != value))
				{
					this._LastName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="VarChar(50)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GName", DbType="VarChar(50)")]
		public string GName
		{
			get
			{
				return this._GName;
			}
			set
			{
				if ((this._GName != value))
				{
					this._GName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Department", DbType="VarChar(50)")]
		public string Department
		{
			get
			{
				return this._Department;
			}
			set
			{
				if ((this._Department != value))
				{
					this._Department = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="VarChar(50)")]
		public string Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this._Position = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stus", DbType="VarChar(10)")]
		public string Stus
		{
			get
			{
				return this._Stus;
			}
			set
			{
				if ((this._Stus != value))
				{
					this._Stus = value;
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
	}
}
#pragma warning restore 1591
