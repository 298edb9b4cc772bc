/*
 * Builds search specifications for inventory movement history. The two FullText overloads share
 * the same four text clauses and differ only in their starting point. The one-argument form starts
 * from DefaultSpec, the other from a filter on one inventory. WithInventoryId gives that inventory
 * filter alone.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryMovementHistoryAgg
{
    public class InventoryMovementHistorySpecifications
    {
        public static Specification<InventoryMovementHistory> DefaultSpec()
        {
            return new TrueSpecification<InventoryMovementHistory>();
        }

        public static ISpecification<InventoryMovementHistory> WithInventoryId(Guid inventoryId)
        {
            ISpecification<InventoryMovementHistory> specification = new DirectSpecification<InventoryMovementHistory>(x => x.InventoryId == inventoryId);
            return specification;
        }

        /// <summary>
        /// Null or whitespace text returns the default spec unchanged. Otherwise the four clauses
        /// are joined with |. A movement matches when the text occurs in the item register
        /// description reached through its inventory, or in its details, source or destination.
        /// </summary>
        public  static Specification<InventoryMovementHistory> FullText(string text)
        {
            Specification<InventoryMovementHistory> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The description lives two references away, on the inventory's item register. The
                // other three fields are on the movement itself.
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification = new DirectSpecification<InventoryMovementHistory>(c => c.Inventory.ItemRegister.Description.Contains(text));
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification1 = new DirectSpecification<InventoryMovementHistory>(c => c.Details.Contains(text));
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification2 = new DirectSpecification<InventoryMovementHistory>(c => c.Source.Contains(text));
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification3 = new DirectSpecification<InventoryMovementHistory>(c => c.Destination.Contains(text));

                specification &= inventoryMovementHistorySpecification | inventoryMovementHistorySpecification1 | inventoryMovementHistorySpecification2 | inventoryMovementHistorySpecification3;
            }

            return specification;
        }

        /// <summary>
        /// Uses the same text clauses as the one-argument FullText, but ANDs them onto an
        /// InventoryId filter. The text can therefore only narrow one inventory's movements, and
        /// blank text returns all movements of that inventory.
        /// </summary>
        public static Specification<InventoryMovementHistory> FullText(Guid inventoryId, string text)
        {
            Specification<InventoryMovementHistory> specification = new DirectSpecification<InventoryMovementHistory>(x => x.InventoryId == inventoryId);
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification = new DirectSpecification<InventoryMovementHistory>(c => c.Inventory.ItemRegister.Description.Contains(text));
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification1 = new DirectSpecification<InventoryMovementHistory>(c => c.Details.Contains(text));
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification2 = new DirectSpecification<InventoryMovementHistory>(c => c.Source.Contains(text));
                DirectSpecification<InventoryMovementHistory> inventoryMovementHistorySpecification3 = new DirectSpecification<InventoryMovementHistory>(c => c.Destination.Contains(text));

                specification &= inventoryMovementHistorySpecification | inventoryMovementHistorySpecification1 | inventoryMovementHistorySpecification2 | inventoryMovementHistorySpecification3;
            }

            return specification;
        }

    }
}
