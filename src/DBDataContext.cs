/*
 * Maps one SQL Server database into LINQ to SQL through a single DataContext subclass. Each mapped
 * table is a Table<T> property, and each stored procedure or function is a method. All instances
 * share one static AttributeMappingSource, so mapping metadata comes from attributes on the entity
 * and result-row classes. Every constructor hands its connection and that mapping source to the
 * base DataContext and then calls the OnCreated hook. Table properties give deferred,
 * change-tracked queries, while procedure wrappers run at once through ExecuteMethodCall and
 * return an int status, a single result set, or output values through ref arguments. Warning 1591
 * (missing XML comments on public members) is off for the whole file and restored after the class.
 */
#pragma warning disable 1591

namespace NorroRel
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TELSATOR_Live")]
	public partial class DBDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One mapping source is shared by every context instance because the field is static.
		/// AttributeMappingSource builds its model from the Table, Column, Function and Parameter
		/// attributes on the mapped types, so that model is built once and then reused by each new
		/// context. Replacing this field would change mapping for every constructor that does not
		/// take its own mapping source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method hook with no body here. If no other part of this partial class implements
    /// it, C# drops the declaration and every call to it, so the five constructor calls cost
    /// nothing. An implementation, if present, runs after the base DataContext is fully built.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// The connection string is read from the "TELSATORConnectionString" configuration entry
		/// each time a context is created. If the entry is missing, the indexer returns null and
		/// the .ConnectionString access throws NullReferenceException before the base constructor
		/// runs.
		/// </summary>
		public DBDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["TELSATORConnectionString"].ConnectionString, mappingSource)
		{
			// OnCreated runs last, after the base constructor has stored the connection and
			// mapping source, so any code in the hook can already use GetTable and the connection.
			OnCreated();
		}
		
		/// <summary>
		/// The string goes straight to DataContext, which accepts a connection string, a server
		/// name or a database file path. The static shared mapping source is used because this
		/// overload takes none.
		/// </summary>
		public DBDataContext(string connection) : 
				base(connection, mappingSource)
		{
			// The same post-construction hook as in every other constructor, so setup in OnCreated
			// applies however the context was created.
			OnCreated();
		}
		
		/// <summary>
		/// Wraps an existing IDbConnection instead of opening its own from a string. Commands from
		/// this context, including every stored procedure wrapper below, run on that connection.
		/// </summary>
		public DBDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			// The hook runs here too, after the base class has taken the supplied connection.
			OnCreated();
		}
		
		/// <summary>
		/// The parameter named mappingSource hides the static field of the same name inside this
		/// constructor. The base call therefore receives the caller's mapping source, not the
		/// shared one, and a null argument is not replaced by the field.
		/// </summary>
		public DBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			// The hook runs after the caller-supplied mapping source is in place, so any OnCreated
			// code sees that mapping rather than the shared one.
			OnCreated();
		}
		
		/// <summary>
		/// As with the string overload above, the mappingSource parameter hides the static field,
		/// so this context maps with the caller's source over the caller's connection.
		/// </summary>
		public DBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			// The last constructor also ends by calling OnCreated, which keeps every creation path
			// consistent.
			OnCreated();
		}
		
		/// <summary>
		/// GetTable&lt;TBL_Area&gt; needs TBL_Area to be mapped as a table in the active mapping
		/// source; an unmapped type makes GetTable throw InvalidOperationException. The same rule
		/// holds for every table property below.
		/// </summary>
		public System.Data.Linq.Table<TBL_Area> TBL_Areas
		{
			get
			{
				// The property holds no field; each read asks the context for its table of this
				// entity type, so the Table<T> always belongs to this context and its change
				// tracker.
				return this.GetTable<TBL_Area>();
			}
		}
		
		/// <summary>
		/// Queries composed on this table are deferred. A LINQ Where or Select builds an expression
		/// only, and SQL runs when the query is enumerated or when ToList, First or Count is
		/// called.
		/// </summary>
		public System.Data.Linq.Table<TBL_InvType> TBL_InvTypes
		{
			get
			{
				return this.GetTable<TBL_InvType>();
			}
		}
		
		/// <summary>
		/// Rows read through this table are tracked by primary key inside this context. Reading the
		/// same key twice returns the same object instance, so a second query does not overwrite
		/// unsaved edits made to the first.
		/// </summary>
		public System.Data.Linq.Table<TBL_Department> TBL_Departments
		{
			get
			{
				return this.GetTable<TBL_Department>();
			}
		}
		
		/// <summary>
		/// InsertOnSubmit on this table only queues the new object; the INSERT is sent when
		/// SubmitChanges is called on this same context.
		/// </summary>
		public System.Data.Linq.Table<TBL_Position> TBL_Positions
		{
			get
			{
				return this.GetTable<TBL_Position>();
			}
		}
		
		/// <summary>
		/// DeleteOnSubmit likewise only marks the object; the DELETE statement is issued by the
		/// next SubmitChanges call, together with any other pending changes on this context.
		/// </summary>
		public System.Data.Linq.Table<TBL_Site> TBL_Sites
		{
			get
			{
				return this.GetTable<TBL_Site>();
			}
		}
		
		/// <summary>
		/// LINQ expressions against this table are translated to SQL. A call with no SQL
		/// translation, such as a custom C# method inside a Where, fails with NotSupportedException
		/// when the query is enumerated, not when it is written.
		/// </summary>
		public System.Data.Linq.Table<TBL_AccountType> TBL_AccountTypes
		{
			get
			{
				return this.GetTable<TBL_AccountType>();
			}
		}
		
		/// <summary>
		/// Bank rows are also written by the sp_TBL_Bank_Save wrapper below. That call runs
		/// immediately and outside the change tracker, so TBL_Bank objects this context already
		/// holds keep their old values until Refresh is called on them.
		/// </summary>
		public System.Data.Linq.Table<TBL_Bank> TBL_Banks
		{
			get
			{
				// A new context instance gets a fresh table with an empty identity cache, which is
				// the simple way to see rows changed by procedure calls or by other contexts.
				return this.GetTable<TBL_Bank>();
			}
		}
		
		/// <summary>
		/// Entities read here take part in optimistic concurrency checks on SubmitChanges according
		/// to their column mappings; a row changed elsewhere since it was read raises
		/// ChangeConflictException.
		/// </summary>
		public System.Data.Linq.Table<TBL_AccountContactNmbr> TBL_AccountContactNmbrs
		{
			get
			{
				return this.GetTable<TBL_AccountContactNmbr>();
			}
		}
		
		/// <summary>
		/// The sp_SavePaymentDetail and sp_DeletePaymentDetail wrappers run their procedures
		/// directly, so changes they make do not pass through this table's change tracking.
		/// </summary>
		public System.Data.Linq.Table<TBL_Payment> TBL_Payments
		{
			get
			{
				return this.GetTable<TBL_Payment>();
			}
		}
		
		/// <summary>
		/// Reading this table and then calling a procedure wrapper on the same context does not
		/// refresh already materialized detail rows; the cache returns the object first read for
		/// each key.
		/// </summary>
		public System.Data.Linq.Table<TBL_PaymentDetail> TBL_PaymentDetails
		{
			get
			{
				return this.GetTable<TBL_PaymentDetail>();
			}
		}
		
		/// <summary>
		/// Receipts are queried through this table, while sp_SaveReceiptDetails and
		/// sp_DeleteReceiptDetails below write via procedures; pending changes here are not sent by
		/// those procedure calls, only by SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<TBL_Receipt> TBL_Receipts
		{
			get
			{
				return this.GetTable<TBL_Receipt>();
			}
		}
		
		/// <summary>
		/// Enumerating a query twice runs the SQL twice, because Table&lt;T&gt; queries are not
		/// cached results; call ToList once when the same rows are needed more than once.
		/// </summary>
		public System.Data.Linq.Table<TBL_ReceiptDetail> TBL_ReceiptDetails
		{
			get
			{
				return this.GetTable<TBL_ReceiptDetail>();
			}
		}
		
		/// <summary>
		/// Tables of this kind are often bound directly; a bound Table&lt;T&gt; query executes on
		/// binding, and each rebinding issues a fresh SELECT.
		/// </summary>
		public System.Data.Linq.Table<TBL_CargoType> TBL_CargoTypes
		{
			get
			{
				return this.GetTable<TBL_CargoType>();
			}
		}
		
		/// <summary>
		/// The property is named TBL_ReceiptBies while the entity type is TBL_ReceiptBy; code must
		/// use the property as spelled here.
		/// </summary>
		public System.Data.Linq.Table<TBL_ReceiptBy> TBL_ReceiptBies
		{
			get
			{
				return this.GetTable<TBL_ReceiptBy>();
			}
		}
		
		/// <summary>
		/// SubmitChanges wraps all pending inserts, updates and deletes from every table of this
		/// context in one transaction, so a failure on a row here rolls back the others queued with
		/// it.
		/// </summary>
		public System.Data.Linq.Table<TBL_PaymentChqDetail> TBL_PaymentChqDetails
		{
			get
			{
				return this.GetTable<TBL_PaymentChqDetail>();
			}
		}
		
		/// <summary>
		/// The sp_GetCancelledChequeSearch and sp_GetCancelledChqNumber wrappers below return their
		/// own row classes, not TBL_CancelledCheque entities; objects from those results are not
		/// change-tracked.
		/// </summary>
		public System.Data.Linq.Table<TBL_CancelledCheque> TBL_CancelledCheques
		{
			get
			{
				return this.GetTable<TBL_CancelledCheque>();
			}
		}
		
		/// <summary>
		/// Attach can bring a TBL_Employee_Bank object created elsewhere under this context's
		/// tracking; attaching an object whose key is already tracked throws DuplicateKeyException.
		/// </summary>
		public System.Data.Linq.Table<TBL_Employee_Bank> TBL_Employee_Banks
		{
			get
			{
				return this.GetTable<TBL_Employee_Bank>();
			}
		}
		
		/// <summary>
		/// Queries here may use Take and Skip; these become TOP and row-numbered paging in the
		/// generated SQL rather than being applied in memory.
		/// </summary>
		public System.Data.Linq.Table<TBL_Employee_Passport> TBL_Employee_Passports
		{
			get
			{
				return this.GetTable<TBL_Employee_Passport>();
			}
		}
		
		/// <summary>
		/// A First call on an empty result throws InvalidOperationException, while FirstOrDefault
		/// returns null; this applies to every table property.
		/// </summary>
		public System.Data.Linq.Table<TBL_Employee_Visa> TBL_Employee_Visas
		{
			get
			{
				return this.GetTable<TBL_Employee_Visa>();
			}
		}
		
		/// <summary>
		/// Employee rows can also be searched through sp_GetEmployeeSearchDetails, which returns
		/// sp_GetEmployeeSearchDetailsResult rows rather than tracked TBL_Employee objects.
		/// </summary>
		public System.Data.Linq.Table<TBL_Employee> TBL_Employees
		{
			get
			{
				return this.GetTable<TBL_Employee>();
			}
		}
		
		/// <summary>
		/// Like every table here, this one shares the context's connection, so it cannot be queried
		/// concurrently from several threads through one context instance.
		/// </summary>
		public System.Data.Linq.Table<TBL_SEC_Group> TBL_SEC_Groups
		{
			get
			{
				return this.GetTable<TBL_SEC_Group>();
			}
		}
		
		/// <summary>
		/// Expense rows are also written by sp_SaveExpenseDetails, sp_ModifyExpenseDetails,
		/// sp_AddExpense and sp_EditExpense, all of which execute immediately and bypass this
		/// table's pending-change list.
		/// </summary>
		public System.Data.Linq.Table<TBL_JobExpense> TBL_JobExpenses
		{
			get
			{
				return this.GetTable<TBL_JobExpense>();
			}
		}
		
		/// <summary>
		/// Contains on a local list inside a Where becomes a SQL IN list with one parameter per
		/// element, so a very long list here turns into a very long parameter list.
		/// </summary>
		public System.Data.Linq.Table<TBL_Shipment> TBL_Shipments
		{
			get
			{
				return this.GetTable<TBL_Shipment>();
			}
		}
		
		/// <summary>
		/// Invoice detail rows are saved and deleted through the procedure wrappers below; rows
		/// tracked through this table do not see those writes until refreshed or re-read in a new
		/// context.
		/// </summary>
		public System.Data.Linq.Table<TBL_Invoice> TBL_Invoices
		{
			get
			{
				return this.GetTable<TBL_Invoice>();
			}
		}
		
		/// <summary>
		/// Any lazy-loaded association on entities from this table issues its own query on first
		/// access, using this context's connection, and fails once the context is disposed.
		/// </summary>
		public System.Data.Linq.Table<TBL_Carrier> TBL_Carriers
		{
			get
			{
				return this.GetTable<TBL_Carrier>();
			}
		}
		
		/// <summary>
		/// The property name TBL_Countries and the type TBL_Country differ; LINQ queries and the
		/// designer refer to the property.
		/// </summary>
		public System.Data.Linq.Table<TBL_Country> TBL_Countries
		{
			get
			{
				return this.GetTable<TBL_Country>();
			}
		}
		
		/// <summary>
		/// History rows live in their own mapped table; reading them here is independent of the
		/// main payment table and of any procedure that writes either one.
		/// </summary>
		public System.Data.Linq.Table<TBL_Payment_History> TBL_Payment_Histories
		{
			get
			{
				return this.GetTable<TBL_Payment_History>();
			}
		}
		
		/// <summary>
		/// The same tracking rules apply here as to TBL_Receipts: one object per key per context,
		/// and writes only on SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<TBL_Receipt_History> TBL_Receipt_Histories
		{
			get
			{
				return this.GetTable<TBL_Receipt_History>();
			}
		}
		
		/// <summary>
		/// This property and its type begin with Tbl rather than TBL; C# names are case-sensitive,
		/// so references must match this casing exactly.
		/// </summary>
		public System.Data.Linq.Table<Tbl_Invoice_History> Tbl_Invoice_Histories
		{
			get
			{
				return this.GetTable<Tbl_Invoice_History>();
			}
		}
		
		/// <summary>
		/// Queries here may join with TBL_JobExpenses in one LINQ expression; both tables share
		/// this context, so the join runs as a single SQL statement.
		/// </summary>
		public System.Data.Linq.Table<TBL_JobExpense_History> TBL_JobExpense_Histories
		{
			get
			{
				return this.GetTable<TBL_JobExpense_History>();
			}
		}
		
		/// <summary>
		/// Account data are also read through sp_GetAccountById and sp_GetAccountSearchDetails,
		/// which return untracked result rows; editing those rows changes nothing in the database.
		/// </summary>
		public System.Data.Linq.Table<TBL_Account> TBL_Accounts
		{
			get
			{
				return this.GetTable<TBL_Account>();
			}
		}
		
		/// <summary>
		/// A Count on this table runs SELECT COUNT in SQL and returns an int; no rows are loaded
		/// for it.
		/// </summary>
		public System.Data.Linq.Table<TBL_Account_History> TBL_Account_Histories
		{
			get
			{
				return this.GetTable<TBL_Account_History>();
			}
		}
		
		/// <summary>
		/// sp_TBL_JobDocDetail_Save and sp_GetDuplicateJobDocDetails below work on job document
		/// details through procedures; rows read here before such a call keep their cached values.
		/// </summary>
		public System.Data.Linq.Table<TBL_JobDocDetail> TBL_JobDocDetails
		{
			get
			{
				return this.GetTable<TBL_JobDocDetail>();
			}
		}
		
		/// <summary>
		/// Reading a table property does not open the connection; the connection opens only for the
		/// duration of each query or SubmitChanges, unless the caller opened it first.
		/// </summary>
		public System.Data.Linq.Table<TBL_StorageLocation> TBL_StorageLocations
		{
			get
			{
				return this.GetTable<TBL_StorageLocation>();
			}
		}
		
		/// <summary>
		/// Ordering with OrderBy becomes an ORDER BY clause; without it, SQL Server guarantees no
		/// row order for queries on this table.
		/// </summary>
		public System.Data.Linq.Table<TBL_JobIncomeAccount> TBL_JobIncomeAccounts
		{
			get
			{
				return this.GetTable<TBL_JobIncomeAccount>();
			}
		}
		
		/// <summary>
		/// History rows are queried independently; nothing here links them to TBL_Jobs beyond
		/// whatever the entity mapping defines.
		/// </summary>
		public System.Data.Linq.Table<TBL_Job_History> TBL_Job_Histories
		{
			get
			{
				return this.GetTable<TBL_Job_History>();
			}
		}
		
		/// <summary>
		/// Invoice detail rows are written by sp_SaveInvoiceDetails and removed by
		/// sp_DeleteInvoiceDetails; tracked objects from this table are not refreshed by those
		/// calls.
		/// </summary>
		public System.Data.Linq.Table<TBL_InvoiceDetail> TBL_InvoiceDetails
		{
			get
			{
				return this.GetTable<TBL_InvoiceDetail>();
			}
		}
		
		/// <summary>
		/// Proforma detail rows are likewise written by sp_SaveProformaInvoiceDetails and removed
		/// by sp_DeleteProformaInvoiceDetails, outside this table's tracking.
		/// </summary>
		public System.Data.Linq.Table<TBL_ProformaInvoiceDetail> TBL_ProformaInvoiceDetails
		{
			get
			{
				return this.GetTable<TBL_ProformaInvoiceDetail>();
			}
		}
		
		/// <summary>
		/// An entity changed in memory is written only if SubmitChanges runs on the same context
		/// that read it; a different context instance knows nothing about those changes.
		/// </summary>
		public System.Data.Linq.Table<TBL_ProformaInvoice> TBL_ProformaInvoices
		{
			get
			{
				return this.GetTable<TBL_ProformaInvoice>();
			}
		}
		
		/// <summary>
		/// Like the other history tables, this one is read and written only through its own
		/// Table&lt;T&gt; or through SQL run by procedures.
		/// </summary>
		public System.Data.Linq.Table<TBL_ProformaInvoice_History> TBL_ProformaInvoice_Histories
		{
			get
			{
				return this.GetTable<TBL_ProformaInvoice_History>();
			}
		}
		
		/// <summary>
		/// Job data are also returned by sp_GetJobById, sp_GetJobDetailByJobId and
		/// sp_GetJobSearchDetails as untracked rows of their own result classes.
		/// </summary>
		public System.Data.Linq.Table<TBL_Job> TBL_Jobs
		{
			get
			{
				// Disposing the context ends the use of this table; queries composed before
				// disposal but enumerated afterwards throw ObjectDisposedException.
				return this.GetTable<TBL_Job>();
			}
		}
		
		/// <summary>
		/// Rows added here with InsertOnSubmit are written in the same SubmitChanges transaction as
		/// the changes they accompany, so a failed submit leaves no entry.
		/// </summary>
		public System.Data.Linq.Table<TBL_AuditTrail> TBL_AuditTrails
		{
			get
			{
				// The last table accessor; any table added later needs both a mapped entity type
				// and a property like this one to be queried by name.
				return this.GetTable<TBL_AuditTrail>();
			}
		}
		
		/// <summary>
		/// Every wrapper below works the same way. ExecuteMethodCall reads the Function and
		/// Parameter attributes from the method that GetCurrentMethod returns, and it pairs them
		/// with the argument array by position. The array must list the arguments in signature
		/// order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DeleteInvoiceDetails")]
		public int sp_DeleteInvoiceDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId)
		{
			// A null invId is sent as SQL NULL, since every Nullable<int> argument maps to the Int
			// parameter and LINQ to SQL converts null to DBNull.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invId);
			// ReturnValue here is the procedure's RETURN status, not the number of rows it
			// changed. A procedure that ends without an explicit RETURN gives 0, so 0 does not
			// prove a row was deleted.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same pattern as the invoice-detail delete: one Int argument and the integer return
		/// status as the result.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DeletePaymentDetail")]
		public int sp_DeletePaymentDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Pvid", DbType="Int")] System.Nullable<int> pvid)
		{
			// The argument order must match the single Pvid parameter; there is only one, so the
			// array holds just pvid.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvid);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes by receipt key; callers get only the return status, so any rows removed are not
		/// reflected in tracked TBL_ReceiptDetail objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DeleteReceiptDetails")]
		public int sp_DeleteReceiptDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RvId", DbType="Int")] System.Nullable<int> rvId)
		{
			// rvId is cast from the call site into Nullable<int>; passing a plain int works
			// through the implicit conversion.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rvId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments; the argument array after the MethodInfo is empty, matching the empty
		/// signature.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAccountFromJob")]
		public ISingleResult<sp_GetAccountFromJobResult> sp_GetAccountFromJob()
		{
			// The call executes at once; the procedure's rows are then read lazily as the returned
			// ISingleResult is enumerated.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// An ISingleResult can be enumerated only once; a second foreach throws
			// InvalidOperationException, so callers needing the rows twice should copy them first
			// with ToList.
			return ((ISingleResult<sp_GetAccountFromJobResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// StartDate and EndDate are typed Date, so the time part of each DateTime is dropped when
		/// SQL Server converts it; a value at 17:45 arrives as that day's midnight.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllBankStatements")]
		public ISingleResult<sp_GetAllBankStatementsResult> sp_GetAllBankStatements([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="Date")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndDate", DbType="Date")] System.Nullable<System.DateTime> endDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankId", DbType="Int")] System.Nullable<int> bankId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId)
		{
			// Positions matter: startDate is index 0, endDate 1, bankId 2 and accId 3, exactly as
			// the Parameter attributes are declared.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate, endDate, bankId, accId);
			return ((ISingleResult<sp_GetAllBankStatementsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The same Date, BankId and AccId parameters as the full statement, without an end date.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllPreviousBankStatements")]
		public ISingleResult<sp_GetAllPreviousBankStatementsResult> sp_GetAllPreviousBankStatements([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="Date")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankId", DbType="Int")] System.Nullable<int> bankId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate, bankId, accId);
			return ((ISingleResult<sp_GetAllPreviousBankStatementsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// ChqNo is mapped to VarChar(6), a non-Unicode string; strings are sent as varchar rather
		/// than nvarchar.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCancelledChequeSearch")]
		public ISingleResult<sp_GetCancelledChequeSearchResult> sp_GetCancelledChequeSearch([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChqNo", DbType="VarChar(6)")] string chqNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN)
		{
			// topN is passed last here; in sp_GetChequeInUseReports below it comes first, so
			// argument order differs between otherwise similar searches.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), chqNo, accId, topN);
			return ((ISingleResult<sp_GetCancelledChequeSearchResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Number is VarChar(10) here, wider than the VarChar(6) cheque number of the
		/// cancelled-cheque search.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCancelledChqNumber")]
		public ISingleResult<sp_GetCancelledChqNumberResult> sp_GetCancelledChqNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Number", DbType="VarChar(10)")] string number, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoID", DbType="Int")] System.Nullable<int> genInfoID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), number, genInfoID);
			return ((ISingleResult<sp_GetCancelledChqNumberResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Ten filter arguments; a null one is sent as SQL NULL, and how NULL filters behave is
		/// decided inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetChequeInUseReports")]
		public ISingleResult<sp_GetChequeInUseReportsResult> sp_GetChequeInUseReports([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountId", DbType="Int")] System.Nullable<int> accountId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UsedIN", DbType="VarChar(50)")] string usedIN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeDateFrom", DbType="Date")] System.Nullable<System.DateTime> chequeDateFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeDateTo", DbType="Date")] System.Nullable<System.DateTime> chequeDateTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddFrom", DbType="Date")] System.Nullable<System.DateTime> addFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddTo", DbType="Date")] System.Nullable<System.DateTime> addTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditFrom", DbType="Date")] System.Nullable<System.DateTime> editFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditTo", DbType="Date")] System.Nullable<System.DateTime> editTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeNumber", DbType="VarChar(10)")] string chequeNumber)
		{
			// Order is topN (0), accountId (1), usedIN (2), the six date bounds (3 to 8) and
			// chequeNumber (9).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), topN, accountId, usedIN, chequeDateFrom, chequeDateTo, addFrom, addTo, editFrom, editTo, chequeNumber);
			return ((ISingleResult<sp_GetChequeInUseReportsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the rows of sp_GetCreditorByIdResult for one PvId; an unknown key gives an empty
		/// enumeration rather than an exception.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCreditorById")]
		public ISingleResult<sp_GetCreditorByIdResult> sp_GetCreditorById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId);
			return ((ISingleResult<sp_GetCreditorByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same parameter pair as sp_GetCancelledChqNumber and sp_GetDuplicatePayChequeNumber: a
		/// VarChar(10) number and an Int account key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetDuplicateExpChequeNumber")]
		public ISingleResult<sp_GetDuplicateExpChequeNumberResult> sp_GetDuplicateExpChequeNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Number", DbType="VarChar(10)")] string number, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoID", DbType="Int")] System.Nullable<int> genInfoID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), number, genInfoID);
			return ((ISingleResult<sp_GetDuplicateExpChequeNumberResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Number here is VarChar(50), the same width as the Number parameter of
		/// sp_TBL_JobDocDetail_Save.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetDuplicateJobDocDetails")]
		public ISingleResult<sp_GetDuplicateJobDocDetailsResult> sp_GetDuplicateJobDocDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Number", DbType="VarChar(50)")] string number)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), number);
			return ((ISingleResult<sp_GetDuplicateJobDocDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The payment-side counterpart with the same two parameters as
		/// sp_GetDuplicateExpChequeNumber, in the same order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetDuplicatePayChequeNumber")]
		public ISingleResult<sp_GetDuplicatePayChequeNumberResult> sp_GetDuplicatePayChequeNumber([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Number", DbType="VarChar(10)")] string number, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoID", DbType="Int")] System.Nullable<int> genInfoID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), number, genInfoID);
			return ((ISingleResult<sp_GetDuplicatePayChequeNumberResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// IsActive is an Int rather than a Bit, so callers pass an integer value, not a bool.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetEmployeeSearchDetails")]
		public ISingleResult<sp_GetEmployeeSearchDetailsResult> sp_GetEmployeeSearchDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Employee", DbType="VarChar(50)")] string employee, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsActive", DbType="Int")] System.Nullable<int> isActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), employee, isActive, topN);
			return ((ISingleResult<sp_GetEmployeeSearchDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This Parameter attribute has no Name, so LINQ to SQL uses the C# parameter name, jobId,
		/// as the SQL parameter name; renaming the C# parameter changes the name sent to SQL
		/// Server.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetExpenseGridById")]
		public ISingleResult<sp_GetExpenseGridByIdResult> sp_GetExpenseGridById([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> jobId)
		{
			// The single positional argument pairs with the unnamed parameter above.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId);
			return ((ISingleResult<sp_GetExpenseGridByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One Int key, GenInfoId; sp_GetPendingJobsDetails and sp_GetPendingInvoicesDetails take
		/// the same single parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPaymentDetailByCreditor")]
		public ISingleResult<sp_GetPaymentDetailByCreditorResult> sp_GetPaymentDetailByCreditor([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId);
			return ((ISingleResult<sp_GetPaymentDetailByCreditorResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns pending-job rows for one key; the rows are untracked and reflect the database at
		/// enumeration time.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPendingJobsDetails")]
		public ISingleResult<sp_GetPendingJobsDetailsResult> sp_GetPendingJobsDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId);
			return ((ISingleResult<sp_GetPendingJobsDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// DisplayLogo is an Int passed through unchanged; its effect is decided inside the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetReceiptPrint")]
		public ISingleResult<sp_GetReceiptPrintResult> sp_GetReceiptPrint([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RvId", DbType="Int")] System.Nullable<int> rvId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			// rvId is index 0 and displayLogo index 1.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rvId, displayLogo);
			return ((ISingleResult<sp_GetReceiptPrintResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters; the rows come from the procedure alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_JobsOnDashBoard")]
		public ISingleResult<sp_JobsOnDashBoardResult> sp_JobsOnDashBoard()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_JobsOnDashBoardResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters, like sp_PaymentByDebtor below; each call runs the procedure again.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PaymentByCreditor")]
		public ISingleResult<sp_PaymentByCreditorResult> sp_PaymentByCreditor()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_PaymentByCreditorResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same PvId and DisplayLogo pair as sp_PrintDebtorById and sp_PrintOfficeExpById.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintCreditorById")]
		public ISingleResult<sp_PrintCreditorByIdResult> sp_PrintCreditorById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId, displayLogo);
			return ((ISingleResult<sp_PrintCreditorByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Amount and ExpAmount map to Money and travel as decimal; IsCancelled is an Int here,
		/// while sp_SaveReceiptDetails takes it as Bit.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SavePaymentDetail")]
		public int sp_SavePaymentDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Money")] System.Nullable<decimal> amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeId", DbType="Int")] System.Nullable<int> jobIncTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsCancelled", DbType="Int")] System.Nullable<int> isCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpAmount", DbType="Money")] System.Nullable<decimal> expAmount)
		{
			// Six arguments in order: pvId, jobId, amount, jobIncTypeId, isCancelled, expAmount.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId, jobId, amount, jobIncTypeId, isCancelled, expAmount);
			// The integer return status is all the caller gets; any new key created by the
			// procedure is not returned by this wrapper.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// IsCancelled and IsInvoiced are Bit, so they map to bool; audit fields AddBy, AddDt,
		/// EditBy and EditDt are supplied by the caller, not filled in here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SaveReceiptDetails")]
		public int sp_SaveReceiptDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RvId", DbType="Int")] System.Nullable<int> rvId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Money")] System.Nullable<decimal> amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Discount", DbType="Money")] System.Nullable<decimal> discount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Loss", DbType="Money")] System.Nullable<decimal> loss, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsCancelled", DbType="Bit")] System.Nullable<bool> isCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsInvoiced", DbType="Bit")] System.Nullable<bool> isInvoiced, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddBy", DbType="VarChar(50)")] string addBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddDt", DbType="DateTime")] System.Nullable<System.DateTime> addDt, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditBy", DbType="VarChar(50)")] string editBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditDt", DbType="DateTime")] System.Nullable<System.DateTime> editDt)
		{
			// Eleven arguments, from rvId at index 0 to editDt at index 10.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rvId, jobId, amount, discount, loss, isCancelled, isInvoiced, addBy, addDt, editBy, editDt);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes a job key and an income-type key and returns sp_IsExpensePaidResult rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_IsExpensePaid")]
		public ISingleResult<sp_IsExpensePaidResult> sp_IsExpensePaid([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeID", DbType="Int")] System.Nullable<int> jobIncTypeID)
		{
			// jobId is index 0 and jobIncTypeID index 1.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId, jobIncTypeID);
			return ((ISingleResult<sp_IsExpensePaidResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Result is an output parameter mapped through ref. ChequeNo is an Int here, while other
		/// cheque-number parameters in this class are strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetChqUsed")]
		public int sp_GetChqUsed([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeNo", DbType="Int")] System.Nullable<int> chequeNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Result", DbType="Int")] ref System.Nullable<int> result)
		{
			// The local is named result1 because the name result is already taken by the ref
			// parameter. The current value of result is also sent in, as the starting value of the
			// output parameter.
			IExecuteResult result1 = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), chequeNo, genInfoId, result);
			// GetParameterValue uses zero-based positions, so index 2 is the third parameter,
			// Result (chequeNo is 0, genInfoId is 1). The output is read only after the call has
			// run; if the procedure never sets it, the ref argument comes back null.
			result = ((System.Nullable<int>)(result1.GetParameterValue(2)));
			// The return status is separate from the Result output; callers wanting the lookup
			// outcome read the ref argument, not this int.
			return ((int)(result1.ReturnValue));
		}
		
		/// <summary>
		/// Twenty-one parameters mixing dates, Money, Bit flags and strings. The order is fixed by
		/// the attributes, so a new parameter must be inserted at the same position in the argument
		/// array.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SaveExpenseDetails")]
		public int sp_SaveExpenseDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JExpDate", DbType="DateTime")] System.Nullable<System.DateTime> jExpDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpAmount", DbType="Money")] System.Nullable<decimal> expAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeNo", DbType="VarChar(50)")] string chequeNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeDate", DbType="DateTime")] System.Nullable<System.DateTime> chequeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeID", DbType="Int")] System.Nullable<int> jobIncTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Remarks", DbType="VarChar(255)")] string remarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddDT", DbType="DateTime")] System.Nullable<System.DateTime> addDT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JExpAddByID", DbType="Int")] System.Nullable<int> jExpAddByID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsChqCancelled", DbType="Bit")] System.Nullable<bool> isChqCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InActive", DbType="Bit")] System.Nullable<bool> inActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EDate", DbType="DateTime")] System.Nullable<System.DateTime> eDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsExpensePaid", DbType="Bit")] System.Nullable<bool> isExpensePaid, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsReceived", DbType="Bit")] System.Nullable<bool> isReceived, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobExpenseId", DbType="Int")] System.Nullable<int> jobExpenseId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobID", DbType="Int")] System.Nullable<int> jobID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoID_AccountName", DbType="Int")] System.Nullable<int> genInfoID_AccountName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AddBy", DbType="VarChar(50)")] string addBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditBy", DbType="VarChar(50)")] string editBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeDesc", DbType="VarChar(255)")] string jobIncTypeDesc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseAccountName", DbType="VarChar(50)")] string expenseAccountName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeName", DbType="VarChar(50)")] string typeName)
		{
			// Index examples: jExpDate 0, expAmount 1, chequeNo 2, jobExpenseId 13, jobID 14,
			// typeName 20. Swapping two same-typed arguments such as addBy and editBy compiles but
			// sends each value to the other parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jExpDate, expAmount, chequeNo, chequeDate, jobIncTypeID, remarks, addDT, jExpAddByID, isChqCancelled, inActive, eDate, isExpensePaid, isReceived, jobExpenseId, jobID, genInfoID_AccountName, addBy, editBy, jobIncTypeDesc, expenseAccountName, typeName);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Seventeen parameters in a different order from sp_SaveExpenseDetails:
		/// GenInfoID_AccountName is second here and ExpAmount sixth, so call sites cannot be copied
		/// between the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ModifyExpenseDetails")]
		public int sp_ModifyExpenseDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JExpDate", DbType="DateTime")] System.Nullable<System.DateTime> jExpDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoID_AccountName", DbType="Int")] System.Nullable<int> genInfoID_AccountName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseAccountName", DbType="VarChar(50)")] string expenseAccountName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeName", DbType="VarChar(50)")] string typeName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeDesc", DbType="VarChar(255)")] string jobIncTypeDesc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpAmount", DbType="Money")] System.Nullable<decimal> expAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeNo", DbType="VarChar(50)")] string chequeNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeDate", DbType="DateTime")] System.Nullable<System.DateTime> chequeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeID", DbType="Int")] System.Nullable<int> jobIncTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Remarks", DbType="VarChar(255)")] string remarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsChqCancelled", DbType="Bit")] System.Nullable<bool> isChqCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InActive", DbType="Bit")] System.Nullable<bool> inActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EDate", DbType="DateTime")] System.Nullable<System.DateTime> eDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JExpEditByID", DbType="Int")] System.Nullable<int> jExpEditByID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditBy", DbType="VarChar(50)")] string editBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EditDT", DbType="DateTime")] System.Nullable<System.DateTime> editDT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobExpenseId", DbType="Int")] System.Nullable<int> jobExpenseId)
		{
			// Order: jExpDate 0, genInfoID_AccountName 1, expenseAccountName 2, typeName 3,
			// jobIncTypeDesc 4, expAmount 5, through editDT 15 and jobExpenseId 16.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jExpDate, genInfoID_AccountName, expenseAccountName, typeName, jobIncTypeDesc, expAmount, chequeNo, chequeDate, jobIncTypeID, remarks, isChqCancelled, inActive, eDate, jExpEditByID, editBy, editDT, jobExpenseId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Twenty-nine filters; the Date-typed bounds lose their time part on conversion, so an end
		/// date at any hour arrives as that day's midnight.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetExpenseSearchDetail")]
		public ISingleResult<sp_GetExpenseSearchDetailResult> sp_GetExpenseSearchDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpStartDate", DbType="Date")] System.Nullable<System.DateTime> expStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpEndDate", DbType="Date")] System.Nullable<System.DateTime> expEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobDate", DbType="Date")] System.Nullable<System.DateTime> startJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobDate", DbType="Date")] System.Nullable<System.DateTime> endJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobRef", DbType="VarChar(20)")] string jobRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobType", DbType="Int")] System.Nullable<int> jobType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvRef", DbType="VarChar(30)")] string invRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Customer", DbType="VarChar(50)")] string customer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvoiceTo", DbType="VarChar(50)")] string invoiceTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PayAcc", DbType="VarChar(50)")] string payAcc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PayType", DbType="Int")] System.Nullable<int> payType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Cheque", DbType="VarChar(50)")] string cheque, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CargoType", DbType="Int")] System.Nullable<int> cargoType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Expense", DbType="Int")] System.Nullable<int> expense, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Money")] System.Nullable<decimal> amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeStartDate", DbType="Date")] System.Nullable<System.DateTime> chequeStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeEndDate", DbType="Date")] System.Nullable<System.DateTime> chequeEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpAddStartDate", DbType="Date")] System.Nullable<System.DateTime> expAddStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpAddEndDate", DbType="Date")] System.Nullable<System.DateTime> expAddEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpEditStartDate", DbType="Date")] System.Nullable<System.DateTime> expEditStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpEditEndDate", DbType="Date")] System.Nullable<System.DateTime> expEditEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ArvFrom", DbType="Int")] System.Nullable<int> arvFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExID", DbType="Int")] System.Nullable<int> imExID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeID", DbType="Int")] System.Nullable<int> imExTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeModeID", DbType="Int")] System.Nullable<int> imExTypeModeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Inactive", DbType="Int")] System.Nullable<int> inactive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Invoiced", DbType="Int")] System.Nullable<int> invoiced, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvHold", DbType="Int")] System.Nullable<int> invHold, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN)
		{
			// topN is last at index 28; invoiced is 26 and invHold 27. Every argument must stay in
			// this position for ExecuteMethodCall to bind it correctly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expStartDate, expEndDate, startJobDate, endJobDate, jobRef, jobType, invRef, customer, invoiceTo, payAcc, payType, cheque, cargoType, expense, amount, chequeStartDate, chequeEndDate, expAddStartDate, expAddEndDate, expEditStartDate, expEditEndDate, arvFrom, imExID, imExTypeID, imExTypeModeID, inactive, invoiced, invHold, topN);
			return ((ISingleResult<sp_GetExpenseSearchDetailResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// ExpenseList is NText, so the string goes as Unicode text of unbounded length; Count is
		/// sent beside it, and NewExpIds is a VarChar(MAX) output.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AddExpense")]
		public int sp_AddExpense([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseList", DbType="NText")] string expenseList, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Count", DbType="Int")] System.Nullable<int> count, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="NewExpIds", DbType="VarChar(MAX)")] ref string newExpIds)
		{
			// newExpIds is passed in as well as read back; its input value becomes the starting
			// value of the output parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseList, count, newExpIds);
			// Index 2 is NewExpIds (expenseList 0, count 1). The ref argument is overwritten with
			// whatever the procedure left there, or null if it set nothing.
			newExpIds = ((string)(result.GetParameterValue(2)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The same ExpenseList and Count pair as sp_AddExpense, without the output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_EditExpense")]
		public int sp_EditExpense([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpenseList", DbType="NText")] string expenseList, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Count", DbType="Int")] System.Nullable<int> count)
		{
			// expenseList is index 0 and count index 1.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expenseList, count);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// ExpTitle is VarChar(10); IsDateChecked is an Int, passed alongside the StartDate and
		/// EndDate bounds it accompanies.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllExpenses")]
		public ISingleResult<sp_GetAllExpensesResult> sp_GetAllExpenses([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpTitle", DbType="VarChar(10)")] string expTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsDateChecked", DbType="Int")] System.Nullable<int> isDateChecked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="Date")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndDate", DbType="Date")] System.Nullable<System.DateTime> endDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobTypeId", DbType="Int")] System.Nullable<int> jobTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpTypeId", DbType="Int")] System.Nullable<int> expTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ExpAccId", DbType="Int")] System.Nullable<int> expAccId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeId", DbType="Int")] System.Nullable<int> jobIncTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId)
		{
			// Ten arguments, from expTitle at 0 to accId at 9.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), expTitle, isDateChecked, startDate, endDate, jobTypeId, jobId, expTypeId, expAccId, jobIncTypeId, accId);
			return ((ISingleResult<sp_GetAllExpensesResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Date bounds and one account key, like the bank statement procedure but without a bank.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllMarkUps")]
		public ISingleResult<sp_GetAllMarkUpsResult> sp_GetAllMarkUps([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="Date")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndDate", DbType="Date")] System.Nullable<System.DateTime> endDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate, endDate, accId);
			return ((ISingleResult<sp_GetAllMarkUpsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Shares the PvId and DisplayLogo signature with the creditor and debtor print wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintOfficeExpById")]
		public ISingleResult<sp_PrintOfficeExpByIdResult> sp_PrintOfficeExpById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId, displayLogo);
			return ((ISingleResult<sp_PrintOfficeExpByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments and returns only the integer status; no rows come back to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterGetPendingInvoicesDetails")]
		public int sp_AlterGetPendingInvoicesDetails()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same no-argument, status-only shape as the other Alter procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterGetPaymentDetailByCreditor")]
		public int sp_AlterGetPaymentDetailByCreditor()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The debtor-side counterpart, also with no arguments and only a status result.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterGetPaymentDetailByDebtor")]
		public int sp_AlterGetPaymentDetailByDebtor()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters and no result rows; the return status is the only value seen by callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Table2")]
		public int sp_Table2()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// One PvId key; returns sp_GetPaymentVoucherChqDetailsResult rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPaymentVoucherChqDetails")]
		public ISingleResult<sp_GetPaymentVoucherChqDetailsResult> sp_GetPaymentVoucherChqDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId);
			return ((ISingleResult<sp_GetPaymentVoucherChqDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the other wrappers, this one is marked composable (a scalar function called in a SELECT).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterGetInvoiceSearch", IsComposable=true)]
		public System.Nullable<int> sp_AlterGetInvoiceSearch()
		{
			// The result is cast to Nullable<int>, so a NULL from the function comes back as null
			// instead of throwing, unlike the plain int casts on the procedure wrappers.
			return ((System.Nullable<int>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Status-only, no arguments, like the other Alter wrappers above.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterGetAllStatementOfAccounts")]
		public int sp_AlterGetAllStatementOfAccounts()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same status-only shape; any error raised inside the procedure surfaces as a SqlException
		/// from ExecuteMethodCall.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterGetAllOutStandingStmtDetailed")]
		public int sp_AlterGetAllOutStandingStmtDetailed()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Status-only, with no arguments and no rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AlterOutStandingStmtSummarized")]
		public int sp_AlterOutStandingStmtSummarized()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// UserName is VarChar(255); one string in, sp_GetUserIdResult rows out.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetUserId")]
		public ISingleResult<sp_GetUserIdResult> sp_GetUserId([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserName", DbType="VarChar(255)")] string userName)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), userName);
			return ((ISingleResult<sp_GetUserIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// SessionKey is VarChar(255) here but NVarChar(255) in sp_UpdateSession and sp_AddSession,
		/// so the same value goes as varchar in one call and nvarchar in the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetSessionTokenBySessionKey")]
		public ISingleResult<sp_GetSessionTokenBySessionKeyResult> sp_GetSessionTokenBySessionKey([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SessionKey", DbType="VarChar(255)")] string sessionKey)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), sessionKey);
			return ((ISingleResult<sp_GetSessionTokenBySessionKeyResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// EmployeeId is an Int, while sp_UpdateSession and sp_AddSession take the user key as
		/// BigInt; a value above Int32.MaxValue fits only the latter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetSessionTokenByEmployeeId")]
		public ISingleResult<sp_GetSessionTokenByEmployeeIdResult> sp_GetSessionTokenByEmployeeId([global::System.Data.Linq.Mapping.ParameterAttribute(Name="EmployeeId", DbType="Int")] System.Nullable<int> employeeId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), employeeId);
			return ((ISingleResult<sp_GetSessionTokenByEmployeeIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One VarChar(255) token argument and the integer status as result.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DeleteSession")]
		public int sp_DeleteSession([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SessionToken", DbType="VarChar(255)")] string sessionToken)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), sessionToken);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// userId is Nullable&lt;long&gt; for the BigInt parameter; sessionKey is index 0 and
		/// userId index 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UpdateSession")]
		public int sp_UpdateSession([global::System.Data.Linq.Mapping.ParameterAttribute(Name="SessionKey", DbType="NVarChar(255)")] string sessionKey, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="BigInt")] System.Nullable<long> userId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), sessionKey, userId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// No Parameter attribute here has a Name, so the SQL parameter names are the C# names:
		/// sessionkey, userid, username, password, timetolive, ipaddress and result. Renaming any
		/// of them changes what is sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AddSession")]
		public int sp_AddSession([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] string sessionkey, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> userid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(255)")] string username, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(255)")] string password, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> timetolive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string ipaddress, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(255)")] ref string result)
		{
			// result1 avoids a clash with the ref parameter named result; the current value of
			// result is sent as the output parameter's starting value.
			IExecuteResult result1 = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), sessionkey, userid, username, password, timetolive, ipaddress, result);
			// Index 6 is the seventh parameter, result (sessionkey 0, userid 1, username 2,
			// password 3, timetolive 4, ipaddress 5). It is read only after the call completes.
			result = ((string)(result1.GetParameterValue(6)));
			// The return status and the result string are separate values; callers must read both
			// if both matter.
			return ((int)(result1.ReturnValue));
		}
		
		/// <summary>
		/// Number and HAWB are VarChar(50) strings and JobId an Int, in that order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_TBL_JobDocDetail_Save")]
		public int sp_TBL_JobDocDetail_Save([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Number", DbType="VarChar(50)")] string number, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="HAWB", DbType="VarChar(50)")] string hAWB, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId)
		{
			// number is index 0, hAWB index 1, jobId index 2.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), number, hAWB, jobId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Twenty filters; all date bounds are typed Date, and IsCancelled is an Int here rather
		/// than a Bit.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPaymentSearchDetail")]
		public ISingleResult<sp_GetPaymentSearchDetailResult> sp_GetPaymentSearchDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartPayDate", DbType="Date")] System.Nullable<System.DateTime> startPayDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndPayDate", DbType="Date")] System.Nullable<System.DateTime> endPayDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobDate", DbType="Date")] System.Nullable<System.DateTime> startJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobDate", DbType="Date")] System.Nullable<System.DateTime> endJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvRef", DbType="VarChar(20)")] string pvRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PayMode", DbType="Int")] System.Nullable<int> payMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PayTo", DbType="Int")] System.Nullable<int> payTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobRef", DbType="VarChar(30)")] string jobRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvRef", DbType="VarChar(30)")] string invRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChequeNo", DbType="VarChar(30)")] string chequeNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PayModeAcc", DbType="Int")] System.Nullable<int> payModeAcc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PayToAcc", DbType="Int")] System.Nullable<int> payToAcc, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartPayAddDate", DbType="Date")] System.Nullable<System.DateTime> startPayAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndPayAddDate", DbType="Date")] System.Nullable<System.DateTime> endPayAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartPayEditDate", DbType="Date")] System.Nullable<System.DateTime> startPayEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndPayEditDate", DbType="Date")] System.Nullable<System.DateTime> endPayEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartChequeDate", DbType="Date")] System.Nullable<System.DateTime> startChequeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndChequeDate", DbType="Date")] System.Nullable<System.DateTime> endChequeDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsCancelled", DbType="Int")] System.Nullable<int> isCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN)
		{
			// Order runs from startPayDate (0) through isCancelled (18) to topN (19).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startPayDate, endPayDate, startJobDate, endJobDate, pvRef, payMode, payTo, jobRef, invRef, chequeNo, payModeAcc, payToAcc, startPayAddDate, endPayAddDate, startPayEditDate, endPayEditDate, startChequeDate, endChequeDate, isCancelled, topN);
			return ((ISingleResult<sp_GetPaymentSearchDetailResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters; returns sp_TBL_Bank_GetMaxIdResult rows. The value reflects the table at
		/// the moment of enumeration, so another writer can change it before the caller uses it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_TBL_Bank_GetMaxId")]
		public ISingleResult<sp_TBL_Bank_GetMaxIdResult> sp_TBL_Bank_GetMaxId()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_TBL_Bank_GetMaxIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Mode is Nullable&lt;char&gt; mapped to Char(1); a null mode is sent as SQL NULL.
		/// BankAbbr is VarChar(25) and BankName VarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_TBL_Bank_Save")]
		public int sp_TBL_Bank_Save([global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankId", DbType="Int")] System.Nullable<int> bankId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankName", DbType="VarChar(50)")] string bankName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankAbbr", DbType="VarChar(25)")] string bankAbbr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Mode", DbType="Char(1)")] System.Nullable<char> mode)
		{
			// Four arguments: bankId 0, bankName 1, bankAbbr 2, mode 3.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), bankId, bankName, bankAbbr, mode);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// BankName comes first and BankId second, the reverse of sp_TBL_Bank_Save.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_TBL_Bank_Get")]
		public ISingleResult<sp_TBL_Bank_GetResult> sp_TBL_Bank_Get([global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankName", DbType="VarChar(50)")] string bankName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankId", DbType="Int")] System.Nullable<int> bankId)
		{
			// bankName is index 0 and bankId index 1.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), bankName, bankId);
			return ((ISingleResult<sp_TBL_Bank_GetResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One AccId key in; the result rows are untracked and separate from TBL_Accounts.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAccountById")]
		public ISingleResult<sp_GetAccountByIdResult> sp_GetAccountById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accId);
			return ((ISingleResult<sp_GetAccountByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// AccName, AccTypeId and TopN, in the same shape as the employee search.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAccountSearchDetails")]
		public ISingleResult<sp_GetAccountSearchDetailsResult> sp_GetAccountSearchDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccName", DbType="VarChar(50)")] string accName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccTypeId", DbType="Int")] System.Nullable<int> accTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accName, accTypeId, topN);
			return ((ISingleResult<sp_GetAccountSearchDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four parameters: GenInfoId, TypeId, AccountName VarChar(50) and CPRNO VarChar(15).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Accounts_ValidateDuplicateCRPNO")]
		public ISingleResult<sp_Accounts_ValidateDuplicateCRPNOResult> sp_Accounts_ValidateDuplicateCRPNO([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeId", DbType="Int")] System.Nullable<int> typeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountName", DbType="VarChar(50)")] string accountName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CPRNO", DbType="VarChar(15)")] string cPRNO)
		{
			// genInfoId 0, typeId 1, accountName 2, cPRNO 3.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId, typeId, accountName, cPRNO);
			return ((ISingleResult<sp_Accounts_ValidateDuplicateCRPNOResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps the same procedure name as the method above, with the same parameters, but
		/// materializes its rows as sp_Accounts_ValidateDuplicateCRPNOResult1; both methods run the
		/// identical SQL call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Accounts_ValidateDuplicateCRPNO")]
		public ISingleResult<sp_Accounts_ValidateDuplicateCRPNOResult1> sp_Accounts_ValidateDuplicateCRPNO1([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeId", DbType="Int")] System.Nullable<int> typeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountName", DbType="VarChar(50)")] string accountName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CPRNO", DbType="VarChar(15)")] string cPRNO)
		{
			// The argument list is identical to the first mapping; only the result row class
			// differs.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId, typeId, accountName, cPRNO);
			return ((ISingleResult<sp_Accounts_ValidateDuplicateCRPNOResult1>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One JobId key; sp_GetJobDetailByJobId below takes the same single argument with a
		/// different result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetJobById")]
		public ISingleResult<sp_GetJobByIdResult> sp_GetJobById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId);
			return ((ISingleResult<sp_GetJobByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// InvMarkup and InvAmount are Money (decimal) but the VAT fields are Float (double), so a
		/// caller computing VAT must convert between them, e.g. (double)100.00m * 0.05 gives 5.0.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SaveInvoiceDetails")]
		public int sp_SaveInvoiceDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeId", DbType="Int")] System.Nullable<int> jobIncTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvNarration", DbType="VarChar(255)")] string invNarration, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvMarkup", DbType="Money")] System.Nullable<decimal> invMarkup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvAmount", DbType="Money")] System.Nullable<decimal> invAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VATPercent", DbType="Float")] System.Nullable<double> vATPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VATAmount", DbType="Float")] System.Nullable<double> vATAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvAmtIncVAT", DbType="Float")] System.Nullable<double> invAmtIncVAT)
		{
			// Eight arguments: jobIncTypeId, invNarration, invMarkup, invAmount, invId,
			// vATPercent, vATAmount, invAmtIncVAT.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobIncTypeId, invNarration, invMarkup, invAmount, invId, vATPercent, vATAmount, invAmtIncVAT);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The same single GenInfoId parameter as sp_GetPendingJobsDetails, with its own result
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPendingJobsNInvoicesDetails")]
		public ISingleResult<sp_GetPendingJobsNInvoicesDetailsResult> sp_GetPendingJobsNInvoicesDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId);
			return ((ISingleResult<sp_GetPendingJobsNInvoicesDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Twenty-three filters; RvRef, JobRef and InvRef are all VarChar(20) here, while other
		/// searches declare InvRef as VarChar(30).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetReceiptSearchDetails")]
		public ISingleResult<sp_GetReceiptSearchDetailsResult> sp_GetReceiptSearchDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RvRef", DbType="VarChar(20)")] string rvRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobRef", DbType="VarChar(20)")] string jobRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvRef", DbType="VarChar(20)")] string invRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ChqNo", DbType="VarChar(10)")] string chqNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BankName", DbType="VarChar(50)")] string bankName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartRVDate", DbType="Date")] System.Nullable<System.DateTime> startRVDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndRVDate", DbType="Date")] System.Nullable<System.DateTime> endRVDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobDate", DbType="Date")] System.Nullable<System.DateTime> startJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobDate", DbType="Date")] System.Nullable<System.DateTime> endJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartChqDate", DbType="Date")] System.Nullable<System.DateTime> startChqDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndChqDate", DbType="Date")] System.Nullable<System.DateTime> endChqDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartRVAddDate", DbType="Date")] System.Nullable<System.DateTime> startRVAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndRVAddDate", DbType="Date")] System.Nullable<System.DateTime> endRVAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartRVEditDate", DbType="Date")] System.Nullable<System.DateTime> startRVEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndRVEditDate", DbType="Date")] System.Nullable<System.DateTime> endRVEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RecById", DbType="Int")] System.Nullable<int> recById, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustId", DbType="Int")] System.Nullable<int> custId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ModeId", DbType="Int")] System.Nullable<int> modeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsCancelled", DbType="Int")] System.Nullable<int> isCancelled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsTransfer", DbType="Int")] System.Nullable<int> isTransfer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsInvoiced", DbType="Int")] System.Nullable<int> isInvoiced, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN)
		{
			// Order runs from rvRef (0) through recById (15), accId (18) and isInvoiced (21) to
			// topN (22).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rvRef, jobRef, invRef, chqNo, bankName, startRVDate, endRVDate, startJobDate, endJobDate, startChqDate, endChqDate, startRVAddDate, endRVAddDate, startRVEditDate, endRVEditDate, recById, custId, modeId, accId, isCancelled, isTransfer, isInvoiced, topN);
			return ((ISingleResult<sp_GetReceiptSearchDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One RvId key; returns sp_GetReceiptDetailResult rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetReceiptDetail")]
		public ISingleResult<sp_GetReceiptDetailResult> sp_GetReceiptDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RvId", DbType="Int")] System.Nullable<int> rvId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rvId);
			return ((ISingleResult<sp_GetReceiptDetailResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One JobId key; the edit-time counterpart below takes InvId instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInvoiceDataWhileAdd")]
		public ISingleResult<sp_GetInvoiceDataWhileAddResult> sp_GetInvoiceDataWhileAdd([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId);
			return ((ISingleResult<sp_GetInvoiceDataWhileAddResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One JobId key for the cheque details used alongside invoice printing.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInvoicePrintChqDetails")]
		public ISingleResult<sp_GetInvoicePrintChqDetailsResult> sp_GetInvoicePrintChqDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId);
			return ((ISingleResult<sp_GetInvoicePrintChqDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One GenInfoId key; returns pending invoice rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPendingInvoicesDetails")]
		public ISingleResult<sp_GetPendingInvoicesDetailsResult> sp_GetPendingInvoicesDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId);
			return ((ISingleResult<sp_GetPendingInvoicesDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters; the rows come from the procedure alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAccountFromInvoice")]
		public ISingleResult<sp_GetAccountFromInvoiceResult> sp_GetAccountFromInvoice()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_GetAccountFromInvoiceResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters, like the two single-source variants above.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAccountFromJobNInvoice")]
		public ISingleResult<sp_GetAccountFromJobNInvoiceResult> sp_GetAccountFromJobNInvoice()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_GetAccountFromJobNInvoiceResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes PvId and returns debtor rows, mirroring sp_GetCreditorById.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetDebtorById")]
		public ISingleResult<sp_GetDebtorByIdResult> sp_GetDebtorById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId);
			return ((ISingleResult<sp_GetDebtorByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One GenInfoId key; mirrors sp_GetPaymentDetailByCreditor.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetPaymentDetailByDebtor")]
		public ISingleResult<sp_GetPaymentDetailByDebtorResult> sp_GetPaymentDetailByDebtor([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GenInfoId", DbType="Int")] System.Nullable<int> genInfoId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), genInfoId);
			return ((ISingleResult<sp_GetPaymentDetailByDebtorResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No parameters; mirrors sp_PaymentByCreditor.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PaymentByDebtor")]
		public ISingleResult<sp_PaymentByDebtorResult> sp_PaymentByDebtor()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_PaymentByDebtorResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The PvId and DisplayLogo pair again, with its own result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintDebtorById")]
		public ISingleResult<sp_PrintDebtorByIdResult> sp_PrintDebtorById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="PvId", DbType="Int")] System.Nullable<int> pvId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), pvId, displayLogo);
			return ((ISingleResult<sp_PrintDebtorByIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// AccId, CustType and a single Date start bound; the time part of StatementFrom is
		/// dropped.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllPreviousStatementOfAccounts")]
		public ISingleResult<sp_GetAllPreviousStatementOfAccountsResult> sp_GetAllPreviousStatementOfAccounts([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustType", DbType="Int")] System.Nullable<int> custType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatementFrom", DbType="Date")] System.Nullable<System.DateTime> statementFrom)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accId, custType, statementFrom);
			return ((ISingleResult<sp_GetAllPreviousStatementOfAccountsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Adds StatementTo and DisplayLogo to the parameters of the previous-statement procedure
		/// above.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllStatementOfAccounts")]
		public ISingleResult<sp_GetAllStatementOfAccountsResult> sp_GetAllStatementOfAccounts([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustType", DbType="Int")] System.Nullable<int> custType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatementFrom", DbType="Date")] System.Nullable<System.DateTime> statementFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatementTo", DbType="Date")] System.Nullable<System.DateTime> statementTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			// accId 0, custType 1, statementFrom 2, statementTo 3, displayLogo 4.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accId, custType, statementFrom, statementTo, displayLogo);
			return ((ISingleResult<sp_GetAllStatementOfAccountsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// AsOn is a single Date value; CustType is an Int, as in the statement procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_OutStandingStmtSummarized")]
		public ISingleResult<sp_OutStandingStmtSummarizedResult> sp_OutStandingStmtSummarized([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustType", DbType="Int")] System.Nullable<int> custType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AsOn", DbType="Date")] System.Nullable<System.DateTime> asOn)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accId, custType, asOn);
			return ((ISingleResult<sp_OutStandingStmtSummarizedResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The same three-parameter shape as sp_GetAllPreviousStatementOfAccounts, with
		/// StatementPeriodFrom as the date.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllPreviousOutStandingStmtDetailed")]
		public ISingleResult<sp_GetAllPreviousOutStandingStmtDetailedResult> sp_GetAllPreviousOutStandingStmtDetailed([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustType", DbType="Int")] System.Nullable<int> custType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatementPeriodFrom", DbType="Date")] System.Nullable<System.DateTime> statementPeriodFrom)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accId, custType, statementPeriodFrom);
			return ((ISingleResult<sp_GetAllPreviousOutStandingStmtDetailedResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Despite the payment-oriented method name, the single parameter is InvId.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PaymentPrintChqDetails")]
		public ISingleResult<sp_PaymentPrintChqDetailsResult> sp_PaymentPrintChqDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invId);
			return ((ISingleResult<sp_PaymentPrintChqDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Amount is a VarChar(10) string here, not Money, so the caller formats it; decimal
		/// ToString uses the current culture, so 1250.5m can become "1250,5" under a comma-decimal
		/// culture.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInvoiceSearchDetails")]
		public ISingleResult<sp_GetInvoiceSearchDetailsResult> sp_GetInvoiceSearchDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartInvDate", DbType="Date")] System.Nullable<System.DateTime> startInvDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndInvDate", DbType="Date")] System.Nullable<System.DateTime> endInvDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobDate", DbType="Date")] System.Nullable<System.DateTime> startJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobDate", DbType="Date")] System.Nullable<System.DateTime> endJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartInvAddDate", DbType="Date")] System.Nullable<System.DateTime> startInvAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndInvAddDate", DbType="Date")] System.Nullable<System.DateTime> endInvAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartInvEditDate", DbType="Date")] System.Nullable<System.DateTime> startInvEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndInvEditDate", DbType="Date")] System.Nullable<System.DateTime> endInvEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="VarChar(10)")] string amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobRef", DbType="VarChar(20)")] string jobRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvRef", DbType="VarChar(30)")] string invRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeNumber", DbType="VarChar(50)")] string typeNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvTypeId", DbType="Int")] System.Nullable<int> invTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobTypeId", DbType="Int")] System.Nullable<int> jobTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerId", DbType="Int")] System.Nullable<int> customerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvoicedToId", DbType="Int")] System.Nullable<int> invoicedToId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StorageLocId", DbType="Int")] System.Nullable<int> storageLocId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OriginId", DbType="Int")] System.Nullable<int> originId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExID", DbType="Int")] System.Nullable<int> imExID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeID", DbType="Int")] System.Nullable<int> imExTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeModeID", DbType="Int")] System.Nullable<int> imExTypeModeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CargoTypeId", DbType="Int")] System.Nullable<int> cargoTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarrierId", DbType="Int")] System.Nullable<int> carrierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvHold", DbType="Int")] System.Nullable<int> invHold, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Temporary", DbType="Int")] System.Nullable<int> temporary, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Shipment", DbType="Int")] System.Nullable<int> shipment, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobLocation", DbType="VarChar(20)")] string jobLocation)
		{
			// Twenty-eight arguments; invHold is index 23, temporary 24, topN 25, shipment 26 and
			// jobLocation 27.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startInvDate, endInvDate, startJobDate, endJobDate, startInvAddDate, endInvAddDate, startInvEditDate, endInvEditDate, amount, jobRef, invRef, typeNumber, invTypeId, jobTypeId, customerId, invoicedToId, storageLocId, originId, imExID, imExTypeID, imExTypeModeID, cargoTypeId, carrierId, invHold, temporary, topN, shipment, jobLocation);
			return ((ISingleResult<sp_GetInvoiceSearchDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Twenty-two filters; Inact, Invoiced and InvHold are Ints, and JobLocation is
		/// VarChar(20).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetJobSearchDetails")]
		public ISingleResult<sp_GetJobSearchDetailsResult> sp_GetJobSearchDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobDate", DbType="Date")] System.Nullable<System.DateTime> startJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobDate", DbType="Date")] System.Nullable<System.DateTime> endJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobRef", DbType="VarChar(20)")] string jobRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvRef", DbType="VarChar(30)")] string invRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DocNumber", DbType="VarChar(50)")] string docNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobAddDate", DbType="Date")] System.Nullable<System.DateTime> startJobAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobAddDate", DbType="Date")] System.Nullable<System.DateTime> endJobAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobEditDate", DbType="Date")] System.Nullable<System.DateTime> startJobEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobEditDate", DbType="Date")] System.Nullable<System.DateTime> endJobEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerId", DbType="Int")] System.Nullable<int> customerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CargoTypeId", DbType="Int")] System.Nullable<int> cargoTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobTypeId", DbType="Int")] System.Nullable<int> jobTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StorageLocId", DbType="Int")] System.Nullable<int> storageLocId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OriginId", DbType="Int")] System.Nullable<int> originId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Inact", DbType="Int")] System.Nullable<int> inact, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExID", DbType="Int")] System.Nullable<int> imExID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeID", DbType="Int")] System.Nullable<int> imExTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeModeID", DbType="Int")] System.Nullable<int> imExTypeModeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Invoiced", DbType="Int")] System.Nullable<int> invoiced, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvHold", DbType="Int")] System.Nullable<int> invHold, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobLocation", DbType="VarChar(20)")] string jobLocation)
		{
			// Order runs from startJobDate (0) through inact (14) and invHold (19) to topN (20)
			// and jobLocation (21).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startJobDate, endJobDate, jobRef, invRef, docNumber, startJobAddDate, endJobAddDate, startJobEditDate, endJobEditDate, customerId, cargoTypeId, jobTypeId, storageLocId, originId, inact, imExID, imExTypeID, imExTypeModeID, invoiced, invHold, topN, jobLocation);
			return ((ISingleResult<sp_GetJobSearchDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same eight parameters and types as sp_SaveInvoiceDetails, including the Money and Float
		/// mix.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SaveProformaInvoiceDetails")]
		public int sp_SaveProformaInvoiceDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobIncTypeId", DbType="Int")] System.Nullable<int> jobIncTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvNarration", DbType="VarChar(255)")] string invNarration, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvMarkup", DbType="Money")] System.Nullable<decimal> invMarkup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvAmount", DbType="Money")] System.Nullable<decimal> invAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VATPercent", DbType="Float")] System.Nullable<double> vATPercent, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VATAmount", DbType="Float")] System.Nullable<double> vATAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvAmtIncVAT", DbType="Float")] System.Nullable<double> invAmtIncVAT)
		{
			// Argument order matches sp_SaveInvoiceDetails exactly, so both calls take the same
			// values positionally.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobIncTypeId, invNarration, invMarkup, invAmount, invId, vATPercent, vATAmount, invAmtIncVAT);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// One InvId key and the integer status, like sp_DeleteInvoiceDetails.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DeleteProformaInvoiceDetails")]
		public int sp_DeleteProformaInvoiceDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId)
		{
			// A null invId is sent as SQL NULL; the procedure decides what that means.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invId);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// One JobId key; the edit-time variant below takes InvId.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetProformaInvoiceDataWhileAdd")]
		public ISingleResult<sp_GetProformaInvoiceDataWhileAddResult> sp_GetProformaInvoiceDataWhileAdd([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId);
			return ((ISingleResult<sp_GetProformaInvoiceDataWhileAddResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One InvId key; returns sp_GetProformaInvoiceDataWhileEditResult rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetProformaInvoiceDataWhileEdit")]
		public ISingleResult<sp_GetProformaInvoiceDataWhileEditResult> sp_GetProformaInvoiceDataWhileEdit([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invId);
			return ((ISingleResult<sp_GetProformaInvoiceDataWhileEditResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Shares the first twenty-three parameters with sp_GetInvoiceSearchDetails but has no
		/// InvHold or Temporary, and adds IsInvoiceCreated at the end.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetProformaInvoiceSearchDetails")]
		public ISingleResult<sp_GetProformaInvoiceSearchDetailsResult> sp_GetProformaInvoiceSearchDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartInvDate", DbType="Date")] System.Nullable<System.DateTime> startInvDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndInvDate", DbType="Date")] System.Nullable<System.DateTime> endInvDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartJobDate", DbType="Date")] System.Nullable<System.DateTime> startJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndJobDate", DbType="Date")] System.Nullable<System.DateTime> endJobDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartInvAddDate", DbType="Date")] System.Nullable<System.DateTime> startInvAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndInvAddDate", DbType="Date")] System.Nullable<System.DateTime> endInvAddDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartInvEditDate", DbType="Date")] System.Nullable<System.DateTime> startInvEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndInvEditDate", DbType="Date")] System.Nullable<System.DateTime> endInvEditDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="VarChar(10)")] string amount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobRef", DbType="VarChar(20)")] string jobRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvRef", DbType="VarChar(30)")] string invRef, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeNumber", DbType="VarChar(50)")] string typeNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvTypeId", DbType="Int")] System.Nullable<int> invTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobTypeId", DbType="Int")] System.Nullable<int> jobTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerId", DbType="Int")] System.Nullable<int> customerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvoicedToId", DbType="Int")] System.Nullable<int> invoicedToId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StorageLocId", DbType="Int")] System.Nullable<int> storageLocId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OriginId", DbType="Int")] System.Nullable<int> originId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExID", DbType="Int")] System.Nullable<int> imExID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeID", DbType="Int")] System.Nullable<int> imExTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ImExTypeModeID", DbType="Int")] System.Nullable<int> imExTypeModeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CargoTypeId", DbType="Int")] System.Nullable<int> cargoTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CarrierId", DbType="Int")] System.Nullable<int> carrierId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TopN", DbType="Int")] System.Nullable<int> topN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Shipment", DbType="Int")] System.Nullable<int> shipment, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobLocation", DbType="VarChar(20)")] string jobLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsInvoiceCreated", DbType="Int")] System.Nullable<int> isInvoiceCreated)
		{
			// Because InvHold and Temporary are absent, topN sits at index 23 here instead of 25,
			// and isInvoiceCreated is last at 26.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startInvDate, endInvDate, startJobDate, endJobDate, startInvAddDate, endInvAddDate, startInvEditDate, endInvEditDate, amount, jobRef, invRef, typeNumber, invTypeId, jobTypeId, customerId, invoicedToId, storageLocId, originId, imExID, imExTypeID, imExTypeModeID, cargoTypeId, carrierId, topN, shipment, jobLocation, isInvoiceCreated);
			return ((ISingleResult<sp_GetProformaInvoiceSearchDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Seven parameters; IsLoss and IsARange are Ints, and both statement period bounds are
		/// Dates.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetAllOutStandingStmtDetailed")]
		public ISingleResult<sp_GetAllOutStandingStmtDetailedResult> sp_GetAllOutStandingStmtDetailed([global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustType", DbType="Int")] System.Nullable<int> custType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatementPeriodFrom", DbType="Date")] System.Nullable<System.DateTime> statementPeriodFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StatementPeriodTo", DbType="Date")] System.Nullable<System.DateTime> statementPeriodTo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsLoss", DbType="Int")] System.Nullable<int> isLoss, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IsARange", DbType="Int")] System.Nullable<int> isARange)
		{
			// accId 0, custType 1, statementPeriodFrom 2, statementPeriodTo 3, displayLogo 4,
			// isLoss 5, isARange 6.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), accId, custType, statementPeriodFrom, statementPeriodTo, displayLogo, isLoss, isARange);
			return ((ISingleResult<sp_GetAllOutStandingStmtDetailedResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One JobId key; a different result class from sp_GetJobById.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetJobDetailByJobId")]
		public ISingleResult<sp_GetJobDetailByJobIdResult> sp_GetJobDetailByJobId([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId);
			return ((ISingleResult<sp_GetJobDetailByJobIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// InvID, JobTypeId and JobLocation VarChar(20), the same three as the proforma details
		/// procedure below.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInvoiceDetails")]
		public ISingleResult<sp_GetInvoiceDetailsResult> sp_GetInvoiceDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvID", DbType="Int")] System.Nullable<int> invID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobTypeId", DbType="Int")] System.Nullable<int> jobTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobLocation", DbType="VarChar(20)")] string jobLocation)
		{
			// invID 0, jobTypeId 1, jobLocation 2.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invID, jobTypeId, jobLocation);
			return ((ISingleResult<sp_GetInvoiceDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same parameters as sp_GetInvoiceDetails, with its own result class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetProformaInvoiceDetails")]
		public ISingleResult<sp_GetProformaInvoiceDetailsResult> sp_GetProformaInvoiceDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvID", DbType="Int")] System.Nullable<int> invID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobTypeId", DbType="Int")] System.Nullable<int> jobTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobLocation", DbType="VarChar(20)")] string jobLocation)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invID, jobTypeId, jobLocation);
			return ((ISingleResult<sp_GetProformaInvoiceDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// JobId and DisplayLogo, the same pair as sp_GetInvoicePrintDetails.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetProformaInvoicePrintDetails")]
		public ISingleResult<sp_GetProformaInvoicePrintDetailsResult> sp_GetProformaInvoicePrintDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId, displayLogo);
			return ((ISingleResult<sp_GetProformaInvoicePrintDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The invoice print counterpart of the proforma print wrapper above.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInvoicePrintDetails")]
		public ISingleResult<sp_GetInvoicePrintDetailsResult> sp_GetInvoicePrintDetails([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId, displayLogo);
			return ((ISingleResult<sp_GetInvoicePrintDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One InvId key; the add-time variant takes JobId instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetInvoiceDataWhileEdit")]
		public ISingleResult<sp_GetInvoiceDataWhileEditResult> sp_GetInvoiceDataWhileEdit([global::System.Data.Linq.Mapping.ParameterAttribute(Name="InvId", DbType="Int")] System.Nullable<int> invId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), invId);
			return ((ISingleResult<sp_GetInvoiceDataWhileEditResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// JobId and DisplayLogo; returns sp_PrintJobByIdResult rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintJobById")]
		public ISingleResult<sp_PrintJobByIdResult> sp_PrintJobById([global::System.Data.Linq.Mapping.ParameterAttribute(Name="JobId", DbType="Int")] System.Nullable<int> jobId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DisplayLogo", DbType="Int")] System.Nullable<int> displayLogo)
		{
			// jobId is index 0 and displayLogo index 1.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), jobId, displayLogo);
			// As with every result-set wrapper here, the returned ISingleResult can be enumerated
			// only once and needs this context to stay undisposed until it is read.
			return ((ISingleResult<sp_PrintJobByIdResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
