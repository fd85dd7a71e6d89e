/*
 * Declares, without implementing, the WCF service contract through which clients reach the
 * application's operations. The operations are grouped by the types they take and return: audit
 * trail and history rows, accounts, jobs, invoices and proforma invoices, receipts, payments,
 * cheques, employees, lookup tables, reports and session tokens. The interface holds no state and
 * no logic. What each call does, and any order between calls, is set by the implementing class and
 * by the binding the service is hosted on, not here. Every argument and return value crosses the
 * wire through WCF serialization, so each call is its own request and reply, and operation and
 * parameter names form part of the message format that clients build against.
 */
using System.ServiceModel;
using System;
using System.Web;
using System.Collections.Generic;
using System.Transactions;

namespace NorroRel
{
    /// <summary>
    /// Every operation on this contract carries OperationContract, so each method is exposed to
    /// clients. A method added here without that attribute is left out of the service description
    /// and cannot be called remotely. Each operation declares MyFaultException as a fault contract,
    /// so clients can catch FaultException&lt;MyFaultException&gt; with its detail. Faults of any
    /// other type reach the client only as a general fault.
    /// </summary>
    [ServiceContract]
    public interface IPCFS
    {

        /// <summary>
        /// History calls such as this one take an int id and return a list of history rows, while
        /// the calls further down that return TBL_AuditTrail take a string key instead, so a client
        /// holding an int must convert it first. An id with no history can come back as an empty
        /// list or as null, since the contract allows both.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Tbl_Invoice_History> GetInvoiceHistoryAuditTrail(int Id);

        
        /// <summary>
        /// The operation name as spelled here, including "Expence", is the name clients bind to and
        /// the default SOAP action of the call. Changing the spelling breaks existing clients even
        /// though the C# still compiles. The same holds for SaveAccountAuditTrial and
        /// GetAccountHistoryAuditTaril below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_JobExpense_History> GetJobExpenceHistoryAuditTrail(int Id);
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Receipt_History> GetReceiptHistoryAuditTrail(int Id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Payment_History> GetPaymentHistoryAuditTrail(int Id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Job_History> GetJobHistoryAuditTrail(int Id);

        /// <summary>
        /// This and the other TBL_AuditTrail calls share one row type, so a client can render job,
        /// expense, invoice, proforma, account, payment and receipt trails with the same code; the
        /// operation called and the key passed select the trail.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetJobAuditTrail(string PrimaryKey);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetExpenseAuditTrail(string PrimaryKey);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetInvoiceAuditTrail(string PrimaryKey);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetProformaInvoiceAuditTrail(string PrimaryKey);

        /// <summary>
        /// Takes the same pair of argument types as SaveAccount further down. They are separate
        /// operations, so each is its own request, and the contract neither runs them together nor
        /// fixes which comes first. A caller that needs both must make two calls and handle a fault
        /// from either.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveAccountAuditTrial(TBL_Account newAccount, List<AccountContact> AccCont);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetAccountAuditTrail(string PrimaryKey);

        /// <summary>
        /// Unlike its neighbours, this audit call names its parameter Subkey1 rather than
        /// PrimaryKey. Parameter names become the element names of the request, so a hand-built
        /// message must use Subkey1 here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetPaymentAuditTrail(string Subkey1);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Account_History> GetAccountHistoryAuditTaril(int Id);

        /// <summary>
        /// Returns a single result object rather than a list, and the second parameter travels in
        /// the request under its name as spelled, JobIncTyeId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_IsExpensePaidResult GetExpensePaid(int JobId,int JobIncTyeId);

        /// <summary>
        /// Takes a user name and password as string parameters and returns a UserLogin object.
        /// CreateToken further down takes credentials of the same shape but returns a string, and
        /// the two are separate operations with separate requests.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        UserLogin ValidateUserLogin(string username, string password);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        JobsOnDashBoard GetJobsOnDashboard();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        string GetAccountArea(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Bank> GetAllBanks();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Employee> GetAllEmployees();

        /// <summary>
        /// Parameterless int getters such as this one, GetJobId, GetReceiptId, GetEmployeeId and
        /// GetPaymentMaxId each answer in their own round trip. A value read here and sent back in
        /// a later save travels in a separate request, so nothing in the contract holds it
        /// unchanged between the two calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetAccountId();

        /// <summary>
        /// The id is nullable, so a caller may send no id at all; what null means is left to the
        /// implementation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateAccountName(string accName, int accTypeId, int? id);

        /// <summary>
        /// The duplicate checks order their string arguments differently: here the CPR number comes
        /// before the account name, while ValidateDuplicateCRNumber below puts the account name
        /// first. Both are strings, so passing them in the wrong order compiles without error.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateCPRNumber(string CPRNumber, string AccountName, int? AccId, int AccTypeId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateCRNumber(string AccountName, string CRNumber, int? id);

        /// <summary>
        /// No operation in this contract carries TransactionFlow, so under WCF's default a client's
        /// ambient System.Transactions transaction is not flowed into this or any other save call.
        /// A client that calls SaveAccount and then SaveAccountAuditTrial cannot roll both back
        /// through its own transaction.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveAccount(TBL_Account acc, List<AccountContact> AccCont);

        /// <summary>
        /// The default of null applies only to callers compiled against this interface, where the
        /// C# compiler inserts null at the call site. Proxies generated from the service metadata
        /// see an ordinary parameter with no default, because WSDL carries no default values, so
        /// their callers must pass the list or null themselves.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetAccountSearchDetailsResult> GetAccountSearchDetails(List<string> obj=null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_Account SelectAccount(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AccountContactNmbr> GetAccNumbr(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool CheckActiveInvoice(int jobid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> GetAccounts();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_OutStandingStmtSummarizedResult> GetOutStandingSummarizedCustomer(string DateTo);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetAllOutStandingStmtDetailedResult> GetOutStandingDetailedCustomer(string DateFrom, string DateTo);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<AccountType> GetAccountTypes();

        /// <summary>
        /// Unlike GetAccountSearchDetails, this search returns raw bytes rather than typed rows, so
        /// the client must know the payload format to read it. Large arrays are subject to the
        /// binding's message size and reader quotas, and a reply above those limits fails on
        /// receipt rather than arriving cut short. The filter list has no default here, so every
        /// caller must pass it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetJobSearchDetails(List<string> obj);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Country> GetAllCountries();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetJobId();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_Job SelectJob(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<string> GetJobDocs(int id);

        /// <summary>
        /// This and the other code-to-number lookups (GetPRINVReference, GetInvReference,
        /// GetRcptReference, GetPaymentRef) share the shape string in, int out.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetJobReference(string code);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_JobDocDetail> GetJobDocDetail(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetJobDetailByJobIdResult> GetJobDocDetailList(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetDuplicateJobDocDetailsResult> GetDuplicateJobDocDetails(string num);

        /// <summary>
        /// IsJobInvoiced, IsReceiptCreatedForJob and CheckActiveInvoice each answer in their own
        /// round trip. The answer can be out of date by the time a following save call arrives,
        /// because the contract holds nothing between calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool IsJobInvoiced(int JobId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool IsReceiptCreatedForJob(int JobId);

        /// <summary>
        /// SaveJobAuditTrail and SaveJob share their first two parameters but differ in the third:
        /// this one takes typed JobDetail rows, while SaveJob takes a list of string pairs.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveJobAuditTrail(TBL_Job newJob, bool IsInvoiceToChanged, List<JobDetail> newJobDetails);

        /// <summary>
        /// A list of KeyValuePair keeps the order of its entries and allows the same key more than
        /// once, which a Dictionary would not. The contract says nothing about which keys are
        /// expected.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveJob(TBL_Job j, bool IsInvoiceToChanged, List<KeyValuePair<string, string>> dicObj);

        /// <summary>
        /// By return type, a job yields one JobInvoice here, but a list of JobReceipt rows and a
        /// list of JobPayment rows from the two calls that follow.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        JobInvoice GetInvoiceForJob(int jobid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<JobReceipt> GetReceiptForJob(int jobid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<JobPayment> GetPaymentForJob(int jobid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_Invoice SelectInvoice(int id);

        /// <summary>
        /// SaveProformaInvoice and SaveProformaInvoiceAuditTrial, like SaveInvoice and
        /// SaveInvoiceAuditTrial further down, take the same three arguments. Each is a separate
        /// request, and the contract does not link one call to the other.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveProformaInvoice(TBL_ProformaInvoice inv, TBL_Job job, List<TBL_ProformaInvoiceDetail> idetails);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveProformaInvoiceAuditTrial(TBL_ProformaInvoice inv, TBL_Job job, List<TBL_ProformaInvoiceDetail> idetails);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetPRINVReference(string code);

        /// <summary>
        /// The job location travels as a free-form string, and the contract does not restrict it to
        /// a set of values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetInvoiceDetailsResult> GetInvoiceDetails(int InvId, int JobTypeId, string JobLocation);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_ProformaInvoice SelectProformaInvoice(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_GetInvoiceDataWhileAddResult GetInvoiceDataWhileAdd(int jobid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_GetInvoiceDataWhileEditResult GetInvoiceDataWhileEdit(int invid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<JobIncomeAcc> GetJobIncomeAccounts(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetInvoiceSearchDetails(List<string> obj=null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetProformaInvoiceSearchDetails(List<string> obj = null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_GetProformaInvoiceDataWhileAddResult GetProformaInvoiceDataWhileAdd(int jobid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_GetProformaInvoiceDataWhileEditResult GetProformaInvoiceDataWhileEdit(int invid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetProformaInvoiceDetailsResult> GetProformaInvoiceDetails(int InvId, int JobTypeId, string JobLocation);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool CheckInvoiceCreated(int InvId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_ProformaInvoice_History> GetProformaInvoiceHistoryAuditTrail(int Id);

        /// <summary>
        /// DisplayLogo is an int rather than a bool, so any int crosses the wire unchanged. Which
        /// values the print honours is decided by the implementation, and the same parameter recurs
        /// on the other print calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetProformaInvoicePrintDetailsResult> GenerateProformaInvoicePrint(List<int> JobIds, int DisplayLogo);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetInvReference(string code);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveInvoice(TBL_Invoice inv, TBL_Job job, List<TBL_InvoiceDetail> idetails);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveInvoiceAuditTrial(TBL_Invoice inv, TBL_Job job, List<TBL_InvoiceDetail> idetails);

        /// <summary>
        /// The three id lists have the same type, so swapping two arguments compiles without error.
        /// Nothing in the contract stops one id from appearing in more than one list; for example,
        /// OnHoldInvs {5} with PermanentInv {5} is a valid request.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveInvoicesOnHoldStatus(List<int> OnHoldInvs, List<int> TemporaryInv, List<int> PermanentInv);
      
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetInvoicePrintDetailsResult> GenerateInvoicePrint(List<int> JobIds, int DisplayLogo);

        /// <summary>
        /// Both cheque print calls take a list of job ids. A List&lt;int&gt; may contain duplicates
        /// and keeps the caller's order, so an id sent twice arrives twice.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetInvoicePrintChqDetailsResult> GetInvoiceChqPrint(List<int> JobIds);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PaymentPrintChqDetailsResult> GetPaymentChqPrint(List<int> JobIds);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Shipment> GetShipment();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_ReceiptBy> GetReceiptBy();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AccountType> GetAccTypes();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> GetCustomerAccounts();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> SelectAccounts(int typeid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetRcptReference(string code);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<string> GetBOC();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetPendingJobsDetailsResult> GetPendingJobs(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetPendingInvoicesDetailsResult> GetPendingInvoices(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetPendingJobsNInvoicesDetailsResult> GetPendingJobsNInvoices(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetReceiptDetailResult> GetReceiptDetail(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_Receipt SelectReceipt(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> GetAccountFromJob();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> GetAccountFromInvoice();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> GetAccountFromJobNInvoice();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetReceiptId();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveReceipt(TBL_Receipt r, List<TBL_ReceiptDetail> rdetail);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        string GetBankAbbrieviation(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetReceiptSearchDetails(List<string> obj = null);

        /// <summary>
        /// Unlike the invoice prints, which take a list of ids, the receipt print takes a single
        /// id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetReceiptPrintResult> GenerateReceiptPrint(int RvId, int DisplayLogo);

        /// <summary>
        /// This check takes the cheque number as an int, while ValidateDuplicateChequeNumber and
        /// the other duplicate cheque checks take it as a string. An int cannot carry leading
        /// zeros, so a cheque number written 000123 reaches this call as 123 but reaches the string
        /// checks as "000123".
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int CheckUsedCheque(int chqNumber, int GenInfoId);

        /// <summary>
        /// GetCancelChequeId and GetCancelChequeRowId are separate parameterless calls, each
        /// returning an int in its own reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetCancelChequeId();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetCancelChequeRowId();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateChequeNumber(string chqNumber, int bankid, int? id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveCancelledCheque(TBL_CancelledCheque chq);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_CancelledCheque SelectCancelledCheque(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetCancelledChequeSearchResult> GetChequeSearchDetails(List<string> obj = null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_Employee SelectEmployee(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Employee_Bank> SelectEmployeeBank(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Employee_Passport> SelectEmployeePassport(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Employee_Visa> SelectEmployeeVisa(int id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetEmployeeSearchDetailsResult> GetEmployeeSearchDetails(List<string> obj=null);

        /// <summary>
        /// Unlike the reference lookups that map a code to an int, this one returns a string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        string GetEmployeeCode(string code);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetEmployeeId();

        /// <summary>
        /// All four arguments arrive in one request, so the employee and its bank, passport and
        /// visa lists reach the service together. Any of the lists may be sent as null or empty.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveEmployee(TBL_Employee emp, List<TBL_Employee_Bank> ebanks, List<TBL_Employee_Passport> epasses, List<TBL_Employee_Visa> evisas);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Sec_Group> GetSec_Group();

        /// <summary>
        /// Returns an int rather than a bool, and the contract does not say which values mean a
        /// duplicate.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int CheckDuplicateUserName(string username, int employeeid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_JobIncomeAccount> GetIncomeAccounts();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool AddIncomeAccounts(TBL_JobIncomeAccount ia);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool EditIncomeAccount(TBL_JobIncomeAccount tj);
        //Country
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Country> GetCountries();

        /// <summary>
        /// AddCountry and EditCountry take identical parameter lists, so only the operation chosen
        /// tells the service whether to add or edit. The same holds for the storage, carrier, area
        /// and other lookup pairs below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool AddCountry(int ID, string CountryName, Boolean Inactive);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool EditCountry(int ID, string CountryName, Boolean Inactive);

        //Storage 

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_StorageLocation> GetStorageLoc();

        /// <summary>
        /// The add and edit names for storage do not match (AddStorageLoc, EditStorage), and
        /// clients bind to these names as written.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool AddStorageLoc(int ID, string StorageName, Boolean Inactive);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool EditStorage(int ID, string StorageName, Boolean Inactive);

        //Carrier
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Carrier> GetCarriers();

        /// <summary>
        /// Boolean here and bool elsewhere are the same System.Boolean type, so these operations
        /// serialize exactly like their neighbours.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean AddCarrier(int ID, string CarrierName, Boolean inactive);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean EditCarrier(int ID, string CarrierName,Boolean inactive);

        //Customs Decl
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_InvType> GetCustomDecl();

        /// <summary>
        /// Unlike the country, storage, carrier and area pairs, the customs, department, position
        /// and site add and edit calls take no inactive flag. GetCustomDecl returns TBL_InvType
        /// rows.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean AddCustomDecl(int ID, string CustomName);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean EditCustomDecl(int ID, string CustomName);


        //Area
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Area> GetArea();

        /// <summary>
        /// The employee travels as a name string, not as an id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean AddArea(int ID, string AreaName,string EmpName, Boolean Inactive);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean EditArea(int ID, string AreaName,string EmpName, Boolean Inactive);

        //Department

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Department> GetDepartment();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean AddDepartment(int ID, string DepartmentName);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean EditDepartment(int ID, string DepartmentName);

        //Position 

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Position> GetPosition();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean AddPosition(int ID, string PositionName);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean EditPosition(int ID, string PositionName);

        //Site
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Site> GetSite();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean AddSite(int ID, string SiteName);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        Boolean EditSite(int ID, string SiteName);

        //Max Columns
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxIncomeColumn();

        /// <summary>
        /// The Max*Column calls take no arguments and return a plain int. A value read here and
        /// used in a later add is not held by the contract between the two calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxCountryColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxStorageColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxCarrierColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxCustomColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxAreaColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxDepartmentColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxPositionColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int MaxSiteColumn();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<CustomerJob> GetAllCustomerJobs();

        /// <summary>
        /// SelectAllCustomerJobs narrows its result by an int, while GetAllCustomerJobs takes
        /// nothing; both return the same CustomerJob type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<CustomerJob> SelectAllCustomerJobs(int Geninfoid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_Account> GetAccName(int TypeId);

        /// <summary>
        /// GetAccType, GetAccTypes and GetPayTo all return List&lt;TBL_AccountType&gt;. They are
        /// distinct operations and may return different rows.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AccountType> GetAccType();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetExpenseGridByIdResult> GetExpenseGridById(int jobId);

        /// <summary>
        /// GetExpenseDetail and GetExpenseDetail1 take the same optional filter list but return raw
        /// bytes and typed rows respectively. WCF rejects two operations with the same name in one
        /// contract, so a second shape of the same query needs a different method name or an
        /// explicit operation Name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetExpenseDetail(List<string> str=null);
        
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetExpenseSearchDetailResult> GetExpenseDetail1(List<string> str = null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_CargoType> GetCargoType();

        /// <summary>
        /// The out parameter is written by the service and returned in the reply together with the
        /// bool; the request carries no value for it. If the call faults, the client gets an
        /// exception and no JobExpIds value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool AddExpenses(out string JobExpIds,string JobExp, int Count);

        /// <summary>
        /// Count is sent separately from the list, so the contract does not require it to equal
        /// NewExpenses.Count; for example, a list of three items with Count 2 is a valid request.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveExpensesAuditTrail(List<TBL_JobExpense> NewExpenses, int Count, char Mode);

        /// <summary>
        /// Unlike SaveExpensesAuditTrail, this call receives the expenses as a single string plus a
        /// count, not as typed rows.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool EditExpenses(string JobExp, int Count);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        string GetAbbrevation(int Id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AccountType> GetPayTo();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetPaymentSearch(List<string> obj = null);

        /// <summary>
        /// CreditorList and DebtorList take no filter, while their detail counterparts below narrow
        /// by a GenInfoId int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PaymentByCreditorResult> CreditorList();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PaymentByDebtorResult> DebtorList();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetPaymentDetailByCreditorResult> GetCreditorDetail(int GenInfoId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetPaymentDetailByDebtorResult> GetDebtorDetail(int GenInfoId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_Payment SelectPayment(int Id);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_PaymentChqDetail> GetChequeDetail(int pvid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetPaymentRef(string code);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int GetPaymentMaxId();

        /// <summary>
        /// Despite its name, this returns a single TBL_JobExpense, not a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        TBL_JobExpense GetExpenseList(int GenId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetCreditorByIdResult> GetCreditorbyId(int PvId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetDebtorByIdResult> GetDebtorbyId(int PvId);

        /// <summary>
        /// These duplicate cheque checks return result rows rather than a flag, so the client
        /// decides from the rows it receives, whereas ValidateDuplicateChequeNumber returns a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetDuplicatePayChequeNumberResult> ValidateDuplicatePayChequeNumber(string chqNumber, int bankid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetDuplicateExpChequeNumberResult> ValidateDuplicateExpChequeNumber(string chqNumber, int bankid);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<TBL_AuditTrail> GetReceiptAuditTrail(string PrimaryKey);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveReceiptAuditTrial(TBL_Receipt r, List<TBL_ReceiptDetail> rdetail);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetCancelledChqNumberResult> ValidateDuplicateCancelledChequeNumber(string chqNumber, int bankid);

        /// <summary>
        /// SavePaymentAuditTrail names its mode parameter newMode, while SavePayment names it Mode.
        /// Parameter names are request element names, so a hand-built message must match each one.
        /// Both are ints, whereas SaveBank and SaveExpensesAuditTrail take a char mode.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SavePaymentAuditTrail(TBL_Payment newPayment, List<TBL_PaymentDetail> newPaymentDetail, List<TBL_PaymentChqDetail> newPaymetCheqDetails, int newMode);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SavePayment(TBL_Payment p, List<TBL_PaymentDetail> pd, List<TBL_PaymentChqDetail> pc, int Mode);

        /// <summary>
        /// The three payment prints each take one voucher id and the same int DisplayLogo, and each
        /// returns its own row type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PrintCreditorByIdResult> GeneratePaymentByCreditorPrint(int PvId, int DisplayLogo);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PrintDebtorByIdResult> GeneratePaymentByDebtorPrint(int PvId, int DisplayLogo);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PrintOfficeExpByIdResult> GeneratePaymentByOfficeExpPrint(int PvId, int DisplayLogo);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_GetPaymentVoucherChqDetailsResult> GetPaymentVoucherDetails(int PvId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<CustomerJob> SelectJobTypes();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Account> SelectExpTypes();

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<JobIncomeAcc> SelectExpenses();

        /// <summary>
        /// Report calls return raw bytes, so the client needs to know each report's format to use
        /// it, and the binding's size quotas apply to every reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GenerateExpenseReport( List<string> obj);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GenerateMarkupReport(List<string> obj);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GenerateBankStmtReport(List<string> obj);

        /// <summary>
        /// With both defaults, a caller compiled against this interface that passes nothing sends a
        /// null list and Summarized false. A caller using a proxy generated from metadata must pass
        /// both explicitly.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GenerateOutStandingSReport(List<string> obj = null, bool Summarized=false);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GenerateOutStandingDReport(List<string> obj=null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GenerateSOAReport(List<string> obj);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<CustomerName> GetCustomerName();

        /// <summary>
        /// The filter parameter is named param here rather than obj as on the other report and
        /// search calls, which matters for hand-built messages.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        byte[] GetChequeInUseReports(List<string> param=null);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<Used_In> GetUsed_In();
        /// <summary>
        /// This operation returns nothing but is not marked IsOneWay, so the client still waits for
        /// a reply and receives a declared fault like any other call. WCF does not allow fault
        /// contracts on one-way operations, so making it one-way would require removing its
        /// FaultContract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        void DBRefresh(string sp);

        /// <summary>
        /// Like DBRefresh, this is a two-way void call, so the client learns of failure only
        /// through a fault, since there is no return value to inspect.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        void DeleteSession(string a);

        /// <summary>
        /// Session checks take a token, from CreateToken or GetSessionTokenByUserId, and a url, the
        /// SOAP action of the call being checked. Renaming these parameters changes the message
        /// contract that clients depend on.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool IsValidateUser(string sessionToken, string url);

        /// <summary>
        /// Returns the token as a string in the reply; where it is kept and for how long is up to
        /// the implementation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        string CreateToken(string UserName, string Password);

        /// <summary>
        /// The parameter is a nullable employee id, so a caller may send null; what comes back for
        /// null is not fixed by the contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        string GetSessionTokenByUserId(int? EmployeeId);



        /// <summary>
        /// The id is a short, so a caller holding an int must narrow it. In an unchecked cast,
        /// 40000 becomes -25536 (40000 − 65536), while a checked cast throws OverflowException. The
        /// same applies to the country, area and storage location checks below.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateCarrierName(short id, string Carrier);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateCountry(short id, string Country);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateArea(short id, string area);


        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool ValidateDuplicateStorageLocation(short id, string storagelocation);

        /// <summary>
        /// GetAccountById and GetJobById take nullable ids and each returns a single result object
        /// rather than a list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_GetAccountByIdResult GetAccountById(int? AccId);

        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        sp_GetJobByIdResult GetJobById(int? JobId);


        /// <summary>
        /// The mode here is a char, a different type from the int mode on SavePayment, so the two
        /// cannot share one mode variable without conversion.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        bool SaveBank(TBL_Bank b, char Mode);

        /// <summary>
        /// The return type is nullable, so a reply can carry no value, and callers must check
        /// HasValue before using it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int? GetBankId();

        /// <summary>
        /// Like CheckDuplicateUserName, this returns an int rather than a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        int CheckBankExists(string BankName, int BankId);

        /// <summary>
        /// GetBank returns sp_TBL_Bank_GetResult rows, whereas GetAllBanks near the top returns
        /// TBL_Bank rows.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_TBL_Bank_GetResult> GetBank();

        /// <summary>
        /// Takes a single job id and the same int DisplayLogo as the other print calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(MyFaultException))]
        List<sp_PrintJobByIdResult> GenerateDailyNoteJobByIdPrint(int JobId, int DisplayLogo);
    }   
}
