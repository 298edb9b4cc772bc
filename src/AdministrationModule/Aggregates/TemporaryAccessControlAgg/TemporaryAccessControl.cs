using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlAgg
{
    /// <summary>
    /// Classe que representa um objeto do tipo <see cref="TemporaryAccessControl"/>
    /// </summary>
    public class TemporaryAccessControl : Seedwork.Entity
    {
        /// <summary>
        /// Recupera ou define Identificador Único do Colaborador.
        /// </summary>
        public Guid EmployeeId { get; set; }
        /// <summary>
        /// Recupera ou define Colaborador.
        /// </summary>
        public virtual Employee Employee { get; private set; }
        /// <summary>
        /// Recupera ou define Identificador Único de Filial.
        /// </summary>
        public Guid BranchId { get; set; }
        /// <summary>
        /// Recupera ou define Filial.
        /// </summary>
        public virtual Branch Branch { get; private set; }
        /// <summary>
        /// Recupera ou define Identificador Único de Cargo.
        /// </summary>
        public Guid DesignationId { get; set; }
        /// <summary>
        /// Recupera ou define Cargo.
        /// </summary>
        public virtual Designation Designation { get; private set; }
        /// <summary>
        /// Recupera ou define Duration.
        /// </summary>
        public virtual Duration Duration { get; set; }
        /// <summary>
        /// Recupera ou define TimeDuration.
        /// </summary>
        public virtual TimeDuration TimeDuration { get; set; }
        /// <summary>
        /// Recupera ou define Reason.
        /// </summary>
        public string Reason { get; set; }
        /// <summary>
        /// Recupera ou define RecordStatus.
        /// </summary>
        public byte RecordStatus { get; set; }
        /// <summary>
        /// Recupera ou define Remarks.
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// Recupera ou define se o registro está bloqueado.
        /// </summary>
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Método para bloquear o registro, se true.
        /// </summary>
        public void Lock()
        {
            // Calling Lock on a record that is already locked changes nothing, so repeated calls
            // are harmless.
            if (!IsLocked)
                IsLocked = true;
        }

        /// <summary>
        /// Método para desbloquear o registro, se false.
        /// </summary>
        public void UnLock()
        {
            // IsLocked can only change through Lock and UnLock because its setter is private.
            if (IsLocked)
                IsLocked = false;
        }
    }
}
