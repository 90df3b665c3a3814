/*
 * Keeps license state in the Windows registry, trying a key under ClassesRoot first and falling
 * back to the same key under CurrentUser when that fails. The three subkey methods first run
 * MigrateRegistryFrom1_9_To2_0. License checks pass parallel name and value arrays, built from
 * userId, an encoded ProductId and the machine signature, to GetRegistryValue, then decrypt the
 * answer into a boolean or a file time. Raw state bytes live in the default value of a per-product
 * key, which also has a legacy name. The properties read and write bits of StateFlags after
 * GetInfoValueInternal runs.
 */
using System;
using Microsoft.Win32;

namespace Licensing
{
	internal partial class QuotaTracker
	{
		/// <summary>
		/// Returns true as soon as either location opens; a null result or an exception at
		/// ClassesRoot falls through to CurrentUser, and false means neither opened.
		/// </summary>
		internal bool RegistryKeyExists() {
			// Run this before any registry access
			MigrateRegistryFrom1_9_To2_0();
			RegistryKey rk;
			try
			{
				// Open from ClassesRoot, cause setup as administrator
				rk = Registry.ClassesRoot.OpenSubKey(StringResources.GetString(196176) + SubKeyName);
				if (rk != null)
				{
					rk.Close();
					return true;
				}
			}
			catch {}
			// Open from CurrentUser, cause setup as normal user
			try
			{
				rk = Registry.CurrentUser.OpenSubKey(StringResources.GetString(196189) + SubKeyName);
				if (rk != null)
				{
					rk.Close();
					return true;
				}
			}
			catch {}

			return false;
		}
		/// <summary>
		/// CreateSubKey also opens a key that already exists, so an existing key returns true;
		/// CurrentUser is tried only when ClassesRoot throws or returns null, for example without
		/// write rights there.
		/// </summary>
		internal bool CreateRegistryKeys() {
			// Run this before any registry access
			MigrateRegistryFrom1_9_To2_0();
			RegistryKey rk;
			try
			{
				// Create in ClassesRoot, cause setup as administrator
				rk = Registry.ClassesRoot.CreateSubKey(StringResources.GetString(196176) + SubKeyName);
				if (rk != null)
				{
					rk.Close();
					return true;
				}
			}
			catch {}
			// Create in CurrentUser, cause setup as normal user
			try
			{
				rk = Registry.CurrentUser.CreateSubKey(StringResources.GetString(196189) + SubKeyName);
				if (rk != null)
				{
					rk.Close();
					return true;
				}
			}
			catch {}

			return false;
		}
		/// <summary>
		/// Attempts both locations whatever the first outcome is.
		/// </summary>
		public bool DeleteRegistryKeys()
		{
			// Run this before any registry access
			MigrateRegistryFrom1_9_To2_0();
			bool b1 = false, b2 = false; 
			try
			{
				// Passing false means a missing subkey does not throw, so an absent key counts as
				// deleted.
				Registry.ClassesRoot.DeleteSubKey(StringResources.GetString(196176) + SubKeyName, false);
				b1 = true;
			}
			catch {}

			try
			{
				Registry.CurrentUser.DeleteSubKey(StringResources.GetString(196189) + SubKeyName, false);
				b2 = true;
			}
			catch { }

			// The result is true when at least one of the two deletes did not throw.
			if (!b1)
				return b2;
			
				return true;
		}
		/// <summary>
		/// Returns null when the license is valid and otherwise an exception describing why; errors
		/// raised inside are returned rather than thrown.
		/// </summary>
		public Exception ValidateLicense() {
			Exception ex = null;

			try
			{
				string[] p = new string[] { StringResources.GetString(195189) };
				string[] v = new string[] { userId };

				string result = GetRegistryValue(StringResources.GetString(196236), p, v);
				// An empty answer and one equal to resource 196300 both map to the same generic
				// message; only an exact match with resource 118262 counts as valid, and any other
				// text becomes the exception message.
				if (NameEscaper.IsNullOrEmpty(result))
				{
					ex = new Exception (StringResources.GetString(196273));
				}
				else if (result == StringResources.GetString(196300))
				{
					ex = new Exception (StringResources.GetString(196273));
				}
				else if (result == StringResources.GetString(118262))
				{
					ex = null;
				}
				else
				{
					ex = new Exception (result);
				}
				
			}
			catch (Exception x)
			{
				ex = x;
			}

			return ex;
		}
		/// <summary>
		/// Any failure, including an empty or undecryptable answer or text that bool.Parse rejects,
		/// yields false rather than an exception.
		/// </summary>
		public bool ActivateOnline() {
			try
			{
				string[] p = new string[] { StringResources.GetString(195131), StringResources.GetString(195154), StringResources.GetString(195189) };
				string[] v = new string[] { EncodeKeyName(ProductId), Convert.ToBase64String(GetMachineSignature()), userId };

				string val = GetRegistryValue(StringResources.GetString(196311), p, v);
				if (! NameEscaper.IsNullOrEmpty(val))	// If not null
				{
					val = Decrypt(val);
					if (! NameEscaper.IsNullOrEmpty(val))		// If not null
					{
						// bool.Parse accepts True or False in any case, with surrounding
						// whitespace; other text throws FormatException, which the catch turns
						// into false.
						return bool.Parse(val);
					}
				}
			}
			catch {}

			return false;
		}
		/// <summary>
		/// Same request and parsing as ActivateOnline, differing only in the value name passed to
		/// GetRegistryValue.
		/// </summary>
		public bool ValidateOnline() {
			try
			{
				string[] p = new string[] { StringResources.GetString(195131), StringResources.GetString(195154), StringResources.GetString(195189) };
				string[] v = new string[] { EncodeKeyName(ProductId), Convert.ToBase64String(GetMachineSignature()), userId };

				string val = GetRegistryValue(StringResources.GetString(196338), p, v);
				if (! NameEscaper.IsNullOrEmpty(val))	// If not null
				{
					val = Decrypt(val);
					if (! NameEscaper.IsNullOrEmpty(val))		// If not null
					{
						return bool.Parse(val);
					}
				}
			}
			catch {}

			return false;
		}
		/// <summary>
		/// Succeeds only when the stored, decrypted value parses as a Windows file time within four
		/// hours either side of the local clock.
		/// </summary>
		private bool CheckTimestamp() {
			try
			{
				string[] p = new string[] { StringResources.GetString(195189) };
				string[] v = new string[] { userId };

				string result = GetRegistryValue(StringResources.GetString(196367), p, v);
				if (! NameEscaper.IsNullOrEmpty(result))
				{
					result = Decrypt(result); // Decryption
					if (! NameEscaper.IsNullOrEmpty(result))
					{
						long tmp = long.Parse(result);
						// FromFileTime converts the 100-nanosecond count since 1601 UTC into local
						// time, matching DateTime.Now below.
						DateTime savedDate = DateTime.FromFileTime(tmp);
						
						// Saved 10:00 with now 13:30 gives -3.5 hours and is accepted; with now
						// 14:30 it gives -4.5 hours and is rejected. A saved time in the future is
						// judged the same way.
						TimeSpan ts = savedDate - DateTime.Now; 
						// The saved time must lie within four hours of the current time.
						if (Math.Abs( ts.TotalHours) <= 4.0)
							return true;
					}
				}
			}
			catch (Exception ex)
			{
				// Parse or decrypt failures are recorded in Errors instead of propagating, and the
				// method then reports false.
				Errors[ShapeFlags.Pinned] = ex;
			}

			return false;
		}
		public string UserId {
			get
			{
				return userId;
			}
			// Setting null stores an empty string, so a null set through this property never
			// reaches the request arrays.
			set
			{
				userId = value;
				if (userId == null)
					userId = string.Empty;
			}
		}
		/// <summary>
		/// Reads the unnamed default value; the as cast yields null when the value is missing or
		/// not binary, and null is also returned when neither location opens.
		/// </summary>
		protected internal virtual byte[] ReadStateBytes() {
			using (RegistryKey regKey = OpenStateKey(false))
			{
				if (regKey != null)
				{
					object objRes = regKey.GetValue(null);
					return objRes as byte[];
				}
			}
			return null;
		}
		/// <summary>
		/// SetValue with a byte array stores binary data; if no key could be opened or created, the
		/// write is skipped without error.
		/// </summary>
		protected internal virtual void WriteStateBytes(byte[] value) {
			using (RegistryKey regKey = OpenStateKey(true))
			{
				if (regKey != null)
					regKey.SetValue(null, value);
			}
		}
		/// <summary>
		/// The path is a prefix, then ProductId plus suffix 196394 escaped, then a trailing
		/// segment. With create true the key is opened or created writable; with false it is opened
		/// read-only. CurrentUser is tried only when ClassesRoot returns null or throws, so callers
		/// can still get null.
		/// </summary>
		private RegistryKey OpenStateKey(bool create) {
			string productName = NameEscaper.Escape(ProductId + StringResources.GetString(196394));
			RegistryKey rk = null;
			try
			{
				if (create)
					// Create in ClassesRoot, cause setup as administrator
					rk = Registry.ClassesRoot.CreateSubKey(StringResources.GetString(196176) + productName + StringResources.GetString(195845));
				else
					// Open from ClassesRoot, cause setup as administrator
					rk = Registry.ClassesRoot.OpenSubKey(StringResources.GetString(196176) + productName + StringResources.GetString(195845), false);
			}
			catch {}
			if (rk == null)
			{
				try
				{
					if (create)
						// Create in CurrentUser, cause setup as normal user
						rk = Registry.CurrentUser.CreateSubKey(StringResources.GetString(196189) + productName + StringResources.GetString(195845));
					else
						// Open from CurrentUser, cause setup as normal user
						rk = Registry.CurrentUser.OpenSubKey(StringResources.GetString(196189) + productName + StringResources.GetString(195845), false);
				}
				catch {}
			}
			return rk;
		}
		/// <summary>
		/// Loads the settings values.
		/// </summary>
		protected internal virtual byte[] ReadStateBytesLegacy() {
			// The finally block disposes the key on both return paths, the same effect as the
			// using block in ReadStateBytes.
			RegistryKey key = OpenStateKeyLegacy(false);
			try
			{
		        if (key != null)
				{
					object val = key.GetValue(null);
					return val as byte[];
				}
			}
			finally
			{
				if (key != null)
				{
					key.Dispose();
				}
			}
			return null;
		}
		/// <summary>
		/// Saves the settings values.
		/// </summary>
		protected internal virtual void WriteStateBytesLegacy(byte[] value) {
			using (RegistryKey key = OpenStateKeyLegacy(true))
			{            
				if (key != null)
					key.SetValue(null, value);
			}
		}
		/// <summary>
		/// Same lookup as OpenStateKey, but the escaped name is ProductId alone, so legacy data
		/// sits under a different key from the current state.
		/// </summary>
		private RegistryKey OpenStateKeyLegacy(bool create) {
			string productName = NameEscaper.Escape(ProductId);
			RegistryKey key = null;
	        try
			{
				if (create)
					key = Registry.ClassesRoot.CreateSubKey(StringResources.GetString(196176) + productName + StringResources.GetString(195845));
				else
					// Open from ClassesRoot, cause settup to be administrator
					key = Registry.ClassesRoot.OpenSubKey(StringResources.GetString(196176) + productName + StringResources.GetString(195845), false);
			}
			catch {}
			if (key == null)
			{
				try
				{
					if (create)
						key = Registry.CurrentUser.CreateSubKey(StringResources.GetString(196189) + productName + StringResources.GetString(195845));
					else
						// Open from CurrentUser, cause setup as normal user
						key = Registry.CurrentUser.OpenSubKey(StringResources.GetString(196189) + productName + StringResources.GetString(195845), false);
				}
				catch {}
			}
	        return key;
		}
		   
		public string LicenseKey {
			get 
			{
				// The getter calls GetInfoValueInternal before returning LicenseKeyText.
				bool initialised = GetInfoValueInternal();

				return LicenseKeyText;
			}
			set 
			{
				// Setting before initialization throws InvalidOperationException.
				if (!Initialized)
					throw new InvalidOperationException (StringResources.GetString(194473));
				
				LicenseKeyText = value;

				// A non-empty key sets the LicenseKey flag; null or an empty string is stored and
				// clears the flag, so HasLicenseKey follows the flag rather than the text.
				if (LicenseKeyText != null)
				{
					if (LicenseKeyText.Length > 0)
					{
						StateFlags |= RenderFlags.LicenseKey;
						return;
					}
				}
				StateFlags &= ~RenderFlags.LicenseKey;
			}
		}
		public bool HasLicenseKey {
			get
			{
				GetInfoValueInternal();

				return (StateFlags & RenderFlags.LicenseKey) != 0;
			}
		}
		public bool AllowRollover {
			get {
				bool initialised = GetInfoValueInternal();

				return ((StateFlags & RenderFlags.AllowRollover) != 0);
			}
			set {
				// Like LicenseKey, the setter needs Initialized; true sets and false clears the
				// AllowRollover bit without touching other flags.
				if (!Initialized)
					throw new InvalidOperationException (StringResources.GetString(194473));

				if (value)
					StateFlags |= RenderFlags.AllowRollover;
				else StateFlags &= ~RenderFlags.AllowRollover;
			}
		}
		public bool TimestampValid {
			get {
				// Reports the stored CheckTimestamp bit only and does not run CheckTimestamp, so
				// the bit changes through this setter or other code that writes StateFlags.
				GetInfoValueInternal();
				return (StateFlags & RenderFlags.CheckTimestamp) != 0;
			}
			set {
				if (!Initialized)
					throw new InvalidOperationException (StringResources.GetString(194473));
				if (value)
					StateFlags |= RenderFlags.CheckTimestamp;
				else StateFlags &= ~RenderFlags.CheckTimestamp;
			}
		}
	}
}
