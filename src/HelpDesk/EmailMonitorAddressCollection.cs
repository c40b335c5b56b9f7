using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// A bindable list of monitored mailbox address entries. Its state lives in the wrapped
	/// internal collection.
	/// </summary>
	[Serializable]
	public class EmailMonitorAddressInfoCollection : BindingCollection<EmailMonitorAddressInfo>, IClonableCollection
	{
		public EmailMonitorAddressInfoCollection() { }
		/// <summary>
		/// The overloads with maxCapacity or with a source field and name are passed on to the base
		/// collection.
		/// </summary>
		public EmailMonitorAddressInfoCollection(IList l) : base(new BaseEmailMonitorAddressInfoCollection(l)) { }
		public EmailMonitorAddressInfoCollection(IList l, int maxCapacity) : base(new BaseEmailMonitorAddressInfoCollection(l, maxCapacity)) { }
		public EmailMonitorAddressInfoCollection(IList l, object source, string targetFieldName) : base(new BaseEmailMonitorAddressInfoCollection(l, source, targetFieldName)) { }

		#region IClonable Members

		public object Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// The capacity and the source binding are copied by reference, so the clone writes to the
		/// same source field. Items are cloned one by one using the deepClone flag.
		/// </summary>
		public object Clone(bool deepClone)
		{
			EmailMonitorAddressInfoCollection cloned = new EmailMonitorAddressInfoCollection();
			// These values are set before the items are added, so that the capacity and binding
			// are already in effect when each Add runs.
			cloned._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			cloned._bomCollection._source = this._bomCollection._source;
			cloned._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (EmailMonitorAddressInfo item in this)
			{
				cloned.Add((EmailMonitorAddressInfo)item.Clone(deepClone));
			}
			return cloned;
		}

		#endregion

        /// <summary>
        /// Returns a placeholder built from the key string rather than null. Callers therefore
        /// always get an object they can display.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            EmailMonitorAddressInfo placeholder = new EmailMonitorAddressInfo(keyString);

            return placeholder;
        }
    }

	#region Protected Base Type

	/// <summary>
	/// Using an internal base collection class ensures that the NotifyPropertyChanged events cannot be bypassed
	/// when this class allows its internal collection instance to be exposed publicly.
	/// 
	/// This type supports the BOM infrastructure and should not be required in a directly instantiable class.
	/// </summary>
	[Serializable]
	internal class BaseEmailMonitorAddressInfoCollection : BOMCollection<EmailMonitorAddressInfo>
	{
		internal BaseEmailMonitorAddressInfoCollection() { }
		internal BaseEmailMonitorAddressInfoCollection(IList l) : base(l) { }
		internal BaseEmailMonitorAddressInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
		internal BaseEmailMonitorAddressInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}
	#endregion

	#region EmailMonitorAddressCollection Section

	/// <summary>
    /// Provides the functionality of BOMCollection with selective on-demand support for Data Binding.
	/// </summary>
	[Serializable]
	public class EmailMonitorAddressCollection : BindingCollection<EmailMonitorAddress>
	{
		public EmailMonitorAddressCollection() { }
		public EmailMonitorAddressCollection(IList l) : base(new BaseEmailMonitorAddressCollection(l)) { }
		public EmailMonitorAddressCollection(IList l, int maxCapacity) : base(new BaseEmailMonitorAddressCollection(l, maxCapacity)) { }
		public EmailMonitorAddressCollection(IList l, object source, string targetFieldName) : base(new BaseEmailMonitorAddressCollection(l, source, targetFieldName)) { }
	}

	#region Protected Base Type

	/// <summary>
	/// Using an internal base collection class ensures that the NotifyPropertyChanged events cannot be bypassed
	/// when this class allows its internal collection instance to be exposed publicly.
	/// 
	/// This type supports the BOM infrastructure and should not be required in a directly instantiable class.
	/// </summary>
	[Serializable]
	internal class BaseEmailMonitorAddressCollection : BOMCollection<EmailMonitorAddress>
	{
		internal BaseEmailMonitorAddressCollection() { }
		internal BaseEmailMonitorAddressCollection(IList l) : base(l) { }
		internal BaseEmailMonitorAddressCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
		internal BaseEmailMonitorAddressCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}

	#endregion
	#endregion


    #region LifeCycleAction Collections

    /// <summary>
    /// A bindable list of ticket lifecycle policies. It has the same constructor overloads as the
    /// other collections.
    /// </summary>
    [Serializable]
    public class WorkOrderLifecyclePolicyCollection : BindingCollection<WorkOrderLifecyclePolicy>
    {
        public WorkOrderLifecyclePolicyCollection() { }
        public WorkOrderLifecyclePolicyCollection(IList l) : base(new BaseWorkOrderLifecyclePolicyCollection(l)) { }
        public WorkOrderLifecyclePolicyCollection(IList l, int maxCapacity) : base(new BaseWorkOrderLifecyclePolicyCollection(l, maxCapacity)) { }
        public WorkOrderLifecyclePolicyCollection(IList l, object source, string targetFieldName) : base(new BaseWorkOrderLifecyclePolicyCollection(l, source, targetFieldName)) { }
    }
    #endregion
}
