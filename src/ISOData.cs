/*
 * Holds an object identifier plus eight postal and eight billing address lines as strings, all
 * starting empty, with one dirty flag shared by every property. Each setter stores its value and
 * raises that flag. HasChanged reports the flag and AcceptChanges lowers it. A typical sequence is
 * to fill the properties, call AcceptChanges so the object counts as unmodified, let edits run,
 * then read HasChanged to decide whether to save.
 */
using System;

namespace CallCentreManager
{
	public class ISOData
	{
		/// <summary>
		/// One flag for the whole object: it records that some setter ran, not which property
		/// changed or whether the value actually differs.
		/// </summary>
		private bool _hasChanged = false;
		/// <summary>
		/// Backing fields start as empty strings rather than null, so reading a property that was
		/// never assigned returns an empty string.
		/// </summary>
		private string _ObjectID = string.Empty;
		private string _PostalAddressLine01 = string.Empty;
		private string _postalAddressLine02 = string.Empty;
		private string _postalAddressLine04 = string.Empty;
		private string _postalAddressLine03 = string.Empty;
		private string _postalAddressLine05 = string.Empty;
		private string _postalAddressLine06 = string.Empty;
		private string _postalAddressLine07 = string.Empty;
		private string _postalAddressLine08 = string.Empty;
		private string _BillingAddressLine01 = string.Empty;
		private string _BillingAddressLine02 = string.Empty;
		private string _BillingAddressLine04 = string.Empty;
		private string _BillingAddressLine03 = string.Empty;
		private string _BillingAddressLine05 = string.Empty;
		private string _BillingAddressLine06 = string.Empty;
		private string _BillingAddressLine07 = string.Empty;
		private string _BillingAddressLine08 = string.Empty;
		public string ObjectID
		{
			get 
			{ 
				return _ObjectID ; 
			}
			set 
			{
                _ObjectID = value;
				// Raised even when the assigned value equals the current one, so any assignment,
				// including initial loading, marks the object changed.
				_hasChanged = true;
			}
		}	
		
		public string PostalAddressLine01 
		{
			get 
			{ 
				return _PostalAddressLine01 ; 
			}
			set 
			{
                _PostalAddressLine01 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine02 
		{
			get 
			{ 
				return _postalAddressLine02 ; 
			}
			set 
			{
                _postalAddressLine02 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine04 
		{
			get 
			{ 
				return _postalAddressLine04 ; 
			}
			set 
			{
                _postalAddressLine04 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine03 
		{
			get 
			{ 
				return _postalAddressLine03 ; 
			}
			set 
			{
                _postalAddressLine03 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine05 
		{
			get 
			{ 
				return _postalAddressLine05 ; 
			}
			set 
			{
                _postalAddressLine05 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine06 
		{
			get 
			{ 
				return _postalAddressLine06 ; 
			}
			set 
			{
                _postalAddressLine06 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine07 
		{
			get 
			{ 
				return _postalAddressLine07 ; 
			}
			set 
			{
                _postalAddressLine07 = value;
				_hasChanged = true;
			}
		}	
		
		public string postalAddressLine08 
		{
			get 
			{ 
				return _postalAddressLine08 ; 
			}
			set 
			{
                _postalAddressLine08 = value;
				_hasChanged = true;
			}
		}	
		
		public string BillingAddressLine01 
		{
			get 
			{ 
				return _BillingAddressLine01 ; 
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
				return _BillingAddressLine02 ; 
			}
			set 
			{
                _BillingAddressLine02 = value;
				_hasChanged = true;
			}
		}	
		
		public string BillingAddressLine04 
		{
			get 
			{ 
				return _BillingAddressLine04 ; 
			}
			set 
			{
                _BillingAddressLine04 = value;
				_hasChanged = true;
			}
		}	
		
		public string BillingAddressLine03 
		{
			get 
			{ 
				return _BillingAddressLine03 ; 
			}
			set 
			{
                _BillingAddressLine03 = value;
				_hasChanged = true;
			}
		}	
		
		public string BillingAddressLine05 
		{
			get 
			{ 
				return _BillingAddressLine05 ; 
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
				return _BillingAddressLine06 ; 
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
				return _BillingAddressLine07 ; 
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
				return _BillingAddressLine08 ; 
			}
			set 
			{
                _BillingAddressLine08 = value;
				_hasChanged = true;
			}
		}	

		
		public string Version
		{
			// Every instance returns this same fixed string; it is not read from the assembly.
			get	{ return "1.0.0.0"; }
		}

		/// <summary>
		/// Read-only. It is true from the first setter call until the next AcceptChanges.
		/// </summary>
		public bool HasChanged
		{
			get{return _hasChanged;}
		}

		/// <summary>
		/// The only way to lower the flag. Call it after loading or saving so that later HasChanged
		/// checks reflect only edits made afterwards.
		/// </summary>
		public void AcceptChanges()
		{
			_hasChanged=false;
		}

		public string NullDateInterpretation
		{
			get{return "";}
		}

	}
}
