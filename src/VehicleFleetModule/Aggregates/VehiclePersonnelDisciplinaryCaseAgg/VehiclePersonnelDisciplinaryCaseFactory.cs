/*
 * Creates a disciplinary case for a crew member. It copies all fifteen arguments into the matching
 * fields without validation and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelDisciplinaryCaseAgg
{
    public static class VehiclePersonnelDisciplinaryCaseFactory
    {
        public static VehiclePersonnelDisciplinaryCase CreateVehiclePersonnelDisciplinaryCase(
             Guid vehiclePersonnelId, DateTime? incidentDate, string description, string court, DateTime? courtDate, decimal cashBail, decimal sentForRefunds, decimal refunded, string orders, string finalOrders, string remarks,
            string fileName, string title, string fileDescription, string mimeType)
        {
            var vehiclePersonnelDisciplinaryCase = new VehiclePersonnelDisciplinaryCase();

            // Identity is generated before any field is assigned, the same order the other
            // factories in this module use.
            vehiclePersonnelDisciplinaryCase.GenerateNewIdentity();
            vehiclePersonnelDisciplinaryCase.VehiclePersonnelId = vehiclePersonnelId;           
            vehiclePersonnelDisciplinaryCase.IncidentDate = incidentDate;            
            vehiclePersonnelDisciplinaryCase.Description = description;            
            vehiclePersonnelDisciplinaryCase.Court = court;            
            vehiclePersonnelDisciplinaryCase.CourtDate = courtDate;            
            // The three amounts are stored as given, with no sign or ordering check.
            vehiclePersonnelDisciplinaryCase.CashBail = cashBail;            
            vehiclePersonnelDisciplinaryCase.SentForRefunds = sentForRefunds;            
            vehiclePersonnelDisciplinaryCase.Refunded = refunded;            
            vehiclePersonnelDisciplinaryCase.Orders = orders;      
            vehiclePersonnelDisciplinaryCase.FinalOrders = finalOrders;
            vehiclePersonnelDisciplinaryCase.Remarks = remarks;
            vehiclePersonnelDisciplinaryCase.FileName = fileName;
            // The title parameter feeds FileTitle. Callers must keep the order name, title,
            // description, MIME type, because all four are strings and a swap still compiles.
            vehiclePersonnelDisciplinaryCase.FileTitle = title;
            vehiclePersonnelDisciplinaryCase.FileDescription = fileDescription;
            // The File value object itself is not assigned; only the four descriptive strings are
            // set.
            vehiclePersonnelDisciplinaryCase.FileMIMEType = mimeType;

            vehiclePersonnelDisciplinaryCase.CreatedDate = DateTime.Now;
            return vehiclePersonnelDisciplinaryCase;
        }
    }
}
