/*
 * Exposes the IDataAccess operations by forwarding every call, with its arguments unchanged and in
 * the same order, to a single LocalStorage object that each DataOffline creates for itself. The
 * class keeps no other state and does no validation or exception handling. Results, empty tables
 * and failures therefore come straight from LocalStorage. Callers can reach the storage through
 * the interface methods or directly through the Local property, and Close hands shutdown to that
 * same object.
 */
using System;
using System.Data;
namespace mTimeLog
{
	/// <summary>
	/// Class representing DataOffline
	/// </summary>
	public class DataOffline : IDataAccess
	{
		/// <summary>
		/// Represents the Local property.
		/// </summary>
		public LocalStorage Local
		{
			get
			{
				// Returns the same instance for the life of this object. The field is assigned
				// only by its initializer, so this is never null here.
				return this.m_local;
			}
		}
		/// <summary>
		/// Created during field initialization, before the empty constructor body runs, so every
		/// method can use Local without a separate setup call.
		/// </summary>
		private LocalStorage m_local = new LocalStorage();
		/// <summary>
		/// Represents DataOffline constructor
		/// </summary>
		public DataOffline()
		{
		}
		/// <summary>
		/// Represents Close method
		/// </summary>
		public void Close()
		{
			// Closing is delegated entirely. This class keeps no open or closed flag, so whether
			// later calls still work depends on LocalStorage.
			this.Local.Close();
		}
		/// <summary>
		/// Represents ListClients method
		/// </summary>
		public DataTable ListClients()
		{

			// The table comes back from LocalStorage with no filtering, sorting or column changes
			// made here.
			return Local.ListClients();
		}
		/// <summary>
		/// Represents ListClientProfileID method
		/// </summary>
		public int ListClientProfileID(string clientname)
		{

			// Looks up by client name rather than by ID. The int returned, including the value
			// when no client matches, is decided by LocalStorage.
			return this.Local.ListClientProfileID(clientname);
		}

		/// <summary>
		/// Represents AddClient method
		/// </summary>
		public void AddClient(string clientname, int rateprofileid,string clientacctno,string clientaddress,string clientcontact,string clientcontactphone)
		{
			// All six values are passed positionally. rateprofileid links the client to a rate
			// profile, the RateProfileID that ListRateProfile exposes.
			this.Local.AddClient(clientname, rateprofileid, clientacctno, clientaddress, clientcontact, clientcontactphone);
		}

		/// <summary>
		/// Represents DeleteClient method
		/// </summary>
		public void DeleteClient(int clientID)
		{
			// Deletion is by ID only. Any handling of projects, expenses or time logs that still
			// refer to this client is left to LocalStorage.
			this.Local.DeleteClient(clientID);
		}

		/// <summary>
		/// Represents UpdateClient method
		/// </summary>
		public void UpdateClient(int clientid, string clientname, int rateprofileid, string clientacctno, string clientaddress, string clientcontact, string clientcontactphone)
		{

			// clientid selects the row. The remaining arguments are the new values, in the same
			// order as AddClient.
			this.Local.UpdateClient(clientid, clientname, rateprofileid, clientacctno, clientaddress, clientcontact, clientcontactphone);
		}
		/// <summary>
		/// Represents ListProjects method
		/// </summary>
		public DataTable ListProjects()
		{
			return Local.ListProjects();

		}

		/// <summary>
		/// Represents AddProject method
		/// </summary>
		public void AddProject(string projectname, int clientid)
		{
			// clientid ties the new project to a client, the ClientID values that ListClients
			// supplies.
			this.Local.AddProject(projectname, clientid);
		}

		/// <summary>
		/// Represents DeleteProject method
		/// </summary>
		public void DeleteProject(int projectID)
		{
			Local.DeleteProject(projectID);
		}

		/// <summary>
		/// Represents UpdateProject method
		/// </summary>
		public void UpdateProject(int projectid, string projectname, int clientid)
		{
			// projectid picks the row to change, and clientid can move the project to another
			// client.
			this.Local.UpdateProject(projectid, projectname, clientid);
		}


		/// <summary>
		/// Represents ListTasks method
		/// </summary>
		public DataTable ListTasks()
		{
			return Local.ListTasks();
		}
		/// <summary>
		/// Represents AddTask method
		/// </summary>
		public void AddTask(string taskname)
		{
			this.Local.AddTask(taskname);
		}
		/// <summary>
		/// Represents DeleteTask method
		/// </summary>
		public void DeleteTask(int taskID)
		{
			this.Local.DeleteTask(taskID);
		}
		/// <summary>
		/// Represents UpdateTasks method
		/// </summary>
		public void UpdateTasks(int taskid, string taskname)
		{
			Local.UpdateTasks(taskid, taskname);
		}

        /// <summary>
		/// Represents ListExpenseType method
		/// </summary>
        public DataTable ListExpenseType()
		{
            return Local.ListExpenseType();
		}
		/// <summary>
		/// Represents ListExpenseTypeName method
		/// </summary>
        public string ListExpenseTypeName(int exptypeid)
		{

            // Maps one expense type ID to its name, the single-value counterpart of
            // ListExpenseType.
            return this.Local.ListExpenseTypeName(exptypeid);
		}

		/// <summary>
		/// Represents AddExpenseType method
		/// </summary>
        public void AddExpenseType(string expensetypename)
		{
            this.Local.AddExpenseType(expensetypename);
		}

		/// <summary>
		/// Represents DeleteExpenseType method
		/// </summary>
        public void DeleteExpenseType(int expensetypeID)
		{
            this.Local.DeleteExpenseType(expensetypeID);
		}

		/// <summary>
		/// Represents UpdateExpenseType method
		/// </summary>
        public void UpdateExpenseType(int expensetypeid, string expensetypename)
		{

            this.Local.UpdateExpenseType(expensetypeid, expensetypename);
		}

		/// <summary>
		/// Represents ListRateProfile method
		/// </summary>
		public DataTable ListRateProfile()
		{
			return Local.ListRateProfile();
		}
		/// <summary>
		/// Represents ListRateProfileByID method
		/// </summary>
		public DataTable ListRateProfileByID(int rateprofileid)
		{
			return this.Local.ListRateProfileByID(rateprofileid);

		}
		/// <summary>
		/// Represents AddRateProfile
		/// </summary>
		public void AddRateProfile(string profilename, double hourly, double overtime, double taxe1, double taxe2, int lunchbreak)
		{
			// The hourly, overtime and two tax values are doubles and lunchbreak is an int. All of
			// them pass through without rounding or range checks here.
			this.Local.AddRateProfile(profilename, hourly, overtime, taxe1, taxe2, lunchbreak);
		}
		/// <summary>
		/// Represents DeleteRateProfile
		/// </summary>
		public void DeleteRateProfile(int rateprofileID)
		{
			Local.DeleteRateProfile(rateprofileID);
		}

		/// <summary>
		/// Represents UpdateProfile
		/// </summary>
		public void UpdateProfile(int profileid, string profilename, double profilehourly, double profileovertime, double profiletaxe1, double profiletaxe2, int profilelunchbeak)
		{

			// Same value order as AddRateProfile, with profileid first to identify the row being
			// changed.
			Local.UpdateProfile(profileid, profilename, profilehourly, profileovertime, profiletaxe1, profiletaxe2, profilelunchbeak);
		}

		/// <summary>
		/// Represents ListExpenses method
		/// </summary>
		public DataTable ListExpenses()
		{
            return Local.ListExpenses();
		}

        /// <summary>
        /// Returns a single double for one client, project and task combination. The overload below
        /// takes and returns a DataTable, and each forwards to the matching LocalStorage overload.
        /// </summary>
        public double ListNonPaidExpenses(int clientid, int projectid, int taskid)
        {

            return this.Local.ListNonPaidExpenses(clientid, projectid, taskid);
        }
		/// <summary>
		/// Represents ListExpensesByID method
		/// </summary>
		public DataTable ListExpensesByID(int expenseid)
		{
            return this.Local.ListExpensesByID(expenseid);
		}
        /// <summary>
        /// Takes an expense table the caller already holds and returns the DataTable LocalStorage
        /// produces from it. What the input must contain and which rows survive is decided there.
        /// </summary>
        public DataTable ListNonPaidExpenses(DataTable myExpenseDT)
        {
            return this.Local.ListNonPaidExpenses(myExpenseDT);
        }
		/// <summary>
		/// Represents AddExpense
		/// </summary>
		public void AddExpense(string expensedate,double expenseamount,int expensepaidmethod,
            bool expensereceipt,bool expensebillable,bool expenseprivate,string  expensenote,
            int expensebillingstatus,bool expensefollowup,int clientid,int projectid,int taskid,int expensetypeid)
		{
            // Every value is passed positionally, so order matters. The client, project, task and
            // expense type IDs come last, after the follow-up flag. In AddMileage the IDs instead
            // follow the date.
            Local.AddExpense(expensedate, expenseamount, expensepaidmethod, expensereceipt, expensebillable, expenseprivate, expensenote, expensebillingstatus, expensefollowup,clientid,projectid,taskid,expensetypeid);
		}
		/// <summary>
		/// Represents DeleteExpense
		/// </summary>
		public void DeleteExpense(int expenseID)
		{
			Local.DeleteExpense(expenseID);
		}

		/// <summary>
		/// Represents UpdateExpense
		/// </summary>
        public void UpdateExpense(int expenseid, string expensedate, double expenseamount, int expensepaidmethod, bool expensereceipt, bool expensebillable, bool expenseprivate, string expensenote, int expensebillingstatus, bool expensefollowup, int clientid, int projectid, int taskid, int expensetypeid)
        {
            // Same order as AddExpense, with expenseid added in front to identify the row.
            Local.UpdateExpense(expenseid, expensedate, expenseamount,expensepaidmethod,expensereceipt,expensebillable,expenseprivate,expensenote,expensebillingstatus,expensefollowup,clientid,projectid,taskid,expensetypeid);
		}
        /// <summary>
        /// Represents ListMileage method
        /// </summary>
        public DataTable ListMileage()
        {
            return Local.ListMileage();
        }
        public DataTable ListMileageByID(int mileageid)
        {
            // Returns the rows LocalStorage matches for this mileage ID, as a table rather than a
            // single record.
            return this.Local.ListMileageByID(mileageid);
        }

        public double ListNonPaidMileage(int clientid, int projectid, int taskid)
        {

            // Double-returning overload for one client, project and task, parallel to
            // ListNonPaidExpenses.
            return this.Local.ListNonPaidMileage(clientid, projectid, taskid);
        }
        public DataTable ListNonPaidMileage(DataTable myMileageDT)
        {
            return this.Local.ListNonPaidMileage(myMileageDT);
        }

 		/// <summary>
		/// Represents AddMileage
		/// </summary>
        public void AddMileage(string mileagedate, int clientid, int projectid, int taskid,
            double mileagerate,int mileageratecurrency,double mileagestart, double mileagestop, bool mileagebillable,
            bool mileageprivate, string mileagenote, int mileagebillingstatus, bool mileagefollowup)
        {
            // mileagestart and mileagestop are passed separately and no distance is computed here.
            // For example, readings of 1200.5 and 1250.0 reach LocalStorage as two values, not as
            // 49.5.
            Local.AddMileage(mileagedate, clientid, projectid, taskid, mileagerate, mileageratecurrency, mileagestart, mileagestop, mileagebillable, mileageprivate, mileagenote, mileagebillingstatus, mileagefollowup);
		}
		/// <summary>
		/// Represents DeleteMileage
		/// </summary>
        public void DeleteMileage(int mileageID)
        {
            Local.DeleteMileage(mileageID);
		}

		/// <summary>
		/// Represents UpdateMileage
		/// </summary>
        public void UpdateMileage(int mileageid, string mileagedate, int clientid, int projectid, int taskid, double mileagerate, int mileageratecurrency, double mileagestart, double mileagestop, bool mileagebillable, bool mileageprivate, string mileagenote, int mileagebillingstatus, bool mileagefollowup)
        {
            // Same order as AddMileage, with mileageid in front.
            Local.UpdateMileage(mileageid, mileagedate, clientid, projectid, taskid, mileagerate, mileageratecurrency, mileagestart, mileagestop, mileagebillable, mileageprivate, mileagenote, mileagebillingstatus, mileagefollowup);
        }


		/// <summary>
		/// Represents ListTimeLogs method
		/// </summary>
		public DataTable ListTimeLogs()
		{
			return Local.ListTimeLogs();
		}

		/// <summary>
		/// Represents ListTimeLogsByID method
		/// </summary>
		public DataTable ListTimeLogsByID(int timelogid)
		{
			return this.Local.ListTimeLogsByID(timelogid);
		}
        /// <summary>
        /// Represents ListNonPaidTimeLogs method
        /// </summary>
        /// <param name="myTimeLogDT"></param>
        /// <returns></returns>
        public DataTable ListNonPaidTimeLogs(DataTable myTimeLogDT)
        {
            // Time logs have only this table-based overload, with no double-returning variant like
            // expenses and mileage.
            return this.Local.ListNonPaidTimeLogs(myTimeLogDT);
        }

		/// <summary>
		/// Represents AddTimeLog
		/// </summary>

        public void AddTimeLog(DateTime timelogstarttime, DateTime timelogstoptime, DateTime timelogstartdate, DateTime timelogstopdate, bool timelogbillable, bool timelogprivate, string timelognote, int clientid, int projectid, int taskid, int timelogbillingstatus, bool timelogfollowup)
		{
            // Start and stop times and start and stop dates are four separate DateTime values.
            // Nothing here combines them or checks that stop follows start.
            Local.AddTimeLog(timelogstarttime, timelogstoptime, timelogstartdate, timelogstopdate, timelogbillable, timelogprivate, timelognote, clientid, projectid, taskid, timelogbillingstatus, timelogfollowup);
		}

		/// <summary>
		/// Represents DeleteTimeLog
		/// </summary>
		public void DeleteTimeLog(int timelogID)
		{
			Local.DeleteTimeLog(timelogID);
		}

		/// <summary>
		/// Represents UpdateTimeLog
		/// </summary>
        public void UpdateTimeLog(int timelogid, string timelogstarttime, string timelogstoptime, DateTime timelogstartdate, DateTime timelogstopdate, bool timelogbillable, bool timelogprivate, string timelognote, int clientid, int projectid, int taskid, int timelogbillingstatus, bool timelogfollowup)
		{
			// Unlike AddTimeLog, the start and stop times arrive as strings while the dates stay
			// DateTime. Each value is forwarded in that form, so any parsing happens in
			// LocalStorage.
			Local.UpdateTimeLog(timelogid, timelogstarttime, timelogstoptime, timelogstartdate, timelogstopdate, timelogbillable, timelogprivate,timelognote, clientid, projectid, taskid, timelogbillingstatus, timelogfollowup);
		}
        /// <summary>
        /// Represents PurgeData method
        /// </summary>
        public void PurgeData(int paiditems, DateTime beforedate)
        {
            // Both arguments go to LocalStorage unchanged. That class decides how paiditems and
            // the beforedate cutoff select the rows to remove.
            Local.PurgeData(paiditems, beforedate);
        }
	}
}
