namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Work Order System Statuses - each represent a range of user defined GenericStatuses.
    /// </summary>
    public enum WorkOrderSystemStatus
    {
        /// <summary>
        /// Member order fixes the values; the user defined statuses each fall under one of these.
        /// </summary>
        New,
        Open,
        Closed
    }
}
