/*
 * Creates an administrative division with a new identity, its type, description, remarks and a
 * local-time creation date; an empty parent id is stored as null.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdministrativeDivisionAgg
{
    /// <summary>
    /// Administrative Division Factory class
    /// </summary>
    public static class AdministrativeDivisionFactory
    {

        public static AdministrativeDivision CreateAdministrativeDivision(Guid? parentId
            , string description, byte type
            , string remarks)
        {
            var administrativeDivision = new AdministrativeDivision();

            administrativeDivision.GenerateNewIdentity();

            // Turning Guid.Empty into null matters because ParentAdministrativeDivisions selects
            // top-level divisions by ParentId == null.
            administrativeDivision.ParentId = parentId != null && parentId != Guid.Empty ? parentId : null;
            administrativeDivision.Type = type;
            administrativeDivision.Description  = description;
            administrativeDivision.Remarks = remarks;
            administrativeDivision.CreatedDate = DateTime.Now;

            return administrativeDivision;
        }
    }
}
