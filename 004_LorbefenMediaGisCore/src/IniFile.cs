/*
 * Keeps an INI-style file in memory as an ordered list of named sections, each holding its raw
 * key=value lines, and saves it back on request. The constructor loads the file if it exists;
 * reads and writes then act only on memory until UpdateFile rewrites the whole file. Numbers are
 * written and parsed with a culture using '.' as decimal separator and no group separator, so
 * stored values do not depend on the machine's locale.
 */
using System;
using System.IO;
using System.Globalization;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Holds one section's lines in file order; lookups by key rely on the list's name=value
	/// handling.
	/// </summary>
	public class IniFileSection
	{
		private string _sectionName;
		private StringList _values = new StringList();

		public StringList Values
		{
			get { return _values; }
		}

		public IniFileSection(string sectionName)
		{
			_sectionName = sectionName;
		}

		public string SectionName
		{
			get {return _sectionName;}
		}
		
		public StringList Items
		{
			get {return _values;}
		}
		
		public void Add(string value)
		{
			_values.Add(value);
		}
		
		/// <summary>
		/// Replaces the value of an existing key, otherwise appends a new key=value line at the
		/// end.
		/// </summary>
		public void WriteString(string key, string value)
		{
			int pos = _values.IndexOfName(key);
			if (pos < 0)
				_values.Add(key + "=" + value);
			else
				_values.SetValue(key, value);
		}
		
		public string ReadString(string key, string defValue)
		{
			int pos = _values.IndexOfName(key);
			if (pos >= 0)
				return _values.GetValue(key);
			return defValue;
		}
	}

	public class IniFile
	{
		private string _fileName;
		private StringList _sections = new StringList(true);
		private CultureInfo _cultureInfo;
	
		
		public IniFile(string fileName)
		{
			_fileName = fileName;
			if (File.Exists(_fileName))
			{
				FileStream fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
				LoadFromStream(fs);
				fs.Close();
			}
			// A CultureInfo created through its constructor is writable, which is what allows its
			// separators to be changed below.
			_cultureInfo = new CultureInfo(string.Empty);
			NumberFormatInfo numberFormatInfo = _cultureInfo.NumberFormat;
			numberFormatInfo.NumberDecimalSeparator = ".";
			numberFormatInfo.NumberGroupSeparator = string.Empty;
		}
		
		public void LoadFromStream(Stream stream)
		{
			StreamReader sr = new StreamReader(stream);
			string rec;
			IniFileSection section = null;
			while((rec = sr.ReadLine()) != null)
			{
				// Lines are trimmed; one starting with '[' opens a new section named by dropping
				// its first and last characters, e.g. '[Main]' gives 'Main'. Lines before the
				// first header are discarded, and all others, blank ones included, become items of
				// the current section.
				rec = rec.Trim();
				if (rec.StartsWith("[")) 
				{
					string secName = rec.Substring(1, rec.Length - 2);
					section = new IniFileSection(secName);
					_sections.Add(secName, string.Empty, section);
				} 
				else 
					if (section != null) 
						section.Add(rec);
			}
		}
		
		public void SaveToStream(Stream stream)
		{
			StreamWriter sw = new StreamWriter(stream);
			for (int i = 0; i < _sections.Count; i++)
			{
				IniFileSection section = (IniFileSection)_sections.GetObject(i);
				sw.WriteLine(string.Format("[{0}]", section.SectionName));
				StringList list = section.Items;
				for (int j = 0; j < list.Count; j++)
					sw.WriteLine(list[j]);
			}
			sw.Flush();
		}
		
		public void UpdateFile()	
		{
			// FileMode.Create truncates an existing file, so the saved content fully replaces it.
			FileStream fs = new FileStream(_fileName, FileMode.Create);
			SaveToStream(fs);
			fs.Close();
		}
		
		public void EraseSection(string section)
		{
			int sectionIndex = _sections.IndexOfName(section);
			if (sectionIndex >= 0)
				_sections.RemoveAt(sectionIndex);
		}

		
		public void ReadSectionValues(string section, StringList list)
		{
			int sectionIndex = _sections.IndexOfName(section);
			if (sectionIndex < 0)
				return;
			IniFileSection inifileSection = (IniFileSection)_sections.GetObject(sectionIndex);
			list.CopyFrom(inifileSection.Items);
		}
		
		public string ReadString(string section, string key, string defValue)
		{
			// A missing section is created holding the default, so a later UpdateFile writes that
			// default to disk; a missing key in an existing section just returns the default
			// without storing it.
			IniFileSection inifileSection = (IniFileSection)_sections.GetObject(section);
			if (inifileSection == null)
			{
				inifileSection = new IniFileSection(section);
				inifileSection.WriteString(key, defValue);
				_sections.Add(section, string.Empty, inifileSection); 
				return defValue;
			}
			return inifileSection.ReadString(key, defValue);
		}

		public bool KeyExists(string section, string key)
		{
			IniFileSection inifileSection = (IniFileSection)_sections.GetObject(section);
			if (inifileSection == null)
			{
				return false;
			}
			return (inifileSection.Values.IndexOfName(key) >= 0);
		}

		public void WriteString(string section, string key, string value)
		{
			IniFileSection inifileSection = (IniFileSection)_sections.GetObject(section);
			if (inifileSection == null)
			{
				inifileSection = new IniFileSection(section);
				_sections.Add(section, string.Empty, inifileSection); 
			}
			inifileSection.WriteString(key, value);
		}


		public void WriteInt(string section, string key, int value)
		{
			// N0 with this culture writes digits with no grouping, e.g. 12345 becomes '12345'.
			WriteString(section, key, value.ToString("N0", _cultureInfo.NumberFormat));
		}

		public int ReadInt(string section, string key, int defValue)
		{
			// The parse styles allow a trailing sign, an exponent and a decimal point, so text
			// such as '1e3' or '12.0' is accepted when it denotes a whole number.
			return int.Parse(ReadString(section, key, defValue.ToString()), 
				NumberStyles.AllowLeadingWhite | 
				NumberStyles.AllowTrailingWhite | 
				NumberStyles.AllowLeadingSign | 
				NumberStyles.AllowTrailingSign | 
				NumberStyles.AllowDecimalPoint | 
				NumberStyles.AllowThousands | 
				NumberStyles.AllowExponent, 
				_cultureInfo.NumberFormat
				);
		}

		public double ReadFloat(string section, string key, double defValue)
		{
			return double.Parse(ReadString(section, key, defValue.ToString(_cultureInfo.NumberFormat)),
				NumberStyles.AllowLeadingWhite | 
				NumberStyles.AllowTrailingWhite |
				NumberStyles.AllowLeadingSign |
				NumberStyles.AllowTrailingSign |
				NumberStyles.AllowDecimalPoint |
				NumberStyles.AllowThousands |
				NumberStyles.AllowExponent, 
				_cultureInfo.NumberFormat);
		}

		public void WriteFloat(string section, string key, double value)
		{
			// The R format writes enough digits for ReadFloat to parse back the same double.
			WriteString(section, key, value.ToString("R", _cultureInfo.NumberFormat));
		}
		
		public bool ReadBoolean(string section, string key, bool defValue)
		{
			// Booleans are stored as 1 or 0; any nonzero integer reads back as true.
			int i = int.Parse(ReadString(section, key, defValue ? "1" : "0"));
			return (i != 0);
		}

		public void WriteBoolean(string section, string key, bool value)
		{
			WriteString(section, key, value ? "1" : "0");
		}
	}
}
