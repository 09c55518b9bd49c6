using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace mTimeLog
{
    #region IDataAccess
    /// <summary>
    /// Data-access contract. Each entity follows List, Add, Delete, Update. Add takes no id and
    /// returns nothing, Delete takes only the row id, and Update takes the id plus every field
    /// again. Expense and mileage dates are passed as strings; time-log dates are DateTime.
    /// </summary>
    public interface IDataAccess
    {
        /// <summary>
        ///   Represents the Local object storage in the default storagetype.
        /// </summary>
        LocalStorage Local { get; }

        /// <summary>
        ///   Closes the current dataset if any
        /// </summary>
        void Close();

        /// <summary>
        ///   Shows a datatable of Client
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListClients();

        /// <summary>
        ///   Adds a Client
        /// </summary>
        void AddClient(string clientname, int rateprofileid, string clientacctno, string clientaddress, string clientcontact, string clientcontactphone);

        /// <summary>
        ///   Deletes a Client by a certain Id
        /// </summary>
        /// <param name="clientID">ClientId</param>
        void DeleteClient(int clientID);

        /// <summary>
        ///   Updates a Client
        /// </summary>
        void UpdateClient(int clientid, string clientname, int rateprofileid, string clientacctno, string clientaddress, string clientcontact, string clientcontactphone);
        /// <summary>
        /// Looks up by client name rather than id, so it returns one int however many clients share
        /// that name.
        /// </summary>
        int ListClientProfileID(string clientname);

        /// <summary>
        ///   Shows a datatable of all Projects
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListProjects();

        /// <summary>
        ///   Adds an Project
        /// </summary>
        void AddProject(string projectname, int clientid);

        /// <summary>
        ///   Deletes an Project by a certain Id
        /// </summary>
        /// <param name="projectID">ProjectId</param>
        void DeleteProject(int projectID);

        /// <summary>
        ///   Updates an Project
        /// </summary>
        void UpdateProject(int projectid, string projectname, int clientid);

        /// <summary>
        ///   Shows a datatable of all Tasks.
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListTasks();

        /// <summary>
        ///   Add an Task
        /// </summary>
        void AddTask(string taskname);

        /// <summary>
        ///   Deletes an Task by a certain Id
        /// </summary>
        /// <param name="taskID">Task_ID</param>
        void DeleteTask(int taskID);

        /// <summary>
        ///   Updates an Task
        /// </summary>
        void UpdateTasks(int taskid, string taskname);

        /// <summary>
        ///   Shows a datatable of all ExpenseType.
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListExpenseType();

        /// <summary>
        /// The reverse of the type list: an id in, a single name string out.
        /// </summary>
        string ListExpenseTypeName(int exptypeid);

        /// <summary>
        ///   Add an ExpenseType
        /// </summary>
        void AddExpenseType(string expensetypename);

        /// <summary>
        ///   Deletes an ExpenseType by a certain Id
        /// </summary>
        /// <param name="expensetypeID">ExpenseType_ID</param>
        void DeleteExpenseType(int expensetypeID);

        /// <summary>
        ///   Updates an ExpenseType
        /// </summary>
        void UpdateExpenseType(int expensetypeid, string expensetypename);

        /// <summary>
        ///   Shows a datatable of all Rate Profiles.
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListRateProfile();
        /// <summary>
        /// Returns a DataTable even though it is keyed by one id; callers read the row from the
        /// table.
        /// </summary>
        DataTable ListRateProfileByID(int rateprofileid);

        /// <summary>
        ///   Add an Rate Profile
        /// </summary>
        void AddRateProfile(string profilename, double hourly, double overtime, double taxe1, double taxe2, int lunchbreak);

        /// <summary>
        ///   Deletes an Rate Profile by a certain Id
        /// </summary>
        /// <param name="rateprofileID">Rate_ID</param>
        void DeleteRateProfile(int rateprofileID);

        /// <summary>
        ///   Updates an Rate Profile
        /// </summary>
        void UpdateProfile(int profileid, string profilename, double profilehourly, double profileovertime, double profiletaxe1, double profiletaxe2, int profilelunchbeak);

        /// <summary>
        ///   Shows a datatable of all Expenses.
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListExpenses();
        /// <summary>
        /// Overloaded: this form returns a single double for one client, project and task id
        /// combination; the next form takes a table and returns a table.
        /// </summary>
        double ListNonPaidExpenses(int clientid, int projectid, int taskid);
        DataTable ListNonPaidExpenses(DataTable myExpenseDT);
        /// <summary>
        /// Keyed by one expense id but returned as a DataTable, like the other ByID lookups.
        /// </summary>
        DataTable ListExpensesByID(int expenseid);

        /// <summary>
        ///   Add an Expense
        /// </summary>
        void AddExpense(string expensedate, double expenseamount, int expensepaidmethod, bool expensereceipt, bool expensebillable, bool expenseprivate, string expensenote, int expensebillingstatus, bool expensefollowup, int clientid, int projectid, int taskid, int expensetypeid);

        /// <summary>
        ///   Deletes an Expense by a certain Id
        /// </summary>
        /// <param name="expenseID">Expense_ID</param>
        void DeleteExpense(int expenseID);

        /// <summary>
        ///   Updates an Expense
        /// </summary>
        void UpdateExpense(int expenseid, string expensedate, double expenseamount, int expensepaidmethod, bool expensereceipt, bool expensebillable, bool expenseprivate, string expensenote, int expensebillingstatus, bool expensefollowup, int clientid, int projectid, int taskid, int expensetypeid);

        /// <summary>
        ///   Shows a datatable of all Mileages.
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListMileage();
        DataTable ListMileageByID(int mileageid);
        /// <summary>
        /// Same pair of overloads as for expenses: three ids give a double, a table gives a table.
        /// </summary>
        double ListNonPaidMileage(int clientid, int projectid, int taskid);
        DataTable ListNonPaidMileage(DataTable myMileageDT);

        /// <summary>
        ///   Add an Mileage
        /// </summary>
        void AddMileage(string mileagedate, int clientid, int projectid, int taskid, double mileagerate, int mileageratecurrency, double mileagestart, double mileagestop, bool mileagebillable, bool mileageprivate, string mileagenote, int mileagebillingstatus, bool mileagefollowup);

        /// <summary>
        ///   Deletes an Mileage by a certain Id
        /// </summary>
        /// <param name="mileageID">Mileage_ID</param>
        void DeleteMileage(int mileageID);

        /// <summary>
        ///   Updates an Mileage
        /// </summary>
        void UpdateMileage(int mileageid, string mileagedate, int clientid, int projectid, int taskid, double mileagerate, int mileageratecurrency, double mileagestart, double mileagestop, bool mileagebillable, bool mileageprivate, string mileagenote, int mileagebillingstatus, bool mileagefollowup);

        /// <summary>
        ///   Shows a datatable of all TimeLogs.
        /// </summary>
        /// <returns>DataTable</returns>
        DataTable ListTimeLogs();
        /// <summary>
        /// Time logs have no overload that returns a double, only the table-to-table form below.
        /// </summary>
        DataTable ListTimeLogsByID(int timelogid);
        /// <summary>
        /// Takes the table to work on from the caller instead of querying it itself.
        /// </summary>
        DataTable ListNonPaidTimeLogs(DataTable myTimeLogDT);

        /// <summary>
        ///   Add an TimeLog
        /// </summary>
        void AddTimeLog(DateTime timelogstarttime, DateTime timelogstoptime, DateTime timelogstartdate, DateTime timelogstopdate,
                        bool timelogbillable, bool timelogprivate, string timelognote, int clientid, int projectid, int taskid, int timelogbillingstatus, bool timelogfollowup);

        /// <summary>
        ///   Deletes an TimeLog by a certain Id
        /// </summary>
        /// <param name="timelogID">TimeLog_ID</param>
        void DeleteTimeLog(int timelogID);

        /// <summary>
        ///   Updates an TimeLog
        /// </summary>
        void UpdateTimeLog(int timelogid, string timelogstarttime, string timelogstoptime, DateTime timelogstartdate, DateTime timelogstopdate,
                            bool timelogbillable, bool timelogprivate, string timelognote, int clientid, int projectid, int taskid, int timelogbillingstatus, bool timelogfollowup);

        /// <summary>
        /// Removes rows by criteria rather than by a single id like the Delete methods; paiditems
        /// is an int, not a bool.
        /// </summary>
        void PurgeData(int paiditems, DateTime beforedate);
    }
    #endregion
}
