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
        /// Starts at -1, not 0, so a new instance does not take the Name-based comparison in Equals
        /// unless its id is 0.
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
                // An id of 0 on either side means compare by name. Two states with id 0 and the
                // same name are equal.
                if (Id == 0 || ((SolutionState)obj).Id == 0)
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
            // Hashes by Name whenever it is set, so states that compare equal by name share a hash
            // code. This stays consistent with Equals only while Name stays unchanged.
            if (Name == null)
            {
                return Id.GetHashCode();
            }
            return Name.GetHashCode();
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
