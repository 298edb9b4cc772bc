/*
 * Builds specifications for finding performance objectives: a match-all base, a search whose
 * target field is chosen by a PerformanceObjectiveFilter value, an employee-bound description
 * search, and a pillar filter. The chosen-field search reaches through Employee and its Customer
 * to member details. Most of its cases use SQL Server PATINDEX, so the pattern is evaluated in the
 * database. Each method starts from a base spec and narrows it with &=, so blank search text
 * returns that base unchanged.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceObjectiveAgg
{
    public static class PerformanceObjectiveSpecifications
    {
        public static Specification<PerformanceObjective> DefaultSpec()
        {
            Specification<PerformanceObjective> performanceObjectiveSpec = new TrueSpecification<PerformanceObjective>();

            return performanceObjectiveSpec;
        }

        /// <summary>
        /// performanceObjectiveFilter is an int cast to PerformanceObjectiveFilter. A value that
        /// matches no case adds no condition, so the result then matches every objective, just as
        /// blank text does.
        /// </summary>
        public static Specification<PerformanceObjective> FullText(string text, int performanceObjectiveFilter)
        {
            Specification<PerformanceObjective> performanceObjectiveSpec = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is passed through SanitizePatIndexInput once here, and every case below
                // uses the processed text, including the fallbacks of the numeric cases.
                text = StringExtensions.SanitizePatIndexInput(text);
                switch ((PerformanceObjectiveFilter)performanceObjectiveFilter)
                {
                    // Strips punctuation and extracts digits, then tries to parse the result as an
                    // int. If parsing succeeds, the match is exact on MemberNumber; if the
                    // extracted string is empty or too large for an int, TryParse fails and the
                    // text is searched as a pattern in Reference2 instead. For example, if the
                    // extracted digits are "1234", only objectives whose employee's customer has
                    // MemberNumber 1234 match.
                    case PerformanceObjectiveFilter.ByMemberNumber:
                        var number = 0;
                        if (int.TryParse(StringExtensions.ExtractNumbers(StringExtensions.StripPunctuation(text)), out number))
                        {
                            // Exact equality, so a search yielding 12 does not match member number
                            // 123.
                            performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(x => x.Employee.Customer.MemberNumber == number);
                        }
                        else
                        {
                            performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        } 
                        break;
                    // Follows the same two-step rule as the member number case, but the exact
                    // match is on AccountNumber and the pattern fallback is on Reference1.
                    case PerformanceObjectiveFilter.ByAccountNumber:
                        var accountNumber = 0;
                        if (int.TryParse(StringExtensions.ExtractNumbers(StringExtensions.StripPunctuation(text)), out accountNumber))
                        {
                            performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(x => x.Employee.Customer.AccountNumber == accountNumber);
                        }
                        else
                        {
                            performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        } 
                        break;
                    case PerformanceObjectiveFilter.ByMemberPersonalFileNumber:
                        // Each remaining case adds one PATINDEX test on a single column. PATINDEX
                        // returns the 1-based position of the first match or 0, so > 0 means the
                        // pattern occurs somewhere in the column. A NULL column yields NULL, which
                        // fails the comparison and excludes the row.
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalFileNumber) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberPersonalIdentificationNumber:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberFirstName:
                        // The name and identity card cases read through Customer.Individual.
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberLastName:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberIdentityCardNumber:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberMailingAddressLine1:
                        // The address cases read Customer.Address; ByCustomerZipCode searches
                        // PostalCode.
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberMailingAddressLine2:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberMailingStreet:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByCustomerZipCode:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberMailingCity:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberEmailAddress:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberLandline:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberMobileLine:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberReference1:
                        // ByMemberReference1 and ByMemberReference2 search the same columns as the
                        // non-numeric fallbacks of the account and member number cases, but
                        // without trying a numeric match first.
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberReference2:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberReference3:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberSocialSecurityFundNumber:
                        // The two fund number searches read fields on Employee itself, not on its
                        // Customer.
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.NationalSocialSecurityFundNumber) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByMemberHealthInsuranceFundNumber:
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Employee.NationalHospitalInsuranceFundNumber) > 0);
                        break;
                    case PerformanceObjectiveFilter.ByObjective:
                        // ByObjective is the only case that searches the objective's own
                        // Description.
                        performanceObjectiveSpec &= new DirectSpecification<PerformanceObjective>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Description) > 0);
                        break;
                }
            }
            return performanceObjectiveSpec;
        }

        /// <summary>
        /// Unlike FullText, this always restricts results to one employee, even for blank text. It
        /// matches the description with Contains instead of PATINDEX and skips
        /// SanitizePatIndexInput. An objective whose EmployeeId is null never matches.
        /// </summary>
        public static Specification<PerformanceObjective> FullTextWithEmployeeId(Guid employeeId, string text)
        {
            Specification<PerformanceObjective> performanceObjectiveSpec = new DirectSpecification<PerformanceObjective>(x => x.EmployeeId == employeeId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PerformanceObjective> description = new DirectSpecification<PerformanceObjective>(c => c.Description.Contains(text));

                performanceObjectiveSpec &= description;
            }

            return performanceObjectiveSpec;
        }

        public static Specification<PerformanceObjective> PerformancePillar(Guid performancePillarId)
        {
            // Compares only the pillar id; lock state and employee are not considered.
            Specification<PerformanceObjective> performanceMarkerSpec = new DirectSpecification<PerformanceObjective>(c => c.PerformancePillarId == performancePillarId);

            return performanceMarkerSpec;
        }
    }
}
