using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlSuppressedPermissionAgg
{
    /// <summary>
    /// Classe fabricatória de objetos do tipo <see cref="TemporaryAccessControlSuppressedPermission"/>
    /// </summary>
    public static class TemporaryAccessControlSuppressedPermissionFactory
    {
        /// <summary>
        /// Método para criar um novo objeto do tipo <see cref="TemporaryAccessControlSuppressedPermission"/>
        /// </summary>
        /// <param name="temporaryAccessControlId">Identificador único do Controle de Acesso Temporário.</param>
        /// <param name="systemPermissionType">Tipo de Permissão.</param>
        /// <returns>Retorna novo objeto do tipo <see cref="TemporaryAccessControlSuppressedPermission"/></returns>
        public static TemporaryAccessControlSuppressedPermission CreateTemporaryAccessControlSuppressedPermission(
            Guid temporaryAccessControlId, int systemPermissionType)
        {
            // The permission type is stored as a raw int, and nothing here checks its range.
            var obj = new TemporaryAccessControlSuppressedPermission
            {
                TemporaryAccessControlId = temporaryAccessControlId,
                SystemPermissionType = systemPermissionType,
            };
            // A new identity is assigned on every call, so the same grant and permission pair can
            // be created more than once.
            obj.GenerateNewIdentity();
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
