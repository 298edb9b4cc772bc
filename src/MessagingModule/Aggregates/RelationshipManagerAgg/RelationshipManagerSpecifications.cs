/*
 * Builds query specifications that select relationship managers by type alone, by type plus the
 * employee or supplier id they point to, or by type plus a free-text search on one chosen field.
 * Each method starts from a base specification and combines further DirectSpecification conditions
 * onto it with &=. The search conditions use Entity Framework's SqlFunctions.PatIndex, which only
 * works once translated to a SQL Server query; calling it in memory throws NotSupportedException.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.RelationshipManagerAgg
{
    public static class RelationshipManagerSpecifications
    {
        /// <summary>
        /// Always-true starting point for RelationshipManagerWithIdAndType; with nothing added it
        /// matches every manager.
        /// </summary>
        public static Specification<RelationshipManager> DefaultSpec()
        {
            return new TrueSpecification<RelationshipManager>();
        }

        /// <summary>
        /// Matches every manager whose Type byte equals the Employee value of
        /// RelationshipManagerType; the enum is cast to byte once, outside the lambda, so the
        /// expression compares a byte with a byte.
        /// </summary>
        public static ISpecification<RelationshipManager> EmployeeRelationshipManager()
        {
            byte employee = (byte) RelationshipManagerType.Employee;
            return new DirectSpecification<RelationshipManager>(x => x.Type == employee);
        }

        /// <summary>
        /// Same type test plus an EmployeeId match; a manager with a null EmployeeId never matches,
        /// because a null Guid? is never equal to a Guid.
        /// </summary>
        public static ISpecification<RelationshipManager> EmployeeRelationshipManager(Guid employeeId)
        {
            byte employee = (byte) RelationshipManagerType.Employee;
            return new DirectSpecification<RelationshipManager>(x => x.Type == employee && x.EmployeeId == employeeId);
        }

        /// <summary>
        /// Picks the id column by type: for Employee, id is compared with EmployeeId; for Supplier,
        /// with SupplierId. The int type is also compared with the byte Type column, which is
        /// widened to int for the test.
        /// </summary>
        public static ISpecification<RelationshipManager> RelationshipManagerWithIdAndType(Guid id, int type)
        {
            Specification<RelationshipManager> spec = DefaultSpec();

            // Any other type value falls through both cases, so the result stays the always-true
            // spec and every manager matches whatever the id.
            switch ((RelationshipManagerType) type)
            {
                case RelationshipManagerType.Employee:
                    spec &= new DirectSpecification<RelationshipManager>(x => x.Type == type && x.EmployeeId == id);
                    break;
                case RelationshipManagerType.Supplier:
                    spec &= new DirectSpecification<RelationshipManager>(x => x.Type == type && x.SupplierId == id);
                    break;
            }

            return spec;
        }

        /// <summary>
        /// Starts from a type filter and, when text is given, adds one pattern or equality test
        /// chosen by filter. How filter is read depends on the type: as an EmployeeFilter for
        /// Employee and as a SupplierFilter for Supplier. Unlike RelationshipManagerWithIdAndType,
        /// an unrecognised type still keeps the type test, so only managers stored with that type
        /// match.
        /// </summary>
        public static Specification<RelationshipManager> RelationshipManagerFullText(string text, int filter, int type)
        {
            Specification<RelationshipManager> spec = new DirectSpecification<RelationshipManager>(x => x.Type == type);

            // Null, empty or whitespace text skips all searching and returns the bare type filter.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Text is reassigned to the result of SanitizePatIndexInput, and every lambda
                // below captures this reassigned value as its PATINDEX pattern.
                text = text.SanitizePatIndexInput();

                // A type other than Employee or Supplier reaches neither case and adds no text
                // test.
                switch ((RelationshipManagerType) type)
                {
                    case RelationshipManagerType.Employee:
                        // These are declared outside the inner switch; TryParse writes each one
                        // before the lambda that captures it is built.
                        int memberNumber = 0;
                        int accountNumber = 0;

                        // Filter values not listed in this switch add no test, so the result is
                        // the type filter alone.
                        switch ((EmployeeFilter)filter)
                        {
                            case EmployeeFilter.MemberNumber:
                                // Digits are pulled out of the punctuation-stripped text. If they
                                // parse as an int, the search is an exact MemberNumber match; if
                                // not, for instance when the number is beyond Int32's range, it
                                // falls back to a pattern search on Reference2.
                                if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                                    spec &= new DirectSpecification<RelationshipManager>(x => x.Employee.Customer.MemberNumber == memberNumber);
                                else
                                    spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                                break;
                            case EmployeeFilter.AccountNumber:
                                // Same scheme for account numbers: an exact AccountNumber match
                                // when the extracted digits parse as an int, otherwise a pattern
                                // search on Reference1.
                                if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                                    spec &= new DirectSpecification<RelationshipManager>(x => x.Employee.Customer.AccountNumber == accountNumber);
                                else
                                    spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                                break;
                            // The remaining employee filters each run PATINDEX on one text column
                            // reached through Employee.Customer, its Individual or Address, or
                            // Employee itself. SQL Server returns 0 when the pattern is not found
                            // and NULL for a null column, so "> 0" keeps only rows where the
                            // pattern was found.
                            case EmployeeFilter.PersonalFileNumber:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalFileNumber) > 0);
                                break;
                            case EmployeeFilter.PersonalIdentificationNumber:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalIdentificationNumber) > 0);
                                break;
                            case EmployeeFilter.FirstName:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                                break;
                            case EmployeeFilter.LastName:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                                break;
                            case EmployeeFilter.IdentityCardNumber:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                                break;
                            // Street maps to AddressLine1, Street2 to AddressLine2 and Street3 to
                            // Address.Street, so the filter names do not line up one to one with
                            // the column names.
                            case EmployeeFilter.Street:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                                break;
                            case EmployeeFilter.Street2:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                                break;
                            case EmployeeFilter.Street3:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                                break;
                            case EmployeeFilter.PostalCode:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                                break;
                            case EmployeeFilter.City:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                                break;
                            case EmployeeFilter.Email:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                                break;
                            case EmployeeFilter.LandLine:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                                break;
                            case EmployeeFilter.MobileLine:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                                break;
                            case EmployeeFilter.Reference1:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                                break;
                            case EmployeeFilter.Reference2:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                                break;
                            case EmployeeFilter.Reference3:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                                break;
                            // These two filters match columns on Employee itself, not on its
                            // Customer.
                            case EmployeeFilter.NationalSocialSecurityFund:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.NationalSocialSecurityFundNumber) > 0);
                                break;
                            case EmployeeFilter.NationalHospitalInsuranceFund:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Employee.NationalHospitalInsuranceFundNumber) > 0);
                                break;
                            // Remarks searches the manager's own Remarks column rather than
                            // anything on the employee.
                            case EmployeeFilter.Remarks:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                                break;
                        }

                        break;
                    case RelationshipManagerType.Supplier:
                        // Supplier filters follow the same pattern, searching Supplier.Description
                        // and Supplier.Address columns; filter values not listed add no test.
                        switch ((SupplierFilter)filter)
                        {
                            // Name searches the supplier's Description.
                            case SupplierFilter.Name:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Description) > 0);
                                break;
                            case SupplierFilter.Street:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.AddressLine1) > 0);
                                break;
                            case SupplierFilter.Street2:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.AddressLine2) > 0);
                                break;
                            // As for employees, Street3 maps to Address.Street.
                            case SupplierFilter.Street3:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.Street) > 0);
                                break;
                            case SupplierFilter.PostalCode:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.PostalCode) > 0);
                                break;
                            case SupplierFilter.City:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.City) > 0);
                                break;
                            case SupplierFilter.Email:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.Email) > 0);
                                break;
                            case SupplierFilter.LandLine:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.LandLine) > 0);
                                break;
                            case SupplierFilter.MobileLine:
                                spec &= new DirectSpecification<RelationshipManager>(c => SqlFunctions.PatIndex(text, c.Supplier.Address.MobileLine) > 0);
                                break;
                        }
                        break;
                }
            }

            // The returned spec always carries the type filter, plus at most one text condition.
            return spec;
        }
    }
}
