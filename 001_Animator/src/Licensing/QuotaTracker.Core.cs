using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Licensing
{
    /// <summary>
    /// Core of the licence tracker: the licence file, its rules, and the helpers the other pieces
    /// call. The file is one RecordWriter record of name/value pairs (key, state flags, the five
    /// limits, licence code, e-mail, owner) closed by a hash keyed to this machine; a file whose
    /// hash does not match is kept but blocked, and is never written again. A new tracker
    /// (DrawOperation.Create) starts with the trial terms, TrialDays days from first use counted by
    /// the UsageTracker in the registry, so a deleted file does not restart the trial. A used-up
    /// quota gives the demo status (Grouped). The entered licence code counts only when the
    /// activation answer for it is found in the registry (ActivateOnline); nothing here writes one.
    /// </summary>
    internal partial class QuotaTracker
    {
        internal const short TrialDays = 30;

        private static bool launchRecorded;
        private static bool registryMigrated;

        private readonly string fileName;
        private readonly string ProductId;
        private readonly string SubKeyName;
        internal readonly UsageTracker Bucket;
        internal readonly Dictionary<ShapeFlags, Exception> Errors = new Dictionary<ShapeFlags, Exception>();

        /// <summary>The licence code entered by the user.</summary>
        internal string licenze;
        private string email;
        private string owner;
        private bool blocked;
        private string userId = string.Empty;
        private string LicenseKeyText;
        private RenderFlags StateFlags;
        private bool Initialized;
        private Int16 PrimaryLimitValue = 0x7fff;
        private Int16 SecondaryLimitValue = 0x7fff;
        private Int16 TertiaryLimitValue = 0x7fff;
        private Int16 QuaternaryLimitValue = 0x7fff;
        private Int16 QuinaryLimitValue = 0x7fff;

        public QuotaTracker(DrawOperation operation, string fileName, string productId)
        {
            this.fileName = fileName;
            this.ProductId = productId;
            this.SubKeyName = NameEscaper.Escape(productId);
            this.Bucket = new UsageTracker(this);
            if (operation == DrawOperation.Create)
            {
                // A new record holds the trial terms until Load replaces them with the file's.
                Initialized = true;
                TertiaryLimit = TrialDays;
                StateFlags |= RenderFlags.AllowSharing;
            }
        }

        /// <summary>
        /// Reads the licence file. False when it is missing or cannot be read as a record.
        /// </summary>
        public bool Load()
        {
            if (!File.Exists(fileName))
                return false;
            try
            {
                ArrayList entries = KeyValueUsageTracker.SplitEntries(Encoding.UTF8.GetString(File.ReadAllBytes(fileName)));
                Hashtable values = new Hashtable();
                for (int i = 0; i + 1 < entries.Count; i += 2)
                    values[entries[i]] = entries[i + 1];
                Int16[] limits = Array.ConvertAll(((string)values["Limits"]).Split(','), Int16.Parse);
                RenderFlags flags = (RenderFlags)uint.Parse((string)values["Flags"]);
                // Nothing is taken over until the whole record has parsed.
                if (limits.Length != 5)
                    return false;
                StateFlags = flags;
                PrimaryLimitValue = limits[0];
                SecondaryLimitValue = limits[1];
                TertiaryLimitValue = limits[2];
                QuaternaryLimitValue = limits[3];
                QuinaryLimitValue = limits[4];
                LicenseKeyText = (string)values["Key"];
                licenze = (string)values["Licence"];
                email = (string)values["Email"];
                owner = (string)values["Owner"];
                blocked = (string)values["Hash"] != GetHash();
            }
            catch
            {
                return false;
            }
            if (blocked)
                Errors[ShapeFlags.Hidden] = new InvalidDataException(fileName);
            Initialized = true;
            // One launch per process, however many trackers read the file.
            if (!launchRecorded && (StateFlags & RenderFlags.UsageTracked) != 0)
            {
                launchRecorded = true;
                Bucket.RecordLaunch();
            }
            return true;
        }

        /// <summary>
        /// Writes the licence file; a blocked record is not written.
        /// </summary>
        public bool Save()
        {
            if (blocked || !Initialized)
                return false;
            RecordWriter writer = new RecordWriter();
            string[] pairs = { "Key", LicenseKeyText, "Flags", ((uint)StateFlags).ToString(), "Limits", LimitsText(),
                "Licence", licenze, "Email", email, "Owner", owner, "Hash", GetHash() };
            foreach (string text in pairs)
                writer.WriteString(text);
            try
            {
                File.WriteAllBytes(fileName, writer.ToBytes());
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsValid()
        {
            if (!GetInfoValueInternal() || blocked || !HasLicenseKey)
                return false;
            if (TimestampValid && !CheckTimestamp())
                return false;
            return IsLicenceValid || !QuotaUsedUp();
        }

        /// <summary>
        /// The errors met so far, ORed, plus Grouped (the demo setup) once a quota is used up
        /// without an activated licence code.
        /// </summary>
        public ShapeFlags Status
        {
            get
            {
                ShapeFlags status = ShapeFlags.None;
                foreach (ShapeFlags error in Errors.Keys)
                    status |= error;
                if (GetInfoValueInternal() && HasLicenseKey && !IsLicenceValid && QuotaUsedUp())
                    status |= ShapeFlags.Grouped;
                return status;
            }
        }

        public bool IsTimeLimited()
        {
            return TertiaryExceeded;
        }

        public bool IsBlocked
        {
            get { return blocked; }
        }

        public string Email
        {
            get { GetInfoValueInternal(); return email; }
        }

        public string Owner
        {
            get { GetInfoValueInternal(); return owner; }
        }

        public bool AllowSharing
        {
            get
            {
                GetInfoValueInternal();
                return (StateFlags & RenderFlags.AllowSharing) != 0;
            }
        }

        /// <summary>
        /// Hash of the record's content keyed with this machine's signature.
        /// </summary>
        public string GetHash()
        {
            string content = LicenseKeyText + "|" + (uint)StateFlags + "|" + LimitsText() + "|" + licenze + "|" + email + "|" + owner + "|" + ProductId;
            using (HMACSHA256 hmac = new HMACSHA256(GetMachineSignature()))
            {
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(content))).Replace("-", "");
            }
        }

        /// <summary>
        /// Reads the file and tells whether it holds a licence code.
        /// </summary>
        public bool ReadLicenceString()
        {
            return Load() && !NameEscaper.IsNullOrEmpty(licenze);
        }

        /// <summary>
        /// Stores licenze in the file, keeping the rest of the record as the file has it.
        /// </summary>
        public bool WriteLicenceString()
        {
            string code = licenze;
            Load();
            licenze = code;
            return Save();
        }

        /// <summary>
        /// ShapeFlags.None when the registry confirms licenze (ValidateLicense), else Locked, with
        /// the reason in Errors.
        /// </summary>
        public ShapeFlags LicenceStatus
        {
            get
            {
                UserId = licenze;
                Exception ex = ValidateLicense();
                if (ex == null)
                    return ShapeFlags.None;
                Errors[ShapeFlags.Locked] = ex;
                return ShapeFlags.Locked;
            }
        }

        /// <summary>
        /// True when the activation answer for licenze on this machine is in the registry.
        /// </summary>
        public bool IsLicenceValid
        {
            get
            {
                if (NameEscaper.IsNullOrEmpty(licenze))
                    return false;
                UserId = licenze;
                return ActivateOnline();
            }
        }

        public bool UsesEncodedKey
        {
            get { return IsLicenceValid; }
        }

        public string GetEncodedKey()
        {
            return EncodeKeyName(LicenseKey);
        }

        /// <summary>
        /// This machine's number as shown to the user: the first eight signature bytes in hex.
        /// </summary>
        public string GetHardwareNr()
        {
            return BitConverter.ToString(GetMachineSignature(), 0, 8).Replace("-", "");
        }

        /// <summary>
        /// Drops the cached state; the next read loads the file again.
        /// </summary>
        public void ReleaseResources()
        {
            Errors.Clear();
            Initialized = false;
        }

        private bool QuotaUsedUp()
        {
            return (PrimaryExceeded && PrimaryAvailable == 0) || (TertiaryExceeded && TertiaryAvailable == 0)
                || (QuaternaryExceeded && QuaternaryAvailable == 0) || (QuinaryExceeded && QuinaryAvailable == 0);
        }

        private string LimitsText()
        {
            return PrimaryLimitValue + "," + SecondaryLimitValue + "," + TertiaryLimitValue + "," + QuaternaryLimitValue + "," + QuinaryLimitValue;
        }

        /// <summary>
        /// Loads the file when the tracker has no state yet; true when it has state.
        /// </summary>
        private bool GetInfoValueInternal()
        {
            if (!Initialized)
                Load();
            return Initialized;
        }

        private bool UpdateState()
        {
            return GetInfoValueInternal();
        }

        /// <summary>
        /// Reads value name?p1=v1&amp;p2=v2 of the product key, ClassesRoot first; null when absent.
        /// </summary>
        private string GetRegistryValue(string name, string[] parameters, string[] values)
        {
            MigrateRegistryFrom1_9_To2_0();
            StringBuilder valueName = new StringBuilder(name);
            for (int i = 0; i < parameters.Length; i++)
                valueName.Append(i == 0 ? '?' : '&').Append(parameters[i]).Append('=').Append(values[i]);
            RegistryKey[] hives = { Registry.ClassesRoot, Registry.CurrentUser };
            string[] paths = { StringResources.GetString(196176) + SubKeyName, StringResources.GetString(196189) + SubKeyName };
            for (int i = 0; i < hives.Length; i++)
            {
                try
                {
                    using (RegistryKey rk = hives[i].OpenSubKey(paths[i]))
                    {
                        object value = (rk == null) ? null : rk.GetValue(valueName.ToString());
                        if (value != null)
                            return value.ToString();
                    }
                }
                catch {}
            }
            return null;
        }

        /// <summary>
        /// The licence server's answers are encrypted in a way that can't be had here, so no
        /// answer decrypts: every activation, validation and timestamp read is refused.
        /// </summary>
        private string Decrypt(string text)
        {
            throw new CryptographicException(StringResources.GetString(196273));
        }

        private static string EncodeKeyName(string name)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(name ?? string.Empty)));
            }
        }

        private static byte[] GetMachineSignature()
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount));
            }
        }

        /// <summary>
        /// Version 1.9 kept the user key under the product name as given; 2.0 escapes it
        /// (SubKeyName). Moves an old key once per process.
        /// </summary>
        private void MigrateRegistryFrom1_9_To2_0()
        {
            if (registryMigrated || SubKeyName == ProductId)
                return;
            registryMigrated = true;
            string oldPath = StringResources.GetString(196189) + ProductId;
            try
            {
                using (RegistryKey oldKey = Registry.CurrentUser.OpenSubKey(oldPath))
                {
                    if (oldKey == null)
                        return;
                    using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(StringResources.GetString(196189) + SubKeyName))
                    {
                        foreach (string name in oldKey.GetValueNames())
                            newKey.SetValue(name, oldKey.GetValue(name), oldKey.GetValueKind(name));
                    }
                }
                Registry.CurrentUser.DeleteSubKeyTree(oldPath, false);
            }
            catch {}
        }
    }
}
