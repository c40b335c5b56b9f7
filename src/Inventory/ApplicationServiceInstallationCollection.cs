/*
 * Provides a bindable collection of ApplicationServiceInstallation objects in two layers. Each
 * public constructor that takes a list wraps its arguments in a new internal
 * BaseApplicationServiceInstallationCollection and passes it to BindingCollection. The internal
 * type passes the same arguments unchanged to BOMCollection, which holds the items.
 */
using System;
using System.Collections;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// A collection of ApplicationServiceInstallation objects.
    /// </summary>
	[Serializable]
    public class ApplicationServiceInstallationCollection : BindingCollection<ApplicationServiceInstallation>
    {
        /// <summary>
        /// Parameterless: no inner base collection is built here, unlike the list-taking
        /// constructors below.
        /// </summary>
        public ApplicationServiceInstallationCollection() {}

        public ApplicationServiceInstallationCollection( IList l ) : base( new BaseApplicationServiceInstallationCollection( l ))
        {}
        
        public ApplicationServiceInstallationCollection( IList l, int maxCapacity ) : base( new BaseApplicationServiceInstallationCollection( l, maxCapacity))
        {}
        
        /// <summary>
        /// source and targetFieldName go unchanged to BOMCollection's three-argument constructor.
        /// </summary>
        public ApplicationServiceInstallationCollection( IList l, object source, string targetFieldName ) : base( new BaseApplicationServiceInstallationCollection( l, source, targetFieldName))
        {}
    }
    
    
    /// <summary>
    /// A collection of ApplicationServiceInstallation objects.
    /// </summary>
	[Serializable]
    internal class BaseApplicationServiceInstallationCollection : BOMCollection<ApplicationServiceInstallation>
    {
        internal BaseApplicationServiceInstallationCollection() {}
        internal BaseApplicationServiceInstallationCollection( IList l ) : base(l)
        {}
        
        internal BaseApplicationServiceInstallationCollection( IList l, int maxCapacity ) : base(l, maxCapacity)
        {}
        
        internal BaseApplicationServiceInstallationCollection( IList l, object source, string targetFieldName ) : base(l, source, targetFieldName)
        {}
    }
}
