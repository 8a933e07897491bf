/*
 * Holds one site's data as a mutable record: identifiers, customer, type and status codes, contact
 * details, nine-line postal and billing addresses each with a separate display string, GPS
 * coordinates, notes and service-contract settings. Every settable property stores its value in a
 * private backing field and then raises one shared dirty flag. HasChanged reports that flag and
 * AcceptChanges lowers it, so a caller can tell whether any property was assigned since
 * construction or since the last AcceptChanges. The flag is object-wide: it records neither which
 * property was assigned nor its previous value.
 */
using System;

namespace CallCentreManager
{
    /// <summary>
    /// Change tracking depends on the flag being raised after the field is written inside each
    /// setter; a new settable property must follow the same pattern, or its assignments will not
    /// show in HasChanged.
    /// </summary>
    public class SiteLocation
    {
        /// <summary>
        /// Setters do no validation or trimming, so null, empty or duplicate identifiers are stored
        /// as given.
        /// </summary>
        public string ObjectID
        { 
            get
            {
                return _ObjectID; 
            }
            set
            {
                _ObjectID = value;
               // The flag is raised even when the assigned value equals the current one, so
               // reloading identical data still makes HasChanged true until AcceptChanges is
               // called.
               _hasChanged = true;
            } 
        }    

        public string UserID
        { 
            get
            {
                return _UserID; 
            }
            set
            {
                _UserID = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// Defaults to false, so a newly constructed site reads as inactive until this is assigned.
        /// </summary>
        public bool Active
        { 
            get
            {
                return _Active; 
            }
            set
            {
                _Active = value;
               _hasChanged = true;
            } 
        }    

        public string ObjectName
        { 
            get
            {
                return _ObjectName; 
            }
            set
            {
                _ObjectName = value;
               _hasChanged = true;
            } 
        }    

        public string SiteReferenceNumber
        { 
            get
            {
                return _SiteReferenceNumber; 
            }
            set
            {
                _SiteReferenceNumber = value;
               _hasChanged = true;
            } 
        }    

        public string ExternalReferenceNumber
        { 
            get
            {
                return _ExternalReferenceNumber; 
            }
            set
            {
                _ExternalReferenceNumber = value;
               _hasChanged = true;
            } 
        }    

        public string Customer
        { 
            get
            {
                return _Customer; 
            }
            set
            {
                _Customer = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// SiteType and SiteStatus are 64-bit codes that default to 0; nothing in this class gives
        /// the numbers a meaning or limits their range.
        /// </summary>
        public Int64 SiteType
        { 
            get
            {
                return _SiteType; 
            }
            set
            {
                _SiteType = value;
               _hasChanged = true;
            } 
        }    

        public Int64 SiteStatus
        { 
            get
            {
                return _SiteStatus; 
            }
            set
            {
                _SiteStatus = value;
               _hasChanged = true;
            } 
        }    

        public string ContactPerson
        { 
            get
            {
                return _ContactPerson; 
            }
            set
            {
                _ContactPerson = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// The nine postal lines are independent fields: assigning one does not shift the others or
        /// touch PostalAddressForDisplay.
        /// </summary>
        public string PostalAddressLine01
        { 
            get
            {
                return _PostalAddressLine01; 
            }
            set
            {
                _PostalAddressLine01 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine02
        { 
            get
            {
                return _PostalAddressLine02; 
            }
            set
            {
                _PostalAddressLine02 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine03
        { 
            get
            {
                return _PostalAddressLine03; 
            }
            set
            {
                _PostalAddressLine03 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine04
        { 
            get
            {
                return _PostalAddressLine04; 
            }
            set
            {
                _PostalAddressLine04 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine05
        { 
            get
            {
                return _PostalAddressLine05; 
            }
            set
            {
                _PostalAddressLine05 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine06
        { 
            get
            {
                return _PostalAddressLine06; 
            }
            set
            {
                _PostalAddressLine06 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine07
        { 
            get
            {
                return _PostalAddressLine07; 
            }
            set
            {
                _PostalAddressLine07 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine08
        { 
            get
            {
                return _PostalAddressLine08; 
            }
            set
            {
                _PostalAddressLine08 = value;
               _hasChanged = true;
            } 
        }    

        public string PostalAddressLine09
        { 
            get
            {
                return _PostalAddressLine09; 
            }
            set
            {
                _PostalAddressLine09 = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// Stored separately from the nine postal lines and never rebuilt from them, so it keeps
        /// its last assigned text even after those lines change.
        /// </summary>
        public string PostalAddressForDisplay
        { 
            get
            {
                return _PostalAddressForDisplay; 
            }
            set
            {
                _PostalAddressForDisplay = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// The billing address has the same nine-line shape as the postal address, with no copying
        /// or syncing between the two.
        /// </summary>
        public string BillingAddressLine01
        { 
            get
            {
                return _BillingAddressLine01; 
            }
            set
            {
                _BillingAddressLine01 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine02
        { 
            get
            {
                return _BillingAddressLine02; 
            }
            set
            {
                _BillingAddressLine02 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine03
        { 
            get
            {
                return _BillingAddressLine03; 
            }
            set
            {
                _BillingAddressLine03 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine04
        { 
            get
            {
                return _BillingAddressLine04; 
            }
            set
            {
                _BillingAddressLine04 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine05
        { 
            get
            {
                return _BillingAddressLine05; 
            }
            set
            {
                _BillingAddressLine05 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine06
        { 
            get
            {
                return _BillingAddressLine06; 
            }
            set
            {
                _BillingAddressLine06 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine07
        { 
            get
            {
                return _BillingAddressLine07; 
            }
            set
            {
                _BillingAddressLine07 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine08
        { 
            get
            {
                return _BillingAddressLine08; 
            }
            set
            {
                _BillingAddressLine08 = value;
               _hasChanged = true;
            } 
        }    

        public string BillingAddressLine09
        { 
            get
            {
                return _BillingAddressLine09; 
            }
            set
            {
                _BillingAddressLine09 = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// Like the postal display string, this is set directly and is not derived from the billing
        /// lines.
        /// </summary>
        public string BillingAddressForDisplay
        { 
            get
            {
                return _BillingAddressForDisplay; 
            }
            set
            {
                _BillingAddressForDisplay = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// The phone, fax, email and text-message values are plain strings with no format checking.
        /// </summary>
        public string PhoneNumber
        { 
            get
            {
                return _PhoneNumber; 
            }
            set
            {
                _PhoneNumber = value;
               _hasChanged = true;
            } 
        }    

        public string FaxNumber
        { 
            get
            {
                return _FaxNumber; 
            }
            set
            {
                _FaxNumber = value;
               _hasChanged = true;
            } 
        }    

        public string EmailAddress
        { 
            get
            {
                return _EmailAddress; 
            }
            set
            {
                _EmailAddress = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// GPSX, GPSY and GPSZ default to 0, so a site with no coordinates assigned cannot be told
        /// apart from one placed exactly at (0, 0, 0).
        /// </summary>
        public double GPSX
        { 
            get
            {
                return _GPSX; 
            }
            set
            {
                _GPSX = value;
               _hasChanged = true;
            } 
        }    

        public double GPSY
        { 
            get
            {
                return _GPSY; 
            }
            set
            {
                _GPSY = value;
               _hasChanged = true;
            } 
        }    

        public double GPSZ
        { 
            get
            {
                return _GPSZ; 
            }
            set
            {
                _GPSZ = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// Free text with no length limit in this class.
        /// </summary>
        public string Notes
        { 
            get
            {
                return _Notes; 
            }
            set
            {
                _Notes = value;
               _hasChanged = true;
            } 
        }    

        public bool CP12Enable
        { 
            get
            {
                return _CP12Enable; 
            }
            set
            {
                _CP12Enable = value;
               _hasChanged = true;
            } 
        }    

        public bool OwnServiceContract
        { 
            get
            {
                return _OwnServiceContract; 
            }
            set
            {
                _OwnServiceContract = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// The only property that can hold "no value" without null strings: null is the default and
        /// means no expiry date is set. Assigning null still raises the change flag.
        /// </summary>
        public Nullable<DateTime> OwnServiceContractExpiresOn
        { 
            get
            {
                return _OwnServiceContractExpiresOn; 
            }
            set
            {
                _OwnServiceContractExpiresOn = value;
               _hasChanged = true;
            } 
        }    

        public string TextMessageNumber
        { 
            get
            {
                return _TextMessageNumber; 
            }
            set
            {
                _TextMessageNumber = value;
               _hasChanged = true;
            } 
        }    

        /// <summary>
        /// A constant with no backing field or setter; reading it never changes HasChanged.
        /// </summary>
        public string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }    

        /// <summary>
        /// Has SiteLocation changed since last AcceptChanges
        /// </summary>
        public bool HasChanged
        {
            // True from the first setter call after construction or after AcceptChanges, and stays
            // true however many further assignments follow.
            get
            {
                return _hasChanged;
            }
        }

        /// <summary>
        /// Only lowers the flag: it neither reverts values nor keeps a copy of them, so the current
        /// values become the baseline that later assignments are measured against.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;
        }

        /// <summary>
        /// Read-only and always returns an empty string.
        /// </summary>
        public string NullDateInterpretation
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Field initializers do not run through the setters, so a new instance starts with
        /// HasChanged false. Object-initializer syntax does call the setters, so `new SiteLocation
        /// { ObjectName = "x" }` starts with HasChanged true.
        /// </summary>
        private bool _hasChanged = false;
        /// <summary>
        /// String fields start as string.Empty, so getters return non-null text until a caller
        /// assigns null.
        /// </summary>
        private string _ObjectID = string.Empty;
        private string _UserID = string.Empty;
        private bool _Active = false;
        private string _ObjectName = string.Empty;
        private string _SiteReferenceNumber = string.Empty;
        private string _ExternalReferenceNumber = string.Empty;
        private string _Customer = string.Empty;
        private Int64 _SiteType = 0;
        private Int64 _SiteStatus = 0;
        private string _ContactPerson = string.Empty;
        private string _PostalAddressLine01 = string.Empty;
        private string _PostalAddressLine02 = string.Empty;
        private string _PostalAddressLine03 = string.Empty;
        private string _PostalAddressLine04 = string.Empty;
        private string _PostalAddressLine05 = string.Empty;
        private string _PostalAddressLine06 = string.Empty;
        private string _PostalAddressLine07 = string.Empty;
        private string _PostalAddressLine08 = string.Empty;
        private string _PostalAddressLine09 = string.Empty;
        private string _PostalAddressForDisplay = string.Empty;
        private string _BillingAddressLine01 = string.Empty;
        private string _BillingAddressLine02 = string.Empty;
        private string _BillingAddressLine03 = string.Empty;
        private string _BillingAddressLine04 = string.Empty;
        private string _BillingAddressLine05 = string.Empty;
        private string _BillingAddressLine06 = string.Empty;
        private string _BillingAddressLine07 = string.Empty;
        private string _BillingAddressLine08 = string.Empty;
        private string _BillingAddressLine09 = string.Empty;
        private string _BillingAddressForDisplay = string.Empty;
        private string _PhoneNumber = string.Empty;
        private string _FaxNumber = string.Empty;
        private string _EmailAddress = string.Empty;
        /// <summary>
        /// The doubles start at 0 and the boolean flags start at false.
        /// </summary>
        private double _GPSX = 0;
        private double _GPSY = 0;
        private double _GPSZ = 0;
        private string _Notes = string.Empty;
        private bool _CP12Enable = false;
        private bool _OwnServiceContract = false;
        /// <summary>
        /// Starts as null, the "no expiry date" state described on the property.
        /// </summary>
        private Nullable<DateTime> _OwnServiceContractExpiresOn = null;
        private string _TextMessageNumber = string.Empty;
    }
}
