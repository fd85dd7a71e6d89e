/*
 * Holds one position name under an integer key as a LINQ to SQL entity; setters notify through
 * PropertyChanging and PropertyChanged only when the new value differs from the stored one.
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
	/// Maps dbo.TBL_Position. PosId is assigned by the caller (MaxPositionColumn), not by the database.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Position")]
	public class TBL_Position : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PosId;
		
		private string _PosName;
		
		public TBL_Position()
		{
		}
		
		/// <summary>
		/// Not database generated, so a new object inserts whatever PosId holds (0 if never set),
		/// and two inserts with the same value collide on the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PosId
		{
			get
			{
				return this._PosId;
			}
			set
			{
				if ((this._PosId != value))
				{
					this.SendPropertyChanging();
					this._PosId = value;
					this.SendPropertyChanged("PosId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosName", DbType="VarChar(50)")]
		public string PosName
		{
			get
			{
				return this._PosName;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string from another
				// instance leaves the field and both events untouched.
				if ((this._PosName != value))
				{
					this.SendPropertyChanging();
					this._PosName = value;
					this.SendPropertyChanged("PosName");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
