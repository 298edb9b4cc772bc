/*
 * Checks the morgue module's query specifications and its patient equality comparer. Each test
 * builds entities through the module factories and adds them to a fresh InMemoryStore. It then
 * runs one specification at a time through Ids and compares the resulting id array, element by
 * element, with the expected one. Patients are always built through Patient and Addr, so records
 * differ only in bed, names, card number and city, and each search can be aimed at a single field.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.MorgueModule.Aggregates.BedAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.FuneralHomeAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientDocumentAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientSampleAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTechnicianAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.RoomAgg;
using Domain.MainBoundedContext.ValueObjects;
using Infrastructure.Crosscutting.Framework.Utils;
using InMemoryDataLayer;

namespace Domain.MainBoundedContext.Tests.Jobs
{
    public class MorgueTests
    {
        /// <summary>
        /// Every address shares the same postal lines and contact values. Only the city varies,
        /// which is the one thing the City filter assertion depends on.
        /// </summary>
        static Address Addr(string city) => new Address("P.O. Box 1", "Line 2", "Moi Avenue", "00100", city, "a@b.c", "020", "0722");

        /// <summary>
        /// Fixes the dates and times for every patient, so a test varies only the bed id, the
        /// names, the card number and the city. The card number is the value the equality comparer
        /// test is built around.
        /// </summary>
        static MorguePatient Patient(Guid bedId, string first, string last, string card, string city = "Nairobi") =>
            MorguePatientFactory.CreateMorguePatient(bedId, new Individual(first, last, card, null), Addr(city), null, null,
                DateTime.Today.AddDays(-2), DateTime.Today, TimeSpan.FromHours(3), TimeSpan.FromHours(9));

        /// <summary>
        /// Reduces a query to plain ids so assertions can compare Guid arrays. The constraint lets
        /// Query accept a specification over any entity type.
        /// </summary>
        static Guid[] Ids<T>(InMemoryStore store, Domain.Seedwork.Specification.ISpecification<T> spec) where T : Domain.Seedwork.Entity =>
            store.Query(spec).Select(x => x.Id).ToArray();

        [Fact]
        public void Admitted_patients_are_found_by_name_and_only_free_beds_are_offered()
        {
            var home = FuneralHomeFactory.CreateFuneralHome("Lee Funeral Home", Addr("Nairobi"));
            var room = RoomFactory.CreateRoom(home.Id, Guid.NewGuid(), "Cold room A", 1);
            var bed1 = BedFactory.CreateBed(room.Id, "Bed 1");
            var bed2 = BedFactory.CreateBed(room.Id, "Bed 2");
            var smith = Patient(bed1.Id, "John", "Smith", "ID-100");
            var bed3 = BedFactory.CreateBed(room.Id, "Bed 3");
            var jones = Patient(bed2.Id, "Mary", "Jones", "ID-200");
            // Occupying the first two beds is what leaves bed3 as the only bed ValidBed may
            // return. The patients themselves only carry the bed ids.
            bed1.Occupy();
            bed2.Occupy();
            var store = new InMemoryStore();
            store.Add(home, room, bed1, bed2, bed3, smith, jones);

            // Upper-case "SMI" finding the lower-case name shows the LastName filter is expected
            // to ignore case.
            Assert.Equal(new[] { smith.Id }, Ids(store, MorguePatientSpecifications.MorguePatientFullText("SMI", (int)MorguePatientFilter.LastName)));
            // Null search text is expected to add no text condition, leaving only the room and
            // free-bed conditions.
            Assert.Equal(new[] { bed3.Id }, Ids(store, BedSpecifications.ValidBed(room.Id, null)));
        }

        [Fact]
        public void Patient_search_uses_the_chosen_field_and_adds_nothing_for_blank_text_unknown_filter_or_non_numeric_serial()
        {
            var smith = Patient(Guid.NewGuid(), "John", "Smith", "ID-100", "Mombasa");
            var jones = Patient(Guid.NewGuid(), "Mary", "Jones", "ID-200", "Nairobi");
            // Only the second patient gets a serial number, so a numeric search for 42 can single
            // it out.
            jones.SerialNumber = 42;
            var store = new InMemoryStore();
            store.Add(smith, jones);
            var all = new[] { smith.Id, jones.Id };

            // "mit" lies inside the last name, so the match is on a substring, not only a prefix.
            Assert.Equal(new[] { smith.Id }, Ids(store, MorguePatientSpecifications.MorguePatientFullText("mit", (int)MorguePatientFilter.LastName)));
            // The underscore is expected to be taken literally rather than as a one-character
            // wildcard, so "sm_th" finds nothing.
            Assert.Empty(Ids(store, MorguePatientSpecifications.MorguePatientFullText("sm_th", (int)MorguePatientFilter.LastName)));
            // City search reaches into the address built by Addr, and "robi" occurs in one city
            // only.
            Assert.Equal(new[] { jones.Id }, Ids(store, MorguePatientSpecifications.MorguePatientFullText("robi", (int)MorguePatientFilter.City)));
            Assert.Equal(new[] { jones.Id }, Ids(store, MorguePatientSpecifications.MorguePatientFullText("42", (int)MorguePatientFilter.SerialNumber)));
            // Under the SerialNumber filter, text that does not parse as a number is expected to
            // add no condition, so both patients return. The same holds for the unknown filter
            // value 99 and for whitespace-only text.
            Assert.Equal(all, Ids(store, MorguePatientSpecifications.MorguePatientFullText("forty", (int)MorguePatientFilter.SerialNumber)));
            Assert.Equal(all, Ids(store, MorguePatientSpecifications.MorguePatientFullText("Smith", 99)));
            Assert.Equal(all, Ids(store, MorguePatientSpecifications.MorguePatientFullText("  ", (int)MorguePatientFilter.LastName)));
        }

        [Fact]
        public void Patients_with_the_same_card_number_in_any_case_are_one_patient()
        {
            // The comparer is expected to treat card numbers equal when they match ignoring case,
            // even when first names and serial numbers differ. Blank or null cards are never equal
            // to each other, and comparing with null gives false.
            var comparer = new MorguePatientEqualityComparer();
            var a = Patient(Guid.NewGuid(), "John", "Smith", "ab-123");
            var b = Patient(Guid.NewGuid(), "Johnny", "Smith", "AB-123");
            var blank1 = Patient(Guid.NewGuid(), "Unknown", "One", " ");
            var blank2 = Patient(Guid.NewGuid(), "Unknown", "Two", null);
            a.SerialNumber = 1;
            b.SerialNumber = 2;

            Assert.True(comparer.Equals(a, b));
            Assert.False(comparer.Equals(blank1, blank2));
            Assert.False(comparer.Equals(a, null));
            // Of four patients, a and b collapse into one while the two blank-card patients stay
            // apart, so 4 becomes 3.
            Assert.Equal(3, new[] { a, b, blank1, blank2 }.Distinct(comparer).Count());
        }

        [Fact]
        public void Free_beds_exclude_locked_rooms_and_beds_and_match_text_on_the_bed_only()
        {
            // The rooms' last factory arguments, 1 and 2, are the values RoomType is queried by
            // further down. Locking the second room and the Lower bed leaves Upper in the open
            // room as the only free bed.
            var open = RoomFactory.CreateRoom(Guid.NewGuid(), Guid.NewGuid(), "East wing", 1);
            var locked = RoomFactory.CreateRoom(Guid.NewGuid(), Guid.NewGuid(), "West wing", 2);
            locked.Lock();
            var free = BedFactory.CreateBed(open.Id, "Upper");
            var lockedBed = BedFactory.CreateBed(open.Id, "Lower");
            lockedBed.Lock();
            var inLockedRoom = BedFactory.CreateBed(locked.Id, "Upper");
            var store = new InMemoryStore();
            store.Add(open, locked, free, lockedBed, inLockedRoom);

            // inLockedRoom shares the "Upper" description but has a different room id, so only the
            // free bed matches "upp".
            Assert.Equal(new[] { free.Id }, Ids(store, BedSpecifications.ValidBed(open.Id, "upp")));
            // ValidBed matches text on the bed only, so the room's "East wing" description does
            // not count.
            Assert.Empty(Ids(store, BedSpecifications.ValidBed(open.Id, "east")));
            Assert.Empty(Ids(store, BedSpecifications.ValidBed(locked.Id, null)));
            // FullText, unlike ValidBed, matches the room description and keeps the locked bed.
            Assert.Equal(new[] { free.Id, lockedBed.Id }, Ids(store, BedSpecifications.FullText(open.Id, "EAST")));
            // RoomType(2, null) is expected to return the room created with 2 even though it is
            // locked.
            Assert.Equal(new[] { locked.Id }, Ids(store, RoomSpecifications.RoomType(2, null)));
        }

        [Fact]
        public void Document_search_matches_patient_details_file_fields_or_the_patient_serial_number()
        {
            var smith = Patient(Guid.NewGuid(), "John", "Smith", "ID-100");
            var jones = Patient(Guid.NewGuid(), "Mary", "Jones", "ID-200");
            jones.SerialNumber = 7;
            var burial = MorguePatientDocumentFactory.CreateMorguePatientDocument(smith.Id, "p1.pdf", "Burial permit", "signed", "application/pdf");
            var photo = MorguePatientDocumentFactory.CreateMorguePatientDocument(jones.Id, "p2.png", "Photo", "front", "image/png");
            var store = new InMemoryStore();
            store.Add(smith, jones, burial, photo);

            // "smith" reaches the burial document through its patient's last name, not through any
            // file field.
            Assert.Equal(new[] { burial.Id }, Ids(store, MorguePatientDocumentSpecifications.MorguePatientDocumentFullText("smith")));
            // "IMAGE/" matches the content-type argument regardless of case.
            Assert.Equal(new[] { photo.Id }, Ids(store, MorguePatientDocumentSpecifications.MorguePatientDocumentFullText("IMAGE/")));
            // "7" matches the serial number of the patient the photo belongs to.
            Assert.Equal(new[] { photo.Id }, Ids(store, MorguePatientDocumentSpecifications.MorguePatientDocumentFullText("7")));
            // The overload taking a patient id limits results to that patient's documents. "photo"
            // matches only the other patient's document, so nothing returns.
            Assert.Empty(Ids(store, MorguePatientDocumentSpecifications.MorguePatientDocumentFullText(smith.Id, "photo")));
        }

        [Fact]
        public void Samples_are_found_by_technician_name_and_only_held_ones_count_as_taken()
        {
            var patient = Patient(Guid.NewGuid(), "John", "Smith", "ID-100");
            var technician = MorgueTechnicianFactory.CreateMorgueTechnician(1, "Peter", "Otieno");
            var blood = MorguePatientSampleFactory.CreateMorguePatientSample(patient.Id, technician.Id, "Blood", null);
            var tissue = MorguePatientSampleFactory.CreateMorguePatientSample(patient.Id, Guid.NewGuid(), "Tissue", null);
            // RecordStatus 1 is what keeps the tissue sample out of TakenSamples. Its random
            // technician id links to no stored technician, so the name search cannot reach it
            // either.
            tissue.RecordStatus = 1;
            var store = new InMemoryStore();
            store.Add(patient, technician, blood, tissue);

            // The upper-case surname reaches the blood sample through the technician it links to.
            Assert.Equal(new[] { blood.Id }, Ids(store, MorguePatientSampleSpecifications.MorguePatientSampleFullText("OTIENO")));
            Assert.Equal(new[] { blood.Id }, Ids(store, MorguePatientSampleSpecifications.TakenSamples(patient.Id)));
        }
    }
}
