/*
 * Exposes the invoice fields of a containing object as typed line item properties that raise
 * change notifications. Each WorkOrderLineItem holds MappedFieldHelper instances, each bound to
 * the container and one field name, and its properties read and write those helpers' Value, so the
 * line item keeps no billing data of its own. Setters compare the new value with the current one
 * and raise PropertyChanged only when they differ. Department, department number and location are
 * stored as plain strings and wrapped in new info objects on every read. TemplateLineItem binds
 * the same fields except rate and rejects Rate outright. Invoice and TemplateInvoice each build a
 * collection holding one line item over the container.
 */
using System;
using System.ComponentModel;

using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Line item on the invoice.
    /// </summary>
    [Serializable]
    public class WorkOrderLineItem : INotifyPropertyChanged, IBOMObject
    {
        /// <summary>
        /// Assigned only by the container constructors here or in a subclass; after the
        /// parameterless constructor they stay null, and any property access then throws
        /// NullReferenceException.
        /// </summary>
        protected MappedFieldHelper _hoursHelper;
        protected MappedFieldHelper _rateHelper;
        protected MappedFieldHelper _chargeHelper;
        protected MappedFieldHelper _departmentNumberHelper;
        protected MappedFieldHelper _departmentHelper;
        protected MappedFieldHelper _locationHelper;
        protected MappedFieldHelper _originalHoursHelper;
        protected MappedFieldHelper _originalRateHelper;
        protected MappedFieldHelper _originalChargeHelper;
        
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Instance initializer.
        /// </summary>
        public WorkOrderLineItem() {}
        
        /// <summary>
        /// Instance initializer.
        /// </summary>
        /// <param name="container">Reference to the container (invoice) containing the instance of the class.</param>
        public WorkOrderLineItem( object container )
        {
            // Each helper pairs the container with one field name, and the accessors go through
            // these helpers, so two line items built over the same container read and write the
            // same values.
            _hoursHelper = new MappedFieldHelper(container, "_invoiceHours");
            _rateHelper = new MappedFieldHelper(container, "_invoiceRate");
            _chargeHelper = new MappedFieldHelper(container, "_invoiceCharge");
            _departmentNumberHelper = new MappedFieldHelper(container, "_invoiceDepartmentNumber");
            _departmentHelper = new MappedFieldHelper(
                container, "_invoiceDepartment");
            _locationHelper = new MappedFieldHelper(container, "_invoiceLocation");
            
            _originalHoursHelper = new MappedFieldHelper(container, "_originalHours");
            _originalRateHelper = new MappedFieldHelper(container, "_originalRate");
            _originalChargeHelper = new MappedFieldHelper(container, "_originalCharge");
            
        }
        
        /// <summary>
        /// Gets or sets hours that shoudl be invoiced.
        /// </summary>         
        public virtual double? Hours
        {
            get
            {
                // Unboxing cast: the container field must hold a boxed double or null, otherwise
                // the read throws InvalidCastException.
                return (double?)_hoursHelper.Value;
            }
            set
            {
                // When AreValuesEqual reports no difference, the helper is not written and no
                // event fires, so assigning the current value again stays silent.
                if (!ValueUtility.AreValuesEqual(value, _hoursHelper.Value))
                {
                    _hoursHelper.Value = value;
                    NotifyPropertyChanged("Hours");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets rate for spending time.
        /// </summary>         
        public virtual double? Rate
        {
            get
            {
                return (double?)_rateHelper.Value;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _rateHelper.Value))
                {
                    _rateHelper.Value = value;
                    NotifyPropertyChanged("Rate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the total.
        /// </summary>         
        public virtual double? Charge
        {
            get
            {
                return (double?)_chargeHelper.Value;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _chargeHelper.Value))
                {
                    // Charge is stored exactly as given; nothing in this class derives it from
                    // Hours and Rate.
                    _chargeHelper.Value = value;
                    NotifyPropertyChanged("Charge");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets hours originally allocated for the work order and should receive the credit.
        /// </summary>         
        public virtual double? OriginalHours
        {
            // Read-only view of the container's original-hours field; this class offers no way to
            // change it, nor the original rate or charge.
            get
            {
                return (double?)_originalHoursHelper.Value;
            }
        }
        
        /// <summary>
        /// Gets or sets original rate.
        /// </summary>         
        public virtual double? OriginalRate
        {
            get
            {
                return (double?)_originalRateHelper.Value;
            }
        }
        
        /// <summary>
        /// Gets or sets the original total.
        /// </summary>         
        public virtual double? OriginalCharge
        {
            get
            {
                return (double?)_originalChargeHelper.Value;
            }
        }
        
        /// <summary>
        /// Gets a department number this line item should be charged to.
        /// </summary>         
        public virtual DepartmentNumberInfo DepartmentNumber
        {
            get
            {
                // An empty string in the field is treated like null, so callers get null rather
                // than an info object holding an empty number.
                if (string.IsNullOrEmpty((string)_departmentNumberHelper.Value))
                {
                    return null;
                }
                return new DepartmentNumberInfo((string)_departmentNumberHelper.Value);
            }
            set
            {
                // A null value and one with an empty Number both mean "clear": the field becomes
                // null, and the event fires only if it held a non-empty number before.
                if (value  == null || string.IsNullOrEmpty(value.Number))
                {
                    if (_departmentNumberHelper.Value != null && !string.IsNullOrEmpty((string) _departmentNumberHelper.Value))
                    {
                        _departmentNumberHelper.Value = null;
                        NotifyPropertyChanged("DepartmentNumber");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Number, _departmentNumberHelper.Value))
                {
                    // Only the Number string is stored; the getter builds a fresh
                    // DepartmentNumberInfo on each read, so two reads never return the same
                    // instance.
                    _departmentNumberHelper.Value = value.Number;
                    NotifyPropertyChanged("DepartmentNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets a department this line item should be charged to.
        /// </summary>         
        public virtual DepartmentInfo Department
        {
            get
            {
                if (string.IsNullOrEmpty((string)_departmentHelper.Value))
                {
                    return null;
                }
                return new DepartmentInfo((string)_departmentHelper.Value);
            }
            set
            {
                // Same clearing rule as DepartmentNumber, keyed on Name: null or an empty Name
                // resets the field to null, raising the event only if it was non-empty.
                if (value == null || string.IsNullOrEmpty(value.Name))
                {
                    if ( !string.IsNullOrEmpty( (string)_departmentHelper.Value )) {
                        _departmentHelper.Value = null;
                        NotifyPropertyChanged("Department");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _departmentHelper.Value))
                {
                    _departmentHelper.Value = value.Name;
                    NotifyPropertyChanged("Department");
                }
            }
        }
        
        /// <summary>
        /// Gets a location this line item should be charged to.
        /// </summary>         
        public virtual LocationInfo Location
        {
            get
            {
                if (string.IsNullOrEmpty((string)_locationHelper.Value))
                {
                    return null;
                }
                return new LocationInfo((string)_locationHelper.Value);
            }
            set
            {
                // Unlike the department setters, only a null reference clears the field here; any
                // other LocationInfo is stored by its Name.
                if (value == null)
                {
                    if (!string.IsNullOrEmpty((string)_locationHelper.Value))
                    {
                        _locationHelper.Value = null;
                        NotifyPropertyChanged("Location");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _locationHelper.Value))
                {
                    _locationHelper.Value = value.Name;
                    NotifyPropertyChanged("Location");
                }
            }
        }
        
        
        #region Notification Stuff
        
		/// <summary>
		/// Private, so only setters declared in WorkOrderLineItem raise this event; the
		/// TemplateLineItem overrides use their own copy.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
        
		#endregion

    }

    /// <summary>
    /// Template line item for the template invoice.
    /// </summary>
    [Serializable]
    public class TemplateLineItem : WorkOrderLineItem, INotifyPropertyChanged, IBOMObject
    {
        /// <summary>
        /// Hides the base event with a separate one: handlers added through a TemplateLineItem
        /// reference attach here, and the overriding setters below raise only this event.
        /// </summary>
        [field: NonSerialized]
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Instance initilizer.
        /// </summary>
        /// <param name="container">Reference to the container (invoice) containing the instance of the class.</param>
        public TemplateLineItem( object container ) : base()
        {
            // The same container field names as WorkOrderLineItem, but rate is left unbound.
            _hoursHelper = new MappedFieldHelper(container, "_invoiceHours");
            _chargeHelper = new MappedFieldHelper(container, "_invoiceCharge");
            _departmentNumberHelper = new MappedFieldHelper(container, "_invoiceDepartmentNumber");
            _departmentHelper = new MappedFieldHelper(
                container, "_invoiceDepartment");
            _locationHelper = new MappedFieldHelper(container, "_invoiceLocation");
            // The original rate is still bound, so OriginalRate can be read on a template even
            // though Rate throws.
            _originalHoursHelper = new MappedFieldHelper(container, "_originalHours");
            _originalRateHelper = new MappedFieldHelper(container, "_originalRate");
            _originalChargeHelper = new MappedFieldHelper(container, "_originalCharge");
        }
        
        /// <summary>
        /// Gets or sets hours.
        /// </summary>         
        public override double? Hours
        {
            get
            {
                return (double?)_hoursHelper.Value;
            }
            set
            {
                                // Same change check as the base Hours setter, with notification
                                // sent through this class's own event.
                                if (!ValueUtility.AreValuesEqual(value, _hoursHelper.Value))
                {
                    _hoursHelper.Value = value;
                    NotifyPropertyChanged("Hours");
                }            }
        }
        
        /// <summary>
        /// Gets or sets rate.
        /// </summary>         
        public override double? Rate
        {
            get
            {
                // Template line items carry no rate: both accessors throw NotSupportedException,
                // and because the property is virtual this happens even when the object is used
                // through a WorkOrderLineItem reference.
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Gets or sets the total.
        /// </summary>         
        public override double? Charge
        {
            get
            {
                return (double?)_chargeHelper.Value;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _chargeHelper.Value))
                {
                    _chargeHelper.Value = value;
                    NotifyPropertyChanged("Charge");
                }
            }
        }
        
        /// <summary>
        /// Gets a department number this line item should be charged to.
        /// </summary>         
        public override DepartmentNumberInfo DepartmentNumber
        {
            get
            {
                if (string.IsNullOrEmpty((string)_departmentNumberHelper.Value))
                {
                    return null;
                }
                return new DepartmentNumberInfo((string)_departmentNumberHelper.Value);
            }
            set
            {
                // Same clearing rule as the base DepartmentNumber setter: null or an empty Number
                // clears the field, and a non-empty Number is stored when it differs.
                if (value  == null || string.IsNullOrEmpty(value.Number))
                {
                    if (_departmentNumberHelper.Value != null && !string.IsNullOrEmpty((string) _departmentNumberHelper.Value))
                    {
                        _departmentNumberHelper.Value = null;
                        NotifyPropertyChanged("DepartmentNumber");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Number, _departmentNumberHelper.Value))
                {
                    _departmentNumberHelper.Value = value.Number;
                    NotifyPropertyChanged("DepartmentNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets a department this line item should be charged to.
        /// </summary>         
        public override DepartmentInfo Department
        {
            get
            {
                if (string.IsNullOrEmpty((string)_departmentHelper.Value))
                {
                    return null;
                }
                return new DepartmentInfo((string)_departmentHelper.Value);
            }
            set
            {
                // As in the base class, null or an empty Name clears the field; otherwise the Name
                // string is stored when it differs.
                if (value == null || string.IsNullOrEmpty(value.Name))
                {
                    if ( !string.IsNullOrEmpty( (string)_departmentHelper.Value )) {
                        _departmentHelper.Value = null;
                        NotifyPropertyChanged("Department");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _departmentHelper.Value))
                {
                    _departmentHelper.Value = value.Name;
                    NotifyPropertyChanged("Department");
                }
            }
        }
        
        /// <summary>
        /// Gets a location this line item should be charged to.
        /// </summary>         
        public override LocationInfo Location
        {
            get
            {
                if (string.IsNullOrEmpty((string)_locationHelper.Value))
                {
                    return null;
                }
                return new LocationInfo((string)_locationHelper.Value);
            }
            set
            {
                // As in the base class, only null clears the location; otherwise its Name is
                // stored.
                if ( value == null ) {
                    if ( !string.IsNullOrEmpty( (string)_locationHelper.Value )) {
                        _locationHelper.Value = null;
                        NotifyPropertyChanged("Location");
                    }
                } else if ( !ValueUtility.AreValuesEqual(value.Name, _locationHelper.Value)) {
                    _locationHelper.Value = value.Name;
                    NotifyPropertyChanged("Location");
                }
            }
        } 
        
        #region Notification Stuff
		/// <summary>
		/// Raises the event declared on TemplateLineItem, not the hidden base event.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion  
    }
    
    /// <summary>
    /// Invoice related to the work order.
    /// </summary>
    [Serializable]
    public class Invoice : INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned by the container constructors of Invoice and TemplateInvoice; after the
        /// parameterless constructor it stays null, and LineItems then returns null.
        /// </summary>
        protected WorkOrderLineItemCollection _lineItems;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Instance initializer.
        /// </summary>
        public Invoice() {}
        
        /// <summary>
        /// Instance initializer.
        /// </summary>
        public Invoice( object container )
        {
            // The single line item is bound to the same container, so this invoice reads and
            // writes the container's invoice fields instead of holding copies.
            WorkOrderLineItem line = new WorkOrderLineItem( container );
            _lineItems = new WorkOrderLineItemCollection();
            _lineItems.Add(line);
        }
        
        
        /// <summary>
        /// Gets line items for the invoice
        /// </summary>         
        public WorkOrderLineItemCollection LineItems
        {
            // Returns the collection itself, not a copy, so items that callers add or remove
            // change this invoice.
            get { return _lineItems; }
        }
        
        #region Notification Stuff
        
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
    }

    /// <summary>
    /// Invoice related to the work order template.
    /// </summary>
    [Serializable]
    public class TemplateInvoice : Invoice
    {
        /// <summary>
        /// Instance initializer.
        /// </summary>
        public TemplateInvoice( object container )
        {
            // The implicit Invoice() call leaves the collection unset, so this constructor
            // supplies one holding a single TemplateLineItem over the container, whose Rate
            // throws.
            TemplateLineItem line = new TemplateLineItem( container );
            _lineItems = new WorkOrderLineItemCollection();
            _lineItems.Add(line);
        }
    }
}
