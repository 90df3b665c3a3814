/*
 * Hands out component-model licenses from a static map of QuotaTracker records keyed by type, plus
 * a list of assemblies searched for embedded license resources. At design time GetLicense stores
 * the record's key, in encoded form when the record uses one, in the license context. At run time
 * it takes the key from the context or, failing that, from the registered assemblies' resources,
 * writes it into the mapped record and wraps that record in a RuntimeLicense.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace Licensing
{
    [ComVisible(false)]
    internal class RuntimeLicenseProvider : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// The Hashtable indexer returns null for a missing key, so GetLicenseRecord yields null
        /// for an unregistered type, and SetLicenseRecord replaces any earlier record for the same
        /// type.
        /// </summary>
        internal static System.Collections.Hashtable LicenseMap = new System.Collections.Hashtable();
        /// <summary>
        /// Registration order is the search order, and nothing stops an assembly being added twice.
        /// </summary>
        internal static System.Collections.ArrayList Assemblies = new System.Collections.ArrayList();

        public RuntimeLicenseProvider()
        {
        }
        public static void RegisterAssembly(System.Reflection.Assembly assembly)
        {
            int resultIndex = Assemblies.Add(assembly);
        }
        public static void SetLicenseRecord(System.Type type, QuotaTracker record)
        {
            RuntimeLicenseProvider.LicenseMap[type] = record;
        }
        public static QuotaTracker GetLicenseRecord(System.Type type)
        {
            return RuntimeLicenseProvider.LicenseMap[type] as QuotaTracker;
        }
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, System.Type type, object instance, bool allowExceptions)
        {
            try
            {
                QuotaTracker aim = null;
                aim = RuntimeLicenseProvider.LicenseMap[type] as QuotaTracker;
                string text;
                if (context.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                {
                    if (aim != null)
                    {
                        // The record is loaded from its store only when it has no key yet.
                        if (NameEscaper.IsNullOrEmpty(aim.LicenseKey))
                        {
                            bool flag = aim.Load();
                        }
                        if (aim.UsesEncodedKey)
                        {
                            text = aim.GetEncodedKey();
                        }
                        else
                        {
                            text = aim.LicenseKey;
                        }
                        // The key saved here is what the run-time branch later reads back through
                        // GetSavedLicenseKey.
                        context.SetSavedLicenseKey(type, text);
                        return new RuntimeLicense(aim);
                    }
                    else
                    {
                        return null;
                    }
                }

                    // A key saved in the context wins, and the assembly search runs only when none
                    // is found.
                    string text2 = context.GetSavedLicenseKey(type, null);
                    if (NameEscaper.IsNullOrEmpty(text2))
                    {
                        foreach (object text3 in RuntimeLicenseProvider.Assemblies)
                        {
                            Assembly assembly = (Assembly)text3;
                            foreach (string text4 in assembly.GetManifestResourceNames())
                            {
                                    // Resource names are lowercased before the suffix test.
                                    if (text4.ToLower().EndsWith(StringResources.GetString(196832)))
                                    {
                                        Stream stream = assembly.GetManifestResourceStream(text4);
                                        if (stream != null)
                                        {
                                            BinaryFormatter binaryFormatter = new BinaryFormatter();
                                            // The resource must hold an object array whose second
                                            // element is a Hashtable keyed by assembly-qualified
                                            // type name; any other shape either ends at the null
                                            // check or throws at the cast.
                                            object[] array2 = binaryFormatter.Deserialize(stream) as object[];
                                            stream.Close();
                                            if (array2 != null)
                                            {
                                                Hashtable hashtable = (Hashtable)array2[1];
                                                text2 = (hashtable[type.AssemblyQualifiedName] as string);
                                                if (!NameEscaper.IsNullOrEmpty(text2))
                                                {
                                                    // The search continues after a hit, so the last
                                                    // resource holding a nonempty key for the type
                                                    // decides the key.
                                                    aim.LicenseKey = text2;
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                    }
                    else
                    {
                        aim.LicenseKey = text2;
                    }
                // The license is returned even when no key was found, carrying whatever key the
                // record already had.
                return new RuntimeLicense(aim);
            }
            catch
            {
            }
            // Reached only from the catch, so any exception ends in a null result rather than
            // being thrown, whatever allowExceptions says.
            return null;
        }

    }
}
