/*
 * Carries one expense line of a job as a LINQ to SQL entity. The database fills the key column,
 * and all thirteen other columns accept null on the client side. Each setter compares the new
 * value with the stored one. Only on a difference does it raise PropertyChanging, store the value
 * and raise PropertyChanged with the property's name, which lets a DataContext track edits and
 * bound views refresh.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Maps dbo.TBL_JobExpense. Rows are written by sp_AddExpense and sp_EditExpense; the database
	/// assigns JobExpenseId. Column types follow TBL_JobExpense_History.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_JobExpense")]
	public class TBL_JobExpense : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared event data with no property name: every PropertyChanging raised by any expense
		/// object uses this same instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _JobExpenseId;
		
		private System.Nullable<int> _JobID;
		
		private System.Nullable<System.DateTime> _JExpDate;
		
		private System.Nullable<int> _GenInfoID_AccountName;
		
		private string _ExpenseAccountName;
		
		private string _TypeName;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private System.Nullable<short> _JobIncTypeID;
		
		private string _JobIncTypeDesc;
		
		private string _Remarks;
		
		private System.Nullable<bool> _InActive;
		
		private string _EditBy;
		
		public TBL_JobExpense()
		{
		}
		
		/// <summary>
		/// AutoSync.OnInsert makes LINQ to SQL read the generated identity back into _JobExpenseId
		/// after an insert is submitted, and until then a new object keeps 0. As the primary key,
		/// it also decides object identity within a DataContext, and LINQ to SQL rejects a change
		/// to it on an attached object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobExpenseId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int JobExpenseId
		{
			get
			{
				return this._JobExpenseId;
			}
			set
			{
				if ((this._JobExpenseId != value))
				{
					this.SendPropertyChanging();
					this._JobExpenseId = value;
					this.SendPropertyChanged("JobExpenseId");
				}
			}
		}
		
		/// <summary>
		/// JobID is nullable, so an expense with no job set goes to the database as NULL rather
		/// than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int")]
		public System.Nullable<int> JobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("JobID");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime keeps time only to the minute, so seconds are rounded away when the value
		/// reaches the database, and the column's range is narrower than DateTime's.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JExpDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> JExpDate
		{
			get
			{
				return this._JExpDate;
			}
			set
			{
				// Nullable DateTime equality compares ticks only, so a value with the same ticks
				// but another DateTimeKind is not stored and raises nothing.
				if ((this._JExpDate != value))
				{
					this.SendPropertyChanging();
					this._JExpDate = value;
					this.SendPropertyChanged("JExpDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoID_AccountName", DbType="Int")]
		public System.Nullable<int> GenInfoID_AccountName
		{
			get
			{
				return this._GenInfoID_AccountName;
			}
			set
			{
				if ((this._GenInfoID_AccountName != value))
				{
					this.SendPropertyChanging();
					this._GenInfoID_AccountName = value;
					this.SendPropertyChanged("GenInfoID_AccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountName", DbType="VarChar(50)")]
		public string ExpenseAccountName
		{
			get
			{
				return this._ExpenseAccountName;
			}
			set
			{
				if ((this._ExpenseAccountName != value))
				{
					this.SendPropertyChanging();
					this._ExpenseAccountName = value;
					this.SendPropertyChanged("ExpenseAccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._TypeName = value;
					this.SendPropertyChanged("TypeName");
				}
			}
		}
		
		/// <summary>
		/// Money keeps four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpAmount", DbType="Money")]
		public System.Nullable<decimal> ExpAmount
		{
			get
			{
				return this._ExpAmount;
			}
			set
			{
				// Decimal equality ignores scale: with 1.5 stored, setting 1.50 finds no
				// difference, so the stored value keeps scale 1 and no event is raised.
				if ((this._ExpAmount != value))
				{
					this.SendPropertyChanging();
					this._ExpAmount = value;
					this.SendPropertyChanged("ExpAmount");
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
					this.SendPropertyChanging();
					this._ChequeNo = value;
					this.SendPropertyChanged("ChequeNo");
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
					this.SendPropertyChanging();
					this._ChequeDate = value;
					this.SendPropertyChanged("ChequeDate");
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so the value range is -32768 to 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobIncTypeID", DbType="SmallInt")]
		public System.Nullable<short> JobIncTypeID
		{
			get
			{
				return this._JobIncTypeID;
			}
			set
			{
				if ((this._JobIncTypeID != value))
				{
					this.SendPropertyChanging();
					this._JobIncTypeID = value;
					this.SendPropertyChanged("JobIncTypeID");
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
					this.SendPropertyChanging();
					this._JobIncTypeDesc = value;
					this.SendPropertyChanged("JobIncTypeDesc");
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
					this.SendPropertyChanging();
					this._Remarks = value;
					this.SendPropertyChanged("Remarks");
				}
			}
		}
		
		/// <summary>
		/// Null is a third state here, distinct from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InActive", DbType="Bit")]
		public System.Nullable<bool> InActive
		{
			get
			{
				return this._InActive;
			}
			set
			{
				if ((this._InActive != value))
				{
					this.SendPropertyChanging();
					this._InActive = value;
					this.SendPropertyChanged("InActive");
				}
			}
		}
		
		/// <summary>
		/// Like the other VarChar(50) columns, a longer string is accepted by the setter and only
		/// meets the column limit at the database.
		/// </summary>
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
					this.SendPropertyChanging();
					this._EditBy = value;
					this.SendPropertyChanged("EditBy");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add work before each change; the event fires only when a
		/// handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is built per call, carrying the property name passed by
		/// the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
