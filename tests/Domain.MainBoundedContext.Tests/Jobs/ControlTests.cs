/*
 * Checks the control-module factories and specifications for assets, disposals, inventory,
 * purchases, quotations, requisitions, orders and invoices. Each test builds records with the
 * local helpers or the factories, adds them to one InMemoryStore and compares the Ids a
 * specification returns with the Ids expected. Both Ids and IdsOf sort before comparing, so store
 * order never decides a result. The assertions fix rules the searches must keep: case-insensitive
 * text, blank text ignored, grouped or plain numeric text matched to reference numbers, and date
 * ranges that include the whole end day.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetDisposalAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetMovementHistoryAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.QuotationAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class ControlTests
    {
        private static readonly DateTime Today = DateTime.Today;

        /// <summary>
        /// Only the description and reorder point vary. Inventory searches use the description, and
        /// the reorder test uses the reorder point.
        /// </summary>
        private static ItemRegister Item(string description, int reorderPoint = 0)
        {
            return ItemRegisterFactory.CreateItemRegisterFactory(1, null, null, null, null, "C1", description, 10m, 12m,
                reorderPoint, 50, 1, null, 0, 0, 7, 10, 20, "stock item");
        }

        private static Asset NewAsset(ItemRegister item, string tagNumber)
        {
            // The serial number is derived from the tag, for example "SN-TAG-001", so every
            // asset's serial and tag stay distinct.
            return AssetFactory.CreateAsset(null, null, item.Id, null, null, "SN-" + tagNumber, "Dell", "Latitude",
                tagNumber, 900m, 900m, 3, 100m, null, "new", 0);
        }

        private static Department NewDepartment(string description)
        {
            // Departments are built directly and given an identity here, so requisitions can
            // reference their Id.
            var department = new Department { Description = description };
            department.GenerateNewIdentity();
            return department;
        }

        private static T[] Find<T>(InMemoryStore store, ISpecification<T> specification) where T : Entity
        {
            return store.Query(specification).ToArray();
        }

        /// <summary>
        /// Sorting puts expected and actual Ids in one order, so assertions do not depend on the
        /// order records were added.
        /// </summary>
        private static Guid[] Ids(params Entity[] records)
        {
            return records.Select(r => r.Id).OrderBy(id => id).ToArray();
        }

        private static Guid[] IdsOf<T>(InMemoryStore store, ISpecification<T> specification) where T : Entity
        {
            return Find(store, specification).Select(r => r.Id).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void AssetsAreFlaggedForDisposalAndFoundByTextAndDateRange()
        {
            var laptop = Item("Laptop computer");
            var chair = Item("Office chair");
            var a1 = NewAsset(laptop, "TAG-001");
            var a2 = NewAsset(laptop, "TAG-002");
            var a3 = NewAsset(chair, "TAG-003");
            // Only a1 and a3 are flagged. a2 stays unflagged to test that shared-item assets are
            // told apart by flag and not by item.
            a1.FlagForDisposal();
            a3.FlagForDisposal();

            // d3 is the only disposal whose fifth argument is 2, and the record-status searches
            // below exclude it, so that argument is the record status compared.
            var d1 = AssetDisposalFactory.CreateAssetDisposal(a1.Id, Guid.NewGuid(), "obsolete", 1, 1, 50m);
            var d2 = AssetDisposalFactory.CreateAssetDisposal(a3.Id, Guid.NewGuid(), "broken", 2, 1, 5m);
            d2.CreatedDate = Today.AddDays(-10);
            var d3 = AssetDisposalFactory.CreateAssetDisposal(a2.Id, Guid.NewGuid(), "sold", 1, 2, 60m);

            var store = new InMemoryStore();
            store.Add(laptop, chair, a1, a2, a3, d1, d2, d3);

            // Item description is matched case-insensitively, and only flagged assets count, so a2
            // is left out even though it is also a laptop.
            Assert.Equal(Ids(a1), IdsOf(store, AssetSpecifications.AssetForDisposal("LAPTOP")));
            Assert.Equal(Ids(a1, a3), IdsOf(store, AssetSpecifications.AssetForDisposal(" ")));
            // The text matches the tags of the disposed assets. d2 is 10 days old and d3 has the
            // wrong record status, which leaves d1.
            Assert.Equal(Ids(d1), IdsOf(store, AssetDisposalSpecifications.AssetDisposalsByRecordStatusWithDateRange(1, "tag-00", Today.AddDays(-1), Today)));
            Assert.Equal(Ids(d1, d2), IdsOf(store, AssetDisposalSpecifications.AssetDisposalsByRecordStatusWithDateRange(1, null, Today.AddDays(-30), Today)));

            // Unflagging removes a1 from the disposal search at once, because the flag is read at
            // query time.
            a1.UnFlagForDisposal();
            Assert.Empty(Find(store, AssetSpecifications.AssetForDisposal("laptop")));
            // a3 is still flagged, so only the two unflagged assets come back.
            Assert.Equal(Ids(a1, a2), IdsOf(store, AssetSpecifications.AssetNotDisposed(6)));
        }

        [Fact]
        public void FactoriesStoreEmptyIdsAsNull()
        {
            // Every Guid argument is Guid.Empty, so each nullable foreign key below is expected to
            // be null.
            var asset = AssetFactory.CreateAsset(Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, "S", "M", "X",
                "T", 1m, 1m, 1, 0m, Guid.Empty, null, 0);
            Assert.Null(asset.GoodsReceivedNoteItemId);
            Assert.Null(asset.GoodsDispatchNoteId);
            Assert.Null(asset.ItemRegisterId);
            Assert.Null(asset.SupplierId);
            Assert.Null(asset.BranchId);
            Assert.Null(asset.LocationId);

            var inventory = InventoryFactory.CreateInventory(Guid.Empty, Guid.Empty, Guid.Empty, 2m, "M", 3m, null);
            Assert.Null(inventory.GoodsReceivedNoteItemId);
            Assert.Null(inventory.ItemRegisterId);
            Assert.Null(inventory.SupplierId);

            var item = ItemRegisterFactory.CreateItemRegisterFactory(1, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, "C", "D",
                0m, 0m, 0, 0, 0, null, 0, 0, 0, 0, 0, null);
            Assert.Null(item.AssetTypeId);
            Assert.Null(item.InventoryCategoryId);
            Assert.Null(item.InventoryPackageTypeId);
            Assert.Null(item.InventoryUnitOfMeasureId);

            Assert.Null(GoodsReceivedNoteFactory.CreateGoodsReceivedNote(Guid.NewGuid(), Guid.NewGuid(), Guid.Empty, 0, 0, null, false, null, null, null, null, null).LocationId);
            Assert.Null(GoodsDispatchNoteFactory.CreateDispatch(Guid.NewGuid(), Guid.NewGuid(), Guid.Empty, Guid.NewGuid(), 0, null, null, null).LocationId);
            Assert.Null(AssetMovementHistoryFactory.CreateAssetMovementHistory(Guid.NewGuid(), null, Guid.NewGuid(), null, Guid.Empty, "s", "r", null, 0).DestinationLocationId);

            Assert.Null(SupplierFactory.CreateSupplier(Guid.Empty, "Acme", null, 30, null).SupplierTypeId);
            var typeId = Guid.NewGuid();
            // A non-empty Id passes through unchanged, so only the empty Guid is turned into null.
            Assert.Equal(typeId, SupplierFactory.CreateSupplier(typeId, "Acme", null, 30, null).SupplierTypeId);
        }

        [Fact]
        public void DirectPurchasesMatchNumericTextOnReferenceNumberWithinTheWholeEndDay()
        {
            var branchId = Guid.NewGuid();
            var p1 = DirectPurchaseFactory.CreateDirectPurchase(branchId, "stationery", 1);
            p1.ReferenceNumber = 1024;
            // At 23:00 today, p1 falls after the end date's midnight. Finding it shows the range
            // covers the whole end day.
            p1.CreatedDate = Today.AddHours(23);
            var p2 = DirectPurchaseFactory.CreateDirectPurchase(branchId, "Toner 1024 pack", 1);
            p2.ReferenceNumber = 5;
            // p3's third argument is 2 where the query asks for record status 1, which is the only
            // thing that excludes it.
            var p3 = DirectPurchaseFactory.CreateDirectPurchase(branchId, "fuel", 2);
            p3.ReferenceNumber = 1024;
            var p4 = DirectPurchaseFactory.CreateDirectPurchase(branchId, "fuel", 1);
            p4.ReferenceNumber = 1024;
            // Created tomorrow, p4 falls outside the range even though it has reference 1024.
            p4.CreatedDate = Today.AddDays(1);
            var p5 = DirectPurchaseFactory.CreateDirectPurchase(branchId, "cleaning", 1);
            p5.CreatedDate = Today.AddDays(-3);

            var store = new InMemoryStore();
            store.Add(p1, p2, p3, p4, p5);
            var start = Today.AddDays(-1);

            // The grouped text is read as the number 1024 and matched to the reference number.
            // p2's description holds "1024" without the comma, so it does not match as text.
            Assert.Equal(Ids(p1), IdsOf(store, DirectPurchaseSpecifications.DirectPurchaseByRecordStatusWithDateRange(1, "1,024", start, Today)));
            // Plain numeric text matches both p1's reference number and the digits in p2's
            // description.
            Assert.Equal(Ids(p1, p2), IdsOf(store, DirectPurchaseSpecifications.DirectPurchaseByRecordStatusWithDateRange(1, "1024", start, Today)));
            Assert.Equal(Ids(p2), IdsOf(store, DirectPurchaseSpecifications.DirectPurchaseByRecordStatusWithDateRange(1, "TONER", start, Today)));
            // Empty text applies no text filter, leaving only the date and record-status
            // conditions.
            Assert.Equal(Ids(p1, p2), IdsOf(store, DirectPurchaseSpecifications.DirectPurchaseByRecordStatusWithDateRange(1, "", start, Today)));
        }

        [Fact]
        public void InventoryBelowReorderLevelIsStrictlyBelowTheItemReorderPoint()
        {
            var paper = Item("A4 paper", reorderPoint: 10);
            var pens = Item("Blue pens", reorderPoint: 10);
            // The sixth argument is the quantity compared to the reorder point: 4, 10 and 40
            // against a point of 10.
            var low = InventoryFactory.CreateInventory(null, paper.Id, null, 5m, "ream", 4m, null);
            var atPoint = InventoryFactory.CreateInventory(null, pens.Id, null, 1m, "box", 10m, null);
            var plenty = InventoryFactory.CreateInventory(null, paper.Id, null, 5m, "ream", 40m, null);

            var store = new InMemoryStore();
            store.Add(paper, pens, low, atPoint, plenty);

            // Below reorder level means strictly less than the point, so atPoint at exactly 10 is
            // excluded.
            Assert.Equal(Ids(low), IdsOf(store, InventorySpecifications.InventoryFullText("  ", true)));
            Assert.Equal(Ids(low, atPoint, plenty), IdsOf(store, InventorySpecifications.InventoryFullText(null, false)));
            // Text is matched against the linked item's description, so both paper inventories
            // match.
            Assert.Equal(Ids(low, plenty), IdsOf(store, InventorySpecifications.InventoryFullText("PAPER", false)));
        }

        [Fact]
        public void ValidQuotationsExpireAfterTodayAndAreNotLocked()
        {
            var supplierId = Guid.NewGuid();
            // The local function captures supplierId, so every quote it makes belongs to the same
            // supplier. The quote for another supplier is built separately.
            Quotation Quote(DateTime expiry, string document) =>
                QuotationFactory.CreateQuotation(Guid.NewGuid(), supplierId, Today, 30, expiry, document, null, null, null, null, null);
            var valid = Quote(Today.AddDays(1), "Q-100");
            var expiresToday = Quote(Today, "Q-101");
            var locked = Quote(Today.AddDays(7), "Q-102");
            locked.Lock();
            var other = QuotationFactory.CreateQuotation(Guid.NewGuid(), Guid.NewGuid(), Today, 30, Today.AddDays(9), "Q-103", null, null, null, null, null);

            var store = new InMemoryStore();
            store.Add(valid, expiresToday, locked, other);

            // A valid quotation must expire after today and be unlocked. One that expires today or
            // is locked is left out.
            Assert.Equal(Ids(valid), IdsOf(store, QuotationSpecifications.QuotationBySupplierIdWithText(supplierId, null, true)));
            // With validity off and blank text, every quotation of the supplier comes back, and
            // the other supplier's does not.
            Assert.Equal(Ids(valid, expiresToday, locked), IdsOf(store, QuotationSpecifications.QuotationBySupplierIdWithText(supplierId, " ", false)));
            Assert.Equal(Ids(expiresToday), IdsOf(store, QuotationSpecifications.QuotationBySupplierIdWithText(supplierId, "q-101", false)));

            // Unlocking takes effect on the next query, so the quotation that expires in 7 days
            // becomes valid.
            locked.UnLock();
            Assert.Equal(Ids(valid, locked), IdsOf(store, QuotationSpecifications.QuotationBySupplierIdWithText(supplierId, null, true)));
        }

        [Fact]
        public void RequisitionsAreFoundByDepartmentTextAndReferenceNumberInTheirDepartment()
        {
            var finance = NewDepartment("Finance");
            var stores = NewDepartment("Stores");
            var r1 = RequisitionFactory.CreateRequisition(finance.Id, Guid.NewGuid(), Today.AddDays(5), 1, 0, "paper");
            r1.ReferenceNumber = 12;
            r1.CreatedBy = "clerk";
            var r2 = RequisitionFactory.CreateRequisition(finance.Id, Guid.NewGuid(), Today.AddDays(5), 1, 0, "toner");
            r2.ReferenceNumber = 13;
            r2.CreatedBy = "clerk 7";
            var r3 = RequisitionFactory.CreateRequisition(stores.Id, Guid.NewGuid(), Today.AddDays(5), 1, 0, "shelves");
            // r4 is created with a fourth argument of 2, and the record-status-1 searches below
            // leave it out, even though it shares a department with r1 and r2.
            var r4 = RequisitionFactory.CreateRequisition(finance.Id, Guid.NewGuid(), Today.AddDays(5), 2, 0, "chairs");

            var store = new InMemoryStore();
            store.Add(finance, stores, r1, r2, r3, r4);
            var start = Today.AddDays(-1);

            // Text is matched against the department's description, reached through the
            // requisition's department Id.
            Assert.Equal(Ids(r1, r2), IdsOf(store, RequisitionSpecifications.RequisitionByRecordStatusWithDateRange(1, "finance", start, Today)));
            // Numeric text matches reference number 12 and not 13.
            Assert.Equal(Ids(r1), IdsOf(store, RequisitionSpecifications.RequisitionByRecordStatusWithDateRange(1, "12", start, Today)));
            Assert.Equal(Ids(r3), IdsOf(store, RequisitionSpecifications.RequisitionByDepartmentIdAndRecordStatusWithDateRange(stores.Id, 1, null, start, Today)));
        }

        [Fact]
        public void ReferenceNumbersMatchNumericTextBesideTheOtherAlternatives()
        {
            var acme = SupplierFactory.CreateSupplier(Guid.NewGuid(), "Acme", null, 30, null);
            var order = PurchaseOrderFactory.CreatePurchaseOrder(acme.Id, Guid.NewGuid(), Today, 1, 1);
            order.ReferenceNumber = 3001;
            var otherOrder = PurchaseOrderFactory.CreatePurchaseOrder(acme.Id, Guid.NewGuid(), Today, 1, 1);
            otherOrder.ReferenceNumber = 3002;
            var invoice = InvoiceFactory.CreateInvoice(acme.Id, 100m, Guid.NewGuid(), "S-1", Today, Today, 1, 1, null, null, null, null, null);
            invoice.ReferenceNumber = 6001;
            var otherInvoice = InvoiceFactory.CreateInvoice(acme.Id, 100m, Guid.NewGuid(), "S-2", Today, Today, 1, 1, null, null, null, null, null);

            var store = new InMemoryStore();
            store.Add(acme, order, otherOrder, invoice, otherInvoice);

            // Grouped numeric text is read as 3001 and matches only that order's reference number.
            Assert.Equal(Ids(order), IdsOf(store, PurchaseOrderSpecifications.PurchaseOrderFullText("3,001")));
            // Upper-case text matches the supplier name, so both of the supplier's orders come
            // back.
            Assert.Equal(Ids(order, otherOrder), IdsOf(store, PurchaseOrderSpecifications.PurchaseOrderFullText("ACME")));
            Assert.Equal(Ids(invoice), IdsOf(store, InvoiceSpecifications.InvoiceFullText("6001")));
            // A range whose start and end are the same day still includes records created during
            // that day.
            Assert.Equal(Ids(invoice), IdsOf(store, InvoiceSpecifications.InvoiceByRecordStatusWithDateRange(invoice.RecordStatus, "6001", Today, Today)));
            Assert.Equal(Ids(order), IdsOf(store, PurchaseOrderSpecifications.PurchaseOrderBySupplierIdWithTextAndStatuses(acme.Id, 1, 1, "3001")));
            // Non-numeric text still matches both orders. The reference-number test is added
            // beside the text alternatives, not in place of them.
            Assert.Equal(Ids(order, otherOrder), IdsOf(store, PurchaseOrderSpecifications.PurchaseOrderBySupplierIdWithTextAndStatuses(acme.Id, 1, 1, "PO")));
        }

        [Fact]
        public void PurchaseRequisitionSearchesAddTheReferenceNumberOnlyForNumericText()
        {
            var finance = NewDepartment("Finance");
            var stores = NewDepartment("Stores");
            var unnumbered = PurchaseRequisitionFactory.CreatePurchaseRequisition(finance.Id, Guid.NewGuid(), Today, 1);
            var numbered = PurchaseRequisitionFactory.CreatePurchaseRequisition(finance.Id, Guid.NewGuid(), Today, 1);
            numbered.ReferenceNumber = 7;
            var shelving = PurchaseRequisitionFactory.CreatePurchaseRequisition(stores.Id, Guid.NewGuid(), Today, 1);

            var store = new InMemoryStore();
            store.Add(finance, stores, unnumbered, numbered, shelving);

            Assert.Equal(Ids(shelving), IdsOf(store, PurchaseRequisitionSpecifications.PurchaseRequisitionFullText("stores")));
            // The text matches no field shown, yet both finance requisitions are expected, so
            // non-numeric text does not narrow this search.
            Assert.Equal(Ids(unnumbered, numbered), IdsOf(store, PurchaseRequisitionSpecifications.PurchaseRequisitionsByDepartmentIdWithText(finance.Id, "urgent")));
            // Numeric text narrows the search to the requisition with reference number 7.
            Assert.Equal(Ids(numbered), IdsOf(store, PurchaseRequisitionSpecifications.PurchaseRequisitionsByDepartmentIdWithText(finance.Id, "7")));
        }
    }
}
