using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlAgg
{
    /// <summary>
    /// Classe fabricatória de objetos do tipo <see cref="TemporaryAccessControl"/>
    /// </summary>
    public static class TemporaryAccessControlFactory
    {
        /// <summary>
        /// Método para criar um novo objeto do tipo <see cref="TemporaryAccessControl"/>
        /// </summary>
        /// <param name="employeeId">Identificador único do Colaborador.</param>
        /// <param name="branchId">Identificador único de Filial.</param>
        /// <param name="designationId">Identificador único de Designação.</param>
        /// <param name="duration">Duração.</param>
        /// <param name="timeDuration">Duração de Tempo.</param>
        /// <returns>Retorna novo objeto do tipo <see cref="TemporaryAccessControl"/></returns>
        public static TemporaryAccessControl CreateTemporaryAccessControl(Guid employeeId,
            Guid branchId, Guid designationId, Duration duration, TimeDuration timeDuration,
            string reason)
        {
            // Remarks and RecordStatus are not set here and start as null and 0. IsLocked starts
            // false, so a new grant is unlocked.
            var obj = new TemporaryAccessControl
            {
                EmployeeId = employeeId,
                BranchId = branchId,
                DesignationId = designationId,
                Duration = duration,
                TimeDuration = timeDuration,
                Reason = reason
            };
            obj.GenerateNewIdentity();
            // Local time is used, so comparisons against UTC timestamps would be off by the
            // server's offset.
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
