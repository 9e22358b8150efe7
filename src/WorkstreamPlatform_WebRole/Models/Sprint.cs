/*
 * Defines the Sprint entity. PartitionKey carries the current user's name when an HTTP request is
 * active, and RowKey identifies the sprint. Sprints sort by Date, earliest first, and
 * SprintConverter lets a plain id string become a Sprint that holds only its keys.
 */
using System;
using System.ComponentModel;
using System.Data.Services;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace WorkstreamPlatform_WebRole.Models
{
    #region TableServiceEntity

    /// <summary>
    /// A minimal base holding the two storage keys that Sprint fills in its constructors.
    /// </summary>
    public class TableServiceEntity
    {
        public string RowKey { get; set; }
        public string PartitionKey { get; set; }
    }
    #endregion // TableServiceEntity

    #region Sprint
    /// <summary>
    /// TypeDescriptor-based conversion from a string goes through SprintConverter.
    /// </summary>
    [TypeConverter(typeof(SprintConverter))]
    public class Sprint : TableServiceEntity, IComparable<Sprint>
    {
        #region Class Constants

        public const string cObjectName = "Sprint";

        #endregion // Class Constants

        #region Properties

        [Required(ErrorMessage = "Title is required.")]
        public virtual string Title { get; set; }
        public virtual string Description { get; set; }

        [Required]
        [DataType(DataType.Date, ErrorMessage = "Wrong Date Format.")]
        public DateTime Date { get; set; }
        public double RemainingDays { get; set; }
        public double RemainingHours { get; set; }

        public string CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }

        public string ChangedBy { get; set; }
        public DateTime ChangedAt { get; set; }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Creates a new sprint with a fresh GUID RowKey and the current UTC date; outside a
        /// request, PartitionKey stays null.
        /// </summary>
        public Sprint()
        {
            // Store the user account as reference for the partition key
            if (HttpContext.Current != null)
            {
                this.PartitionKey = HttpContext.Current.User.Identity.Name;
            }

            // the sprint is stored based on a guid value
            this.RowKey = String.Format("{0}", Guid.NewGuid()); 

            // the default date is the current day
            this.Date = DateTime.UtcNow;   
        }

        /// <summary>
        /// Refers to an existing sprint by id; Date is left at DateTime.MinValue and the text
        /// fields stay null.
        /// </summary>
        public Sprint(string id)
        {
            // Store the user account as reference for the partition key
            if (HttpContext.Current != null)
            {
                this.PartitionKey = HttpContext.Current.User.Identity.Name;
            }

            // the id is transfered from the caller
            this.RowKey = id;
        }

        /// <summary>
        /// Runs the default constructor first, so a null other yields a brand-new sprint with a
        /// fresh key. Otherwise every field, keys included, is overwritten from other.
        /// </summary>
        public Sprint(Sprint other)
            : this()
        {
            // Copy operator
            if (other != null)
            {
                this.PartitionKey = other.PartitionKey;
                this.RowKey = other.RowKey;

                this.Title = other.Title;
                this.Description = other.Description;
                this.Date = other.Date;
                this.RemainingDays = other.RemainingDays;
                this.RemainingHours = other.RemainingHours;

                this.CreatedBy = other.CreatedBy;
                this.CreatedAt = other.CreatedAt;

                this.ChangedBy = other.ChangedBy;
                this.ChangedAt = other.ChangedAt;        
            }
        }
        #endregion // Constructor

        #region Interface
        /// <summary>
        /// This is an explicit implementation, so it is reached only through
        /// IComparable&lt;Sprint&gt;, for example by the default comparer of
        /// List&lt;Sprint&gt;.Sort; a negative result puts this sprint first.
        /// </summary>
        int IComparable<Sprint>.CompareTo(Sprint otherEntry)
        {
            // Sorting by date (earliest first)
            int resultOrder = DateTime.Compare(this.Date, otherEntry.Date);

            // Result for desposition return
            return resultOrder;
        }
        #endregion // Interface
    }

    public class SprintConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        // the string is the id of the sprint
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string id = value as string;
            // A string becomes new Sprint(id), so only the keys are set. Any other value goes to
            // the base converter, which throws NotSupportedException.
            return id != null ? new Sprint(id) : base.ConvertFrom(context, culture, value);
        }
    }

    #endregion // Sprint
}
