/*
 * Builds filters over employee temporary roles: match all, match by employee, a text search whose
 * target column is chosen by an EmployeeFilter value, and roles active now for one employee. Each
 * filter is an expression that Entity Framework turns into SQL. Text matching therefore uses
 * SqlFunctions.PatIndex on related customer, individual, address and employee columns. The
 * active-role filter reads the clock when the spec is built, not when the query runs.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg {
    public static class EmployeeTemporaryRoleSpecifications {
        public static Specification<EmployeeTemporaryRole> DefaultSpec() {
            Specification<EmployeeTemporaryRole> spec = new TrueSpecification<EmployeeTemporaryRole>();
            return spec;
        }


        /// <summary>
        /// Matches every role of the employee regardless of lock, record status or dates.
        /// </summary>
        public static ISpecification<EmployeeTemporaryRole> EmployeeTemporaryRoleWithEmployeeId(Guid employeeId) {
            Specification<EmployeeTemporaryRole> spec = new DirectSpecification<EmployeeTemporaryRole>(x => x.EmployeeId == employeeId);
            return spec;
        }


        /// <summary>
        /// Null, empty or whitespace text returns the always-true spec, so every role matches
        /// whatever employeeFilter is.
        /// </summary>
        public static Specification<EmployeeTemporaryRole> EmployeeTemporaryRoleFullText(string text, int employeeFilter) {
            var spec = DefaultSpec();
 
            // These stay zero unless TryParse succeeds. The lambdas capture the variables, and the
            // value they hold is what the SQL compares against.
            var memberNumber = 0;
            var accountNumber = 0;

            if (!string.IsNullOrWhiteSpace(text)) {
                // PATINDEX support (% is wildcard)
                text = text.SanitizePatIndexInput();

                switch (employeeFilter) {
                    case (int)EmployeeFilter.MemberNumber:
                        // If the extracted digits parse as an int, MemberNumber is matched
                        // exactly. If they don't, the pattern is searched in Reference2;
                        // int.TryParse fails on an empty string or a value too large for an int.
                        if (int.TryParse((text.StripPunctuation()).ExtractNumbers(), out memberNumber))
                            spec &= new DirectSpecification<EmployeeTemporaryRole>(x => x.Employee.Customer.MemberNumber == memberNumber);
                        else
                            spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;
                    case (int)EmployeeFilter.AccountNumber:
                        // Account numbers follow the same rule, with Reference1 as the fallback
                        // column.
                        if (int.TryParse((text.StripPunctuation()).ExtractNumbers(), out accountNumber))
                            spec &= new DirectSpecification<EmployeeTemporaryRole>(x => x.Employee.Customer.AccountNumber == accountNumber);
                        else
                            spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;

                    case (int)EmployeeFilter.PersonalFileNumber: 
                        // From here on, each case is a plain pattern search on one column and no
                        // number parsing is tried.
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalFileNumber) > 0);
                        break;

                    case (int)EmployeeFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case (int)EmployeeFilter.FirstName:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                        break;
                    case (int)EmployeeFilter.LastName:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                        break;
                    case (int)EmployeeFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case (int)EmployeeFilter.AddressLine1:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                        break;
                    case (int)EmployeeFilter.AddressLine2:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                        break;
                    case (int)EmployeeFilter.Street:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                        break;
                    case (int)EmployeeFilter.PostalCode:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                        break;
                    case (int)EmployeeFilter.City:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                        break;
                    case (int)EmployeeFilter.Email:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                        break;
                    case (int)EmployeeFilter.LandLine:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                        break;
                    case (int)EmployeeFilter.MobileLine:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                        break;
                    case (int)EmployeeFilter.Reference1:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;
                    case (int)EmployeeFilter.Reference2:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;
                    case (int)EmployeeFilter.Reference3:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                        break;
                    case (int)EmployeeFilter.NationalSocialSecurityFundNumber:
                        // These last cases search the employee's own columns rather than the
                        // customer's.
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.NationalSocialSecurityFundNumber) > 0);
                        break;
                    case (int)EmployeeFilter.NationalHealthInsuranceFundNumber:
                        // The NationalHealthInsuranceFundNumber filter value searches the
                        // NationalHospitalInsuranceFundNumber column.
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.NationalHospitalInsuranceFundNumber) > 0);
                        break;
                    case (int)EmployeeFilter.Remarks:
                        spec &= new DirectSpecification<EmployeeTemporaryRole>(c => SqlFunctions.PatIndex(text, c.Employee.Remarks) > 0);
                        break;
                    // An unknown filter value adds nothing, so every role matches even though text
                    // was given.
                    default:
                        break;
                }
            }

            return spec;
        }



        /// <summary>
        /// Matches the employee's roles that are not locked, have an active record status, and fall
        /// inside both windows at the moment of the call. The date must lie in Duration and the
        /// time of day in TimeDuration, with every bound inclusive.
        /// </summary>
        public static Specification<EmployeeTemporaryRole> ActiveEmployeeTemporaryRoleWithEmployeeId(Guid employeeId) {
            // DateTime.Now is read once here. A spec built at 09:00 and run later still tests
            // 09:00, so build it just before querying.
            var targetDate = DateTime.Now;
            var targetTime = targetDate.TimeOfDay;

            Specification<EmployeeTemporaryRole> spec = new DirectSpecification<EmployeeTemporaryRole>(
                x => x.EmployeeId == employeeId && 
                     !x.IsLocked && 
                     x.RecordStatus == (byte)RecordStatusEnum.Active && 
                     (
                        x.Duration.StartDate <= targetDate.Date && x.Duration.EndDate >= targetDate.Date &&
                        x.TimeDuration.StartTime <= targetTime && x.TimeDuration.EndTime >= targetTime
                     )
            );

            return spec;
        }
    }
}
