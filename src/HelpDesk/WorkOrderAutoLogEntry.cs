/*
 * Specializes AutoLogEntry for work orders without adding state. Its text form is
 * "WorkOrderAutoLogEntry:" followed by Identifier rather than Id.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
	#region WorkOrderAutoLogEntry (generated)

	using System;
	using BrariVan.Core.DataAccess;

	[Serializable]
	[GenerateDAO(false)]
	public class WorkOrderAutoLogEntry : AutoLogEntry
	{
		#region Constructors
     
		public WorkOrderAutoLogEntry()
        {}

		#endregion

   		#region Object overrides

		public override string ToString()
		{
			return "WorkOrderAutoLogEntry:" + Identifier;
		}

        #endregion
    }

    #endregion
}
