/*
 * Creates a system module from a code and description, with a new identity and local creation
 * time.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemModuleAgg
{
    public static class SystemModuleFactory
    {
        public static SystemModule CreateSystemModule(int code, string description)
        {
            var obj = new SystemModule
            {
                Code = code,
                Description = description
            };
            obj.GenerateNewIdentity();
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
