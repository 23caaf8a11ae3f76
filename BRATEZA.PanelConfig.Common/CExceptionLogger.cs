/*
 * Writes exceptions and information messages as lines of a CSV file through a single static
 * instance. InitObject must run first; until then, and after Dispose, the static Write methods do
 * nothing. Each entry is assembled in m_sValueToWriteToFile by NewString, AddText and AddDeLimiter
 * inside FormString. OutputToFile then creates the file with its header on first use, appends the
 * line, flushes and empties the buffer. Dispose closes the file and drops the instance, while
 * FinalDispose only drops the reference.
 */
namespace BRATEZA.PanelConfig.Common
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;

    public class CExceptionLogger
    {

		protected CExceptionLogger(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			m_oBasicHelperClass = new CBasicHelperClass();
			m_sValueToWriteToFile = "";
			m_bFileCreated = false;

			// The installation path is concatenated directly, so it needs a trailing separator;
			// the timestamp in the name gives each session its own file.
			m_sFileName = m_oEnv.m_sInstallationPath + "Exceptions " + System.DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv";
		}

		protected void NewString()
		{
			m_sValueToWriteToFile = System.DateTime.Now.ToString(m_oBasicHelperClass.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration));
		}

		protected void AddText(string sText)
		{
			string sNewText = m_oBasicHelperClass.SafeTrim(sText);

			// Commas would split the CSV column, so "a,b" is written as "a:b".
			sNewText = sNewText.Replace(',', ':');

			m_sValueToWriteToFile += sNewText;
		}


		protected void AddDeLimiter()
		{
			m_sValueToWriteToFile += ",";
		}

		protected void OutputToFile()
		{
			// If opening the file fails, the flag stays false and the next entry tries to create
			// the file again; the current entry is dropped.
			if (!m_bFileCreated)//Create a new one.
			{
				try
				{
					m_oWriter = new StreamWriter(m_sFileName);

					m_oWriter.WriteLine("Date/Time,Type,From,Exception/Info Generated,Additional Info,Stack Trace");
					m_oWriter.Flush();

					m_bFileCreated = true;
				}
				catch (System.Exception)
				{
					m_bFileCreated = false;
					m_oWriter = null;
				}
			}

			if (m_oWriter != null && m_sValueToWriteToFile != null && m_sValueToWriteToFile != "")
			{
				m_oWriter.WriteLine(m_sValueToWriteToFile);
				// Flushing after each line keeps earlier entries on disk if the process ends
				// without Dispose.
				m_oWriter.Flush();
			}

			m_sValueToWriteToFile = "";
		}


		protected void CloseFile()
		{
			if (m_oWriter != null)
			{
				m_oWriter.Close();
				m_oWriter = null;
			}
		}

		/// <summary>
		/// Produces six columns matching the header: time, type, source, message, additional info
		/// and stack trace. The stack trace column is empty unless bStackTrace is set and an
		/// exception is given. Errors are swallowed so logging never throws to the caller.
		/// </summary>
		protected void FormString(string sType, string sFrom, Exception oGeneratedException, string sAdditionalInfo, bool bStackTrace)
		{

				try
				{
					NewString();
					AddDeLimiter();

					AddText(sType);
					AddDeLimiter();

					AddText(sFrom);
					AddDeLimiter();

					if (oGeneratedException != null)
					{
						AddText(oGeneratedException.Message);
					}
					else
					{
						AddText("");
					}
					AddDeLimiter();

					AddText(sAdditionalInfo);
					AddDeLimiter();

					if(bStackTrace)
					{
						if (oGeneratedException != null)
						{
							AddText(oGeneratedException.StackTrace);
						}
						else
						{
							AddText("");
						}
					}
					else
					{
						AddText("");
					}


					OutputToFile();
				}
				catch (System.Exception)
				{
				}
		}

		/// <summary>
		/// Information lines put "--" in the stack trace column.
		/// </summary>
		protected void FormString(string sType, string sFrom, string sInfo, string sAdditionalInfo)
		{

			try
			{
				NewString();
				AddDeLimiter();

				AddText(sType);
				AddDeLimiter();

				AddText(sFrom);
				AddDeLimiter();

				if (sInfo != null)
				{
					AddText(sInfo);
				}
				else
				{
					AddText("");
				}
				AddDeLimiter();

				AddText(sAdditionalInfo);
				AddDeLimiter();

				AddText("--");

				OutputToFile();
			}
			catch (System.Exception)
			{
			}
		}


		/// <summary>
		/// Only the first call creates the logger; later calls ignore oEnv and return the existing
		/// instance.
		/// </summary>
		public static CExceptionLogger InitObject(CEnvironmentClass oEnv)
		{
			if (m_oSelfPointer == null)
			{
				m_oSelfPointer = new CExceptionLogger(oEnv);
			}

			return m_oSelfPointer;
		}

		public static void Dispose()
		{
			if (m_oSelfPointer != null)
			{
				m_oSelfPointer.CloseFile();

				m_oSelfPointer = null;
			}
		}

		public static void WriteException(string sFrom, Exception oGeneratedException, string sAdditionalInfo, bool bStackTrace)
		{
			if (m_oSelfPointer != null)
			{
				m_oSelfPointer.FormString("Excepetion", sFrom, oGeneratedException, sAdditionalInfo, bStackTrace);
			}
		}


		public static void WriteException(string sFrom, Exception oGeneratedException, bool bStackTrace)
		{
			if (m_oSelfPointer != null)
			{
				m_oSelfPointer.FormString("Excepetion", sFrom, oGeneratedException, "", bStackTrace);
			}
		}

		public static void WriteInfo(string sFrom, string sInformation)
		{
			if (m_oSelfPointer != null)
			{
				m_oSelfPointer.FormString("Information", sFrom, sInformation, "--");
			}
		}

        static internal void FinalDispose()
        {
            m_oSelfPointer = null;
        }

        private string m_sFileName;
        private bool m_bFileCreated;
        private string m_sValueToWriteToFile;
        private CBasicHelperClass m_oBasicHelperClass;
        private StreamWriter m_oWriter;
        private CEnvironmentClass m_oEnv;
		protected static CExceptionLogger m_oSelfPointer = null;

    }
}
