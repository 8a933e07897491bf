/*
 * Holds one customer's record in memory: identity, names, contact details, nine-line postal and
 * billing addresses each with a separate display text, service contract data and account
 * references. Each property setter stores its value and raises one shared change flag, which
 * HasChanged reports and AcceptChanges clears. Because one flag covers the whole instance, it
 * shows that something changed but not which property. There is no database or validation logic,
 * and setters accept any value, including null for the reference types.
 */
using System;
namespace CallCentreManager
{
    /// <summary>
    /// Plain object with no constructor logic; all defaults come from the field initialisers.
    /// </summary>
    public class Customer
    {
        #region Change Control Variables and Methods

        /// <summary>
        /// Starts false, so a newly built customer reports no changes although every field holds
        /// its default; only a setter call raises it.
        /// </summary>
        private bool _hasChanged = false;
        public bool HasChanged
        {
            get { return _hasChanged; }
        }

        /// <summary>
        /// Resets the flag without touching or reverting any value, so edits made before the call
        /// stop being reported.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;
        }

        #endregion

        #region Local Fields

        /// <summary>
        /// Text fields default to empty strings rather than null, so reading an unset text property
        /// does not return null.
        /// </summary>
        private string _ObjectID = string.Empty;
        private string _UserID = string.Empty;
        private bool _Active = false;
        private string _ObjectName = string.Empty;
        private string _CustomerShortName = string.Empty;
        private string _CustomerReferenceNumber = string.Empty;
        /// <summary>
        /// CustomerType is a long defaulting to 0; the class attaches no meaning to its values.
        /// </summary>
        private long _CustomerType = 0;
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
		/// <summary>
		/// The display text is stored separately, so setting individual lines does not update
		/// PostalAddressForDisplay and the two can differ until a caller sets both.
		/// </summary>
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
		/// <summary>
		/// As with the postal address, BillingAddressForDisplay is not derived from the billing
		/// lines.
		/// </summary>
		private string _BillingAddressForDisplay = string.Empty;
        private string _PhoneNumber = string.Empty;
        private string _FaxNumber = string.Empty;
        private string _EmailAddress = string.Empty;
        private string _Notes = string.Empty;
        private bool _ServiceContractActive = false;
        /// <summary>
        /// Nullable and null by default, so an unset expiry stays distinct from every real date.
        /// </summary>
        private DateTime? _ServiceContractExpirsOn = null;
        /// <summary>
        /// Defaults to 0.0; the class applies no range check, so negative or very large values are
        /// stored as given.
        /// </summary>
        private double _TopupPercentage = 0.0;
        private string _WarningMessage = string.Empty;
		private string _SageAccountID = string.Empty;
        #endregion

        #region Public Properties
        /// <summary>
        /// ObjectID is held as a string here; the class neither parses nor checks it.
        /// </summary>
        public string ObjectID
        {
            get { return _ObjectID; }
            set
            {
                _ObjectID = value;
                // Every setter raises the flag even when the new value equals the old one, so
                // assigning a property its current value still marks the customer changed.
                _hasChanged = true;
            }
        }

        public string UserID
        {
            get { return _UserID; }
            set
            {
                _UserID = value;
                _hasChanged = true;
            }
        }

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                _hasChanged = true;
            }
        }

        public string ObjectName
        {
            get { return _ObjectName; }
            set
            {
                _ObjectName = value;
                _hasChanged = true;
            }
        }

        public string CustomerShortName
        {
            get { return _CustomerShortName; }
            set
            {
                _CustomerShortName = value;
                _hasChanged = true;
            }
        }

        public string CustomerReferenceNumber
        {
            get { return _CustomerReferenceNumber; }
            set
            {
                _CustomerReferenceNumber = value;
                _hasChanged = true;
            }
        }

        public long CustomerType
        {
            get { return _CustomerType; }
            set
            {
                _CustomerType = value;
                _hasChanged = true;
            }
        }

        public string ContactPerson
        {
            get { return _ContactPerson; }
            set
            {
                _ContactPerson = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine01
        {
            get { return _PostalAddressLine01; }
            set
            {
                _PostalAddressLine01 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine02
        {
            get { return _PostalAddressLine02; }
            set
            {
                _PostalAddressLine02 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine03
        {
            get { return _PostalAddressLine03; }
            set
            {
                _PostalAddressLine03 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine04
        {
            get { return _PostalAddressLine04; }
            set
            {
                _PostalAddressLine04 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine05
        {
            get { return _PostalAddressLine05; }
            set
            {
                _PostalAddressLine05 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine06
        {
            get { return _PostalAddressLine06; }
            set
            {
                _PostalAddressLine06 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine07
        {
            get { return _PostalAddressLine07; }
            set
            {
                _PostalAddressLine07 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine08
        {
            get { return _PostalAddressLine08; }
            set
            {
                _PostalAddressLine08 = value;
                _hasChanged = true;
            }
        }

        public string PostalAddressLine09
        {
            get { return _PostalAddressLine09; }
            set
            {
                _PostalAddressLine09 = value;
                _hasChanged = true;
            }
        }

		public string PostalAddressForDisplay
		{
			get { return _PostalAddressForDisplay; }
			set
			{
				_PostalAddressForDisplay = value;
				_hasChanged = true;
			}
		}

        public string BillingAddressLine01
        {
            get { return _BillingAddressLine01; }
            set
            {
                _BillingAddressLine01 = value;
                _hasChanged = true;
            }
        }

        public string BillingAddressLine02
        {
            get { return _BillingAddressLine02; }
            set
            {
                _BillingAddressLine02 = value;
                _hasChanged = true;
            }
        }

		public string BillingAddressLine03
        {
            get { return _BillingAddressLine03; }
            set
            {
                _BillingAddressLine03 = value;
                _hasChanged = true;
            }
        }

        public string BillingAddressLine04
        {
            get { return _BillingAddressLine04; }
            set
            {
                _BillingAddressLine04 = value;
                _hasChanged = true;
            }
        }

        public string BillingAddressLine05
        {
            get { return _BillingAddressLine05; }
            set
            {
                _BillingAddressLine05 = value;
                _hasChanged = true;
            }
        }

		public string BillingAddressLine06
        {
            get { return _BillingAddressLine06; }
            set
            {
                _BillingAddressLine06 = value;
                _hasChanged = true;
            }
        }

		public string BillingAddressLine07
        {
            get { return _BillingAddressLine07; }
            set
            {
                _BillingAddressLine07 = value;
                _hasChanged = true;
            }
        }

        public string BillingAddressLine08
        {
            get { return _BillingAddressLine08; }
            set
            {
                _BillingAddressLine08 = value;
                _hasChanged = true;
            }
        }

		public string BillingAddressLine09
        {
            get { return _BillingAddressLine09; }
            set
            {
                _BillingAddressLine09 = value;
                _hasChanged = true;
            }
        }

		public string BillingAddressForDisplay
		{
			get { return _BillingAddressForDisplay; }
			set
			{
				_BillingAddressForDisplay = value;
				_hasChanged = true;
			}
		}

        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set
            {
                _PhoneNumber = value;
                _hasChanged = true;
            }
        }

        public string FaxNumber
        {
            get { return _FaxNumber; }
            set
            {
                _FaxNumber = value;
                _hasChanged = true;
            }
        }

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                _EmailAddress = value;
                _hasChanged = true;
            }
        }

        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                _hasChanged = true;
            }
        }

        public bool ServiceContractActive
        {
            get { return _ServiceContractActive; }
            set
            {
                _ServiceContractActive = value;
                _hasChanged = true;
            }
        }

        /// <summary>
        /// Assigning null also raises the change flag, like any other setter.
        /// </summary>
        public DateTime? ServiceContractExpirsOn
        {
            get { return _ServiceContractExpirsOn; }
            set
            {
                _ServiceContractExpirsOn = value;
                _hasChanged = true;
            }
        }

        public double TopupPercentage
        {
            get { return _TopupPercentage; }
            set
            {
                _TopupPercentage = value;
                _hasChanged = true;
            }
        }

        public string WarningMessage
        {
            get { return _WarningMessage; }
            set
            {
                _WarningMessage = value;
                _hasChanged = true;
            }
        }
		public string SageAccountID
		{
			get { return _SageAccountID; }
			set
			{
				_SageAccountID = value;
				_hasChanged = true;
			}
		}
        /// <summary>
        /// Fixed string, independent of the data the instance holds.
        /// </summary>
        public String Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        #endregion

        #region Public Null Date Interpretation Property

        /// <summary>
        /// Returns the same constant on every call; no other member of this class reads it.
        /// </summary>
        public string NullDateInterpretation
        {
            get
            {
                return "";
            }
        }

        #endregion

    }
}
