/*
 * Builds eight records (three audit trails, two cost centres and three tickets) with the modules'
 * factories, then puts them in one in-memory store. It then runs three queries. Each specification
 * is built from plain arguments, with enum filters cast to int, and is passed to store.Query. Each
 * query prints the rows it returns, one per line.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg;
using Domain.MainBoundedContext.Aggregates.AuditTrailAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.TicketAgg;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

// Records made through the factories of three modules, held by the data-layer stand-in and found
// through the modules' specifications.
var store = new InMemoryStore();
// Read once, so the records and the query bounds all work from the same instant rather than from
// clock readings taken moments apart.
var now = DateTime.Now;

// All eight records go in through a single call. The third audit trail gets now.AddDays(-40) as
// its last argument, which is earlier than the now.AddDays(-30) start that the first query passes.
store.Add(
    AuditTrailFactory.CreateAuditTrail("Login", "Signed in at the Thika branch", null, Guid.Empty, "Teller", "society", "jdoe", "jdoe", "teller-01", "society", "os", "mac", "mb", "cpu", "127.0.0.1", "jdoe", now),
    AuditTrailFactory.CreateAuditTrail("Posting", "Posted a cash deposit", null, null, "Teller", "society", "jdoe", "jdoe", "teller-01", "society", "os", "mac", "mb", "cpu", "127.0.0.1", "jdoe", now),
    AuditTrailFactory.CreateAuditTrail("Login", "Signed in at head office", null, null, "Auditor", "society", "asmith", "asmith", "audit-02", "society", "os", "mac", "mb", "cpu", "127.0.0.1", "asmith", now.AddDays(-40)),
    CostCenterFactory.CreateCostCenter("Head Office"),
    CostCenterFactory.CreateCostCenter("Thika Branch"),
    TicketFactory.CreateTicket(Guid.NewGuid(), null, null, 1, 0, 0, 2, 0, "Card not received", "Debit card not delivered", null, null),
    TicketFactory.CreateTicket(Guid.NewGuid(), null, null, 1, 0, 0, 1, 0, "Statement request", "Wants a statement", null, null),
    TicketFactory.CreateTicket(Guid.NewGuid(), null, null, 2, 0, 0, 1, 0, "Loan enquiry", "Asked about a top-up", null, null));

// A PATINDEX search: audit trails of the last month whose activity mentions "thika".
var activity = AuditTrailSpecifications.AuditTrailWithDateRangeAndFullText(now.AddDays(-30), now, "thika", (int)AuditTrailFilter.Activity, (int)SqlTextSearchMode.Like);
Console.WriteLine("Audit trails whose activity mentions 'thika', last 30 days:");
foreach (var auditTrail in store.Query(activity))
    Console.WriteLine($"  {auditTrail.CreatedDate:yyyy-MM-dd} {auditTrail.EventType}: {auditTrail.Activity} ({auditTrail.ApplicationUserName})");

// Blank text adds no filter: every cost centre.
Console.WriteLine("Cost centres, blank search text:");
foreach (var costCenter in store.Query(CostCenterSpecifications.CostCenterFullText(" ")))
    Console.WriteLine($"  {costCenter.Description}");

// Category 1 tickets opened today, with no search text.
Console.WriteLine("Open tickets of category 1, today:");
// The same midnight value, now.Date, is passed as both the start and the end of the date range.
foreach (var ticket in store.Query(TicketSpecifications.TicketWithCategoryAndStatus(1, 0, now.Date, now.Date, null)))
    Console.WriteLine($"  {ticket.Title}: {ticket.Description}");
