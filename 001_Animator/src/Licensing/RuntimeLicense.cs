/*
 * Wraps a QuotaTracker record as a component-model License that takes its key from the record and
 * releases the record's resources on Dispose.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Licensing
{
    [ComVisible(false)]
    internal class RuntimeLicense : License
    {
        private QuotaTracker record;
        public RuntimeLicense(QuotaTracker record )
        {
            this.record = record;
        }
        public override string LicenseKey
        {
            get { return this.record.LicenseKey; }
        }
        public override void Dispose()
        {
            this.record.ReleaseResources();
        }
        public QuotaTracker Record
        {
            get { return this.record; }
        }
    }
}
