/*
 * Holds one invoice line as plain properties with a single change flag. Every setter marks the
 * object changed, even when the new value equals the old one, and AcceptChanges clears the flag.
 * TotalAmount is stored as given; nothing here derives it from CostPerUnit, NoOfUnits or
 * TopupPercentage.
 */
using System;
using System.Data.SqlClient;

namespace CallCentreManager
{
  public class InvoiceDetail
  {
  /// <summary>
  /// Starts false, so a new instance counts as unchanged until some setter runs.
  /// </summary>
  　　private bool		_hasChanged = false;
  　　private  string	_ObjectID = string.Empty;
  　　private  string	_UserID = string.Empty;
  　　private  bool		_Active = false;
  　　private  string	_ObjectName = string.Empty;
  　　private  string	_InvoiceMaster = string.Empty;
  　　private  string	_ItemCode = string.Empty;
  　　private  string	_ItemDescription = string.Empty;
  /// <summary>
  /// The decimal amounts start at zero and accept any value, including negatives; no setter checks
  /// ranges.
  /// </summary>
  　　private  decimal	_CostPerUnit = 0 ;
  　　private  decimal	_NoOfUnits = 0 ;
  　　private  decimal	_TotalAmount = 0 ;
  　　private  decimal	_TopupPercentage = 0 ;

        public string Version
        {
        get {return "1.0.0.0";}
        }

        public string ObjectID
        {
            get { return _ObjectID; }
            set { 	_ObjectID = value;
                        _hasChanged = true;  }
        }

        public string UserID
        {
            get { return _UserID; }
            set { 	_UserID = value;
                        _hasChanged = true;  }
        }

        public bool Active
        {
            get { return _Active; }
            set { 	_Active = value;
                        _hasChanged = true;  }
        }

        public string ObjectName
        {
            get { return _ObjectName; }
            set { 	_ObjectName = value;
                        _hasChanged = true;  }
        }

        public string InvoiceMaster
        {
            get { return _InvoiceMaster; }
            set { 	_InvoiceMaster = value;
                        _hasChanged = true;  }
        }

        public string ItemCode
        {
            get { return _ItemCode; }
            set { 	_ItemCode = value;
                        _hasChanged = true;  }
        }

        public string ItemDescription
        {
            get { return _ItemDescription; }
            set { 	_ItemDescription = value;
                        _hasChanged = true;  }
        }

        public decimal CostPerUnit
        {
            get { return _CostPerUnit; }
            set { 	_CostPerUnit = value;
                        _hasChanged = true;  }
        }

        public decimal NoOfUnits
        {
            get { return _NoOfUnits; }
            set { 	_NoOfUnits = value;
                        _hasChanged = true;  }
        }

        public decimal TotalAmount
        {
            get { return _TotalAmount; }
            set { 	_TotalAmount = value;
                        _hasChanged = true;  }
        }

        public decimal TopupPercentage
        {
            get { return _TopupPercentage; }
            set { 	_TopupPercentage = value;
                        _hasChanged = true;  }
        }


        /// <summary>
        /// Read-only: only the property setters raise the flag, and only AcceptChanges lowers it.
        /// </summary>
        public bool HasChanged
        {
            get{ return _hasChanged; }
        }

        /// <summary>
        /// Clears the flag without touching any values, marking the current state as the baseline.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged =false;
        }

        /// <summary>
        /// Returns a constant with no backing field, independent of every other property.
        /// </summary>
        public string NullDateInterpretation
        {
            get{
                return ""
                ;
            }
        }
  }
}
