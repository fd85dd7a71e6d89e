/*
 * Maps rows of the dbo.TBL_JobExpense_History table to objects through LINQ to SQL attribute
 * mapping, with one property per column, each backed by the private field named in its Storage
 * setting. A getter returns its field directly. A setter compares the new value with the stored
 * one and, only when they differ, raises PropertyChanging, writes the field, and then raises
 * PropertyChanged with the property name. A change tracker or UI binding that subscribes to these
 * events learns of edits without the object keeping its own copy of the old values.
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
	/// The Name binds the class to this table in the dbo schema, so queries and inserts against the
	/// type go there. The class declares no associations, so related rows are reached only through
	/// the plain id columns below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_JobExpense_History")]
	public class TBL_JobExpense_History : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance with an empty property name is reused for every
		/// PropertyChanging event, which avoids an allocation per change. As a result, a Changing
		/// handler cannot tell which property is about to change and must wait for PropertyChanged,
		/// which does carry the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _RecordId;
		
		private string _JobID_OLD;
		
		private System.Nullable<System.DateTime> _JExpDate;
		
		private string _CGenInfoID;
		
		private System.Nullable<short> _JobExpPayTypeID;
		
		private System.Nullable<decimal> _ExpAmount;
		
		private string _JExpCrAccountCR;
		
		private System.Nullable<short> _JExpCrAccountBNK;
		
		private string _ChequeNo;
		
		private System.Nullable<System.DateTime> _ChequeDate;
		
		private System.Nullable<short> _JobIncTypeID;
		
		private string _Remarks;
		
		private System.Nullable<System.DateTime> _AddDT;
		
		private System.Nullable<short> _JExpAddByID;
		
		private System.Nullable<System.DateTime> _EditDT;
		
		private System.Nullable<short> _JExpEditByID;
		
		private System.Nullable<bool> _IsChqCancelled;
		
		private System.Nullable<bool> _InActive;
		
		private System.Nullable<System.DateTime> _EDate;
		
		private System.Nullable<bool> _IsExpensePaid;
		
		private System.Nullable<bool> _IsReceived;
		
		private System.Nullable<int> _JobExpenseId;
		
		private System.Nullable<int> _JobID;
		
		private System.Nullable<int> _GenInfoID_AccountName;
		
		private string _AddBy;
		
		private string _EditBy;
		
		private string _JobIncTypeDesc;
		
		private string _ExpenseAccountName;
		
		private string _TypeName;
		
		/// <summary>
		/// This is the only field besides _RecordId with a non-nullable type, so an instance that
		/// never assigns it holds default(DateTime).
		/// </summary>
		private System.DateTime _EffectiveFrom;
		
		private System.Nullable<System.DateTime> _EffectiveTo;

		
		/// <summary>
		/// Leaves every field at its default: null for the strings and Nullable columns, 0 for
		/// RecordId, and default(DateTime) for EffectiveFrom. No event fires because the fields are
		/// not set through the properties.
		/// </summary>
		public TBL_JobExpense_History()
		{
		}
		/// <summary>
		/// Because the column is IsDbGenerated over an IDENTITY column, the database assigns the
		/// key on insert. AutoSync.OnInsert then makes LINQ to SQL read that value back into
		/// _RecordId, so a new object holds 0 unless assigned. Assigning it by hand still raises
		/// both events like any other property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordId", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long RecordId
		{
			get
			{
				return this._RecordId;
			}
			set
			{
				// The equality check makes assigning the current value a no-op: neither event
				// fires, and listeners never see the object as changed.
				if ((this._RecordId != value))
				{
					// PropertyChanging is raised before the field is written, so a listener can
					// still read the old value. Swapping this line with the write would hand the
					// listener the new value instead.
					this.SendPropertyChanging();
					this._RecordId = value;
					// The name is passed as a string literal, so renaming the property without
					// updating this string would report a name that no longer exists on the class.
					this.SendPropertyChanged("RecordId");
				}
			}
		}
		
		/// <summary>
		/// The setter accepts a string of any length. The 15-character limit of VarChar(15) is only
		/// enforced by SQL Server when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID_OLD", DbType="VarChar(15)")]
		public string JobID_OLD
		{
			get
			{
				return this._JobID_OLD;
			}
			set
			{
				// For strings, != compares contents, so an equal string held in a different
				// instance raises no events. Null and the empty string count as different values.
				if ((this._JobID_OLD != value))
				{
					this.SendPropertyChanging();
					this._JobID_OLD = value;
					this.SendPropertyChanged("JobID_OLD");
				}
			}
		}
		
		/// <summary>
		/// SmallDateTime stores values only to the minute and covers 1900-01-01 through 2079-06-06.
		/// A time such as 10:15:40 is therefore stored as 10:16 and reads back that way once
		/// reloaded.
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
				// The lifted != on Nullable<DateTime> treats two nulls as equal and null versus
				// any date as different. Clearing a set date, or setting a cleared one, therefore
				// does raise the events.
				if ((this._JExpDate != value))
				{
					this.SendPropertyChanging();
					this._JExpDate = value;
					this.SendPropertyChanged("JExpDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CGenInfoID", DbType="VarChar(10)")]
		public string CGenInfoID
		{
			get
			{
				return this._CGenInfoID;
			}
			set
			{
				if ((this._CGenInfoID != value))
				{
					this.SendPropertyChanging();
					this._CGenInfoID = value;
					this.SendPropertyChanged("CGenInfoID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobExpPayTypeID", DbType="SmallInt")]
		public System.Nullable<short> JobExpPayTypeID
		{
			get
			{
				return this._JobExpPayTypeID;
			}
			set
			{
				if ((this._JobExpPayTypeID != value))
				{
					this.SendPropertyChanging();
					this._JobExpPayTypeID = value;
					this.SendPropertyChanged("JobExpPayTypeID");
				}
			}
		}

		/// <summary>
		/// Money keeps four decimal places, so decimal digits beyond the fourth do not survive a
		/// round trip through the database.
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
				if ((this._ExpAmount != value))
				{
					this.SendPropertyChanging();
					this._ExpAmount = value;
					this.SendPropertyChanged("ExpAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JExpCrAccountCR", DbType="VarChar(10)")]
		public string JExpCrAccountCR
		{
			get
			{
				return this._JExpCrAccountCR;
			}
			set
			{
				if ((this._JExpCrAccountCR != value))
				{
					this.SendPropertyChanging();
					this._JExpCrAccountCR = value;
					this.SendPropertyChanged("JExpCrAccountCR");
				}
			}
		}
		
		/// <summary>
		/// SmallInt columns map to Nullable&lt;short&gt;, which limits values to -32768 through
		/// 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JExpCrAccountBNK", DbType="SmallInt")]
		public System.Nullable<short> JExpCrAccountBNK
		{
			get
			{
				return this._JExpCrAccountBNK;
			}
			set
			{
				if ((this._JExpCrAccountBNK != value))
				{
					this.SendPropertyChanging();
					this._JExpCrAccountBNK = value;
					this.SendPropertyChanged("JExpCrAccountBNK");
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
		/// AddDT and EditDT use DateTime rather than SmallDateTime, so they keep seconds and
		/// fractions down to about 3 milliseconds, unlike JExpDate, ChequeDate and EDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDT", DbType="DateTime")]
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
					this.SendPropertyChanging();
					this._AddDT = value;
					this.SendPropertyChanged("AddDT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JExpAddByID", DbType="SmallInt")]
		public System.Nullable<short> JExpAddByID
		{
			get
			{
				return this._JExpAddByID;
			}
			set
			{
				if ((this._JExpAddByID != value))
				{
					this.SendPropertyChanging();
					this._JExpAddByID = value;
					this.SendPropertyChanged("JExpAddByID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EditDT", DbType="DateTime")]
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
					this.SendPropertyChanging();
					this._EditDT = value;
					this.SendPropertyChanged("EditDT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JExpEditByID", DbType="SmallInt")]
		public System.Nullable<short> JExpEditByID
		{
			get
			{
				return this._JExpEditByID;
			}
			set
			{
				if ((this._JExpEditByID != value))
				{
					this.SendPropertyChanging();
					this._JExpEditByID = value;
					this.SendPropertyChanged("JExpEditByID");
				}
			}
		}
		
		/// <summary>
		/// Bit maps to Nullable&lt;bool&gt;, giving three states: true, false, and null for a
		/// column left unset. Code reading these flags must decide what null means, for instance by
		/// testing HasValue.
		/// </summary>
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
					this.SendPropertyChanging();
					this._IsChqCancelled = value;
					this.SendPropertyChanged("IsChqCancelled");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDate", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> EDate
		{
			get
			{
				return this._EDate;
			}
			set
			{
				if ((this._EDate != value))
				{
					this.SendPropertyChanging();
					this._EDate = value;
					this.SendPropertyChanged("EDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExpensePaid", DbType="Bit")]
		public System.Nullable<bool> IsExpensePaid
		{
			get
			{
				return this._IsExpensePaid;
			}
			set
			{
				if ((this._IsExpensePaid != value))
				{
					this.SendPropertyChanging();
					this._IsExpensePaid = value;
					this.SendPropertyChanged("IsExpensePaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReceived", DbType="Bit")]
		public System.Nullable<bool> IsReceived
		{
			get
			{
				return this._IsReceived;
			}
			set
			{
				if ((this._IsReceived != value))
				{
					this.SendPropertyChanging();
					this._IsReceived = value;
					this.SendPropertyChanged("IsReceived");
				}
			}
		}
		
		/// <summary>
		/// JobExpenseId, JobID and GenInfoID_AccountName are plain nullable Int columns with no key
		/// or association mapping. LINQ to SQL does not match them against other tables, so any
		/// such check happens only in the database, if at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobExpenseId", DbType="Int")]
		public System.Nullable<int> JobExpenseId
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
					this.SendPropertyChanging();
					this._AddBy = value;
					this.SendPropertyChanged("AddBy");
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
					this.SendPropertyChanging();
					this._EditBy = value;
					this.SendPropertyChanged("EditBy");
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
		/// The non-nullable DateTime matches the NOT NULL constraint, so the property can never
		/// report a missing value. An instance that never assigns it carries default(DateTime) into
		/// an insert.
		/// </summary>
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
					this.SendPropertyChanging();
					this._EffectiveFrom = value;
					this.SendPropertyChanged("EffectiveFrom");
				}
			}
		}
		
		/// <summary>
		/// EffectiveTo is nullable while EffectiveFrom is not, so null leaves the period without an
		/// end. The class sets neither value and does not compare the two.
		/// </summary>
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
					this.SendPropertyChanging();
					this._EffectiveTo = value;
					this.SendPropertyChanged("EffectiveTo");
				}
			}
		}
		
		/// <summary>
		/// These events implement INotifyPropertyChanging and INotifyPropertyChanged. With no
		/// subscriber, the Send methods below do nothing, so a setter costs only the comparison and
		/// the field write.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual, so a subclass can add work to or replace the notification. It takes no
		/// name because it always passes the shared empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call so the property name reaches the handler, in contrast
		/// with the shared instance used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
