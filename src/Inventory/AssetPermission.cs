using System;
using System.Collections;
using System.Collections.Generic;

using Iesi.Collections;
using Iesi.Collections.Generic;

using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Asset Permission
    /// </summary>
    [Serializable]
	[GenerateDAO(false)]
	public class AssetPermission
	{        
		/// <summary>
		/// No setters exist, so these fields change only through code that writes the private
		/// fields directly. Built through the public constructor, every flag is false and Id is 0.
		/// </summary>
		private int _id;
		private bool _canBeViewed;
		private bool _canBeModified;
		private bool _canBeDeleted;

		/// <summary>
		/// Initializer.
		/// </summary>
		public AssetPermission()
		{
		}


		/// <summary>
		/// Id for this object.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// CanBeViewed
		/// </summary>
		public virtual bool CanBeViewed
		{
			get { return _canBeViewed; }
		}

		/// <summary>
		/// CanBeModified
		/// </summary>
		public virtual bool CanBeModified
		{
			get { return _canBeModified; }
		}

		/// <summary>
		/// CanBeDeleted
		/// </summary>
		public virtual bool CanBeDeleted
		{
			get { return _canBeDeleted; } 
		}

		/// <summary>
        /// Returns a <see cref="String"/> that represents the current <see cref="AssetPermission"/>.
        /// </summary>
        /// <returns>A string containing meaningful representation of the object.</returns>
        public override string ToString()
        {
            // Lists every flag, for example
            // "AssetPermission:3:View:True:Modify:False:Delete:False:".
            return "AssetPermission:" + Id + ":View:" + CanBeViewed + ":Modify:" + CanBeModified + ":Delete:" + CanBeDeleted + ":"; 
        }
    }

    /// <summary>
    /// A collection of <see cref="AssetPermission"> objects
    /// </summary>
    [Serializable]   
    public class AssetPermissionCollection : BindingCollection<AssetPermission>
    {
        public AssetPermissionCollection() {}

        /// <summary>
        /// The list is wrapped in the internal BaseAssetPermissionCollection, as in the other
        /// bindable collections.
        /// </summary>
        public AssetPermissionCollection( IList l ) : base( new BaseAssetPermissionCollection( l ))
        {}
        
        public AssetPermissionCollection( IList l, int maxCapacity ) : base( new BaseAssetPermissionCollection( l, maxCapacity))
        {}
        
        public AssetPermissionCollection( IList l, object source, string targetFieldName ) : base( new BaseAssetPermissionCollection( l, source, targetFieldName))
        {}
    }   
        
    /// <summary>
    /// A collection of <see cref="AssetPermission"> objects
    /// </summary>
    [Serializable]   
    internal class BaseAssetPermissionCollection : BOMCollection<AssetPermission>
    {
        internal BaseAssetPermissionCollection() {}
        internal BaseAssetPermissionCollection( IList l ) : base(l)
        {}
        
        internal BaseAssetPermissionCollection( IList l, int maxCapacity ) : base(l, maxCapacity)
        {}
        
        internal BaseAssetPermissionCollection( IList l, object source, string targetFieldName ) : base(l, source, targetFieldName)
        {}
    }
}
