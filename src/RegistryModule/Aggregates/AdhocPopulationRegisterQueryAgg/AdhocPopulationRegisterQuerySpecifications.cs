/*
 * Builds Entity Framework query filters for ad hoc population register queries, written so that
 * the database evaluates them. Each public method starts from a base clause. When search text is
 * given, it sanitizes the text and adds one pattern match on the single column chosen by the
 * populationRegisterFilter code. AdhocPopulationRegisterQueryFullText bounds the base by creation
 * date and a caller-supplied status. ThirdPartyNotifiableAdhocPopulationRegisterQueries bounds it
 * by age in days on the database clock and by the Successful upload status. The SqlFunctions calls
 * translate to SQL Server functions, so these filters only work inside a LINQ to Entities query
 * and cannot run as ordinary in-memory code.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdhocPopulationRegisterQueryAgg
{
    /// <summary>
    /// An expression tree that represents a specification
    /// </summary>
    public static class AdhocPopulationRegisterQuerySpecifications
    {
        /// <summary>
        /// A specification that accepts every row.
        /// </summary>
        public static Specification<AdhocPopulationRegisterQuery> DefaultSpec()
        {
            return new TrueSpecification<AdhocPopulationRegisterQuery>();
        }

        public static Specification<AdhocPopulationRegisterQuery>
            AdhocPopulationRegisterQueryFullText(int status, DateTime startDate, DateTime endDate,
                string text, int populationRegisterFilter)
        {
            // endDate goes through AdjustTimeSpan before it becomes the inclusive upper bound, so
            // the value compared may differ from the one passed in.
            endDate = endDate.AdjustTimeSpan();

            // The base clause keeps rows with CreatedDate in [startDate, endDate], both ends
            // inclusive, and Status equal to the given code. It applies whether or not text is
            // supplied.
            Specification<AdhocPopulationRegisterQuery> spec =
                new DirectSpecification<AdhocPopulationRegisterQuery>(x => x.CreatedDate >= startDate
                                                                           && x.CreatedDate <= endDate
                                                                           && x.Status == status);

            // Null, empty or whitespace-only text skips the switch entirely, so only the date and
            // status clause filters the result.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitizing happens before any lambda is built. The lambdas capture the variable
                // text itself, so they see the sanitized value; any later reassignment of text in
                // this method would also change what they send to SQL.
                text = text.SanitizePatIndexInput();
                
                // The int is cast to PopulationRegisterFilter without a range check. A code that
                // names no listed member lands in default and adds no text clause.
                switch ((PopulationRegisterFilter)populationRegisterFilter)
                {
                    case PopulationRegisterFilter.IdentityNumber:
                        // PatIndex becomes SQL PATINDEX, which returns the 1-based position of the
                        // first match of the pattern in the column, or 0 when there is none, so >
                        // 0 keeps only matching rows. A NULL column gives NULL, and that row is
                        // dropped.
                        Specification<AdhocPopulationRegisterQuery> specIdentityNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.IdentityNumber) > 0);
                        // &= joins the column clause to the base one, so a row must pass the date,
                        // status and text tests together.
                        spec &= specIdentityNumber;
                        break;

                    // This filter searches IdentitySerialNumber, while IDNumberSerialNumber below
                    // searches SerialNumber; the two similar names point at different columns.
                    case PopulationRegisterFilter.IdentityNumberSerialNumber:
                        Specification<AdhocPopulationRegisterQuery> specIdentityNumberSerialNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.IdentitySerialNumber) > 0);
                        spec &= specIdentityNumberSerialNumber;
                        break;

                    // IDNumber and IdentityNumber are separate members that read separate columns.
                    case PopulationRegisterFilter.IDNumber:
                        Specification<AdhocPopulationRegisterQuery> specIDNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.IDNumber) > 0);
                        spec &= specIDNumber;
                        break;

                    case PopulationRegisterFilter.IDNumberSerialNumber:
                        Specification<AdhocPopulationRegisterQuery> specIDNumberSerialNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.SerialNumber) > 0);
                        spec &= specIDNumberSerialNumber;
                        break;

                    // Gender is matched as text with the same pattern rule as the name fields, not
                    // compared for equality.
                    case PopulationRegisterFilter.Gender:
                        Specification<AdhocPopulationRegisterQuery> specGender =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Gender) > 0);
                        spec &= specGender;
                        break;

                    // Each name part (FirstName, OtherName and Surname) is its own filter, so one
                    // search looks in only one of them.
                    case PopulationRegisterFilter.FirstName:
                        Specification<AdhocPopulationRegisterQuery> specFirstName =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.FirstName) > 0);
                        spec &= specFirstName;
                        break;

                    // OtherName is searched alone; a name stored only in FirstName or Surname will
                    // not match here.
                    case PopulationRegisterFilter.OtherName:
                        Specification<AdhocPopulationRegisterQuery> specOtherName =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.OtherName) > 0);
                        spec &= specOtherName;
                        break;

                    case PopulationRegisterFilter.Surname:
                        Specification<AdhocPopulationRegisterQuery> specSurname =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Surname) > 0);
                        spec &= specSurname;
                        break;

                    // Pin gets the same pattern test against its own column.
                    case PopulationRegisterFilter.Pin:
                        Specification<AdhocPopulationRegisterQuery> specPINNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Pin) > 0);
                        spec &= specPINNumber;
                        break;

                    // Citizenship, Family, Clan and EthnicGroup each follow the same single-column
                    // pattern rule.
                    case PopulationRegisterFilter.Citizenship:
                        Specification<AdhocPopulationRegisterQuery> citizenship =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Citizenship) > 0);
                        spec &= citizenship;
                        break;

                    case PopulationRegisterFilter.Family:
                        Specification<AdhocPopulationRegisterQuery> specFamily =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Family) > 0);
                        spec &= specFamily;
                        break;

                    case PopulationRegisterFilter.Clan:
                        Specification<AdhocPopulationRegisterQuery> specClan =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Clan) > 0);
                        spec &= specClan;
                        break;

                    case PopulationRegisterFilter.EthnicGroup:
                        Specification<AdhocPopulationRegisterQuery> specEthnicGroup =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.EthnicGroup) > 0);
                        spec &= specEthnicGroup;
                        break;

                    case PopulationRegisterFilter.Occupation:
                        Specification<AdhocPopulationRegisterQuery> specOccupation =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Occupation) > 0);
                        spec &= specOccupation;
                        break;

                    // The three place filters search PlaceOfBirth, PlaceOfDeath and PlaceOfLive
                    // separately, never together.
                    case PopulationRegisterFilter.PlaceOfBirth:
                        Specification<AdhocPopulationRegisterQuery> specPlaceOfBirth =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.PlaceOfBirth) > 0);
                        spec &= specPlaceOfBirth;
                        break;

                    case PopulationRegisterFilter.PlaceOfDeath:
                        Specification<AdhocPopulationRegisterQuery> specifyPlaceOfDeath =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.PlaceOfDeath) > 0);
                        spec &= specifyPlaceOfDeath;
                        break;

                    case PopulationRegisterFilter.PlaceOfLive:
                        Specification<AdhocPopulationRegisterQuery> specPlaceOfLive =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.PlaceOfLive) > 0);
                        spec &= specPlaceOfLive;
                        break;

                    // RegOffice is matched as text like the other columns, with no lookup of any
                    // related office record.
                    case PopulationRegisterFilter.RegOffice:
                        Specification<AdhocPopulationRegisterQuery> specRegOffice =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.RegOffice) > 0);
                        spec &= specRegOffice;
                        break;

                    // Remarks is the last mapped filter. A new filter value needs a case here and
                    // in the matching switch of the other method, or it falls to default and adds
                    // nothing.
                    case PopulationRegisterFilter.Remarks:
                        Specification<AdhocPopulationRegisterQuery> specRemarks =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        spec &= specRemarks;
                        break;

                    // Unknown filter codes end up here and leave spec as the base clause.
                    default:
                        break;
                }
            }

            // Returns the combined specification; nothing has been sent to the database yet.
            return spec;
        }

        /// <summary>
        /// Filters successful uploads no older than daysCap days, optionally narrowed by the same
        /// text search as AdhocPopulationRegisterQueryFullText. It takes no caller date range and
        /// no caller status.
        /// </summary>
        public static Specification<AdhocPopulationRegisterQuery>
            ThirdPartyNotifiableAdhocPopulationRegisterQueries(string text, int populationRegisterFilter, int daysCap)
        {
            // DATEDIFF with DD counts calendar-day boundaries between CreatedDate and the database
            // server's GETDATE(), not elapsed 24-hour periods. A row created at 23:50 and checked
            // at 00:10 the next day gives 1, so daysCap 0 keeps only rows from the current server
            // date. Rows dated in the future give negative differences and always pass.
            Specification<AdhocPopulationRegisterQuery> spec = 
                new DirectSpecification<AdhocPopulationRegisterQuery>(x =>
                                            SqlFunctions.DateDiff("DD", x.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                                       && x.Status == (int) PopulationRegisterQueryUploadStatus.Successful);

            // As in the first method, blank text leaves only the age and status clause.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitized before the lambdas below capture text, for the same reason as in the
                // first method.
                text = text.SanitizePatIndexInput();
                
                // The same unchecked cast as in the first method; codes outside the enum add
                // nothing.
                switch ((PopulationRegisterFilter)populationRegisterFilter)
                {
                    // The cases from here on repeat the column mapping of
                    // AdhocPopulationRegisterQueryFullText one for one.
                    case PopulationRegisterFilter.IdentityNumber:
                        Specification<AdhocPopulationRegisterQuery> specIdentityNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.IdentityNumber) > 0);
                        // The text clause is joined with the age and status clause, so both must
                        // hold.
                        spec &= specIdentityNumber;
                        break;

                    case PopulationRegisterFilter.IdentityNumberSerialNumber:
                        Specification<AdhocPopulationRegisterQuery> specIdentityNumberSerialNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.IdentitySerialNumber) > 0);
                        spec &= specIdentityNumberSerialNumber;
                        break;

                    case PopulationRegisterFilter.IDNumber:
                        Specification<AdhocPopulationRegisterQuery> specIDNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.IDNumber) > 0);
                        spec &= specIDNumber;
                        break;

                    // Searches the SerialNumber column, not IdentitySerialNumber.
                    case PopulationRegisterFilter.IDNumberSerialNumber:
                        Specification<AdhocPopulationRegisterQuery> specIDNumberSerialNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.SerialNumber) > 0);
                        spec &= specIDNumberSerialNumber;
                        break;

                    case PopulationRegisterFilter.Gender:
                        Specification<AdhocPopulationRegisterQuery> specGender =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Gender) > 0);
                        spec &= specGender;
                        break;

                    // Name filters search one name column each, as in the first method.
                    case PopulationRegisterFilter.FirstName:
                        Specification<AdhocPopulationRegisterQuery> specFirstName =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.FirstName) > 0);
                        spec &= specFirstName;
                        break;

                    case PopulationRegisterFilter.OtherName:
                        Specification<AdhocPopulationRegisterQuery> specOtherName =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.OtherName) > 0);
                        spec &= specOtherName;
                        break;

                    case PopulationRegisterFilter.Surname:
                        Specification<AdhocPopulationRegisterQuery> specSurname =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Surname) > 0);
                        spec &= specSurname;
                        break;

                    case PopulationRegisterFilter.Pin:
                        Specification<AdhocPopulationRegisterQuery> specPINNumber =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Pin) > 0);
                        spec &= specPINNumber;
                        break;

                    case PopulationRegisterFilter.Citizenship:
                        Specification<AdhocPopulationRegisterQuery> citizenship =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Citizenship) > 0);
                        spec &= citizenship;
                        break;

                    // Family, Clan and EthnicGroup are matched as separate columns, each with the
                    // PATINDEX > 0 test.
                    case PopulationRegisterFilter.Family:
                        Specification<AdhocPopulationRegisterQuery> specFamily =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Family) > 0);
                        spec &= specFamily;
                        break;

                    case PopulationRegisterFilter.Clan:
                        Specification<AdhocPopulationRegisterQuery> specClan =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Clan) > 0);
                        spec &= specClan;
                        break;

                    case PopulationRegisterFilter.EthnicGroup:
                        Specification<AdhocPopulationRegisterQuery> specEthnicGroup =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.EthnicGroup) > 0);
                        spec &= specEthnicGroup;
                        break;

                    case PopulationRegisterFilter.Occupation:
                        Specification<AdhocPopulationRegisterQuery> specOccupation =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Occupation) > 0);
                        spec &= specOccupation;
                        break;

                    case PopulationRegisterFilter.PlaceOfBirth:
                        Specification<AdhocPopulationRegisterQuery> specPlaceOfBirth =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.PlaceOfBirth) > 0);
                        spec &= specPlaceOfBirth;
                        break;

                    case PopulationRegisterFilter.PlaceOfDeath:
                        Specification<AdhocPopulationRegisterQuery> specifyPlaceOfDeath =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.PlaceOfDeath) > 0);
                        spec &= specifyPlaceOfDeath;
                        break;

                    // PlaceOfLive is searched alone; it is not combined with the birth or death
                    // place columns.
                    case PopulationRegisterFilter.PlaceOfLive:
                        Specification<AdhocPopulationRegisterQuery> specPlaceOfLive =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.PlaceOfLive) > 0);
                        spec &= specPlaceOfLive;
                        break;

                    case PopulationRegisterFilter.RegOffice:
                        Specification<AdhocPopulationRegisterQuery> specRegOffice =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.RegOffice) > 0);
                        spec &= specRegOffice;
                        break;

                    // Remarks closes the mapping here as well; both switches must list the same
                    // members.
                    case PopulationRegisterFilter.Remarks:
                        Specification<AdhocPopulationRegisterQuery> specRemarks =
                            new DirectSpecification<AdhocPopulationRegisterQuery>(c =>
                                SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        spec &= specRemarks;
                        break;

                    // The default case leaves the age and status filter unchanged.
                    default:
                        break;
                }
            }

            return spec;
        }
    }
}
