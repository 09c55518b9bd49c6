using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace mTimeLog
{
	/// <summary>
	/// Program settings, kept in the plain XML file mTimeLog.settings.xml beside the program. Keys
	/// missing from the file take their value from the defaults given to the constructor, and
	/// every SetValue writes the whole file again, so values survive a restart.
	/// </summary>
	public class Settings
	{
		#region Fields

		private Hashtable m_values = new Hashtable();
		private string m_fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mTimeLog.settings.xml");

		#endregion Fields

		/// <summary>
		/// Loads the defaults ({key, default} rows), then the values stored in the settings file.
		/// </summary>
		public Settings(string[,] defaults)
		{
			for (int i = 0; i < defaults.GetLength(0); i++)
				m_values[defaults[i, 0]] = defaults[i, 1];

			if (File.Exists(m_fileName))
			{
				XmlDocument doc = new XmlDocument();
				doc.PreserveWhitespace = true;
				doc.Load(m_fileName);
				foreach (XmlElement setting in doc.DocumentElement.GetElementsByTagName("setting"))
					m_values[setting.GetAttribute("key")] = setting.InnerText;
			}
		}

		#region Public Methods

		public string GetString(string key)
		{
			return (string)m_values[key];
		}

		public int GetInt(string key)
		{
			return Convert.ToInt32(m_values[key]);
		}

		public void SetValue(string key, int value)
		{
			SetValue(key, value.ToString());
		}

		public void SetValue(string key, string value)
		{
			lock (m_values)
			{
				m_values[key] = value;

				XmlWriterSettings format = new XmlWriterSettings();
				format.Indent = true;
				format.NewLineHandling = NewLineHandling.Entitize;
				using (XmlWriter writer = XmlWriter.Create(m_fileName, format))
				{
					writer.WriteStartElement("settings");
					foreach (DictionaryEntry entry in m_values)
					{
						writer.WriteStartElement("setting");
						writer.WriteAttributeString("key", (string)entry.Key);
						writer.WriteString((string)entry.Value);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
			}
		}

		#endregion Public Methods
	}
}
