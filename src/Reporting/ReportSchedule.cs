using System;
using System.Diagnostics.CodeAnalysis;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Common.ScheduledTasks;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Reporting
{
    /// <summary>
    /// Represents a collection of ReportSchedule
    /// </summary>
    [Serializable]
    public class ReportScheduleCollection : BindingCollection<ReportSchedule>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class.
        /// </summary>
        public ReportScheduleCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public ReportScheduleCollection(System.Collections.IList l)
            : base(new BaseReportScheduleCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public ReportScheduleCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseReportScheduleCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public ReportScheduleCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseReportScheduleCollection(l, source, targetFieldName)) { }
    }

    /// <summary>
    /// The internal backing list for ReportScheduleCollection. Each public constructor of that
    /// class wraps a new instance of this one.
    /// </summary>
    [Serializable]
    internal class BaseReportScheduleCollection : BOMCollection<ReportSchedule>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Reporting.BaseReportScheduleCollection"></see> class.
        /// </summary>
        internal BaseReportScheduleCollection() { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseReportScheduleCollection(System.Collections.IList l)
            : base(l) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        internal BaseReportScheduleCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Reporting.ReportScheduleCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseReportScheduleCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) { }
    }

    /// <summary>
    /// Contains the concrete information containing the Report Schedule
    /// </summary>
    // PLEASE NOTE: The id isn't auto generated, instead it is set in the
    // mapping code. Due to this, the value should be resynced so it doesn't exist
    // in the upgrade script.
    [Serializable]
    [GenerateDAO(false)]
    public class ReportSchedule : Schedule
    {
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Id is inherited from Schedule. There is no space after the colon.
            return "ReportSchedule:" + Id;
        }

        // *******************************************************
        // Constants
        // *******************************************************

        // *******************************************************
        // Static Members
        // *******************************************************

        // *******************************************************
        // Class Variables
        // *******************************************************
        #region BodyText

        private string _bodyText;

        #endregion
        #region BccAddress

        /// <summary>
        /// The Bcc, Cc and To addresses are each kept as a single string, not as address
        /// collections. This class does no parsing or validation of them.
        /// </summary>
        private string _bccAddress;

        #endregion
        #region CcAddress

        private string _ccAddress;

        #endregion
        #region ToAddress

        private string _toAddress;
        #endregion
        #region ReportKey

        /// <summary>
        /// The report key and title are stored as given. Nothing here checks that the key refers to
        /// an existing report.
        /// </summary>
        private string _reportKey;

        #endregion
        
        #region ReportTitle

        private string _reportTitle;

        #endregion

        #region Subject

        private string _subject;

        #endregion

        // *******************************************************
        // Constructor
        // *******************************************************

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSchedule"/> class.
        /// </summary>
        public ReportSchedule() : base()
        {
        }
        #endregion
        // *******************************************************
        // Properties
        // *******************************************************

        #region ReportTitle

        /// <summary>
        /// Gets or sets the report title.
        /// </summary>
        /// <value>The report title.</value>
        public virtual string ReportTitle
        {
            get
            {
                return _reportTitle;
            }
            set
            {
                // An unchanged value is skipped, so no PropertyChanged fires for a no-op
                // assignment. The notification goes through NotifyPropertyChanged inherited from
                // Schedule.
                if (!ValueUtility.AreValuesEqual(value, _reportTitle))
                {
                    _reportTitle = value;
                    // The literal must match the property name exactly for bound views to refresh.
                    // The same applies to every setter below.
                    NotifyPropertyChanged("ReportTitle");
                }
            }
        }

        #endregion
        #region ReportKey

        /// <summary>
        /// Gets or sets the report key.
        /// </summary>
        /// <value>The report key.</value>
        public virtual string ReportKey
        {
            get
            {
                return _reportKey;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _reportKey))
                {
                    _reportKey = value;
                    NotifyPropertyChanged("ReportKey");
                }
            }
        }
        #endregion

        #region ToAddress

        /// <summary>
        /// Gets or sets the To address.
        /// </summary>
        /// <value>The To address.</value>
        public virtual string ToAddress
        {
            get
            {
                return _toAddress;
            }
            set
            {
                // Stored verbatim, including any delimiters. ToAddressCollection.Add(string) can
                // split such a string on commas and semicolons.
                if (! ValueUtility.AreValuesEqual( value, _toAddress))
                {
                    _toAddress = value;
                    NotifyPropertyChanged("ToAddress");
                }
            }
        }

        #endregion
        #region CcAddress

        /// <summary>
        /// Gets or sets the Cc address.
        /// </summary>
        /// <value>The Cc address.</value>
        public virtual string CcAddress
        {
            get
            {
                return _ccAddress;
            }
            set
            {
                // Same guard-and-notify pattern as ToAddress. The string is kept exactly as
                // assigned.
                if (! ValueUtility.AreValuesEqual( value, _ccAddress))
                {
                    _ccAddress = value;
                    NotifyPropertyChanged("CcAddress");
                }
            }
        }
        #endregion
        #region BccAddress
        /// <summary>
        /// Gets or sets the Bcc address.
        /// </summary>
        /// <value>The Bcc address.</value>
        public virtual string BccAddress
        {
            get
            {
                return _bccAddress;
            }
            set
            {
                // Same guard-and-notify pattern. Bcc recipients are stored here in the same
                // single-string form as To and Cc.
                if (! ValueUtility.AreValuesEqual( value, _bccAddress))
                {
                    _bccAddress = value;
                    NotifyPropertyChanged("BccAddress");
                }
            }
        }

        #endregion
        #region Subject

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        /// <value>The subject.</value>
        public virtual string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                // Not trimmed or length-checked. Null is stored as given.
                if (! ValueUtility.AreValuesEqual( value, _subject))
                {
                    _subject = value;
                    NotifyPropertyChanged("Subject");
                }
            }
        }
        #endregion
        #region BodyText

        /// <summary>
        /// Gets or sets the body text.
        /// </summary>
        /// <value>The body text.</value>
        public virtual string BodyText
        {
            get
            {
                return _bodyText;
            }
            set
            {
                // The body is stored unmodified, with no trimming, encoding or length limit
                // applied here.
                if (! ValueUtility.AreValuesEqual( value, _bodyText))
                {
                    _bodyText = value;
                    NotifyPropertyChanged("BodyText");
                }
            }
        }
        #endregion

        // *******************************************************
        // Private Methods
        // *******************************************************
    }
} // End of namespace
