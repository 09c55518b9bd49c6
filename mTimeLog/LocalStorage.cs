/*
 * Stores a time-tracking program's clients, projects, tasks, rate profiles, expense types,
 * mileage, expenses and time logs in a SQL Server Compact file, whose folder is read from
 * application settings. CreateDatabase builds the file, then every table and its seed rows in a
 * single pass. After that, the public list, add, update and delete methods send text SQL through a
 * small set of helpers. These helpers share one connection, opened lazily, and one command object
 * that is reused. New record IDs come from reading the highest existing ID and adding one. The
 * three ListNonPaid methods that take a DataTable copy rows with billing status 1 or 2 into a
 * table the caller supplies, writing by column position, so that table's layout must match the
 * indexes used here.
 */
using System;
using System.IO;
using System.Data.SqlServerCe;
using System.Data;

namespace mTimeLog
	{
		/// <summary>
		/// Holds all access to the local SQL Server Compact file. It creates the schema with its
		/// seed rows, offers list, add, update and delete for each table, and purges old entries.
		/// All SQL is built as text, with string values passed through GetDatabaseString; the purge
		/// date alone is a parameter. Errors go to HandleError, which rethrows.
		/// </summary>
		public class LocalStorage
		{
			#region Local variables

			/// <summary>
			/// SQL connection
			/// </summary>
            private SqlCeConnection m_con = null;
			
			/// <summary>
			/// The SQL command object
			/// </summary>
            private SqlCeCommand m_cmd = null;
			#endregion

			#region Public Properties
			/// <summary>
			/// The local DB full file name
			/// </summary>
			static internal string FileName 
			{
				get 
				{
					// Joins the folder from settings to a fixed file name. The path is rebuilt on
					// every read, so a change to the DatabaseLocation setting redirects every
					// later call, Exists included, to a different file.
					return System.IO.Path.Combine(Location, "mTimeLogDB.sdf"); 
				}
			}

			/// <summary>
			/// The Folder where we store the DB file
			/// </summary>
			static private string Location
			{
				get
				{
					// Read from the settings store each time it is used; this class keeps no copy
					// of the folder.
					return Global.Settings.GetString(SettingKeys.DatabaseLocation);
				}
			}

			/// <summary>
			/// The connection string to the local DB
			/// </summary>
			private string ConnectionString
			{
				get
				{
					// The connection string sets only the data source, so the engine opens the
					// file with its default options.
					return "Data Source=" + FileName;
				}
			}

			/// <summary>
			/// Whether a DB already exists locally
			/// </summary>
			public bool Exists
			{
				get
				{
					// Checks only that a file exists at the current path. It does not open the
					// file or confirm that the tables inside it exist.
					return File.Exists(FileName);
				}
			}

			#endregion



			#region method DB Storage
			
			/// <summary>
			/// Creates the local DB and the tables
			/// </summary>
			public void CreateDatabase()
			{
                try
                {
                    // SqlCeEngine.CreateDatabase writes a new empty file at FileName. If a file is
                    // already there it throws, and the catch below passes that exception on.
                    using (SqlCeEngine engine = new SqlCeEngine(ConnectionString))
                    {
                        // The engine is disposed when the using block ends. After that, the tables
                        // are built through this class's own connection.
                        engine.CreateDatabase();
                    }

                    
                    // Create the tables and store the static values
                    CreateClientTable();
                    // The schemas declare no foreign keys, so the engine does not enforce this
                    // order. The seeded clients point at rate profile 1 before that table exists,
                    // and no error results. Each Create call runs its own Store method straight
                    // away, and every statement opens and closes the connection through
                    // ExecuteNonQuery.
                    CreateProjectTable();
                    CreateTaskTable();
                    CreateRateProfiles();
                    CreateExpenseTypeTable();
                    CreateMileageTable();
                    CreateExpenseTable();
                    // The mileage, expense and time log tables start empty. The first Add call on
                    // each gets ID 1, because ExecuteScalarInt turns the missing row into 0.
                    CreateTimeLogTable();
                    // Remember when the database was created
                    Global.Settings.SetValue(SettingKeys.DatabaseCreated, DateTime.Now.ToString());
                }
                catch (Exception ex)
                {
                    // A failing step rethrows here, so a partly built file can stay on disk. In
                    // that case the DatabaseCreated setting is not written, because SetValue is
                    // skipped.
                    HandleError(ex);
                }
			}

			/// <summary>
			/// Deletes a DB file - used when there is a storage structure change
			/// </summary>
			private void DeleteDatabase()
			{
				try
				{
					// If there is no file at the current path, nothing happens.
					if (Exists)
					{
						// The shared connection is closed first, because an open connection keeps
						// the file in use and the delete would fail.
						Close();
						File.Delete(FileName);
					}
				}
				catch (Exception ex)
				{
					HandleError(ex);
				}
			}

			public void Close()
			{
				// Only closes the connection. The connection and command objects are kept, so
				// OpenConnection or GetAdapter can reopen the same SqlCeConnection later.
				if (m_con != null)
				{
					m_con.Close();
				}
			}

            #endregion Database

            #region CreateTables

            #region Create Specific Tables

            private void CreateClientTable()
            {
                // Each client row carries a RateProfileID. ListClientProfileID reads it, and
                // ListNonPaidTimeLogs uses it to find the hourly and tax rates shown for a
                // client's time.
                string sql = @"CREATE TABLE tblClients ( 
					ClientID Int Primary Key NOT NULL ,
					ClientName nvarchar(100), 
					ClientAcctNo nvarchar(50),
					ClientAddress nvarchar(50),
					ClientContact nvarchar(100),
					ClientContactPhone nvarchar(20),
					RateProfileID Int
					)";
                ExecuteNonQuery(sql);
                // Each table also gets a unique index on its key column, and every table uses the
                // same index name.
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblClients(ClientID)");
                // Store static record
                StoreClients();
            }

            private void CreateProjectTable()
            {
                // ProjectID is the column the mileage, expense and time log joins match on. The
                // ClientID stored here is not used by any query in this class.
                string sql = @"CREATE TABLE tblProjects( 
					ProjectID Int Primary Key NOT NULL , 
					ProjectName nvarchar(100), 
					ProjectNo Int,
					ClientID Int
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblProjects(ProjectID)");
                // Store static record
                StoreProjects();
            }

            private void CreateTaskTable()
            {
                // TaskID is matched by the inner joins in every joined list query, so a log row
                // whose TaskID has no row here drops out of those lists.
                string sql = @"CREATE TABLE tblTasks ( 
					TaskID Int Primary Key NOT NULL , 
					TaskName nvarchar(100)
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblTasks(TaskID)");
                // Store static record
                StoreTasks();

            }

            private void CreateRateProfiles()
            {
                // RateProfileBreak is an Int column. It is filled from the lunchbreak argument of
                // AddRateProfile and the matching argument of UpdateProfile.
                string sql = @"CREATE TABLE tblRatesProfiles ( 
					RateProfileID Int Primary Key NOT NULL ,
					RateProfileName nvarchar(100),
					RateProfileHourly Float,
					RateProfileOvertime Float,
					RateProfileTaxe1 Float,
					RateProfileTaxe2 Float,
					RateProfileBreak Int
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblRatesProfiles(RateProfileID)");
                // Store static record
                StoreRateProfiles();
            }

            private void CreateExpenseTypeTable()
            {
                // ExpenseTypeName is read back by ListExpenseTypeName for each row that
                // ListNonPaidExpenses(DataTable) copies.
                string sql = @"CREATE TABLE tblExpenseType ( 
					ExpenseTypeID Int Primary Key NOT NULL , 
					ExpenseTypeName nvarchar(100)
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblExpenseType(ExpenseTypeID)");
                // Store static record
                StoreExpenseTypes();
            }

            private void CreateMileageTable()
            {
                // The list methods subtract MileageStart from MileageStop to get the distance,
                // then multiply by MileageRate to get the amount due.
                string sql = @"CREATE TABLE tblMileage ( 
					MileageID Int Primary Key NOT NULL ,
					MileageDate DateTime,
					MileageRate Float,
					MileageRateCurrency Int,
					MileageStart Int,
					MileageStop Int,
					MileageBillable bit,
					MileagePrivate bit,
					MileageNote nvarchar(255),
					MileageBillingStatus Int,
					MileageFollowUp bit,
					ClientID Int,
					ProjectID Int,
					TaskID Int
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblMileage(MileageID)");
            }

            private void CreateExpenseTable()
            {
                // ExpensePaidMethod holds a numeric code that ListNonPaidExpenses(DataTable) turns
                // into a payment label. The non-paid queries select rows whose
                // ExpenseBillingStatus is 1 or 2.
                string sql = @"CREATE TABLE tblExpenses ( 
					ExpenseID Int Primary Key NOT NULL ,
					ExpenseDate DateTime,
					ExpenseAmount Float,
					ExpensePaidMethod Int,
					ExpenseReceipt bit,
					ExpenseBillable bit,
					ExpensePrivate bit,
					ExpenseNote nvarchar(255),
					ExpenseBillingStatus Int,
					ExpenseFollowUp bit,
					ClientID Int,
					ProjectID Int,
					TaskID Int,
					ExpenseTypeID Int
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblExpenses(ExpenseID)");
            }

            private void CreateTimeLogTable()
            {
                // Dates and times are kept in separate DateTime columns. ListNonPaidTimeLogs
                // rebuilds each full moment from the date part of one column and the time of day
                // of the other.
                string sql = @"CREATE TABLE tblTimeLogs ( 
					TimeLogID Int Primary Key NOT NULL ,
					TimeLogStartTime DateTime,
					TimeLogStopTime DateTime,
					TimeLogStartDate DateTime,
					TimeLogStopDate DateTime,
					TimeLogBillable bit,
					TimeLogPrivate bit,
					TimeLogNote nvarchar(255),
					TimeLogBillingStatus Int,
					TimeLogFollowUp bit,
					ClientID Int,
					ProjectID Int,
					TaskID Int
					)";
                ExecuteNonQuery(sql);
                ExecuteNonQuery("CREATE UNIQUE INDEX TableIndex ON tblTimeLogs(TimeLogID)");
            }

            #endregion Create Specific Tables

            #region Store default tables entries

            private void StoreClients()
            {
                // Client 1 is a placeholder row. All three seeded clients use rate profile 1,
                // which StoreRateProfiles seeds later.
                ExecuteNonQuery("INSERT INTO tblClients (ClientID, ClientName, RateProfileID) VALUES (1, '<UnFiled>',1)");
                ExecuteNonQuery("INSERT INTO tblClients (ClientID, ClientName, RateProfileID) VALUES (2, 'TestClient1',1)");
                ExecuteNonQuery("INSERT INTO tblClients (ClientID, ClientName, RateProfileID) VALUES (3, 'TestClient2',1)");
            }

            private void StoreProjects()
            {
                // The placeholder project's ClientID is -1, which matches no client row. The list
                // joins go through ProjectID, so this value does not hide rows that use project 1.
                ExecuteNonQuery("INSERT INTO tblProjects (ProjectID, ProjectName, ClientID) VALUES (1, '<UnFiled>',-1)");
            }

            private void StoreTasks()
            {
                // The placeholder task, ID 1, gives the inner joins a task row to match when a log
                // uses task 1.
                ExecuteNonQuery("INSERT INTO tblTasks (TaskID, TaskName) VALUES (1, '<UnFiled>')");
            }

            private void StoreRateProfiles()
            {
                // Every rate is zero, so a time log whose client uses profile 1 shows zero hourly
                // and tax values.
                ExecuteNonQuery("INSERT INTO tblRatesProfiles (RateProfileID, RateProfileName, RateProfileHourly, RateProfileOvertime, RateProfileTaxe1, RateProfileTaxe2, RateProfileBreak) VALUES (1, '<UnFiled>',0,0,0,0,0)");
            }

            private void StoreExpenseTypes()
            {
                // Six expense types are seeded with fixed IDs 1 to 6, so the first AddExpenseType
                // call continues at ID 7.
                ExecuteNonQuery("INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES (1, '<UnFiled>')");
                ExecuteNonQuery("INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES (2, 'Advertising')");
                ExecuteNonQuery("INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES (3, 'Hotel')");
                ExecuteNonQuery("INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES (4, 'Gas')");
                ExecuteNonQuery("INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES (5, 'Entertainment')");
                ExecuteNonQuery("INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES (6, 'Plain Ticket')");
            }

            #endregion Store default entries

            #endregion CreateTables

            #region Database Functions
            private void OpenConnection()
            {
                // The connection object is made once and kept for the life of this instance. Later
                // calls only reopen it.
                if (m_con == null)
                {
                    m_con = new SqlCeConnection(ConnectionString);
                }
                // Open is called only when the state is Closed. A connection left open by an
                // earlier read or scalar query is reused as it is.
                if (m_con.State == System.Data.ConnectionState.Closed)
                {
                    m_con.Open();
                }
            }

            private void ExecuteNonQuery(string sql, params SqlCeParameter[] parameters)
            {
                try
                {
                    // GetCommand opens the connection and returns the shared command with its text
                    // and parameters cleared. That way, the parameters added below are the only
                    // ones attached.
                    SqlCeCommand cmd = GetCommand();
                    cmd.CommandText = sql;
                    // When no parameters are passed, the params array is empty and AddRange adds
                    // nothing. PurgeData is the only caller in this class that passes one.
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
                finally
                {
                    // This runs even after HandleError rethrows, so every non-query leaves the
                    // connection closed. The next read or scalar call reopens it.
                    this.Close();
                }
            }

            private DataSet Execute(string tableName, string sql)
            {
                // The DataSet is created before the try, so it exists even if Fill fails. Because
                // HandleError rethrows, however, a failure never reaches the return.
                DataSet ds = new DataSet();

                try
                {
                    SqlCeDataAdapter ada = GetAdapter(sql);
                    // Fill loads the rows into a table named tableName. The List methods read it
                    // back as Tables[0] because it is the only table in this new DataSet.
                    // GetAdapter opened the connection, and it is left open here.
                    ada.Fill(ds, tableName);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }

                return ds;
            }

            private void ExecuteUpdate(DataTable dt, string sql)
            {
                try
                {
                    // The given SQL becomes the adapter's select command. Update then sends the
                    // DataTable's pending row changes through that adapter.
                    SqlCeDataAdapter ada = GetAdapter(sql);
                    ada.Update(dt);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
            }

            private int ExecuteScalarInt(string sql)
            {
                // Starting at 0 means an empty result gives 0. The Add methods add one to this, so
                // their first row on an empty table gets ID 1.
                int retval = 0;

                try
                {
                    // ExecuteScalar returns the first column of the first row, so with ORDER BY
                    // ... DESC it is the highest ID. When the table has no rows it returns null.
                    object o = ExecuteScalar(sql);

                    // A null result also passes this test, and Convert.ToInt32(null) returns 0. So
                    // both null and DBNull end as 0. Example: IDs 1, 2 and 3 give 3, and the
                    // caller adds 1 to get 4.
                    if (o != DBNull.Value)
                    {
                        retval = Convert.ToInt32(o);
                    }
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }

                return retval;
            }

            private string ExecuteScalarString(string sql)
            {
                // An empty string comes back both when the cell is DBNull and when no row matches,
                // because Convert.ToString of a null object returns an empty string.
                string retval = string.Empty;
                // Unlike ExecuteScalarInt there is no try block here, but errors are still
                // rethrown from inside ExecuteScalar.
                object o = ExecuteScalar(sql);

                if (o != DBNull.Value)
                {
                    retval = Convert.ToString(o);
                }

                return retval;
            }

            private object ExecuteScalar(string sql)
            {
                object val = null;

                try
                {
                    SqlCeCommand cmd = GetCommand();
                    cmd.CommandText = sql;
                    // The connection stays open after this read. It is closed by the next
                    // ExecuteNonQuery or by Close.
                    val = cmd.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }

                return val;
            }

            private SqlCeCommand GetCommand()
            {
                OpenConnection();

                // The command is bound to m_con only once. After it is created, m_con is never
                // replaced, so the binding stays valid across every close and reopen.
                if (m_cmd == null)
                {
                    m_cmd = new SqlCeCommand();
                    m_cmd.Connection = this.m_con;
                    m_cmd.CommandType = CommandType.Text;
                }
                // One command object serves every statement on this connection, so its text and
                // parameters are reset before each use.
                m_cmd.CommandText = string.Empty;
                m_cmd.Parameters.Clear();

                return m_cmd;
            }

            private SqlCeDataAdapter GetAdapter(string sql)
            {
                // This is the same lazy create-and-open as OpenConnection. Because the connection
                // is already open, the adapter leaves it open after Fill.
                if (m_con == null)
                {
                    m_con = new SqlCeConnection(ConnectionString);
                }
                if (m_con.State == ConnectionState.Closed)
                {
                    m_con.Open();
                }

                // A new adapter is made on every call, and this class does not dispose it.
                return new SqlCeDataAdapter(sql, this.m_con);

            }
            #endregion
        #region List Commands

            #region Client Function Calls Actions

            public DataTable ListClients()
            {
                // SELECT * returns the columns in table order, with the data table named Clients.
                DataSet ds = Execute("Clients", "SELECT * FROM tblClients");
                return ds.Tables[0];
            }

            public void AddClient(string clientname, int rateprofileid, string clientacctno, string clientaddress, string clientcontact, string clientcontactphone)
            {
                // Takes the highest ClientID plus one. With seed clients 1 to 3, the first added
                // client gets ID 4.
                int intclientid = ExecuteScalarInt("SELECT ClientID FROM tblClients ORDER BY ClientID DESC") + 1;
                string sql = "INSERT INTO tblClients (ClientID, ClientName, ClientAcctNo, ClientAddress, ClientContact, ClientContactPhone, RateProfileID) VALUES ({0},'{1}','{2}','{3}','{4}','{5}',{6})";
                // Every text argument goes through GetDatabaseString, so an embedded quote is
                // doubled. The two int values are written into the text as numbers.
                ExecuteNonQuery(string.Format(sql, intclientid, GetDatabaseString(clientname), GetDatabaseString(clientacctno), GetDatabaseString(clientaddress),
                    GetDatabaseString(clientcontact), GetDatabaseString(clientcontactphone), rateprofileid));
            }

            public void DeleteClient(int clientID)
            {
                // Removes only the client row. Mileage, expense and time log rows that hold this
                // ClientID stay in their tables, but the inner joins in the list queries no longer
                // return them.
                string sql = @"DELETE FROM tblClients WHERE tblClients.ClientID = " + clientID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateClient(int clientid, string clientname, int rateprofileid, string clientacctno, string clientaddress, string clientcontact, string clientcontactphone)
            {
                // Every column except ClientID is overwritten, so callers must pass the full
                // current values, not just the fields that changed.
                string sql = @"UPDATE tblCLients SET ClientName = '" + GetDatabaseString(clientname) + "', ClientAcctNo = '" + GetDatabaseString(clientacctno) +
                    "', ClientAddress = '" + GetDatabaseString(clientaddress) + "', ClientContact = '" + GetDatabaseString(clientcontact) +
                    "', ClientContactPhone = '" + GetDatabaseString(clientcontactphone) + "', RateProfileID = " + rateprofileid + " WHERE tblClients.ClientID = " + clientid;
                ExecuteNonQuery(sql);
            }
            public int ListClientProfileID(string clientname)
            {
                // The name is trimmed, then must equal a ClientName exactly. If several clients
                // share the name, one of their profile IDs is returned; if none matches, the
                // result is 0.
                string sql = "SELECT RateProfileID FROM tblClients WHERE ClientName = '" + GetDatabaseString(clientname.Trim()) + "'";
                return ExecuteScalarInt(sql);
            }

            #endregion Client Functions

            #region Project Function Call Actions

            public DataTable ListProjects()
            {
                DataSet ds = Execute("Projects", "SELECT * FROM tblProjects");
                // Returns Tables[0] from Execute, which holds every project row, the placeholder
                // included.
                return ds.Tables[0];
            }

            public void AddProject(string projectname, int clientid)
            {
                // Takes the highest ProjectID plus one. With only the seeded placeholder present,
                // the first added project gets ID 2.
                int intprojectid = ExecuteScalarInt("SELECT ProjectID FROM tblProjects ORDER BY ProjectID DESC") + 1;
                string sql = "INSERT INTO tblProjects (ProjectID, ProjectName, ClientID) VALUES ({0},'{1}',{2} )";
                ExecuteNonQuery(string.Format(sql, intprojectid, GetDatabaseString(projectname), clientid));
            }

            public void DeleteProject(int projectID)
            {
                // Removes only the project row. Log rows that use it no longer match the ProjectID
                // join and drop out of the joined lists.
                string sql = @"DELETE FROM tblProjects WHERE 
					tblProjects.ProjectID = " + projectID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateProject(int projectid, string projectname, int clientid)
            {
                // Overwrites both the name and the ClientID for the given ProjectID.
                string sql = @"UPDATE tblProjects SET ProjectName = '" + GetDatabaseString(projectname) + "', ClientID = " + clientid + " WHERE tblProjects.ProjectID = " + projectid;
                ExecuteNonQuery(sql);
            }

            #endregion Project Function Call Actions

            #region Task Function Call Actions

            public DataTable ListTasks()
            {
                DataSet ds = Execute("Tasks", "SELECT * FROM tblTasks");
                return ds.Tables[0];
            }

            public void AddTask(string taskname)
            {
                // Takes the highest TaskID plus one. After the seeded placeholder, the first added
                // task gets ID 2.
                int intTaskID = ExecuteScalarInt("SELECT TaskID FROM tblTasks ORDER BY TaskID DESC") + 1;
                string sql = "INSERT INTO tblTasks (TaskID, TaskName) VALUES ({0},'{1}' )";
                ExecuteNonQuery(string.Format(sql, intTaskID, GetDatabaseString(taskname)));
            }

            public void DeleteTask(int taskID)
            {
                // Log rows that still use this TaskID stay in their tables but drop out of the
                // joined list queries.
                string sql = @"DELETE FROM tblTasks WHERE 
					tblTasks.TaskID = " + taskID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateTasks(int taskid, string taskname)
            {
                // Only the name changes; the ID is used only in the WHERE clause.
                string sql = @"UPDATE tblTasks SET TaskName = '" + GetDatabaseString(taskname) + "' WHERE tblTasks.TaskID = " + taskid;
                ExecuteNonQuery(sql);
            }

            #endregion Task Function Call Actions
            #region ExpenseType Function Call Actions

            public DataTable ListExpenseType()
            {
                DataSet ds = Execute("ExpenseTypes", "SELECT * FROM tblExpenseType");
                return ds.Tables[0];
            }

            public string ListExpenseTypeName(int exptypeid)
            {
                // Returns an empty string when no expense type has this ID.
                return ExecuteScalarString("SELECT ExpenseTypeName FROM tblExpenseType WHERE ExpenseTypeID = " + exptypeid.ToString());
            }

            public void AddExpenseType(string expensetypename)
            {
                // With the six seeded types present, the first added type gets ID 7.
                int intExpenseTypeID = ExecuteScalarInt("SELECT ExpenseTypeID FROM tblExpenseType ORDER BY ExpenseTypeID DESC") + 1;
                string sql = "INSERT INTO tblExpenseType (ExpenseTypeID, ExpenseTypeName) VALUES ({0},'{1}' )";
                ExecuteNonQuery(string.Format(sql, intExpenseTypeID, GetDatabaseString(expensetypename)));
            }

            public void DeleteExpenseType(int expensetypeID)
            {
                // Expenses keep their ExpenseTypeID after this delete, and
                // ListNonPaidExpenses(DataTable) then shows an empty type name for them.
                string sql = @"DELETE FROM tblExpenseType WHERE 
					tblExpenseType.ExpenseTypeID = " + expensetypeID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateExpenseType(int expensetypeid, string expensetypename)
            {
                // Only ExpenseTypeName changes for the given ID.
                string sql = @"UPDATE tblExpenseType SET ExpenseTypeName = '" + GetDatabaseString(expensetypename) + "' WHERE tblExpenseType.ExpenseTypeID = " + expensetypeid;
                ExecuteNonQuery(sql);
            }

            #endregion ExpenseType Function Call Actions
            #region Rate Profile Function Actions

            public DataTable ListRateProfile()
            {
                DataSet ds = Execute("RateProfiles", "SELECT * FROM tblRatesProfiles");
                return ds.Tables[0];
            }

            public DataTable ListRateProfileByID(int rateprofileid)
            {
                // Returns an empty table when no profile has this ID. ListNonPaidTimeLogs checks
                // the row count for that case.
                DataSet ds = Execute("RateProfileByID", "SELECT * FROM tblRatesProfiles WHERE RateProfileID = " + rateprofileid.ToString());
                return ds.Tables[0];
            }

            public void AddRateProfile(string profilename, double hourly, double overtime, double taxe1, double taxe2, int lunchbreak)
            {
                // Takes the highest RateProfileID plus one. With only the seeded profile present,
                // the first added profile gets ID 2.
                int intRateProfileID = ExecuteScalarInt("SELECT RateProfileID FROM tblRatesProfiles ORDER BY RateProfileID DESC") + 1;
                string sql = "INSERT INTO tblRatesProfiles (RateProfileID, RateProfileName, RateProfileHourly, RateProfileOvertime, RateProfileTaxe1, RateProfileTaxe2, RateProfileBreak ) VALUES ({0},'{1}',{2},{3},{4},{5},{6})";
                // string.Format writes the doubles in the current culture's number format, and the
                // int break value as a whole number.
                ExecuteNonQuery(string.Format(sql, intRateProfileID, GetDatabaseString(profilename), hourly, overtime, taxe1, taxe2, lunchbreak));
            }

            public void DeleteRateProfile(int rateprofileID)
            {
                string sql = @"DELETE FROM tblRatesProfiles WHERE 
					tblRatesProfiles.RateProfileID = " + rateprofileID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateProfile(int profileid, string profilename, double profilehourly, double profileovertime, double profiletaxe1, double profiletaxe2, int profilelunchbeak)
            {
                // Every profile column except the ID is overwritten from the arguments, and the
                // doubles are joined into the text as their ToString output.
                string sql = @"UPDATE tblRatesProfiles SET RateProfileName = '" + GetDatabaseString(profilename) + "', RateProfileHourly = " + profilehourly + ", RateProfileOvertime = " + profileovertime +
                    ", RateProfileTaxe1 = " + profiletaxe1 + ", RateProfileTaxe2 = " + profiletaxe2 + ", RateProfileBreak = " + profilelunchbeak +
                    " WHERE tblRatesProfiles.RateProfileID = " + profileid;
                ExecuteNonQuery(sql);
            }

            #endregion Rate Profile Function Call Actions
            #region Expense Function Call Actions

            public DataTable ListExpenses()
            {
                // Because the joins are inner joins, an expense appears only if its client,
                // project and task rows all exist. The three IDs are replaced by names, and
                // ExpenseTypeID is not selected.
                string sql = @"SELECT tblExpenses.ExpenseID, tblExpenses.ExpenseDate,
										tblExpenses.ExpenseAmount, tblExpenses.ExpensePaidMethod,
										tblExpenses.ExpenseReceipt, tblExpenses.ExpenseBillable,
										tblExpenses.ExpensePrivate, tblExpenses.ExpenseNote, 
										tblExpenses.ExpenseBillingStatus, tblExpenses.ExpenseFollowUp, 
										tblClients.ClientName, tblProjects.ProjectName,
										tblTasks.TaskName FROM (tblExpenses 
										INNER JOIN tblClients ON tblExpenses.ClientID = tblClients.ClientID 
										INNER JOIN tblProjects ON tblExpenses.ProjectID = tblProjects.ProjectID	
										INNER JOIN tblTasks ON tblExpenses.TaskID = tblTasks.TaskID)";
                DataSet ds = Execute("ExpenseLogs", sql);
                // The added column is given no type, so it holds strings. Each row gets "0" when
                // follow-up is set and "-1" when it is not.
                ds.Tables[0].Columns.Add("ExpenseFlagFollowUp");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // The bit column reads as the text "True" or "False", which Convert.ToBoolean
                    // parses. A DBNull cell gives an empty string, and that throws.
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["ExpenseFollowUp"].ToString()))
                    {
                        ds.Tables[0].Rows[i]["ExpenseFlagFollowUp"] = 0;
                    }
                    else
                    {
                        ds.Tables[0].Rows[i]["ExpenseFlagFollowUp"] = -1;
                    }
                }
                return ds.Tables[0];
            }

            public double ListNonPaidExpenses(int clientid, int projectid, int taskid)
            {
                double total = 0.0;
                // Selects billable expenses for one client, project and task whose billing status
                // is 1 or 2.
                string sql = @"SELECT tblExpenses.ExpenseAmount
                                FROM tblExpenses WHERE ( tblExpenses.ClientID = " + clientid + 
                                " AND tblExpenses.ProjectID = " + projectid + 
                                " AND tblExpenses.TaskID = " + taskid + 
                                " AND tblExpenses.ExpenseBillable = 1  ) AND (tblExpenses.ExpenseBillingStatus = 1 OR " +
                                " tblExpenses.ExpenseBillingStatus = 2)";
                DataSet ds = Execute("NonPaidExpenseTotal", sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Each amount is rounded to two decimals before it is added: it is formatted
                    // with f2, then parsed back. Example: 10.456 and 5.001 add as 10.46 plus 5.00,
                    // giving 15.46.
                    total = total + Convert.ToDouble(string.Format("{0, 6:f2}", Convert.ToDouble(ds.Tables[0].Rows[i]["ExpenseAmount"].ToString())).Trim());
                }
                return total;
            }

            public DataTable ListExpensesByID(int expenseid)
            {
                // Returns raw IDs instead of names, including ExpenseTypeID, for a single expense.
                // The table is empty when no expense has this ID.
                string sql = @"SELECT tblExpenses.ExpenseID, tblExpenses.ExpenseDate,
										tblExpenses.ExpenseAmount, tblExpenses.ExpensePaidMethod,
										tblExpenses.ExpenseReceipt, tblExpenses.ExpenseBillable,
										tblExpenses.ExpensePrivate, tblExpenses.ExpenseNote, 
										tblExpenses.ExpenseBillingStatus, tblExpenses.ExpenseFollowUp, 
										tblExpenses.ClientID, tblExpenses.ProjectID,
										tblExpenses.TaskID, tblExpenses.ExpenseTypeID FROM tblExpenses WHERE tblExpenses.ExpenseID = " + expenseid;
                DataSet ds = Execute("ExpenseLogInfo", sql);
                return ds.Tables[0];
            }

            /// <summary>
            /// The caller's table must have at least 17 columns, whose types accept the values
            /// written below by index.
            /// </summary>
            public DataTable ListNonPaidExpenses(DataTable myExpenseDT)
            {
                string sql = @"SELECT tblExpenses.ExpenseID, tblExpenses.ExpenseDate,
										tblExpenses.ExpenseAmount, tblExpenses.ExpenseBillable,
										tblExpenses.ExpensePrivate, tblExpenses.ExpensePaidMethod,
										tblExpenses.ExpenseBillingStatus, tblExpenses.ExpenseFollowUp, 
										tblExpenses.ExpenseTypeID,
										tblClients.ClientName, tblProjects.ProjectName,
										tblTasks.TaskName FROM (tblExpenses 
										INNER JOIN tblClients ON tblExpenses.ClientID = tblClients.ClientID 
										INNER JOIN tblProjects ON tblExpenses.ProjectID = tblProjects.ProjectID	
										INNER JOIN tblTasks ON tblExpenses.TaskID = tblTasks.TaskID) WHERE 
										( tblExpenses.ExpenseBillingStatus = 1 OR 
										tblExpenses.ExpenseBillingStatus = 2)";
                DataSet ds = Execute("NonPaidExpenses", sql);
                DataRow newrow;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // NewRow uses the caller table's schema, so each assignment below must suit
                    // the type of its column.
                    newrow = myExpenseDT.NewRow();
                    // Column 0 records where a row came from: the three ListNonPaid table methods
                    // write "0" for time logs, "1" for expenses and "2" for mileage.
                    newrow[0] = "1";
                    // Column 1 gets 3 when follow-up is set and -1 when it is not.
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["ExpenseFollowUp"].ToString()))
                    {
                        newrow[1] = 3;
                    }
                    else
                    {
                        newrow[1] = -1;
                    }
                    // Column 2 maps billing status to a number: status 3 gives 6, status 2 gives
                    // 5, and any other status gives 4.
                    if (Convert.ToInt32(ds.Tables[0].Rows[i]["ExpenseBillingStatus"].ToString()) == 3)
                    {
                        newrow[2] = 6;
                    }
                    else if (Convert.ToInt32(ds.Tables[0].Rows[i]["ExpenseBillingStatus"].ToString()) == 2)
                    {
                        newrow[2] = 5;
                    }
                    else
                    {
                        newrow[2] = 4;
                    }
                    // Column 3 holds the date as short-date text in the current culture.
                    newrow[3] = Convert.ToDateTime(ds.Tables[0].Rows[i]["ExpenseDate"].ToString()).ToShortDateString();
                    // Column 4 holds the amount as two-decimal text with the padding trimmed off.
                    // For example, 7.5 becomes "7.50".
                    newrow[4] = string.Format("{0, 6:f2}", Convert.ToDouble(ds.Tables[0].Rows[i]["ExpenseAmount"].ToString())).Trim();
                    newrow[5] = ds.Tables[0].Rows[i]["ClientName"].ToString();
                    newrow[6] = ds.Tables[0].Rows[i]["ProjectName"].ToString();
                    newrow[7] = ds.Tables[0].Rows[i]["TaskName"].ToString();
                    // Column 8 holds the expense ID as text, which lets a caller trace the row
                    // back to tblExpenses.
                    newrow[8] = ds.Tables[0].Rows[i]["ExpenseID"].ToString();
                    newrow[9] = Convert.ToDateTime(ds.Tables[0].Rows[i]["ExpenseDate"].ToString()).ToShortDateString();
                    // Columns 10 and 11 stay blank for expenses. ListNonPaidMileage fills them
                    // with distance and rate.
                    newrow[10] = "";
                    newrow[11] = "";
                    // Paid-method codes 1 to 8 map to labels, and code 1 gives an empty label. Any
                    // other code leaves column 12 at its default value.
                    switch (Convert.ToInt32(ds.Tables[0].Rows[i]["ExpensePaidMethod"].ToString()))
                    {
                        case 1:
                            {
                                newrow[12] = "";
                                break;
                            }
                        case 2:
                            {
                                newrow[12] = "Cash";
                                break;
                            }
                        case 3:
                            {
                                newrow[12] = "Check";
                                break;
                            }
                        case 4:
                            {
                                newrow[12] = "Check";
                                break;
                            }
                        case 5:
                            {
                                newrow[12] = "MasterCard";
                                break;
                            }
                        case 6:
                            {
                                newrow[12] = "Discover";
                                break;
                            }
                        case 7:
                            {
                                newrow[12] = "Americain Express";
                                break;
                            }
                        case 8:
                            {
                                newrow[12] = "Other";
                                break;
                            }
                    }
                    // Runs one extra scalar query per row through Global.Data to fetch the type
                    // name. It gives an empty string if the type was deleted.
                    newrow[13] = Global.Data.ListExpenseTypeName(Convert.ToInt32(ds.Tables[0].Rows[i]["ExpenseTypeID"].ToString()));
                    // Columns 14 to 16 hold rate values only for time logs, so they are blank
                    // here.
                    newrow[14] = "";
                    newrow[15] = "";
                    newrow[16] = "";
                    myExpenseDT.Rows.Add(newrow);
                }
                return myExpenseDT;
            }

            public void AddExpense(string expensedate, double expenseamount, int expensepaidmethod, bool expensereceipt, bool expensebillable, bool expenseprivate,
                string expensenote, int expensebillingstatus, bool expensefollowup, int clientid, int projectid, int taskid, int expensetypeid)
            {
                // Takes the highest ExpenseID plus one. On an empty table this gives 1.
                int intExpenseID = ExecuteScalarInt("SELECT ExpenseID FROM tblExpenses ORDER BY ExpenseID DESC") + 1;
                string sql = "INSERT INTO tblExpenses (ExpenseID, ExpenseDate, ExpenseAmount, ExpensePaidMethod, ExpenseReceipt, ExpenseBillable, ExpensePrivate, ExpenseNote, ExpenseBillingStatus, ExpenseFollowup, ClientID, ProjectID, TaskID, ExpenseTypeID ) VALUES ({0},'{1}',{2},{3},{4},{5},{6},'{7}',{8},{9},{10},{11},{12},{13})";
                // Convert.ToByte turns each bool into 0 or 1 to match the bit columns. The date
                // arrives as text and is only escaped and quoted, so the engine has to parse it.
                ExecuteNonQuery(string.Format(sql, intExpenseID, GetDatabaseString(expensedate), expenseamount, expensepaidmethod, Convert.ToByte(expensereceipt),
                    Convert.ToByte(expensebillable), Convert.ToByte(expenseprivate), GetDatabaseString(expensenote), expensebillingstatus,
                    Convert.ToByte(expensefollowup), clientid, projectid, taskid, expensetypeid));
            }

            public void DeleteExpense(int expenseID)
            {
                // Deletes a single expense by its ID. No other table refers to ExpenseID in this
                // class.
                string sql = @"DELETE FROM tblExpenses WHERE 
					tblExpenses.ExpenseID = " + expenseID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateExpense(int expenseid, string expensedate, double expenseamount, int expensepaidmethod, bool expensereceipt, bool expensebillable, bool expenseprivate,
                string expensenote, int expensebillingstatus, bool expensefollowup, int clientid, int projectid, int taskid, int expensetypeid)
            {
                // Every column except the ID is overwritten, and the bools are written as 0 or 1.
                string sql = @"UPDATE tblExpenses SET ExpenseDate = '" + GetDatabaseString(expensedate) + "', ExpenseAmount = " + expenseamount + ", ExpensePaidMethod = " + expensepaidmethod +
                    ", ExpenseReceipt = " + Convert.ToByte(expensereceipt) + ", ExpenseBillable = " + Convert.ToByte(expensebillable) +
                    ", ExpensePrivate = " + Convert.ToByte(expenseprivate) +
                    ", ExpenseNote = '" + GetDatabaseString(expensenote) + "', ExpenseBillingStatus = " + expensebillingstatus +
                    ", ExpenseFollowUp = " + Convert.ToByte(expensefollowup) + ", ClientID = " + clientid + ", ProjectID = " + projectid +
                    ", TaskID = " + taskid + ", ExpenseTypeID = " + expensetypeid +
                    " WHERE tblExpenses.ExpenseID = " + expenseid;
                ExecuteNonQuery(sql);
            }

            #endregion Expense Function Call Actions
            #region Mileage Function Call Actions

            public DataTable ListMileage()
            {
                // Follows the same inner-join rule as ListExpenses, returning names instead of
                // client, project and task IDs.
                string sql = @"SELECT tblMileage.MileageID, tblMileage.MileageDate,
										tblMileage.MileageRate, tblMileage.MileageRateCurrency,
										tblMileage.MileageStart, tblMileage.MileageStop,
										tblMileage.MileageBillable, tblMileage.MileagePrivate, 
										tblMileage.MileageNote, tblMileage.MileageBillingStatus, 
										tblMileage.MileageFollowUp, 
										tblClients.ClientName, tblProjects.ProjectName,
										tblTasks.TaskName FROM (tblMileage 
										INNER JOIN tblClients ON tblMileage.ClientID = tblClients.ClientID 
										INNER JOIN tblProjects ON tblMileage.ProjectID = tblProjects.ProjectID	
										INNER JOIN tblTasks ON tblMileage.TaskID = tblTasks.TaskID)";
                DataSet ds = Execute("MileageLogs", sql);
                // The three added columns are given no type, so the computed distance, amount and
                // flag are stored as text.
                ds.Tables[0].Columns.Add("MileageTotal");
                ds.Tables[0].Columns.Add("MileageAmountDue");
                ds.Tables[0].Columns.Add("MileageFlagFollowUp");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // The distance is stop minus start. For example, 150 minus 100 gives 50.
                    ds.Tables[0].Rows[i]["MileageTotal"] = Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStop"].ToString()) - Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStart"].ToString());
                    // The amount due is distance times rate, formatted with "{0, 6:f2}" and not
                    // trimmed. For example, 50 times 0.5 gives " 25.00", padded to six characters.
                    ds.Tables[0].Rows[i]["MileageAmountDue"] = string.Format("{0, 6:f2}", (Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStop"].ToString()) -
                        Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStart"].ToString())) * Convert.ToDouble(ds.Tables[0].Rows[i]["MileageRate"].ToString()));
                    // Sets the flag to "0" when follow-up is set and "-1" otherwise, the same rule
                    // as the other list methods.
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["MileageFollowUp"].ToString()))
                    {
                        ds.Tables[0].Rows[i]["MileageFlagFollowUp"] = 0;
                    }
                    else
                    {
                        ds.Tables[0].Rows[i]["MileageFlagFollowUp"] = -1;
                    }
                }
                return ds.Tables[0];
            }

            public DataTable ListMileageByID(int mileageid)
            {
                // Returns raw IDs for a single mileage row, or an empty table when the ID is not
                // found.
                string sql = @"SELECT tblMileage.MileageID, tblMileage.MileageDate,
										tblMileage.MileageRate, tblMileage.MileageRateCurrency,
										tblMileage.MileageStart, tblMileage.MileageStop,
										tblMileage.MileageBillable, tblMileage.MileagePrivate, 
										tblMileage.MileageNote, tblMileage.MileageBillingStatus, 
										tblMileage.MileageFollowUp, 
										tblMileage.ClientID, tblMileage.ProjectID,
										tblMileage.TaskID FROM tblMileage WHERE tblMileage.MileageID = " + mileageid;
                DataSet ds = Execute("MileageLogInfo", sql);
                return ds.Tables[0];
            }

            public double ListNonPaidMileage(int clientid, int projectid, int taskid)
            {
                double total = 0.0;
                // Selects the rate, start and stop of billable mileage for one client, project and
                // task whose billing status is 1 or 2.
                string sql = @"SELECT tblMileage.MileageRate,
										tblMileage.MileageStart, 
										tblMileage.MileageStop FROM tblMileage WHERE 
										( tblMileage.ClientID = " + clientid +
                                        " AND tblMileage.ProjectID = " + projectid +
                                        " AND tblMileage.TaskID = " + taskid +
                                        " AND tblMileage.MileageBillable = 1 ) AND ( tblMileage.MileageBillingStatus = 1 OR " +
                                        " tblMileage.MileageBillingStatus = 2)";
                DataSet ds = Execute("NonPaidMileageTotal", sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Each row's amount is rounded to two decimals by formatting it and parsing it
                    // back before it is added. The leading pad spaces do not stop the parse.
                    total = total + Convert.ToDouble(string.Format("{0, 6:f2}", (Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStop"].ToString()) -
                        Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStart"].ToString())) * Convert.ToDouble(ds.Tables[0].Rows[i]["MileageRate"].ToString())));
                }
                return total;
            }

            public DataTable ListNonPaidMileage(DataTable myMileageDT)
            {
                string sql = @"SELECT tblMileage.MileageID, tblMileage.MileageDate,
										tblMileage.MileageRate, tblMileage.MileageRateCurrency,
										tblMileage.MileageStart, tblMileage.MileageStop,
										tblMileage.MileageBillable, tblMileage.MileagePrivate, 
										tblMileage.MileageNote, tblMileage.MileageBillingStatus, 
										tblMileage.MileageFollowUp, 
										tblClients.ClientName, tblProjects.ProjectName,
										tblTasks.TaskName FROM (tblMileage 
										INNER JOIN tblClients ON tblMileage.ClientID = tblClients.ClientID 
										INNER JOIN tblProjects ON tblMileage.ProjectID = tblProjects.ProjectID	
										INNER JOIN tblTasks ON tblMileage.TaskID = tblTasks.TaskID) WHERE 
										( tblMileage.MileageBillingStatus = 1 OR 
										tblMileage.MileageBillingStatus = 2)";
                DataSet ds = Execute("NonPaidMileage", sql);
                DataRow newrow;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    newrow = myMileageDT.NewRow();
                    // Column 0 is "2" for mileage rows.
                    newrow[0] = "2";
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["MileageFollowUp"].ToString()))
                    {
                        newrow[1] = 3;
                    }
                    else
                    {
                        newrow[1] = -1;
                    }
                    // Uses the same billing-status mapping as the expense version: 3 gives 6, 2
                    // gives 5, and anything else gives 4.
                    if (Convert.ToInt32(ds.Tables[0].Rows[i]["MileageBillingStatus"].ToString()) == 3)
                    {
                        newrow[2] = 6;
                    }
                    else if (Convert.ToInt32(ds.Tables[0].Rows[i]["MileageBillingStatus"].ToString()) == 2)
                    {
                        newrow[2] = 5;
                    }
                    else
                    {
                        newrow[2] = 4;
                    }
                    newrow[3] = Convert.ToDateTime(ds.Tables[0].Rows[i]["MileageDate"].ToString()).ToShortDateString();
                    // The same amount-due calculation as ListMileage, with the padding trimmed.
                    // For example, 50 times 0.5 gives "25.00".
                    newrow[4] = string.Format("{0, 6:f2}", (Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStop"].ToString()) -
                        Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStart"].ToString())) * Convert.ToDouble(ds.Tables[0].Rows[i]["MileageRate"].ToString())).Trim();
                    newrow[5] = ds.Tables[0].Rows[i]["ClientName"].ToString();
                    newrow[6] = ds.Tables[0].Rows[i]["ProjectName"].ToString();
                    newrow[7] = ds.Tables[0].Rows[i]["TaskName"].ToString();
                    newrow[8] = ds.Tables[0].Rows[i]["MileageID"].ToString();
                    newrow[9] = Convert.ToDateTime(ds.Tables[0].Rows[i]["MileageDate"].ToString()).ToShortDateString();
                    // Column 10 holds the distance and column 11 the rate, both as doubles rather
                    // than text.
                    newrow[10] = Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStop"].ToString()) - Convert.ToDouble(ds.Tables[0].Rows[i]["MileageStart"].ToString());
                    newrow[11] = Convert.ToDouble(ds.Tables[0].Rows[i]["MileageRate"].ToString());
                    myMileageDT.Rows.Add(newrow);
                }
                return myMileageDT;
            }

            public void AddMileage(string mileagedate, int clientid, int projectid, int taskid, double mileagerate, int mileageratecurrency, double mileagestart, double mileagestop,
                bool mileagebillable, bool mileageprivate, string mileagenote, int mileagebillingstatus, bool mileagefollowup)
            {
                // Takes the highest MileageID plus one. On an empty table this gives 1.
                int intMileageID = ExecuteScalarInt("SELECT MileageID FROM tblMileage ORDER BY MileageID DESC") + 1;
                string sql = "INSERT INTO tblMileage (MileageID, MileageDate, ClientID, ProjectID, TaskID, MileageRate, MileageRateCurrency, MileageStart, MileageStop, MileageBillable, MileagePrivate, MileageNote, MileageBillingStatus, MileageFollowUp ) VALUES ({0},'{1}',{2},{3},{4},{5},{6},{7},{8},{9},{10},'{11}',{12},{13})";
                // The date text is escaped and quoted as given. The bools become 0 or 1, and the
                // doubles are written in the current culture's number format.
                ExecuteNonQuery(string.Format(sql, intMileageID, GetDatabaseString(mileagedate), clientid, projectid, taskid, mileagerate, mileageratecurrency, mileagestart, mileagestop,
                    Convert.ToByte(mileagebillable), Convert.ToByte(mileageprivate), GetDatabaseString(mileagenote), mileagebillingstatus, Convert.ToByte(mileagefollowup)));
            }

            public void DeleteMileage(int mileageID)
            {
                string sql = @"DELETE FROM tblMileage WHERE 
					tblMileage.MileageID = " + mileageID.ToString();
                // Deletes a single mileage row by its ID.
                ExecuteNonQuery(sql);
            }

            public void UpdateMileage(int mileageid, string mileagedate, int clientid, int projectid, int taskid, double mileagerate, int mileageratecurrency, double mileagestart, double mileagestop,
                bool mileagebillable, bool mileageprivate, string mileagenote, int mileagebillingstatus, bool mileagefollowup)
            {
                // Every column except the ID is overwritten from the arguments.
                string sql = @"UPDATE tblMileage SET MileageDate = '" + GetDatabaseString(mileagedate) + "', MileageRate = " + mileagerate + ", MileageRateCurrency = " + mileageratecurrency +
                    ", MileageStart = " + mileagestart + ", MileageStop = " + mileagestop +
                    ", MileageBillable = " + Convert.ToByte(mileagebillable) + ", MileagePrivate = " + Convert.ToByte(mileageprivate) +
                    ", MileageNote = '" + GetDatabaseString(mileagenote) + "', MileageBillingStatus = " + mileagebillingstatus +
                    ", MileageFollowUp = " + Convert.ToByte(mileagefollowup) + ", ClientID = " + clientid + ", ProjectID = " + projectid +
                    ", TaskID = " + taskid + " WHERE tblMileage.MileageID = " + mileageid;
                ExecuteNonQuery(sql);
            }

            #endregion Mileage Function Call Actions
            #region TimeLogs Function Call Actions

            public DataTable ListTimeLogs()
            {
                // Follows the same inner-join rule as the other joined lists, with client, project
                // and task shown by name.
                string sql = @"SELECT tblTimeLogs.TimeLogID, tblTimeLogs.TimeLogStartTime,
										tblTimeLogs.TimeLogStopTime, tblTimeLogs.TimeLogStartDate,
										tblTimeLogs.TimeLogStopDate, tblTimeLogs.TimeLogBillable,
										tblTimeLogs.TimeLogPrivate, tblTimeLogs.TimeLogNote, 
										tblTimeLogs.TimeLogBillingStatus, tblTimeLogs.TimeLogFollowUp, 
										tblClients.ClientName, tblProjects.ProjectName,
										tblTasks.TaskName FROM (tblTimeLogs 
										INNER JOIN tblClients ON tblTimeLogs.ClientID = tblClients.ClientID 
										INNER JOIN tblProjects ON tblTimeLogs.ProjectID = tblProjects.ProjectID	
										INNER JOIN tblTasks ON tblTimeLogs.TaskID = tblTasks.TaskID)";
                DataSet ds = Execute("TimeLogs", sql);
                // The untyped flag column is set to "0" when follow-up is set and "-1" when it is
                // not.
                ds.Tables[0].Columns.Add("TimeLogFlagFollowUp");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["TimeLogFollowUp"].ToString()))
                    {
                        ds.Tables[0].Rows[i]["TimeLogFlagFollowUp"] = 0;
                    }
                    else
                    {
                        ds.Tables[0].Rows[i]["TimeLogFlagFollowUp"] = -1;
                    }
                }
                return ds.Tables[0];
            }

            public DataTable ListTimeLogsByID(int timelogid)
            {
                // Returns raw client, project and task IDs for a single time log, or an empty
                // table when the ID is not found.
                string sql = @"SELECT tblTimeLogs.TimeLogID, tblTimeLogs.TimeLogStartTime,
										tblTimeLogs.TimeLogStopTime, tblTimeLogs.TimeLogStartDate,
										tblTimeLogs.TimeLogStopDate, tblTimeLogs.TimeLogBillable,
										tblTimeLogs.TimeLogPrivate, tblTimeLogs.TimeLogNote, 
										tblTimeLogs.TimeLogBillingStatus, tblTimeLogs.TimeLogFollowUp, 
										tblTimeLogs.ClientID, tblTimeLogs.ProjectID,
										tblTimeLogs.TaskID FROM tblTimeLogs WHERE tblTimeLogs.TimeLogID = " + timelogid;
                DataSet ds = Execute("TimeLogsInfo", sql);
                return ds.Tables[0];
            }

            public DataTable ListNonPaidTimeLogs(DataTable myTimeLogDT)
            {
                // datediff and profiledt are reassigned for each row. Each time log's own values
                // are copied into its new row before the next pass.
                TimeSpan datediff;
                DataTable profiledt = new DataTable();
                string sql = @"SELECT tblTimeLogs.TimeLogID, tblTimeLogs.TimeLogStartTime,
										tblTimeLogs.TimeLogStopTime, tblTimeLogs.TimeLogStartDate,
										tblTimeLogs.TimeLogStopDate, tblTimeLogs.TimeLogBillable,
										tblTimeLogs.TimeLogPrivate, tblTimeLogs.TimeLogNote, 
										tblTimeLogs.TimeLogBillingStatus, tblTimeLogs.TimeLogFollowUp, 
										tblClients.ClientName, tblProjects.ProjectName, tblClients.ClientID,
										tblTasks.TaskName FROM (tblTimeLogs 
										INNER JOIN tblClients ON tblTimeLogs.ClientID = tblClients.ClientID 
										INNER JOIN tblProjects ON tblTimeLogs.ProjectID = tblProjects.ProjectID	
										INNER JOIN tblTasks ON tblTimeLogs.TaskID = tblTasks.TaskID) WHERE 
										( tblTimeLogs.TimeLogBillingStatus = 1 OR 
										tblTimeLogs.TimeLogBillingStatus = 2)";
                DataSet ds = Execute("NonPaidTimeLogs", sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // The profile is found through the client's name rather than ClientID, using
                    // ListClientProfileID's trimmed exact match. An unmatched name gives profile
                    // 0.
                    int profileid = Global.Data.ListClientProfileID(ds.Tables[0].Rows[i]["ClientName"].ToString());
                    // Profile 0, or any ID with no row, returns an empty table, and that leads to
                    // the zero-rate branch below.
                    profiledt = Global.Data.ListRateProfileByID(profileid);
                    DataRow newrow = myTimeLogDT.NewRow();
                    // Column 0 is "0" for time log rows.
                    newrow[0] = "0";
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i]["TimeLogFollowUp"].ToString()))
                    {
                        newrow[1] = 3;
                    }
                    else
                    {
                        newrow[1] = -1;
                    }
                    if (Convert.ToInt32(ds.Tables[0].Rows[i]["TimeLogBillingStatus"].ToString()) == 3)
                    {
                        newrow[2] = 6;
                    }
                    else if (Convert.ToInt32(ds.Tables[0].Rows[i]["TimeLogBillingStatus"].ToString()) == 2)
                    {
                        newrow[2] = 5;
                    }
                    else
                    {
                        newrow[2] = 4;
                    }
                    newrow[3] = Convert.ToDateTime(ds.Tables[0].Rows[i]["TimeLogStartDate"].ToString()).ToShortDateString();
                    // Builds the stop and start moments by joining each Date column's short date
                    // with its Time column's long time, then subtracts them. For example, a start
                    // at 09:00 and a stop at 11:45 on the same day give 2 h 45 min.
                    datediff = Convert.ToDateTime(Convert.ToDateTime(ds.Tables[0].Rows[i]["TimeLogStopDate"].ToString()).ToShortDateString() + " " +
                        Convert.ToDateTime(ds.Tables[0].Rows[i]["TimeLogStopTime"].ToString()).ToLongTimeString()) -
                        Convert.ToDateTime(Convert.ToDateTime(ds.Tables[0].Rows[i]["TimeLogStartDate"].ToString()).ToShortDateString() + " " +
                        Convert.ToDateTime(ds.Tables[0].Rows[i]["TimeLogStartTime"].ToString()).ToLongTimeString());
                    // Joins hours and minutes as "hh.mm" text and parses the result: 2 h 45 min
                    // gives "02.45", then 2.45, then "2.45". Only TimeSpan.Hours is used, so a
                    // difference of 26 h gives "2.00".
                    newrow[4] = string.Format("{0, 6:f2}", Convert.ToDouble(datediff.Hours.ToString("00") + "." + datediff.Minutes.ToString("00"))).Trim();
                    newrow[5] = ds.Tables[0].Rows[i]["ClientName"].ToString();
                    newrow[6] = ds.Tables[0].Rows[i]["ProjectName"].ToString();
                    newrow[7] = ds.Tables[0].Rows[i]["TaskName"].ToString();
                    newrow[8] = ds.Tables[0].Rows[i]["TimeLogID"].ToString();
                    newrow[9] = Convert.ToDateTime(ds.Tables[0].Rows[i]["TimeLogStartDate"].ToString()).ToShortDateString();
                    // Columns 14 to 16 take the hourly rate and the two tax rates from the
                    // client's profile when one was found.
                    if (profiledt.Rows.Count > 0)
                    {
                        // The profile value is passed as a string, and f2 applies only to numeric
                        // arguments. So the text is the double's own ToString output with the
                        // padding trimmed; for example, 25 gives "25".
                        newrow[14] = string.Format("{0, 6:f2}", profiledt.Rows[0]["RateProfileHourly"].ToString()).Trim();
                        newrow[15] = string.Format("{0, 6:f2}", profiledt.Rows[0]["RateProfileTaxe1"].ToString()).Trim();
                        newrow[16] = string.Format("{0, 6:f2}", profiledt.Rows[0]["RateProfileTaxe2"].ToString()).Trim();
                    }
                    else
                    {
                        // When there is no profile row, all three rates are written as "0.00".
                        newrow[14] = string.Format("{0, 6:f2}", 0.00).Trim();
                        newrow[15] = string.Format("{0, 6:f2}", 0.00).Trim();
                        newrow[16] = string.Format("{0, 6:f2}", 0.00).Trim();
                    }
                    myTimeLogDT.Rows.Add(newrow);
                }
                return myTimeLogDT;
            }

            public void AddTimeLog(DateTime timelogstarttime, DateTime timelogstoptime, DateTime timelogstartdate, DateTime timelogstopdate,
                bool timelogbillable, bool timelogprivate, string timelognote, int clientid, int projectid, int taskid, int timelogbillingstatus, bool timelogfollowup)
            {
                // Takes the highest TimeLogID plus one. On an empty table this gives 1.
                int intTimeLogID = ExecuteScalarInt("SELECT TimeLogID FROM tblTimeLogs ORDER BY TimeLogID DESC") + 1;
                string sql = "INSERT INTO tblTimeLogs (TimeLogID, TimeLogStartTime, TimeLogStopTime, TimeLogStartDate, TimeLogStopDate, TimeLogBillable, TimeLogPrivate, TimeLogNote, ClientID, ProjectID, TaskID, TimeLogBillingStatus, TimeLogFollowUp ) VALUES ({0},'{1}','{2}','{3}','{4}',{5},{6},'{7}',{8},{9},{10},{11},{12})";
                // string.Format writes the four DateTime values in the current culture's default
                // format inside quotes, so the engine must parse them back from that text.
                ExecuteNonQuery(string.Format(sql, intTimeLogID, timelogstarttime, timelogstoptime, timelogstartdate, timelogstopdate,
                    Convert.ToByte(timelogbillable), Convert.ToByte(timelogprivate), GetDatabaseString(timelognote), clientid, projectid,
                    taskid, timelogbillingstatus, Convert.ToByte(timelogfollowup)));
            }

            public void DeleteTimeLog(int timelogID)
            {
                string sql = @"DELETE FROM tblTimeLogs WHERE 
					tblTimeLogs.TimeLogID = " + timelogID.ToString();
                ExecuteNonQuery(sql);
            }

            public void UpdateTimeLog(int timelogid, string timelogstarttime, string timelogstoptime, DateTime timelogstartdate, DateTime timelogstopdate,
                bool timelogbillable, bool timelogprivate, string timelognote, int clientid, int projectid, int taskid, int timelogbillingstatus, bool timelogfollowup)
            {
                // The start and stop times arrive as text and are escaped. The two dates are
                // DateTime values joined into the text through their ToString output.
                string sql = @"UPDATE tblTimeLogs SET TimeLogStartTime = '" + GetDatabaseString(timelogstarttime) + "', TimeLogStopTime = '" + GetDatabaseString(timelogstoptime) +
                    "', TimeLogStartDate = '" + timelogstartdate + "', TimeLogStopDate = '" + timelogstopdate +
                    "', TimeLogBillable = " + Convert.ToByte(timelogbillable) + ", TimeLogPrivate = " + Convert.ToByte(timelogprivate) +
                    ", TimeLogNote = '" + GetDatabaseString(timelognote) + "', TimeLogBillingStatus = " + timelogbillingstatus +
                    ", TimeLogFollowUp = " + Convert.ToByte(timelogfollowup) + ", ClientID = " + clientid + ", ProjectID = " + projectid +
                    ", TaskID = " + taskid + " WHERE tblTimeLogs.TimeLogID = " + timelogid;
                ExecuteNonQuery(sql);
            }
            #endregion Time Logs Function Call Actions

            #region Purge Data

            public void PurgeData(int paiditems, DateTime beforedate)
            {
                // When paiditems is 1, only rows with the Paid billing status are removed. Any
                // other value removes every row older than the date, whatever its status.
                if (paiditems == 1)
                {
                    // beforedate.Date drops the time of day, and the comparison is strictly less
                    // than, so nothing dated on beforedate itself is removed. Each of these
                    // deletes closes the connection when it finishes.
                    ExecuteNonQuery("DELETE FROM tblMileage WHERE MileageBillingStatus = " + (int)Global.BillingStatus.Paid + " AND MileageDate < @beforedate", new SqlCeParameter("@beforedate", beforedate.Date));
                    // Time logs are judged by their start date, so a log that starts before the
                    // cutoff is removed even if it stops later.
                    ExecuteNonQuery("DELETE FROM tblTimeLogs WHERE TimeLogBillingStatus = " + (int)Global.BillingStatus.Paid + " AND TimeLogStartDate < @beforedate", new SqlCeParameter("@beforedate", beforedate.Date));
                    ExecuteNonQuery("DELETE FROM tblExpenses WHERE ExpenseBillingStatus = " + (int)Global.BillingStatus.Paid + " AND ExpenseDate < @beforedate", new SqlCeParameter("@beforedate", beforedate.Date));
                }
                else
                {
                    // This branch removes rows of every billing status, unpaid ones included, if
                    // their date is before the cutoff.
                    ExecuteNonQuery("DELETE FROM tblMileage WHERE MileageDate < @beforedate", new SqlCeParameter("@beforedate", beforedate.Date));
                    ExecuteNonQuery("DELETE FROM tblTimeLogs WHERE TimeLogStartDate < @beforedate", new SqlCeParameter("@beforedate", beforedate.Date));
                    ExecuteNonQuery("DELETE FROM tblExpenses WHERE ExpenseDate < @beforedate", new SqlCeParameter("@beforedate", beforedate.Date));
                }
            }

            #endregion Purge Date

            #region Local DataBase String Format Check
            /// <summary>
            /// Escapes single quotes in text
            /// that goes into an SQL string literal.
            /// </summary>
            /// <param name="text">Text to escape</param>
            public static String GetDatabaseString(String text)
            {
                // A null value is returned as null. string.Format then writes it as empty text, so
                // the quoted value in the SQL is empty.
                if (text == null)
                {
                    return text;
                }
                // Doubling each single quote keeps it inside the SQL literal. For example, it's
                // becomes it''s.
                return text.Replace("'", "''");
            }
            #endregion
        #endregion List Commands

        #region Error handling
			private void HandleError(Exception ex)
			{
				// The same exception object is thrown again to the caller of the failing helper,
				// so no catch block in this class swallows an error.
				throw(ex);
			}
			#endregion
        }
    }
