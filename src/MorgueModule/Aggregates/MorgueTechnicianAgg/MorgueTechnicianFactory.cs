/*
 * Creates a morgue technician with a fresh identity, a salutation narrowed to a byte, the given
 * names and the local creation time.
 */
#region Using Directives

using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

#endregion



namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTechnicianAgg {
    public static class MorgueTechnicianFactory {
        public static MorgueTechnician CreateMorgueTechnician(int salutation, string firstName, string otherNames) {
            var morgueTechnician = new MorgueTechnician();
            morgueTechnician.GenerateNewIdentity();

            // The int is narrowed to a byte; in the default unchecked context, 256 becomes 0.
            morgueTechnician.Salutation = (byte)salutation;
            morgueTechnician.FirstName = firstName;
            morgueTechnician.OtherNames = otherNames;
            morgueTechnician.CreatedDate = DateTime.Now;

            return morgueTechnician;
        }
    }
}
