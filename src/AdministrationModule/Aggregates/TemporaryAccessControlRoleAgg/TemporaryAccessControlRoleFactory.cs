using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlRoleAgg
{
    /// <summary>
    /// Classe fabricatória de objetos do tipo <see cref="TemporaryAccessControlRole"/>
    /// </summary>
    public static class TemporaryAccessControlRoleFactory
    {
        /// <summary>
        /// Método para criar um novo objeto do tipo <see cref="TemporaryAccessControlRole"/>
        /// </summary>
        /// <param name="temporaryAccessControlId">Identificador único do Controle de Acesso Temporário.</param>
        /// <param name="roleId">Identificador único do Papel.</param>
        /// <param name="roleName">Nome do Papel.</param>
        /// <returns>Retorna novo objeto do tipo <see cref="TemporaryAccessControlRole"/></returns>
        public static TemporaryAccessControlRole CreateTemporaryAccessControlRole(Guid temporaryAccessControlId,
            Guid? roleId, string roleName)
        {
            // RoleId may be null, while RoleName is stored alongside it either way.
            var obj = new TemporaryAccessControlRole
            {
                TemporaryAccessControlId = temporaryAccessControlId,
                RoleId = roleId,
                RoleName = roleName,
            };
            // Each call gets a fresh identity, so the same role can be attached to one grant more
            // than once.
            obj.GenerateNewIdentity();
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
