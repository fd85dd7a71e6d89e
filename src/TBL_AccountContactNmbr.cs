/*
 * Maps each row of dbo.TBL_AccountContactNmbr to an object that LINQ to SQL can query, track and
 * save. Each ColumnAttribute names the private field behind its property, and LINQ to SQL fills
 * that field directly on load, so loading raises no events. Setters skip equal values. On a real
 * change they raise PropertyChanging, store the value, then raise PropertyChanged, so a listener
 * on the first event still sees the old value.
 */
namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_AccountContactNmbr")]
	public class TBL_AccountContactNmbr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is reused for every property and every object,
		/// so PropertyChanging handlers cannot tell which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _GenInfoId;
		
		private string _ContactDesc;
		
		private string _ContactNmbr;
		
		private System.Nullable<char> _ConatctType;
		
		private System.Nullable<bool> _IsDefault;
		
		private int _Row_Id;
		
		private string _CGenInfoId_Old;

		#region Constructor
		public TBL_AccountContactNmbr()
		{
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenInfoId", DbType="Int")]
		public System.Nullable<int> GenInfoId
		{
			get
			{
				return this._GenInfoId;
			}
			set
			{
				// The lifted != on int? treats two nulls as equal, so assigning null over null
				// raises nothing, while going from 5 to null or from null to 5 counts as a change.
				if ((this._GenInfoId != value))
				{
					this.SendPropertyChanging();
					this._GenInfoId = value;
					this.SendPropertyChanged("GenInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactDesc", DbType="VarChar(50)")]
		public string ContactDesc
		{
			get
			{
				return this._ContactDesc;
			}
			set
			{
				// String != compares contents, so an equal string from another instance is not a
				// change. Nothing here checks the VarChar(50) limit.
				if ((this._ContactDesc != value))
				{
					this.SendPropertyChanging();
					this._ContactDesc = value;
					this.SendPropertyChanged("ContactDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactNmbr", DbType="VarChar(50)")]
		public string ContactNmbr
		{
			get
			{
				return this._ContactNmbr;
			}
			set
			{
				if ((this._ContactNmbr != value))
				{
					this.SendPropertyChanging();
					this._ContactNmbr = value;
					this.SendPropertyChanged("ContactNmbr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConatctType", DbType="Char(1)")]
		public System.Nullable<char> ConatctType
		{
			get
			{
				return this._ConatctType;
			}
			set
			{
				if ((this._ConatctType != value))
				{
					this.SendPropertyChanging();
					this._ConatctType = value;
					this.SendPropertyChanged("ConatctType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefault", DbType="Bit")]
		public System.Nullable<bool> IsDefault
		{
			get
			{
				return this._IsDefault;
			}
			set
			{
				if ((this._IsDefault != value))
				{
					this.SendPropertyChanging();
					this._IsDefault = value;
					this.SendPropertyChanged("IsDefault");
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity. IsDbGenerated leaves it out of the INSERT, and
		/// AutoSync.OnInsert reads the new value back into _Row_Id, so a new object holds 0 until
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Row_Id
		{
			get
			{
				return this._Row_Id;
			}
			set
			{
				if ((this._Row_Id != value))
				{
					this.SendPropertyChanging();
					this._Row_Id = value;
					this.SendPropertyChanged("Row_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CGenInfoId_Old", DbType="VarChar(255)")]
		public string CGenInfoId_Old
		{
			get
			{
				return this._CGenInfoId_Old;
			}
			set
			{
				if ((this._CGenInfoId_Old != value))
				{
					this.SendPropertyChanging();
					this._CGenInfoId_Old = value;
					this.SendPropertyChanged("CGenInfoId_Old");
				}
			}
		}

		#region Notify property changing
		public event PropertyChangingEventHandler PropertyChanging;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion



		#region Notify property changed
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Allocates new args on each call. The name each setter passes is a literal that must
		/// match its property, because listeners such as data bindings look the property up by that
		/// text.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
