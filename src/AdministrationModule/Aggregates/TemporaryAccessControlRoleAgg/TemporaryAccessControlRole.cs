using Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlAgg;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlRoleAgg
{
    /// <summary>
    /// Classe que representa um objeto do tipo <see cref="TemporaryAccessControlRole"/>
    /// </summary>
    public class TemporaryAccessControlRole : Seedwork.Entity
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
        /// Recupera ou define RoleId.
        /// </summary>
        public Guid? RoleId { get; set; }
        /// <summary>
        /// Recupera ou define Role.
        /// </summary>
        public virtual Role Role { get; private set; }
        /// <summary>
        /// Recupera ou define RoleName.
        /// </summary>
        public string RoleName { get; set; }
    }
}
