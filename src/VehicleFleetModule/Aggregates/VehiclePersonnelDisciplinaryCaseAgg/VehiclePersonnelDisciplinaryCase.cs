/*
 * Records a disciplinary case against one crew member: incident and court details, three money
 * amounts, orders and remarks. An attached file's name, title, description and MIME type are kept
 * as strings beside a File value object. The crew member is set through VehiclePersonnelId, since
 * the navigation's setter is private.
 */
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelAgg;
using DomainValueObjects = Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelDisciplinaryCaseAgg
{
    public class VehiclePersonnelDisciplinaryCase : Entity
    {
        public Guid VehiclePersonnelId { get; set; }
        public virtual VehiclePersonnel VehiclePersonnel { get; private set; }       
        public DateTime? IncidentDate { get; set; }
        public string Description { get; set; }
        public string Court { get; set; }
        public DateTime? CourtDate { get; set; }
        public decimal CashBail { get; set; }
        public decimal SentForRefunds { get; set; }
        public decimal Refunded { get; set; }
        public string Orders { get; set; }
        public string FinalOrders { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// These four metadata strings are set separately from the File value object below.
        /// </summary>
        public string FileName { get; set; }
        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FileMIMEType { get; set; }
        public virtual DomainValueObjects.File File { get; set; }
    }
}
