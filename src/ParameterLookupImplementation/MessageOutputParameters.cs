using System;
using System.Text;

namespace ParameterLookupImplementation
{
	/// <summary>
	/// Class to parse a message string into the single parts using the MessageOutput string format.
	/// </summary>
	public class MessageOutputParameters
	{
		/// <summary>
		/// The array with the messages.
		/// The array has the size 6, where [0] is an empty dummy value.
		/// The elements from [1] to [5] are of the type <c>int</c>, <c>decimal</c>, <c>double</c>, or <c>string</c>, or empty (<c>null</c>).
		/// </summary>
		private readonly object[] messageElements;

		/// <summary>
		/// The severity can be sevInformation, sevWarning, sevCommandFatal, or sevAppFatal.
		/// </summary>
		private Melvemex.Shared.General.LanguageSystem.EnumSeverity severity;

		/// <summary>
		/// The error code.
		/// </summary>
		private int errorCode;

		/// <summary>
		/// Program internal text, like a function or file name.
		/// </summary>
		private string internalText;

		/// <summary>
		/// The default constructor.
		/// </summary>
		public MessageOutputParameters()
		{
			// The runtime support is initialized before any field is touched, because Reset and
			// the logging methods depend on the encoded string table.
			RuntimeSupport.Initializer.Initialize();

			// The array has six slots so that elements can be indexed 1 to 5; slot 0 is never
			// used.
			this.messageElements = new object[6];
			this.Reset();
		}

		/// <summary>
		/// Constructor from message values.
		/// </summary>
		/// <param name="messageId">The error code to set.</param>
		/// <param name="sev">The severity to set.</param>
		/// <param name="s1">The message element 1 to set.</param>
		/// <param name="s2">The message element 2 to set.</param>
		/// <param name="s3">The message element 3 to set.</param>
		/// <param name="s4">The message element 4 to set.</param>
		/// <param name="s5">The message element 5 to set.</param>
		public MessageOutputParameters(int messageId, Melvemex.Shared.General.LanguageSystem.EnumSeverity sev, object s1, object s2, object s3,
			object s4, object s5)
		{
			RuntimeSupport.Initializer.Initialize();

			this.messageElements = new object[6];
			// Reset runs first so that the internal text starts as an empty string rather than
			// null.
			this.Reset();

			this.errorCode = messageId;
			this.severity = sev;
			this.messageElements[1] = s1;
			this.messageElements[2] = s2;
			this.messageElements[3] = s3;
			this.messageElements[4] = s4;
			this.messageElements[5] = s5;
		}

		/// <summary>
		/// Create the content string for the log file from the message member variables.
		/// </summary>
		/// <returns>
		/// The created content string.
		/// </returns>
		public string CreateLogContent()
		{
			StringBuilder sbContent = new StringBuilder();

			// Error code.
			if (this.errorCode >= 0)
			{
				sbContent.Append(this.errorCode);
			}
			else
			{
				// This is the same marker that an unsupported or null element gets below.
				sbContent.Append(EncodedStrings.Table.Get(8238));
			}
			// Field Separator.
			sbContent.Append('\u001f');

			switch (this.severity)
			{
			case Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevInformation:
				sbContent.Append(EncodedStrings.Table.Get(8250));
				break;
			case Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevWarning:
				sbContent.Append(EncodedStrings.Table.Get(8256));
				break;
			case Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevCommandFatal:
				sbContent.Append(EncodedStrings.Table.Get(8262));
				break;
			case Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevAppFatal:
				sbContent.Append(EncodedStrings.Table.Get(8268));
				break;
			default:
				sbContent.Append(EncodedStrings.Table.Get(8274));
				break;
			}

			// Field Separator.
			sbContent.Append('\u001f');

			// Elements 1 to 5.
			for (int i = 1; i <= 5; ++i)
			{
				// System.Int32 is the same type as int, so that test repeats the first one. short
				// and long values are written with the same tag as int, but ParseLogContent reads
				// them back with int.TryParse, which gives an int, or null when a long is out of
				// the int range.
				if ((this.messageElements[i] is int
					|| (this.messageElements[i] is short)
					|| (this.messageElements[i] is System.Int32)
					|| (this.messageElements[i] is System.Int64)))
				{
					sbContent.Append(EncodedStrings.Table.Get(8322) + this.messageElements[i].ToString() + EncodedStrings.Table.Get(8232));
				}
				else if (this.messageElements[i] is string)
				{
					if (String.IsNullOrEmpty(this.messageElements[i].ToString()))
					{
						sbContent.Append(EncodedStrings.Table.Get(8348));
					}
					else
					{
						sbContent.Append(EncodedStrings.Table.Get(8362) + this.messageElements[i].ToString() + EncodedStrings.Table.Get(8232));
					}
				}
				else if ((this.messageElements[i] is double)
					|| (this.messageElements[i] is System.Single))
				{
					sbContent.Append(EncodedStrings.Table.Get(8404) + this.messageElements[i].ToString() + EncodedStrings.Table.Get(8232));
				}
				else if (this.messageElements[i] is decimal)
				{
					sbContent.Append(EncodedStrings.Table.Get(8432) + this.messageElements[i].ToString() + EncodedStrings.Table.Get(8232));
				}
				else
				{
					sbContent.Append(EncodedStrings.Table.Get(8238));
				}

				// Field Separator.
				sbContent.Append('\u001f');
			}

			sbContent.Append(EncodedStrings.Table.Get(20364) + this.internalText + EncodedStrings.Table.Get(8232));

			return sbContent.ToString();
		}

		/// <summary>
		/// Get the text from the message values.
		/// </summary>
		/// <param name="message">The reference to the message string created.</param>
		/// <returns>
		/// The success of the operation. <c>false</c>if the member variables don't have valid values.
		/// </returns>
		public bool GetText(ref string message)
		{
			message = string.Empty;

			// Check the error.
			if (this.HasInvalidErrorCode())
			{
				return false;
			}

			MessageFormatter msg = new MessageFormatter();

			return msg.FormatMessage(ref message, this.errorCode, messageElements[1],
				messageElements[2], messageElements[3], messageElements[4], messageElements[5]);
		}

		/// <summary>
		/// Get the text from the message values with other elements.
		/// </summary>
		/// <param name="subSystemName">The name of the sub system.</param>
		/// <param name="message">The reference to the message string created.</param>
		/// <param name="translation">Additional translation data.</param>
		/// <returns>
		/// The success of the operation. <c>false</c>if the member variables don't have valid values.
		/// </returns>
		public bool GetText(string subSystemName, ref string message, ref string translation)
		{
			// translation is not cleared here. It is left as it was when the error code is
			// invalid.
			message = string.Empty;

			// Check the error.
			if (this.HasInvalidErrorCode())
			{
				return false;
			}

			MessageFormatter msg = new MessageFormatter();

			return msg.FormatSubSystemMessage(subSystemName, ref message, this.errorCode, messageElements[1],
				messageElements[2], messageElements[3], messageElements[4], messageElements[5], ref translation);
		}

		/// <summary>
		/// Checks if object has valid error code.
		/// </summary>
		/// <returns><c>true</c> is errorcode is invalid, else <c>false</c>.</returns>
		public bool HasInvalidErrorCode()
		{
			// -1 is the value Reset sets, so a default-constructed object reports an invalid code
			// until a code is set.
			return this.errorCode == -1;
		}

		/// <summary>
		/// Create the message object from the content string of the log entry of the log file.
		/// </summary>
		/// <param name="content">The content of the log file entry.</param>
		/// <returns>
		/// The number of fields.
		/// </returns>
		/// <remarks>
		/// The String encoding for strings uses the leading
		/// <c>"(S,"</c> and the trailing "<c>")</c>. 
		/// </remarks>
		public int ParseLogContent(string content)
		{
			try
			{
				// Fields are split on the unit separator character (U+001F), the same one
				// CreateLogContent writes, so a value that contains this character shifts every
				// later field by one position.
				string[] splitFields = content.Split('\u001f');

				for (int j = 0; j < splitFields.Length; ++j)
				{
					string sField = splitFields[j];

					if (j == 0)
					{
						// The error code.
						this.errorCode = Convert.ToInt32(sField);
					}
					else if (j == 1)
					{
						// The severity.
						switch (sField[0])
						{
						case 'U':
							this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevUnknown;
							break;
						case 'I':
							this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevInformation;
							break;
						case 'W':
							this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevWarning;
							break;
						case 'C':
							this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevCommandFatal;
							break;
						case 'A':
							this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevAppFatal;
							break;
						default:
							this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevUnknown;
							break;
						}
					}
					else if ((j >= 2) && (j <= 6))
					{
						// The text.
						if ((sField.Length <= 4) || (sField[0] != '(') || (sField[sField.Length - 1] != ')'))
						{
							continue;
						}
						sField = sField.Substring(1, sField.Length - 2);
						char type = '~';
						string value = string.Empty;
						if ((sField.Length > 1) && (sField[1] == ','))
						{
							type = sField[0];
							value = sField.Substring(2);
						}

						switch (type)
						{
						case 'I':
							int nInt;
							if (int.TryParse(value, out nInt))
							{
								// Field j (2 to 6) maps to message element j - 1 (1 to 5), because
								// fields 0 and 1 hold the error code and the severity.
								this.messageElements[j - 1] = nInt;
							}
							else
							{
								this.messageElements[j - 1] = null;
							}
							break;
						case 'S':
							// An empty string is written with its own marker, and this turns that
							// content back into an empty string. This only has an effect when the
							// field also passes the length check above.
							if (value == EncodedStrings.Table.Get(8238))
							{
								value = string.Empty;
							}
							this.messageElements[j - 1] = value;
							break;
						case 'D':
							double nFloat;
							if (double.TryParse(value, out nFloat))
							{
								this.messageElements[j - 1] = nFloat;
							}
							else
							{
								this.messageElements[j - 1] = null;
							}
							break;
						case 'C':
							decimal nDecimal;
							if (decimal.TryParse(value, out nDecimal))
							{
								this.messageElements[j - 1] = nDecimal;
							}
							else
							{
								this.messageElements[j - 1] = null;
							}
							break;
						default:
							this.messageElements[j - 1] = null;
							break;
						}
					}
					else if (j == 7)
					{
						// The internal code.
						if (sField.StartsWith(EncodedStrings.Table.Get(20364)) && sField.EndsWith(EncodedStrings.Table.Get(8232)))
						{
							// The 4 and 5 here depend on the prefix being four characters long and
							// the suffix being one character long; they must change if those
							// markers change.
							this.internalText = sField.Substring(4, sField.Length - 5);
						}
						else
						{
							this.internalText = string.Empty;
						}
					}
				}

				// The return value is the number of raw fields, not the number of fields that
				// parsed. A line written by CreateLogContent has 8 fields: code, severity, five
				// elements and the internal text.
				return splitFields.Length;
			}
			catch
			{
				this.Reset();
				return -1;
			}
		}

		/// <summary>
		/// Get one message element.
		/// </summary>
		/// <param name="idx">The index of the message element to get (from 1 to 5).</param>
		/// <param name="s">The reference of the message element.</param>
		/// <returns>
		/// The success of the operation. <c>false</c> for a wrong index.
		/// </returns>
		public bool GetElement(int idx, ref object s)
		{
			if ((idx >= 1) && (idx <= 5))
			{
				s = messageElements[idx];
				return true;
			}

			return false;
		}

		/// <summary>
		/// Gets the error code.
		/// </summary>
		/// <returns>The error code.</returns>
		public int GetErrorCode()
		{
			return this.errorCode;
		}

		/// <summary>
		/// Gets the program internal text, like a function or file name.
		/// </summary>
		/// <returns>The program internal text.</returns>
		public string GetInternalText()
		{
			return this.internalText;
		}

		/// <summary>
		/// Gets the severity.
		/// </summary>
		/// <param name="sev">The reference of the severity.</param>
		/// <returns>
		/// <c>true</c> for a valid severity, else <c>false</c>.
		/// </returns>
		public bool GetSeverity(ref Melvemex.Shared.General.LanguageSystem.EnumSeverity sev)
		{
			sev = this.severity;
			// sevUnknown counts as not valid, but it is still copied to sev.
			return sev != Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevUnknown;
		}

		/// <summary>
		/// Reset all member variables of the object to default values.
		/// </summary>
		public void Reset()
		{
			this.errorCode = -1;
			this.severity = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevUnknown;

			for (int i = 1; i <= 5; ++i)
			{
				this.messageElements[i] = null;
			}

			this.internalText = string.Empty;
		}

		/// <summary>
		/// Checks if the log string is equal with a log entry.
		/// </summary>
		/// <param name="content">The content of the log file entry.</param>
		/// <param name="errorCode">The error code to compare.</param>
		/// <param name="severity">The severity level to compare.</param>
		/// <param name="e1">The message element 1 to compare.</param>
		/// <param name="e2">The message element 2 to compare.</param>
		/// <param name="e3">The message element 3 to compare.</param>
		/// <param name="e4">The message element 4 to compare.</param>
		/// <param name="e5">The message element 5 to compare.</param>
		/// <returns>
		/// <c>true</c> if the content equal with the other parameters, otherwise <c>false</c>.
		/// </returns>
		/// <remarks>
		/// <para>This function doesn't match the internal text (program name).</para>
		/// </remarks>
		public static bool IsLogEntryEqual(ref string content, int errorCode, Melvemex.Shared.General.LanguageSystem.EnumSeverity severity, ref object e1, ref object e2,
			ref object e3, ref object e4, ref object e5)
		{
			// The expected values are written to a log line and then parsed back, so the
			// comparison is made in the form a log round trip gives. The built line is also
			// returned through content, so the caller's content is overwritten, not read.
			MessageOutputParameters m1 = new MessageOutputParameters();
			m1.SetErrorCode(errorCode);
			m1.SetSeverity(severity);
			m1.SetElement(1, e1);
			m1.SetElement(2, e2);
			m1.SetElement(3, e3);
			m1.SetElement(4, e4);
			m1.SetElement(5, e5);
			content = m1.CreateLogContent();

			MessageOutputParameters m2 = new MessageOutputParameters();

			Melvemex.Shared.General.LanguageSystem.EnumSeverity sev2 = Melvemex.Shared.General.LanguageSystem.EnumSeverity.sevUnknown;
			object e1v, e2v, e3v, e4v, e5v;
			e1v = e2v = e3v = e4v = e5v = null;

			m2.ParseLogContent(content);
			m2.GetSeverity(ref sev2);
			m2.GetElement(1, ref e1v);
			m2.GetElement(2, ref e2v);
			m2.GetElement(3, ref e3v);
			m2.GetElement(4, ref e4v);
			m2.GetElement(5, ref e5v);

			// Each element counts as equal when both sides are null, or when both are non-null and
			// Equals is true. Types such as int and decimal are not converted, so a 1m never
			// equals a 1 after parsing.
			if ((m2.GetErrorCode() == errorCode) && (sev2 == severity) && (((e1v == null) && (e1 == null)) || ((e1v != null) && (e1 != null) && e1v.Equals(e1))) && (((e2v == null) && (e2 == null))
					|| ((e2v != null) && (e2 != null) && e2v.Equals(e2))) && (((e3v == null) && (e3 == null)) || ((e3v != null) && (e3 != null) && e3v.Equals(e3))) && (((e4v == null) && (e4 == null)) || ((e4v != null) && (e4 != null) && e4v.Equals(e4))) && (((e5v == null) && (e5 == null)) || ((e5v != null) && (e5 != null) && e5v.Equals(e5))))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Checks if the log string is equal with a log entry including the application name.
		/// </summary>
		/// <param name="content">The content of the log file entry.</param>
		/// <param name="subSystem">The program name to compare.</param>
		/// <param name="severity">The severity level to compare.</param>
		/// <param name="e1">The message element 1 to compare.</param>
		/// <param name="e2">The message element 2 to compare.</param>
		/// <param name="e3">The message element 3 to compare.</param>
		/// <param name="e4">The message element 4 to compare.</param>
		/// <param name="e5">The message element 5 to compare.</param>
		/// <returns>
		/// <c>true</c> if the content equal with the other parameters, otherwise <c>false</c>.
		/// </returns>
		public static bool IsLogEntryEqualForSubSystem(ref string content, string subSystem, Melvemex.Shared.General.LanguageSystem.EnumSeverity severity, ref object e1, ref object e2,
			ref object e3, ref object e4, ref object e5)
		{
			// The subsystem name is turned into an error code, so a mismatch in the name shows up
			// as a mismatch in the error code.
			int errorCode = SubSystemRegistry.Instance.GetErrorCode(subSystem);

			return IsLogEntryEqual(ref content, errorCode, severity, ref e1, ref e2, ref e3, ref e4, ref e5);
		}

		/// <summary>
		/// Sets one message element.
		/// </summary>
		/// <param name="idx">The index of the message element to set (from 1 to 5).</param>
		/// <param name="s">The message element to set.</param>
		public void SetElement(int idx, object s)
		{
			if ((idx >= 1) && (idx <= 5))
			{
				this.messageElements[idx] = s;
			}
		}

		/// <summary>
		/// Sets the error code.
		/// </summary>
		/// <param name="errorCode">The error code to set.</param>
		public void SetErrorCode(int errorCode)
		{
			this.errorCode = errorCode;
		}

		/// <summary>
		/// Sets the program internal text, like a function or file name.
		/// </summary>
		/// <param name="sw">The program internal text.</param>
		public void SetInternalText(string sw)
		{
			this.internalText = sw;
		}

		/// <summary>
		/// Sets the severity level.
		/// </summary>
		/// <param name="sev">The severity level to set.</param>
		public void SetSeverity(Melvemex.Shared.General.LanguageSystem.EnumSeverity sev)
		{
			this.severity = sev;
		}

	}
}
