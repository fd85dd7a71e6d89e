/*
 * Maps rows of dbo.TBL_CargoType to objects for LINQ to SQL: the Table and Column attributes bind
 * each property to a column through its backing field. Every setter raises PropertyChanging before
 * it stores a new value and PropertyChanged after it, so a change-tracking context can record the
 * old row state first. A setter that receives a value equal to the current one does nothing.
 */
using System.Data;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace NorroRel
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_CargoType")]
	public class TBL_CargoType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every object and every property, so a PropertyChanging
		/// listener always gets an empty property name and cannot tell which column is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private short _CargoTypeID;
		
		private string _CargoTypeDesc;
		
		/// <summary>
		/// This is nullable because the column allows NULL. The lifted != operator treats two nulls
		/// as equal, so assigning null when the value is already null raises no events.
		/// </summary>
		private System.Nullable<short> _JobTypeID;
		
		public TBL_CargoType()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoTypeID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short CargoTypeID
		{
			get
			{
				return this._CargoTypeID;
			}
			set
			{
				if ((this._CargoTypeID != value))
				{
					this.SendPropertyChanging();
					this._CargoTypeID = value;
					this.SendPropertyChanged("CargoTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoTypeDesc", DbType="VarChar(15)")]
		public string CargoTypeDesc
		{
			get
			{
				return this._CargoTypeDesc;
			}
			set
			{
				if ((this._CargoTypeDesc != value))
				{
					this.SendPropertyChanging();
					this._CargoTypeDesc = value;
					this.SendPropertyChanged("CargoTypeDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTypeID", DbType="SmallInt")]
		public System.Nullable<short> JobTypeID
		{
			get
			{
				return this._JobTypeID;
			}
			set
			{
				if ((this._JobTypeID != value))
				{
					this.SendPropertyChanging();
					this._JobTypeID = value;
					this.SendPropertyChanged("JobTypeID");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
