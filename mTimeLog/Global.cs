using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace mTimeLog
{
	/// <summary>
	/// Global settings, data access, constants and error handling
	/// </summary>
	public class Global
	{
        /// <summary>
		/// Represents Global object constructor - class cannot be instantiated
		/// </summary>
		private Global()
		{
		}
		#region Fields (2) 

		/// <summary>
		/// Created on the first read of Data, not when the type initializes, so it stays null until
		/// then.
		/// </summary>
		private static IDataAccess m_data = null;
		/// <summary>
		/// Built once from SettingDefaults.Values when the Global type initializes, and shared by
		/// every caller of Settings.
		/// </summary>
		private static Settings m_settings = new Settings(SettingDefaults.Values);

		#endregion Fields 

		#region Enumerations
		/// <summary>
		/// Various FilterTypes scenarios according to All, Paid, UnPaid, Billable, Private.
		/// </summary>
		public enum FilterTypes
		{
			All,
			Paid,
			UnPaid,
			Billable,
			Private,
		}
		/// <summary>
		/// Various SortBy scenarios according to Client/ Project/ Tasks/ Date/ Billing status/ Follow up.
		/// </summary>
		public enum SortBy
		{
			Clients,
			Projects,
			Tasks,
			Date,
			BillingStatus,
			FollowUp,

		}
		/// <summary>
		/// Various SortOrder scenarios according to ASC/ DESC.
		/// </summary>
		public enum SortOrder
		{
			Asc,
			Desc,
		}

		/// <summary>
		/// Various BillingStatus scenarios according to NotBilled,Billed,Paid
		/// </summary>
		public enum BillingStatus
		{

			/// <summary>
			/// Numbering starts at 1, so NotBilled, Billed and Paid are 1, 2 and 3, and zero is not
			/// a member. Inserting or reordering members shifts these numbers.
			/// </summary>
			NotBilled = 1,
			Billed,
			Paid

		}

		#endregion
		#region Enums 
        /// <summary>
		/// Class representing Const
		/// </summary>
		public class Const
		{
			/// <summary>
			/// Represents Const constructor
			/// </summary>
			public Const()
			{
			}
			public static Color Color_DarkBlue = Color.FromArgb(1, 47, 99);
			public static Color Color_White = Color.FromArgb(255, 255, 255);
			public static Color Color_Black = Color.FromArgb(0, 0, 0);
		}
		#endregion Enums

		#region Properties (2) 

		/// <summary>
		/// Represents the Settings property.
		/// </summary>
		public static Settings Settings
		{
			get
			{
				return m_settings;
			}
		}

		/// <summary>
		/// Represents the Data property.
		/// </summary>
		public static IDataAccess Data
		{
			get
			{
				// Only the first read creates the data object. Every later read returns that same
				// instance.
				if (m_data == null)
					CreateDataObject();
				return m_data;
			}
		}


		#endregion Properties 

		#region Methods (3) 

		#region Public Methods (2) 

		/// <summary>
		/// Represents HandleError
		/// </summary>
		public static void HandleError(object caller, Exception ex)
		{
			HandleError(caller, ex, null);
		}

		/// <summary>
		/// Represents HandleError
		/// </summary>
		public static void HandleError(object caller, Exception ex, string msg)
		{
			StringBuilder exceptionMessage = new StringBuilder("Error message");
			exceptionMessage.Append(":\r\n");
			if (ex is SqlCeException)
			{
				SqlCeException sqlex = ex as SqlCeException;
				exceptionMessage.Append(sqlex.Message);
			}
			else
				exceptionMessage.Append(ex.Message);

			// A null msg leaves this section out, but an empty string still adds the heading.
			if (msg != null)
			{
				exceptionMessage.Append("\r\n\r\nAdditional message");
				exceptionMessage.Append(":\r\n");
				exceptionMessage.Append(msg);
			}

			// ex must not be null, since its Message has already been read above.
			Type exType = ex.GetType();

			exceptionMessage.Append("\r\n\r\nException type");
			exceptionMessage.Append(":\r\n");
			exceptionMessage.Append(exType.FullName);

			// With a null caller the text ends after the exception type, for example "Error
			// message:\r\nX\r\n\r\nException type:\r\nSystem.InvalidOperationException".
			if (caller != null)
			{
				Type callerType = caller.GetType();

				exceptionMessage.Append("\r\n\r\nCaller type");
				exceptionMessage.Append(":\r\n");
				exceptionMessage.Append(callerType.FullName);
			}
			MessageBox.Show(exceptionMessage.ToString(), "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
		}

		#endregion Public Methods 

		#region Private Methods (1) 

		/// <summary>
		/// Represents CreateDataObject
		/// </summary>
		private static void CreateDataObject()
		{
			m_data = new DataOffline();
		}

		#endregion Private Methods 
		#endregion Methods 
	}
}
