/*
 * Holds the application's setting names, their default values, and a millisecond timer built on
 * the native performance counter. SettingKeys gives each setting a string constant.
 * SettingDefaults pairs each of those 21 keys with a default stored as text, numbers and booleans
 * included. PerfTimer reads the counter frequency once per process, then measures the span between
 * Start and Stop.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Resco.Controls.AdvancedList;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;

namespace mTimeLog
{
	public class SettingKeys
	{
		public const string StartInvoiceNumber = "StartInvoiceNumber";
		public const string NextInvoiceNumber = "NextInvoiceNumber";
		public const string InvoiceLocation = "InvoiceLocation";
		public const string InvoiceFolder = "InvoiceFolder";
		public const string LastInvoiceFilter = "LastInvoiceFilter";
		public const string LastInvoiceSortOrder = "LastInvoiceSortOrder";
		public const string LastInvoiceSort = "LastInvoiceSort";
		public const string CompanyName = "CompanyName";
		public const string CompanyAddress = "CompanyAddress";
		public const string TaskRateOverWriteClientRate = "TaskRateOverWriteClientRate";
		public const string DatabaseCreated = "DatabaseCreated";
		public const string DatabaseLocation = "DatabaseLocation";
		public const string LastExpenseFilter = "LastExpenseFilter";
		public const string LastExpenseSortOrder = "LastExpenseSortOrder";
		public const string LastExpenseSort = "LastExpenseSort";
		public const string LastMileageFilter = "LastMileageFilter";
		public const string LastMileageSortOrder = "LastMileageSortOrder";
		public const string LastMileageSort = "LastMileageSort";
		public const string LastTimeLogFilter = "LastTimeLogFilter";
		public const string LastTimeLogSortOrder = "LastTimeLogSortOrder";
		public const string LastTimeLogSort = "LastTimeLogSort";
	}

	public class SettingDefaults
	{
		/// <summary>
		/// Row i holds the key in [i,0] and its default in [i,1]. The static initializer runs once,
		/// so both location defaults are the folder of the running assembly. Values such as "1000",
		/// "0" and "false" are kept as text.
		/// </summary>
		public static string[,] Values =
			{
				{SettingKeys.StartInvoiceNumber,                "1000"},
				{SettingKeys.NextInvoiceNumber,                "1000"},
				{SettingKeys.InvoiceLocation,                   Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)},
				{SettingKeys.InvoiceFolder,                     "Invoices"},
				{SettingKeys.LastInvoiceFilter,                 "All"},
				{SettingKeys.LastInvoiceSortOrder,              "0"},
				{SettingKeys.LastInvoiceSort,                   "0"},
				{SettingKeys.CompanyName,                       ""},
				{SettingKeys.CompanyAddress,                    ""},
				{SettingKeys.TaskRateOverWriteClientRate,       "false"},
				{SettingKeys.DatabaseCreated,                   ""},
				{SettingKeys.DatabaseLocation,                  Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)},
				{SettingKeys.LastExpenseFilter,					"0"},
				{SettingKeys.LastExpenseSortOrder,				"0"},
				{SettingKeys.LastExpenseSort,					"0"},
				{SettingKeys.LastMileageFilter,					"0"},
				{SettingKeys.LastMileageSortOrder,				"0"},
				{SettingKeys.LastMileageSort,					"0"},
				{SettingKeys.LastTimeLogFilter,					"0"},
				{SettingKeys.LastTimeLogSortOrder,				"0"},
				{SettingKeys.LastTimeLogSort,					"0"},

			};
	}

    /// <summary>
    /// A performance timer.
    /// </summary>
    class PerfTimer
    {
		[DllImport("coredll.dll")]
		static extern int QueryPerformanceCounter(ref long perfCounter);
		[DllImport("coredll.dll")]
		static extern int QueryPerformanceFrequency(ref long frequency);

        static long m_frequency;
        long m_start;

        /// <summary>
        /// Get the performance timer resolution.
        /// </summary>
        static PerfTimer()
        {
            // The frequency is in counts per second. A zero return throws here, and because this
            // is a static constructor, it surfaces as a TypeInitializationException on first use
            // of PerfTimer.
            if (QueryPerformanceFrequency(ref m_frequency) == 0)
                throw new ApplicationException();

            // From here on m_frequency holds counts per millisecond: 3,686,400 per second becomes
            // 3,686.
            m_frequency /= 1000;  // we need millisecond units. convert.
        }

        /// <summary>
        /// Start recording elapsed time. Calling Start() will reset any previous
        /// measurement.
        /// </summary>
        public void Start()
        {
            // Overwrites m_start, so calling Start again discards the earlier starting point.
            if (QueryPerformanceCounter(ref m_start) == 0)
                throw new ApplicationException();
        }

        /// <summary>
        /// Stop the timer and return the time elapsed since Start().
        /// </summary>
        /// <returns>Time in milliseconds between the calls to Start() and Stop().</returns>
        public long Stop()
        {
            long end = 0;
            if (QueryPerformanceCounter(ref end) == 0)
                throw new ApplicationException();

            // Integer division truncates: 7,500 counts at 3,686 per ms gives 2 ms. m_start is not
            // reset, so repeated Stop calls all measure from the same Start.
            return (end - m_start) / m_frequency;
        }
    }

}
