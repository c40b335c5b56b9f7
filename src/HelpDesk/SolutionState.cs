#region Using Directives

using System;

using BrariVan.Utility.Common;

#endregion

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Solution status value. Identity falls back to Name when either side has no id yet.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class SolutionState : IBOMObjectWithId
    {

        #region Private Global Variables

        private string _name;
        private string _localizedName;
        /// <summary>
        /// Starts at -1 to mark an unsaved state; Equals compares such states, like those with Id
        /// 0, by name.
        /// </summary>
        private int _id = -1;

        #endregion

        #region Properties

        #region Id

        public virtual int Id
        {
            get { return _id; }
        }

        #endregion

        #region Name

        public virtual string Name
        {
            get { return _name; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                }
            }
        }

        #endregion

        #region LocalizedName

        public virtual string LocalizedName
        {
            get
            {
                return _localizedName;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _localizedName))
                {
                    _localizedName = value;
                }
            }
        }

        #endregion

        #endregion

        #region Equals

        public override bool Equals(object obj)
        {
            if (obj != null && obj is SolutionState)
            {
                // An id of 0 or less on either side means compare by name. Two unsaved states
                // with the same name are equal.
                if (Id <= 0 || ((SolutionState)obj).Id <= 0)
                {
                    return (Name == ((SolutionState)obj).Name);
                }

                return Id == ((SolutionState)obj).Id;
            }

            return false;
        }

        #endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            // Equals may match by Id or by Name, so every state shares one hash.
            return 0;
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            return "SolutionState: " + Name;
        }

        #endregion
    }
}
