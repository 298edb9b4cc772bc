/*
 * Record of one asset movement between departments and locations, with sender, recipient, remarks
 * and a type code.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetMovementHistoryAgg
{
    public class AssetMovementHistory : Entity
    {
        #region Constructors

        public AssetMovementHistory()
        {

        }
        #endregion

        #region Properties

       
        public Guid AssetId { get; set; }
        public virtual Asset Asset { get; private set; }

        /// <summary>
        /// Source department and location are nullable while the destination department is
        /// required, so a record can exist with no source but always names a destination
        /// department.
        /// </summary>
        public Guid? SourceDepartmentId { get; set; }
        public virtual Department SourceDepartment { get; private set; }

        public Guid DestinationDepartmentId { get; set; }
        public virtual Department DestinationDepartment { get; private set; }

        public Guid? SourceLocationId { get; set; }
        public virtual Location SourceLocation { get; private set; }

        /// <summary>
        /// Destination location is nullable, and the factory stores null here for Guid.Empty.
        /// </summary>
        public Guid? DestinationLocationId { get; set; }
        public virtual Location DestinationLocation { get; private set; }

        public string Sender { get; set; }
        public string Recipient { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// The factory assigns this through a byte cast, so stored values lie in 0 to 255.
        /// </summary>
        public short Type { get; set; }

        #endregion
    }
}
