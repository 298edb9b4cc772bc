/*
 * Audit trails, audit logs and enumerations are stored in an InMemoryStore, and the tests check
 * which ids the search specifications return. The Trail and Log helpers fill columns with tagged
 * values, so a test can show that each filter value searches only its own column. Every time is an
 * offset from the fixed Day, so the date-range arguments can include or exclude records that are
 * only minutes apart. Expected id arrays follow the order in which the records were added to the
 * store. Search modes and filters are passed as ints, which also lets the tests pass values that
 * the specifications do not handle.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.Aggregates.AuditLogAgg;
using Domain.MainBoundedContext.Aggregates.AuditTrailAgg;
using Domain.MainBoundedContext.Aggregates.EnumerationAgg;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs;

public class AuditTests
{
    /// <summary>
    /// A midnight value; every record's time is set relative to it.
    /// </summary>
    private static readonly DateTime Day = new DateTime(2026, 3, 10);

    // Every column but Activity holds "<column>-<tag>", so a search on one column finds only its own value.
    private static AuditTrail Trail(DateTime at, string activity, string tag = "x", Guid? customerId = null)
    {
        // The trail's time comes from the at parameter, which the date-range tests place inside or
        // outside Day.
        return AuditTrailFactory.CreateAuditTrail("EventType-" + tag, activity, "<audit/>", customerId, "teller",
            "ApplicationDomainName-" + tag, "ApplicationUserName-" + tag, "EnvironmentUserName-" + tag,
            "EnvironmentMachineName-" + tag, "EnvironmentDomainName-" + tag, "EnvironmentOSVersion-" + tag,
            "EnvironmentMACAddress-" + tag, "EnvironmentMotherboardSerialNumber-" + tag, "EnvironmentProcessorId-" + tag,
            "EnvironmentIPAddress-" + tag, "clerk", at);
    }

    private static AuditLog Log(string recordId, string narration, string tag = "x")
    {
        // Built with an object initializer rather than a factory and stamped at noon on Day, so
        // any range covering Day includes it.
        var log = new AuditLog
        {
            EventType = "EventType-" + tag, TableName = "TableName-" + tag, RecordID = recordId, AdditionalNarration = narration,
            ApplicationDomainName = "ApplicationDomainName-" + tag, ApplicationUserName = "ApplicationUserName-" + tag,
            EnvironmentUserName = "EnvironmentUserName-" + tag, EnvironmentMachineName = "EnvironmentMachineName-" + tag,
            EnvironmentDomainName = "EnvironmentDomainName-" + tag, EnvironmentOSVersion = "EnvironmentOSVersion-" + tag,
            EnvironmentMACAddress = "EnvironmentMACAddress-" + tag, EnvironmentMotherboardSerialNumber = "EnvironmentMotherboardSerialNumber-" + tag,
            EnvironmentProcessorId = "EnvironmentProcessorId-" + tag, EnvironmentIPAddress = "EnvironmentIPAddress-" + tag,
            CreatedDate = Day.AddHours(12),
        };
        // Gives the log the Id that Ids returns and the assertions compare.
        log.GenerateNewIdentity();
        return log;
    }

    /// <summary>
    /// Projects the matching records to ids in the order the store yields them.
    /// </summary>
    private static Guid[] Ids<T>(InMemoryStore store, ISpecification<T> spec) where T : Entity
    {
        return store.Query(spec).Select(x => x.Id).ToArray();
    }

    [Fact]
    public void AuditTrailsAndEnumerations_AreRecordedAndFoundByDateRangeAndText()
    {
        var signIn = Trail(Day.AddHours(9), "User signed in at teller");
        var export = Trail(Day.AddHours(17), "Statement exported");
        // One hour into the next day, so it falls outside a Day-to-Day range.
        var lateSignIn = Trail(Day.AddDays(1).AddHours(1), "User signed in late");
        // One minute before Day, so it also falls outside the range.
        var earlySignIn = Trail(Day.AddMinutes(-1), "User signed in early");
        var eventTypes = EnumerationFactory.CreateEnumeration("AuditEventType", 1, "Kinds of audited events");
        var gender = EnumerationFactory.CreateEnumeration("Gender", 2, "Male or female");
        var store = new InMemoryStore();
        store.Add(signIn, export, lateSignIn, earlySignIn, eventTypes, gender);

        // A midnight end date covers the whole day; " signed " is trimmed and searched through PATINDEX.
        Assert.Equal(new[] { signIn.Id }, Ids(store, AuditTrailSpecifications.AuditTrailWithDateRangeAndFullText(
            Day, Day, " signed ", (int)AuditTrailFilter.Activity, (int)SqlTextSearchMode.Like)));
        // Null text adds no text condition, which leaves the two trails that fall inside the day.
        Assert.Equal(new[] { signIn.Id, export.Id }, Ids(store, AuditTrailSpecifications.AuditTrailWithDateRangeAndFullText(
            Day, Day, null, (int)AuditTrailFilter.Activity, (int)SqlTextSearchMode.Like)));
        // Lower-case text finds the mixed-case key, so this search ignores case.
        Assert.Equal(new[] { eventTypes.Id }, Ids(store, EnumerationSpecifications.EnumerationFullText("audit")));
        // The key lookup returns the Gender enumeration and not the other one.
        Assert.Equal(new[] { gender.Id }, Ids(store, EnumerationSpecifications.EnumerationWithKey("Gender")));
    }

    [Fact]
    public void AuditTrailFactory_StoresEmptyCustomerAsNull()
    {
        var customerId = Guid.NewGuid();

        // Guid.Empty and null both end up as no customer; only a real id is kept.
        Assert.Null(Trail(Day, "a", customerId: Guid.Empty).CustomerId);
        Assert.Null(Trail(Day, "a", customerId: null).CustomerId);
        Assert.Equal(customerId, Trail(Day, "a", customerId: customerId).CustomerId);
    }

    [Fact]
    public void AuditTrailSearch_AppliesEachSearchMode()
    {
        var approved = Trail(Day.AddHours(8), "Loan approved");
        var approval = Trail(Day.AddHours(9), "Approval of loan pending");
        var posted = Trail(Day.AddHours(10), "Deposit posted");
        var store = new InMemoryStore();
        store.Add(approved, approval, posted);
        // Local helper that fixes the range to Day and the filter to Activity unless a call
        // overrides the filter.
        Guid[] Search(string text, SqlTextSearchMode mode, int filter = (int)AuditTrailFilter.Activity) =>
            Ids(store, AuditTrailSpecifications.AuditTrailWithDateRangeAndFullText(Day, Day, text, filter, (int)mode));

        // With the same text, Simple finds only the second trail, while Like on the next line also
        // finds the trail starting "Loan approved".
        Assert.Equal(new[] { approval.Id }, Search(" loan", SqlTextSearchMode.Simple));
        Assert.Equal(new[] { approved.Id, approval.Id }, Search(" loan", SqlTextSearchMode.Like));
        // Contains finds only the trail that holds both words; FreeText also returns the trail
        // that holds only "loan".
        Assert.Equal(new[] { approved.Id }, Search("approved loan", SqlTextSearchMode.Contains));
        Assert.Equal(new[] { approved.Id, approval.Id }, Search("approved loan", SqlTextSearchMode.FreeText));
        // A mode or filter the switch does not handle, and blank text, add no condition.
        var all = new[] { approved.Id, approval.Id, posted.Id };
        // PatIndex is one of the modes the trail search does not handle, although the log search
        // below does.
        Assert.Equal(all, Search("loan", SqlTextSearchMode.PatIndex));
        Assert.Equal(all, Search("loan", SqlTextSearchMode.Simple, filter: 99));
        Assert.Equal(all, Search("  ", SqlTextSearchMode.Simple));
    }

    [Fact]
    public void AuditTrailSearch_EachFilterSearchesItsOwnColumn()
    {
        var a = Trail(Day.AddHours(8), "Activity-a", "a");
        var b = Trail(Day.AddHours(9), "Activity-b", "b");
        var store = new InMemoryStore();
        store.Add(a, b);

        // Each filter gets text made of its own name and tag a, which only trail a holds in that
        // filter's column.
        foreach (var filter in Enum.GetValues<AuditTrailFilter>())
        {
            Assert.Equal(new[] { a.Id }, Ids(store, AuditTrailSpecifications.AuditTrailWithDateRangeAndFullText(
                Day, Day, filter + "-a", (int)filter, (int)SqlTextSearchMode.Simple)));
        }
    }

    [Fact]
    public void AuditLogSearch_AppliesEachSearchModeAndRecordId()
    {
        // Record ids are strings; two logs share "42" for the record-id searches at the end.
        var approved = Log("42", "Loan approved");
        var approval = Log("43", "Approval of loan pending");
        var posted = Log("42", "Deposit posted");
        var store = new InMemoryStore();
        store.Add(approved, approval, posted);
        Guid[] Search(string text, SqlTextSearchMode mode, int filter = (int)AuditLogFilter.AdditionalNarration) =>
            Ids(store, AuditLogSpecifications.AuditLogWithDateRangeAndFullText(Day, Day, text, filter, (int)mode));

        // For logs, the mode names line up differently: Contains here gives the same results as
        // Simple did for trails, PatIndex matches Like, and the two FullText modes match Contains
        // and FreeText.
        Assert.Equal(new[] { approval.Id }, Search(" loan", SqlTextSearchMode.Contains));
        Assert.Equal(new[] { approved.Id, approval.Id }, Search(" loan", SqlTextSearchMode.PatIndex));
        Assert.Equal(new[] { approved.Id }, Search("approved loan", SqlTextSearchMode.ContainsFullText));
        Assert.Equal(new[] { approved.Id, approval.Id }, Search("approved loan", SqlTextSearchMode.FreeTextFullText));
        var all = new[] { approved.Id, approval.Id, posted.Id };
        // Simple is not handled for logs, so, like the unknown filter 99 and empty text, it adds
        // no condition.
        Assert.Equal(all, Search("loan", SqlTextSearchMode.Simple));
        Assert.Equal(all, Search("loan", SqlTextSearchMode.Contains, filter: 99));
        Assert.Equal(all, Search("", SqlTextSearchMode.Contains));
        // Logs are stamped at noon on Day, so a range on the next day finds none, even with no
        // text and zero filter and mode.
        Assert.Empty(Ids(store, AuditLogSpecifications.AuditLogWithDateRangeAndFullText(Day.AddDays(1), Day.AddDays(1), null, 0, 0)));

        // The record-id variant first narrows the results to record 42, then the narration search
        // drops the deposit log.
        Assert.Equal(new[] { approved.Id }, Ids(store, AuditLogSpecifications.AuditLogWithRecordIdDateRangeAndFullText(
            "42", Day, Day, "loan", (int)AuditLogFilter.AdditionalNarration, (int)SqlTextSearchMode.Contains)));
        // Without text, only the record id and the dates apply, so both logs for record 42 come
        // back.
        Assert.Equal(new[] { approved.Id, posted.Id }, Ids(store, AuditLogSpecifications.AuditLogWithRecordIdDateRangeAndFullText(
            "42", Day, Day, null, (int)AuditLogFilter.AdditionalNarration, (int)SqlTextSearchMode.Contains)));
    }

    [Fact]
    public void AuditLogSearch_EachFilterSearchesItsOwnColumn()
    {
        var a = Log("RecordID-a", "AdditionalNarration-a", "a");
        var b = Log("RecordID-b", "AdditionalNarration-b", "b");
        var store = new InMemoryStore();
        store.Add(a, b);

        foreach (var filter in Enum.GetValues<AuditLogFilter>())
        {
            // As for trails, text "<filter>-a" must find only log a; RecordID and
            // AdditionalNarration are passed the same tagged form as the other columns.
            Assert.Equal(new[] { a.Id }, Ids(store, AuditLogSpecifications.AuditLogWithDateRangeAndFullText(
                Day, Day, filter + "-a", (int)filter, (int)SqlTextSearchMode.Contains)));
        }
    }

    [Fact]
    public void EnumerationSearch_MatchesKeyOrDescription()
    {
        var gender = EnumerationFactory.CreateEnumeration("Gender", 1, "Sex of a member");
        var status = EnumerationFactory.CreateEnumeration("RecordStatus", 2, "Gender neutral status");
        var other = EnumerationFactory.CreateEnumeration("Salutation", 3, "Title");
        var store = new InMemoryStore();
        store.Add(gender, status, other);

        // "gender" matches one enumeration by its key and another by its description, in both
        // cases ignoring case.
        Assert.Equal(new[] { gender.Id, status.Id }, Ids(store, EnumerationSpecifications.EnumerationFullText("gender")));
        // Whitespace-only text leaves all three enumerations.
        Assert.Equal(new[] { gender.Id, status.Id, other.Id }, Ids(store, EnumerationSpecifications.EnumerationFullText(" ")));
    }
}
