/*
 * Note categories numbered explicitly from 1 to 11, so no member is zero and a default-initialized
 * value matches none of them.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum SystemWorkOrderNoteCategory
    {
        OriginalDescription = 1,
        AdditionalInformation = 2,

        Install = 3,
        Repair = 4,
        Upgrade = 5,
        Build = 6,
        Purchase = 7,

        ProvideInformation = 8,
        Research = 9,
        ContactedVendor = 10,
        ContactedUser = 11
    }
}
