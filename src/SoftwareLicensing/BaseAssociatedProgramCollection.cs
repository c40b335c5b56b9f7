using System.Collections;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Use this class as a hook to access features of AssociatedProgram that we haven't bothered to hook up
    /// in the normal AssociatedProgramCollection object.  
    /// 
    /// It is best to use the methods and properties in AssociatedProgramCollection whenever possible 
    /// so you don't have to know so much about what's going on behind the scenes.  We try to make 
    /// BindingCollection feel just like any other collection so people don't feel the need to use
    /// these advanced features.
    /// </summary>
    [System.Serializable]
    internal class BaseAssociatedProgramCollection : BOMCollection<AssociatedProgram>
    {
        #region Creation

        /// <summary>
        /// Creates an empty collection tied to no source object.
        /// </summary>
        internal BaseAssociatedProgramCollection()
            : base()
        {
        }

        /// <summary>
        /// Starts the collection with the items of the given list.
        /// </summary>
        internal BaseAssociatedProgramCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// The maximum capacity is passed to the base unchanged; how it is enforced is decided
        /// there.
        /// </summary>
        internal BaseAssociatedProgramCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Ties stored objects to the source object through the named target field.
        /// </summary>
        internal BaseAssociatedProgramCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
        #endregion Creation
    }
}
