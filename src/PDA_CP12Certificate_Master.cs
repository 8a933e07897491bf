/*
 * Holds one CP12 certificate master record in memory as plain fields: job and engineer details,
 * site and contact data, a set of yes/no inspection results, two signature byte arrays, names, an
 * optional issue date, an appliance count and an upload flag. Every property setter stores its
 * value and raises a single shared dirty flag. HasChanged reports that flag, and AcceptChanges
 * clears it without touching any value. The class carries no database access itself.
 */
using System;
using System.Data.SqlClient;

namespace CallCentreManager
{
    #region Data transfer object
    public class PDA_CP12Certificate_Master
    {
        #region Fields

        /// <summary>
        /// Raised by every setter, including one that writes back the same value, and cleared only
        /// by AcceptChanges, so a new object starts clean until something is assigned.
        /// </summary>
        private bool _hasChanged = false;
        string _ObjectID = string.Empty;
        string _UserID = string.Empty;
        bool _Active = false;
        string _ObjectName = string.Empty;
        string _Job = string.Empty;
        string _Engineer = string.Empty;
        string _EngineerRegNo = string.Empty;
        string _SiteLocation = string.Empty;
        string _ContactPerson = string.Empty;
        string _PostalAddress = string.Empty;
        string _MobilePhone = string.Empty;
        string _LandPhone = string.Empty;
        string _CP12CertificateSerialNumber = string.Empty;
        bool _CookerChain = false;
        bool _EarthBonding = false;
        bool _x3AMPFuse = false;
        bool _LabelAffixed = false;
        bool _SomkeAlarm = false;
        bool _SomkeAlarmLocation = false;
        bool _CO2Alarm = false;
        bool _GasInstallationPipeworkSatisfactoryVisualInspection = false;
        bool _EmergencyControllAccsessible = false;
        string _SatisfactoryGasTightnessTest = string.Empty;
        /// <summary>
        /// Both signature arrays start null rather than empty, so readers must handle null before
        /// using their length.
        /// </summary>
        byte[] _EngineerSignature = null;
        byte[] _TenantSignature = null;
        string _EngineerName = string.Empty;
        string _TenantName = string.Empty;
        /// <summary>
        /// Nullable so that a record with no issue date can be told apart from a real date.
        /// </summary>
        DateTime? _DateOfIssue = null;
        long _NumberOfAppliancesTested = 0;
        bool _CertUploaded = false;        

        #endregion

        #region Properties

        public string ObjectID
        {
            set { _ObjectID = value; _hasChanged = true; }
            get { return _ObjectID; }
        }

        public string UserID
        {
            set { _UserID = value; _hasChanged = true; }
            get { return _UserID; }
        }

        public bool Active
        {
            set { _Active = value; _hasChanged = true; }
            get { return _Active; }
        }

        public string ObjectName
        {
            set { _ObjectName = value; _hasChanged = true; }
            get { return _ObjectName; }
        }

        public string Job
        {
            set { _Job = value; _hasChanged = true; }
            get { return _Job; }
        }

        public string Engineer
        {
            set { _Engineer = value; _hasChanged = true; }
            get { return _Engineer; }
        }

        public string EngineerRegNo
        {
            set { _EngineerRegNo = value; _hasChanged = true; }
            get { return _EngineerRegNo; }
        }

        public string SiteLocation
        {
            set { _SiteLocation = value; _hasChanged = true; }
            get { return _SiteLocation; }
        }

        public string ContactPerson
        {
            set { _ContactPerson = value; _hasChanged = true; }
            get { return _ContactPerson; }
        }

        public string PostalAddress
        {
            set { _PostalAddress = value; _hasChanged = true; }
            get { return _PostalAddress; }
        }

        public string MobilePhone
        {
            set { _MobilePhone = value; _hasChanged = true; }
            get { return _MobilePhone; }
        }

        public string LandPhone
        {
            set { _LandPhone = value; _hasChanged = true; }
            get { return _LandPhone; }
        }

        public string CP12CertificateSerialNumber
        {
            set { _CP12CertificateSerialNumber = value; _hasChanged = true; }
            get { return _CP12CertificateSerialNumber; }
        }

        public bool CookerChain
        {
            set { _CookerChain = value; _hasChanged = true; }
            get { return _CookerChain; }
        }

        public bool EarthBonding
        {
            set { _EarthBonding = value; _hasChanged = true; }
            get { return _EarthBonding; }
        }

        public bool x3AMPFuse
        {
            set { _x3AMPFuse = value; _hasChanged = true; }
            get { return _x3AMPFuse; }
        }

        public bool LabelAffixed
        {
            set { _LabelAffixed = value; _hasChanged = true; }
            get { return _LabelAffixed; }
        }

        public bool SomkeAlarm
        {
            set { _SomkeAlarm = value; _hasChanged = true; }
            get { return _SomkeAlarm; }
        }

        public bool SomkeAlarmLocation
        {
            set { _SomkeAlarmLocation = value; _hasChanged = true; }
            get { return _SomkeAlarmLocation; }
        }

        public bool CO2Alarm
        {
            set { _CO2Alarm = value; _hasChanged = true; }
            get { return _CO2Alarm; }
        }

        public bool GasInstallationPipeworkSatisfactoryVisualInspection
        {
            set { _GasInstallationPipeworkSatisfactoryVisualInspection = value; _hasChanged = true; }
            get { return _GasInstallationPipeworkSatisfactoryVisualInspection; }
        }

        public bool EmergencyControllAccsessible
        {
            set { _EmergencyControllAccsessible = value; _hasChanged = true; }
            get { return _EmergencyControllAccsessible; }
        }

        public string SatisfactoryGasTightnessTest
        {
            set { _SatisfactoryGasTightnessTest = value; _hasChanged = true; }
            get { return _SatisfactoryGasTightnessTest; }
        }

        /// <summary>
        /// The setter stores the caller's array reference; later edits made through that array
        /// change this record without raising the dirty flag.
        /// </summary>
        public byte[] EngineerSignature
        {
            set { _EngineerSignature = value; _hasChanged = true; }
            get { return _EngineerSignature; }
        }

        public byte[] TenantSignature
        {
            set { _TenantSignature = value; _hasChanged = true; }
            get { return _TenantSignature; }
        }

        public string EngineerName
        {
            set { _EngineerName = value; _hasChanged = true; }
            get { return _EngineerName; }
        }

        public string TenantName
        {
            set { _TenantName = value; _hasChanged = true; }
            get { return _TenantName; }
        }

        /// <summary>
        /// Assigning null is a real change and raises the dirty flag like any other value.
        /// </summary>
        public DateTime? DateOfIssue
        {
            set { _DateOfIssue = value; _hasChanged = true; }
            get { return _DateOfIssue; }
        }

        public long NumberOfAppliancesTested
        {
            set { _NumberOfAppliancesTested = value; _hasChanged = true; }
            get { return _NumberOfAppliancesTested; }
        }

        public bool CertUploaded
        {
            set { _CertUploaded = value; _hasChanged = true; }
            get { return _CertUploaded; }
        }

        #endregion

        #region Version property

        public string Version
        {
            get { return "1.0.0.0"; }
        }

        #endregion

        #region Change tracking

        /// <summary>
        /// Stays true after any setter call until AcceptChanges runs, whether or not the value
        /// actually differs.
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
        }

        /// <summary>
        /// Marks the current values as the saved baseline; it changes none of the fields.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;
        }

        #endregion

        #region NullInterpretion property

        public string NullDateInterpretation
        {
            get { return ""; }
        }

        #endregion

    }
    #endregion
}
