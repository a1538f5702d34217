/*
 * Three integer amounts; Profit is stored on its own and never computed from Income and Expense.
 */
namespace Models {
    public class Financials {
        public int Income {
            get;
            set;
        }
        public int Expense {
            get;
            set;
        }
        public int Profit {
            get;
            set;
        }
    }
}
