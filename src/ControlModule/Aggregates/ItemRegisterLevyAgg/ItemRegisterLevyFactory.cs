/*
 * Creates a new link between an item register and a levy from their ids, stamping CreatedDate with
 * local time; the first parameter keeps its capitalized name ItemRegisterId.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterLevyAgg
{
    public static class ItemRegisterLevyFactory
    {
        public static ItemRegisterLevy CreateItemRegisterLevy(Guid ItemRegisterId, Guid levyId)
        {
            var instance = new ItemRegisterLevy();

            instance.GenerateNewIdentity();
            instance.ItemRegisterId = ItemRegisterId;
            instance.LevyId = levyId;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
