/*
 * Defines a workitem record stored as a table service entity, keyed by the current web user's name
 * as partition key and a GUID or caller-given id as row key. The constructors fill these keys, and
 * the copy constructor duplicates every stored attribute, keys included. Workitems order
 * themselves by Eisenhower priority, then status text, then title, so an ascending sort puts
 * important-and-urgent items first.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;


namespace WorkstreamPlatform_WebRole.Models
{
    public class Workitem : TableServiceEntity, IComparable<Workitem>
    {
        internal const string cAttachmentBlobContainer = "attachments";
        public const string cObjectName = "Workitem";

        // 
        // Domain attributes

        // Title
        [Required]
        public virtual string Title { get; set; }

        // Reference to super workitem
        public string SuperWorkitem { get; set; }

        // Description
        public virtual string Description { get; set; }

        // Urgent flag
        public bool Urgent { get; set; }

        // Important flag
        public bool Important { get; set; }

        // Is top level ?
        public bool TopLevel {
            // Computed from SuperWorkitem alone: a null or empty reference makes the item top
            // level.
            get {
                return String.IsNullOrEmpty(SuperWorkitem);
            }
            // The setter discards the assigned value, so TopLevel always reflects SuperWorkitem.
            set {
            }
        }

        // Status code
        [Required, UIHint("WorkitemStatusCode")]
        public string Status { get; set; }

        // Category of workitem
        public string Category { get; set; }

        // Is assigned to sprint ?
        public string Sprint { get; set; }

        // Work load 
        [UIHint("Number")]
        public double RemainingDays { get; set; }

        [UIHint("Number")]
        public double RemainingHours { get; set; }

        // Handling freed capacity
        public double FreeRemainingDays { get; set; }
        public double FreeRemainingHours { get; set; }

        // Voted and planned work load
        public double VotedDays { get; set; }
        public double VotedHours { get; set; }
        public double PlannedDays { get; set; }

        // Standard attributes
        public string CreatedBy { get; set; }
        public DateTime CreatedAt { get; set; }
        public string ChangedBy { get; set; }
        public DateTime ChangedAt { get; set; }

        //
        // Constructors
        public Workitem()
        {
            // The partition key is the signed-in user's name, or empty outside an HTTP request, so
            // items group per user.
            PartitionKey = CreatePartitionKey();
            // A fresh GUID in its default hyphenated form gives each new item a distinct row key.
            RowKey = string.Format("{0}", Guid.NewGuid());
        }

        public Workitem(string id)
        {
            PartitionKey = CreatePartitionKey();
            // Uses the given id verbatim as row key, while the partition still comes from the
            // current user.
            RowKey = id;
        }

        public Workitem(Workitem other):this()
        {
            MyDebug.Assert(other != null);

            // The chained default constructor already generated keys from the current context;
            // overwriting them here makes the copy address the same entity as the source.
            PartitionKey = other.PartitionKey;
            RowKey = other.RowKey;

            this.Title = other.Title;
            this.SuperWorkitem = other.SuperWorkitem;
            this.Description = other.Description;
            this.Urgent = other.Urgent;
            this.Important = other.Important;
            // Has no effect because the TopLevel setter discards values; the copy's TopLevel
            // follows from the copied SuperWorkitem.
            this.TopLevel = other.TopLevel;
            this.Status = other.Status;
            this.Category = other.Category;
            this.Sprint = other.Sprint;
            this.RemainingDays = other.RemainingDays;
            this.RemainingHours = other.RemainingHours;
            this.FreeRemainingDays = other.FreeRemainingDays;
            this.FreeRemainingHours = other.FreeRemainingHours;
            this.VotedDays = other.VotedDays;
            this.VotedHours = other.VotedHours;
            this.PlannedDays = other.PlannedDays;
            this.CreatedBy = other.CreatedBy;
            this.CreatedAt = other.CreatedAt;
            this.ChangedBy = other.ChangedBy;
            this.ChangedAt = other.ChangedAt;
		}

        /// <summary>
        /// True if the workitem is finished, withdrawn or postponed
        /// </summary>
        public bool isCompleted
        {
            get
            {
                // Exact, case-sensitive matches on three status strings; any other status,
                // including null, counts as not completed.
                return (Status == "Finished" || Status == "Withdrawn" || Status == "Postponed");
            }
        }


        //-----------------------------------------------------------
        // Create partition key function
        public static string CreatePartitionKey()
        {
            // Without a current request there is no user, and the key falls back to an empty
            // string.
            if (HttpContext.Current != null)
                return HttpContext.Current.User.Identity.Name;
            else
                return string.Empty;
        }

        /// <summary>
        /// Explicit interface implementation, reached through IComparable&lt;Workitem&gt; as
        /// generic sorts do; a negative result means this item sorts first.
        /// </summary>
        int IComparable<Workitem>.CompareTo(Workitem otherEntry)
        {
            int ret = 0;
            // Each item gets a score from 1 to 4, and exactly one flag test matches, so the score
            // is never left at 0.
            int eisenhawerMatrixCompare = 0;
            int otherEisenhawerMatrixCompare = 0;

            // eisenhower matrix compare:
            // Important & Urgent: 4 (Highest priority)
            if (this.Important && this.Urgent) eisenhawerMatrixCompare  = 4;
            // !Important & Urgent: 3 
            if (!this.Important && this.Urgent) eisenhawerMatrixCompare = 3;
            // Important & !Urgent: 2
            if (this.Important && !this.Urgent) eisenhawerMatrixCompare = 2;
            // !Important & !Urgent: 1 (Lowest priority)
            if (!this.Important && !this.Urgent) eisenhawerMatrixCompare = 1;

            // same with otherEntry:
            if (otherEntry.Important && otherEntry.Urgent) otherEisenhawerMatrixCompare = 4;
            if (!otherEntry.Important && otherEntry.Urgent) otherEisenhawerMatrixCompare = 3;
            if (otherEntry.Important && !otherEntry.Urgent) otherEisenhawerMatrixCompare = 2;
            if (!otherEntry.Important && !otherEntry.Urgent) otherEisenhawerMatrixCompare = 1;

            // compare: return 1: this is greater, return -1: this is lower, return 0: Both are equal
            if (eisenhawerMatrixCompare == otherEisenhawerMatrixCompare) ret = 0;
            // Reversed sense puts higher priority earlier: for example, Important and Urgent (4)
            // against Urgent only (3) gives -1.
            if (eisenhawerMatrixCompare < otherEisenhawerMatrixCompare)  ret = 1;
            if (eisenhawerMatrixCompare > otherEisenhawerMatrixCompare)  ret = -1;

            // On a score tie a null Status sorts first; if both are null, the second test wins and
            // the result is 1.
            if (ret == 0)
            {
                if (this.Status == null) ret = -1;
                if (otherEntry.Status == null) ret = 1;
            }
            // Reached with ret 0 only when neither Status is null; it uses culture-sensitive
            // string order.
            if (ret == 0) ret = this.Status.CompareTo(otherEntry.Status); // equal so far? compare further attributes

            // Last tie-breaker; String.Compare orders a null title before any string.
            if (ret == 0) ret = String.Compare(this.Title, otherEntry.Title);  
            return ret;
        }
    }
}
