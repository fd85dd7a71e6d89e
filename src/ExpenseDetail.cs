/*
 * Serializable wrapper that sends one expense row together with search-result rows. RowId, the
 * expense record and the result list are carried side by side, with no link between them enforced
 * here.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace NorroRel
{
    /// <summary>
    /// One expense record.
    /// </summary>
    [DataContract]  
    public class ExpenseDetail
    {
        private int _rowid;
        [DataMember]
        public int RowId
        {
            get { return _rowid; }
            set { _rowid = value; }

        }

        private TBL_JobExpense _expense;
        [DataMember]
        public TBL_JobExpense Expense
        {
            get { return _expense; }
            set { _expense = value; }

        }
        /// <summary>
        /// No list is created here, so ExpenseSearch is null until a caller assigns one.
        /// </summary>
        private List<sp_GetExpenseSearchDetailResult> _expensesearch;
        [DataMember]
        public List<sp_GetExpenseSearchDetailResult> ExpenseSearch
        {
            get { return _expensesearch; }
            set { _expensesearch = value; }

        }

    }

    
}
