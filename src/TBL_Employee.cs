/*
 * Maps one row of the dbo.TBL_Employee table to an object that LINQ to SQL can load, track and
 * save, with one property per column. Each setter follows the same three steps: compare the new
 * value with the stored one, raise PropertyChanging, then store the value and raise
 * PropertyChanged with the property's name. Nothing happens when the value is unchanged, so
 * listeners and change tracking see only real edits. The two protected Send methods are the only
 * place the events are raised, and every setter goes through them.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.ComponentModel;
namespace NorroRel
{
	/// <summary>
	/// Each property below with a ColumnAttribute becomes a column of this table. Its Storage names
	/// the private field, so LINQ to SQL writes that field directly when it builds an object from a
	/// row. Loading a row therefore skips the setters and raises no change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Employee")]
	public class TBL_Employee : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared, static instance serves every PropertyChanging call on every employee, which
		/// avoids an allocation per edit. Because it carries no property name, PropertyChanging
		/// handlers cannot tell which property is about to change; only PropertyChanged passes the
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Until a value is assigned, EmployeeId is 0 and every string and Nullable field is null,
		/// which LINQ to SQL writes as NULL for the nullable columns.
		/// </summary>
		private int _EmployeeId;
		private string _UserName;
		private string _AccountDescription;
		private string _Employee;
		private string _FirstName;
		private string _MiddleName;
		private string _LastName;
		private string _Gender;
		private System.Nullable<System.DateTime> _DoB;
		private string _Password;
		private string _PasswordHint;
		private string _PasswordHint2;
		private System.Nullable<int> _GID;
		private string _AddBy;
		private System.Nullable<System.DateTime> _AddDt;
		private string _EditBy;
		private System.Nullable<System.DateTime> _EditDt;
		private System.Nullable<bool> _Inactive;
		private string _EmployeeCode;
		private string _Stus;
		private System.Nullable<System.DateTime> _HiredDt;
		private System.Nullable<System.DateTime> _TerminateddDt;
		private string _Department;
		private string _Position;
		private string _Category;
		private string _Location;
		private string _Sitte;
		private string _email;
		private string _PreAddress;
		private string _PreCity;
		private string _PreState;
		private string _PrePostalCode;
		private string _PreCountry;
		private string _PerAddress;
		private string _PerCity;
		private string _PerState;
		private string _PerPostalCode;
		private string _PerCountry;
		private string _CPR;
		private System.Nullable<System.DateTime> _CPRExpires;
		
		/// <summary>
		/// Nothing is initialised here, so a new object starts with the field defaults. No one is
		/// subscribed to its events yet, so setting properties right after construction raises
		/// events to no listeners.
		/// </summary>
		public TBL_Employee()
		{
		}
		/// <summary>
		/// This is the only primary key column and is not marked as database-generated, so the
		/// caller must assign a unique id before insert. Otherwise the default 0 is sent, and a
		/// second new employee left at 0 would clash.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				// Changing the key of an object that LINQ to SQL is already tracking goes through
				// the same path as any other column. The guard means assigning the current id
				// again is a no-op.
				if ((this._EmployeeId != value))
				{
					// PropertyChanging must fire before the field changes, so that a tracker
					// listening to it can still read the old value. Swapping these two lines would
					// hand it the new value instead.
					this.SendPropertyChanging();
					this._EmployeeId = value;
					// The name is a string literal, so renaming the property without changing this
					// text leaves listeners receiving a name that no longer exists.
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}

		
		/// <summary>
		/// The VarChar(50) limit lives only in the column; the setter accepts a string of any
		/// length, and an over-long value is caught only when the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="VarChar(50)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				// For strings, != compares contents, not references. Setting "abc" over an equal
				// "abc" raises nothing, while null over "" counts as a change and raises both
				// events.
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountDescription", DbType="VarChar(255)")]
		public string AccountDescription
		{
			get
			{
				return this._AccountDescription;
			}
			set
			{
				if ((this._AccountDescription != value))
				{
					this.SendPropertyChanging();
					this._AccountDescription = value;
					this.SendPropertyChanged("AccountDescription");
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
					this.SendPropertyChanging();
					this._Employee = value;
					this.SendPropertyChanged("Employee");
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
					this.SendPropertyChanging();
					this._FirstName = value;
					this.SendPropertyChanged("FirstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MiddleName", DbType="VarChar(50)")]
		public string MiddleName
		{
			get
			{
				return this._MiddleName;
			}
			set
			{
				if ((this._MiddleName != value))
				{
					this.SendPropertyChanging();
					this._MiddleName = value;
					this.SendPropertyChanged("MiddleName");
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
					this.SendPropertyChanging();
					this._LastName = value;
					this.SendPropertyChanged("LastName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gender", DbType="VarChar(50)")]
		public string Gender
		{
			get
			{
				return this._Gender;
			}
			set
			{
				if ((this._Gender != value))
				{
					this.SendPropertyChanging();
					this._Gender = value;
					this.SendPropertyChanged("Gender");
				}
			}
		}
		
		/// <summary>
		/// A SmallDateTime column keeps only whole minutes and a narrower range of dates than
		/// DateTime, so the date held here can carry detail the column will not store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DoB", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> DoB
		{
			get
			{
				return this._DoB;
			}
			set
			{
				// Lifted != on Nullable treats two nulls as equal and null versus any date as
				// different. So null→null is silent, and null→1 Jan 2000 raises both events.
				if ((this._DoB != value))
				{
					this.SendPropertyChanging();
					this._DoB = value;
					this.SendPropertyChanged("DoB");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(255)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PasswordHint", DbType="VarChar(255)")]
		public string PasswordHint
		{
			get
			{
				return this._PasswordHint;
			}
			set
			{
				if ((this._PasswordHint != value))
				{
					this.SendPropertyChanging();
					this._PasswordHint = value;
					this.SendPropertyChanged("PasswordHint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PasswordHint2", DbType="VarChar(255)")]
		public string PasswordHint2
		{
			get
			{
				return this._PasswordHint2;
			}
			set
			{
				if ((this._PasswordHint2 != value))
				{
					this.SendPropertyChanging();
					this._PasswordHint2 = value;
					this.SendPropertyChanged("PasswordHint2");
				}
			}
		}
		
		/// <summary>
		/// GID is nullable, so null here stands for a NULL column rather than 0. Assigning 0 over
		/// null is a real change and is saved as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int")]
		public System.Nullable<int> GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				if ((this._GID != value))
				{
					this.SendPropertyChanging();
					this._GID = value;
					this.SendPropertyChanged("GID");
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
		
		/// <summary>
		/// AddDt and EditDt use DateTime columns, unlike the SmallDateTime date fields, so they
		/// keep time below the minute.
		/// </summary>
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
					this.SendPropertyChanging();
					this._AddDt = value;
					this.SendPropertyChanged("AddDt");
				}
			}
		}
		
		/// <summary>
		/// No code in this class fills AddBy, AddDt, EditBy or EditDt when other properties change.
		/// Callers must set them for the audit columns to hold anything.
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
					this.SendPropertyChanging();
					this._EditDt = value;
					this.SendPropertyChanged("EditDt");
				}
			}
		}
		
		/// <summary>
		/// Inactive has three states. Null and false are different values, so setting false on a
		/// row loaded with NULL raises events and writes 0 to the Bit column.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Inactive = value;
					this.SendPropertyChanged("Inactive");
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
					this.SendPropertyChanging();
					this._EmployeeCode = value;
					this.SendPropertyChanged("EmployeeCode");
				}
			}
		}
		
		/// <summary>
		/// Stus is limited to 10 characters by its column, shorter than most other text columns
		/// here.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Stus = value;
					this.SendPropertyChanged("Stus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HiredDt", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> HiredDt
		{
			get
			{
				return this._HiredDt;
			}
			set
			{
				if ((this._HiredDt != value))
				{
					this.SendPropertyChanging();
					this._HiredDt = value;
					this.SendPropertyChanged("HiredDt");
				}
			}
		}
		
		/// <summary>
		/// Nothing relates this date to HiredDt. The setter accepts a value earlier than the hire
		/// date, or one with no hire date at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminateddDt", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> TerminateddDt
		{
			get
			{
				return this._TerminateddDt;
			}
			set
			{
				if ((this._TerminateddDt != value))
				{
					this.SendPropertyChanging();
					this._TerminateddDt = value;
					this.SendPropertyChanged("TerminateddDt");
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
					this.SendPropertyChanging();
					this._Department = value;
					this.SendPropertyChanged("Department");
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
					this.SendPropertyChanging();
					this._Position = value;
					this.SendPropertyChanged("Position");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Category", DbType="VarChar(50)")]
		public string Category
		{
			get
			{
				return this._Category;
			}
			set
			{
				if ((this._Category != value))
				{
					this.SendPropertyChanging();
					this._Category = value;
					this.SendPropertyChanged("Category");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="VarChar(50)")]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if ((this._Location != value))
				{
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sitte", DbType="VarChar(50)")]
		public string Sitte
		{
			get
			{
				return this._Sitte;
			}
			set
			{
				if ((this._Sitte != value))
				{
					this.SendPropertyChanging();
					this._Sitte = value;
					this.SendPropertyChanged("Sitte");
				}
			}
		}
		
		/// <summary>
		/// The property, field and event name are all lower-case "email". Code binding by name must
		/// use that exact case.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="VarChar(100)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		/// <summary>
		/// The Pre* and Per* groups are two separate sets of five address columns. Setting one
		/// group never copies into or clears the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreAddress", DbType="VarChar(255)")]
		public string PreAddress
		{
			get
			{
				return this._PreAddress;
			}
			set
			{
				if ((this._PreAddress != value))
				{
					this.SendPropertyChanging();
					this._PreAddress = value;
					this.SendPropertyChanged("PreAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreCity", DbType="VarChar(50)")]
		public string PreCity
		{
			get
			{
				return this._PreCity;
			}
			set
			{
				if ((this._PreCity != value))
				{
					this.SendPropertyChanging();
					this._PreCity = value;
					this.SendPropertyChanged("PreCity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreState", DbType="VarChar(50)")]
		public string PreState
		{
			get
			{
				return this._PreState;
			}
			set
			{
				if ((this._PreState != value))
				{
					this.SendPropertyChanging();
					this._PreState = value;
					this.SendPropertyChanged("PreState");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrePostalCode", DbType="VarChar(50)")]
		public string PrePostalCode
		{
			get
			{
				return this._PrePostalCode;
			}
			set
			{
				if ((this._PrePostalCode != value))
				{
					this.SendPropertyChanging();
					this._PrePostalCode = value;
					this.SendPropertyChanged("PrePostalCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreCountry", DbType="VarChar(50)")]
		public string PreCountry
		{
			get
			{
				return this._PreCountry;
			}
			set
			{
				if ((this._PreCountry != value))
				{
					this.SendPropertyChanging();
					this._PreCountry = value;
					this.SendPropertyChanged("PreCountry");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerAddress", DbType="VarChar(255)")]
		public string PerAddress
		{
			get
			{
				return this._PerAddress;
			}
			set
			{
				if ((this._PerAddress != value))
				{
					this.SendPropertyChanging();
					this._PerAddress = value;
					this.SendPropertyChanged("PerAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerCity", DbType="VarChar(50)")]
		public string PerCity
		{
			get
			{
				return this._PerCity;
			}
			set
			{
				if ((this._PerCity != value))
				{
					this.SendPropertyChanging();
					this._PerCity = value;
					this.SendPropertyChanged("PerCity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerState", DbType="VarChar(50)")]
		public string PerState
		{
			get
			{
				return this._PerState;
			}
			set
			{
				if ((this._PerState != value))
				{
					this.SendPropertyChanging();
					this._PerState = value;
					this.SendPropertyChanged("PerState");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerPostalCode", DbType="VarChar(50)")]
		public string PerPostalCode
		{
			get
			{
				return this._PerPostalCode;
			}
			set
			{
				if ((this._PerPostalCode != value))
				{
					this.SendPropertyChanging();
					this._PerPostalCode = value;
					this.SendPropertyChanged("PerPostalCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerCountry", DbType="VarChar(50)")]
		public string PerCountry
		{
			get
			{
				return this._PerCountry;
			}
			set
			{
				if ((this._PerCountry != value))
				{
					this.SendPropertyChanging();
					this._PerCountry = value;
					this.SendPropertyChanged("PerCountry");
				}
			}
		}
		
		/// <summary>
		/// CPR is held as text up to 10 characters, so any leading zeros are kept as typed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPR", DbType="VarChar(10)")]
		public string CPR
		{
			get
			{
				return this._CPR;
			}
			set
			{
				if ((this._CPR != value))
				{
					this.SendPropertyChanging();
					this._CPR = value;
					this.SendPropertyChanged("CPR");
				}
			}
		}
		
		/// <summary>
		/// CPRExpires is a plain nullable date. No property here compares it with the current date
		/// or changes Inactive or Stus when it passes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CPRExpires", DbType="SmallDateTime")]
		public System.Nullable<System.DateTime> CPRExpires
		{
			get
			{
				return this._CPRExpires;
			}
			set
			{
				if ((this._CPRExpires != value))
				{
					this.SendPropertyChanging();
					this._CPRExpires = value;
					this.SendPropertyChanged("CPRExpires");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL subscribes to this event on entities it tracks. Other subscribers receive
		/// the same shared arguments with no property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The method is virtual, so a subclass can change how every setter notifies. It is also
		/// the one place a handler is called before a field changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new arguments object is built on each call so that it can
		/// carry the property name passed by the setter.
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
#pragma warning restore 1591
