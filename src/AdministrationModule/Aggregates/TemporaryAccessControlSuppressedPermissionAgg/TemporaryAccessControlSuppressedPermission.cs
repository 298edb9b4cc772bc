using Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlAgg;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlSuppressedPermissionAgg
{
    /// <summary>
    /// Classe que representa um objeto do tipo <see cref="TemporaryAccessControlSuppressedPermission"/>
    /// </summary>
    public class TemporaryAccessControlSuppressedPermission : Seedwork.Entity
    {
        /// <summary>
        /// Recupera ou define Identificador Único de Controle de Acesso Temporário.
        /// </summary>
        public Guid TemporaryAccessControlId { get; set; }
        /// <summary>
        /// Recupera ou define Controle de Acesso Temporário.
        /// </summary>
        public virtual TemporaryAccessControl TemporaryAccessControl { get; private set; }
        /// <summary>
        /// Recupera ou define SystemPermissionType.
        /// </summary>
        public int SystemPermissionType { get; set; }
    }
}
