/*
 * Builds query specifications over autoshop receivables. DefaultSpec matches every record, while
 * AutoshopReceivableWithDateRangeAndFullText always restricts the creation date to an inclusive
 * range and then, when search text is given, ANDs on one extra condition chosen by the filter
 * code. Text conditions go through SqlFunctions.PatIndex, so they work only when Entity Framework
 * translates the expression to SQL Server, not when it runs in memory. Numeric filters parse the
 * text first and add nothing when parsing fails.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;


namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableAgg
{
    public static class AutoshopReceivableSpecifications
    {
        /// <summary>
        /// Get all autoshopReceivables
        /// </summary>
        /// <returns></returns>
        public static Specification<AutoshopReceivable> DefaultSpec()
        {
            // A true specification places no condition, so a caller that passes it gets every
            // receivable.
            return new TrueSpecification<AutoshopReceivable>();
        }

        /// <summary>
        /// Get autoshopReceivables by between a dates and based on searchFilter value
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="text"></param>
        /// <param name="autoshopReceivableFilter"></param>
        /// <returns></returns>
        public static ISpecification<AutoshopReceivable> AutoshopReceivableWithDateRangeAndFullText(DateTime startDate, DateTime endDate,
            string text, int autoshopReceivableFilter)
        {
            // The end date is passed through AdjustTimeSpan before use, and both bounds are
            // inclusive, so a record created exactly at startDate or at the adjusted endDate
            // matches.
            endDate = endDate.AdjustTimeSpan();

            //Tip: this means include all autoshopReceivable
            //i.e which have date between specified start and end date
            Specification<AutoshopReceivable> spec = new DirectSpecification<AutoshopReceivable>(c => c.CreatedDate >= startDate && c.CreatedDate <= endDate);
            
            //Tip: When full text search is used we further filter the actual returned autoshopReceivables
            //i.e we need to further filer to get autoshopReceivables which contain the specified SearchText
            if (!String.IsNullOrWhiteSpace(text))
            {
                // The search text is sanitized once here and the same value is reused by every
                // case below, while blank or whitespace-only text skips this whole block and
                // leaves only the date condition.
                text = text.SanitizePatIndexInput();

                // The int is cast to the enum without a range check, so a code that matches no
                // case reaches default and adds nothing.
                switch ((AutoshopReceivableFilter)autoshopReceivableFilter)
                {
                    //Remarks
                    case AutoshopReceivableFilter.Remarks:
                        // In SQL, PATINDEX gives the 1-based position of the first match of the
                        // pattern in the column, or 0 when there is none, so a result above 0
                        // means a match. A NULL column gives NULL, which fails the test, so those
                        // rows are dropped, and &= ANDs this onto the date condition.
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;
                    //Voucher Number
                    case AutoshopReceivableFilter.VoucherNumber:
                        int number = 0;

                        // Text that does not parse to an int, including a number beyond the int
                        // range, adds no condition, so the search falls back to every receivable
                        // in the date range rather than to none.
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            // The lambda captures the local number, which does not change after
                            // parsing, so the query compares against the parsed value.
                            spec &= new DirectSpecification<AutoshopReceivable>(x => x.VoucherNumber == number);
                        };
                        break;
                    //Customer Serial Number
                    case AutoshopReceivableFilter.CustomerSerialNumber:
                        int customerNumber = 0;

                        if (int.TryParse(text.StripPunctuation(), out customerNumber))
                        {
                            // Matches the exact serial number through the customer account's
                            // customer and follows the same parse rule as the voucher case.
                            spec &= new DirectSpecification<AutoshopReceivable>(x => x.CustomerAccount.Customer.SerialNumber == customerNumber);
                        };
                        break;
                    //Personal Identification Number
                    case AutoshopReceivableFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    //First Name
                    case AutoshopReceivableFilter.FirstName:
                        // First and last name are read from the customer's Individual data, while
                        // Description and RegistrationNumber below read NonIndividual data.
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    //Last Name
                    case AutoshopReceivableFilter.LastName:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    //ID Card Number
                    case AutoshopReceivableFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    //Description
                    case AutoshopReceivableFilter.Description:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    //Registration Number
                    case AutoshopReceivableFilter.RegistrationNumber:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    //AddressLine1
                    case AutoshopReceivableFilter.AddressLine1:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    //AddressLine2
                    case AutoshopReceivableFilter.AddressLine2:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    //Street
                    case AutoshopReceivableFilter.Address:
                        // The Address filter searches only the Street column, not the address
                        // lines or the city.
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    //PostalCode
                    case AutoshopReceivableFilter.PostalCode:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    //TownCity
                    case AutoshopReceivableFilter.TownCity:
                        // TownCity is matched against the City column.
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    //Email
                    case AutoshopReceivableFilter.Email:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    //LandLine
                    case AutoshopReceivableFilter.LandLine:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    //MobileLine
                    case AutoshopReceivableFilter.MobileLine:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    //MemberNumber
                    case AutoshopReceivableFilter.MemberNumber:
                        var memberNumber = 0;
                        // Member number text is stripped of punctuation and then passed through
                        // ExtractNumbers before parsing, and a parse failure or overflow adds no
                        // condition.
                        if (int.TryParse((text.StripPunctuation()).ExtractNumbers(), out memberNumber))
                        {
                            spec &= new DirectSpecification<AutoshopReceivable>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                        }
                        break;
                    //AccountNumber
                    case AutoshopReceivableFilter.AccountNumber:
                        var accountNumber = 0;
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            // Account number goes through the same steps and is compared for exact
                            // equality.
                            spec &= new DirectSpecification<AutoshopReceivable>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                        }
                        break;
                    //PersonalFileNumber
                    case AutoshopReceivableFilter.PersonalFileNumber:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;
                    
                    //Reference1
                    case AutoshopReceivableFilter.Reference1:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;

                    //Reference2
                    case AutoshopReceivableFilter.Reference2:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;

                    //Reference3
                    case AutoshopReceivableFilter.Reference3:
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    //Personnel Name
                    case AutoshopReceivableFilter.PersonnelName:
                        // Personnel name is searched in CreatedBy on the receivable itself rather
                        // than on the customer.
                        spec &= new DirectSpecification<AutoshopReceivable>(c => SqlFunctions.PatIndex(text, c.CreatedBy) > 0);
                        break;
                    // Filter codes without a case, including any unlisted enum value, leave the
                    // spec as the date condition alone.
                    default:
                        break;
                }
            }

            // The result is either the date condition alone or the date condition ANDed with one
            // filter condition.
            return spec;
        }
    }
}
