/*
 * Holds one dbo.TBL_Bank row: an integer key assigned by the caller and two text columns that may
 * be NULL. Each column sits behind a setter that reports changes through SendPropertyChanging and
 * SendPropertyChanged.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace NorroRel
{
    /// <summary>
    /// Maps one row of dbo.TBL_Bank. Setters raise PropertyChanging before and PropertyChanged
    /// after a real change, so a LINQ to SQL DataContext copies a row's original values only when
    /// it first changes.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TBL_Bank")]
    public class TBL_Bank : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared across all properties and instances. Its empty name leaves PropertyChanging
        /// handlers unable to tell which column is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _BankId;
        
        private string _BankName;
        
        private string _BankAbbr;

        public TBL_Bank()
        {
        }
        
        /// <summary>
        /// The key is not generated by the database, so the caller must set a unique value before
        /// inserting. A new object starts at 0, and changing the key of a row the DataContext
        /// already tracks makes SubmitChanges fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
                    this.SendPropertyChanging();
                    this._BankId = value;
                    this.SendPropertyChanged("BankId");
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
                // Uses an ordinal content comparison, so assigning the same text, or null over
                // null, raises no events.
                if ((this._BankName != value))
                {
                    this.SendPropertyChanging();
                    this._BankName = value;
                    this.SendPropertyChanged("BankName");
                }
            }
        }
        
        /// <summary>
        /// The setter accepts text of any length, but the column holds at most 25 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAbbr", DbType="VarChar(25)")]
        public string BankAbbr
        {
            get
            {
                return this._BankAbbr;
            }
            set
            {
                if ((this._BankAbbr != value))
                {
                    this.SendPropertyChanging();
                    this._BankAbbr = value;
                    this.SendPropertyChanged("BankAbbr");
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
        
        /// <summary>
        /// Builds fresh args on each call. Each setter's name literal must match its property,
        /// because bindings find the property by that text.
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
