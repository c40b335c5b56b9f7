/*
 * Maps rows of the persistent source vAsset$Lookup to XPO objects that expose an asset's key, its
 * labels, its owning user and its state id. Every setter goes through the inherited
 * SetPropertyValue under the property's own name. Every instance belongs to the Session passed to
 * its constructor.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.Xpo;
using Iesi.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Represents the XPLite object for AssetInfo
    /// </summary>
    [Persistent("vAsset$Lookup")]
    public class AssetInfoXPO : BrariVanXPLiteObject
    {
        private int _assetID;
        private string _assetIdentifier;
        private string _assetName;
        private UserInfoXPO _userInfo;
        private int _stateId;

        /// <summary>
        /// WS_NUM is the key column, so AssetID identifies each loaded object.
        /// </summary>
        [Persistent("WS_NUM")]
        [Key]
        public int AssetID
        {
            get
            { return _assetID; }
            // Keep this name string equal to the property name when renaming either one.
            set
            { SetPropertyValue("AssetID", ref _assetID, value); }
        }

        [Persistent("AWS_NUM")]
        public string AssetIdentifier
        {
            get
            { return _assetIdentifier; }
            set
            { SetPropertyValue("AssetIdentifier", ref _assetIdentifier, value); }
        }

        [Persistent("DISPLAYNAME")]
        public string AssetName
        {
            get
            { return _assetName; }
            set
            { SetPropertyValue("AssetName", ref _assetName, value); }
        }

        /// <summary>
        /// The association name must match the name on the other end of the relation, and TIUSERID
        /// is the column that stores the user reference.
        /// </summary>
        [Association("UserInfo-AssetInfos"), Persistent("TIUSERID")]
        public UserInfoXPO UserInfo
        {
            get
            { return _userInfo; }
            set
            { SetPropertyValue("UserInfo", ref _userInfo, value); }
        }

        [Persistent("WORKSTATIONSTATEID")]
        public int StateId
        {
            get
            { return _stateId; }
            set
            { SetPropertyValue("StateId", ref _stateId, value); }
        }

        /// <summary>
        /// XPO builds loaded objects through this Session constructor, so it must stay.
        /// </summary>
        public AssetInfoXPO(Session session) : base(session) { }    
    }
}
