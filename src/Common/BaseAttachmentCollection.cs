/*
 * Defines a bindable list of BaseAttachment items that can clone itself, backed by an internal
 * BOMCollection subclass that stores the items. Each public constructor that takes a list wraps it
 * in that internal collection and hands it to BindingCollection. Clone builds an empty collection,
 * copies the backing collection's capacity, source and target field name, then adds a clone of
 * each item.
 */
using System;
using System.Collections;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Common
{
	#region definition
	[Serializable]
	
	public class BaseAttachmentCollection
	: BindingCollection<BaseAttachment>, IClonableCollection
	{
	#region constructors
	
	/// <summary>
	/// Passes nothing to the base; the overloads below wrap the given list in the internal
	/// collection instead.
	/// </summary>
	public BaseAttachmentCollection() : base() {}
	
	public BaseAttachmentCollection(IList l) : base(new BaseBaseAttachmentCollection(l)) {}
	
	public BaseAttachmentCollection(IList l, int maxCapacity) : base(new BaseBaseAttachmentCollection(l, maxCapacity)) {}
	
	public BaseAttachmentCollection(IList l, Object source, String targetFieldName) : base(new BaseBaseAttachmentCollection(l, source, targetFieldName)) {}
	 
	#endregion constructors

	
	#region additional methods

	#region IClonableCollection Members[
	
	public object Clone()
	{
		return this.Clone(true);
	}
	
	public object Clone(bool deepClone)
	{
		BaseAttachmentCollection col = new BaseAttachmentCollection();
		
		// These settings are copied from one backing collection to the other before any item is
		// added.
		col._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
		col._bomCollection._source = this._bomCollection._source;
		col._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

		foreach (BaseAttachment obj in this)
		{
			// Each item is cloned with the same depth flag and added in the original order.
			col.Add((BaseAttachment)obj.Clone(deepClone));
		}
		
		return col;
	}
	#endregion 


	#endregion

	}
	#endregion definition


	#region base collection
	
	[Serializable]
	internal class BaseBaseAttachmentCollection : BOMCollection<BaseAttachment>
	{
		#region constructors
		
		internal BaseBaseAttachmentCollection() : base() {}
		
		internal BaseBaseAttachmentCollection(IList l) : base(l) {}
		
		internal BaseBaseAttachmentCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseBaseAttachmentCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}

	#endregion
}
