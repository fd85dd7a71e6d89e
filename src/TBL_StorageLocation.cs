/*
 * Represents one storage location as a LINQ to SQL entity: a small-integer key, a description and
 * a required inactive flag, with each setter raising change notifications only when the value
 * differs.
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
	/// Maps dbo.TBL_StorageLocation. StorageLocID is assigned by the caller (MaxStorageColumn), not by the database.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_StorageLocation")]
	public class TBL_StorageLocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _StorageLocID;
		
		private string _StorageLocDesc;
		
		/// <summary>
		/// Plain bool matching Bit NOT NULL, so a new object starts as false and inserts inactive =
		/// false unless set.
		/// </summary>
		private bool _inactive;
		
		public TBL_StorageLocation()
		{
		}
		
		/// <summary>
		/// Short key in the range -32768 to 32767, assigned by the caller; a value that was never
		/// set inserts as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageLocID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short StorageLocID
		{
			get
			{
				return this._StorageLocID;
			}
			set
			{
				if ((this._StorageLocID != value))
				{
					this.SendPropertyChanging();
					this._StorageLocID = value;
					this.SendPropertyChanged("StorageLocID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StorageLocDesc", DbType="VarChar(50)")]
		public string StorageLocDesc
		{
			get
			{
				return this._StorageLocDesc;
			}
			set
			{
				if ((this._StorageLocDesc != value))
				{
					this.SendPropertyChanging();
					this._StorageLocDesc = value;
					this.SendPropertyChanged("StorageLocDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inactive", DbType="Bit NOT NULL")]
		public bool inactive
		{
			get
			{
				return this._inactive;
			}
			set
			{
				// Bool comparison: setting false on a new object finds no change, so neither event
				// fires.
				if ((this._inactive != value))
				{
					this.SendPropertyChanging();
					this._inactive = value;
					this.SendPropertyChanged("inactive");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual hooks: an override can intercept notifications, but the setters always call them
		/// in the order changing, assign, changed.
		/// </summary>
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
