/*
 * Builds query specifications for samples taken from morgue patients: a match-all default, a
 * filter by patient key, two free-text searches, and a filter for samples still in the taken
 * state. The text searches OR together substring checks on the sample description, the patient's
 * individual name and identity card number, the patient's address parts and the technician's
 * names. They add an exact serial-number match when the text parses as a number. The second search
 * scopes all of that to one patient by ANDing it with the patient key.
 */
#region Using Directives

using System;
using System.Linq;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

#endregion

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientSampleAgg { //See chapter 9: Specification
    public static class MorguePatientSampleSpecifications { //See chapter 9: Specification
        public static Specification<MorguePatientSample> DefaultSpec() {
            return new TrueSpecification<MorguePatientSample>();
        }

        public static ISpecification<MorguePatientSample> MorguePatientSampleWithMorguePatientId(Guid morguePatientId) {
            return new DirectSpecification<MorguePatientSample>(x => x.MorguePatientId == morguePatientId);
        }

        /// <summary>
        /// Starts from the match-all default, so null, empty or whitespace text returns a spec that
        /// keeps every sample. Otherwise the eleven substring checks are ORed and then ANDed onto
        /// the default, which leaves just the OR: a sample qualifies when any one field contains
        /// the text.
        /// </summary>
        public static Specification<MorguePatientSample> MorguePatientSampleFullText(string text) {
            Specification<MorguePatientSample> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text)) {
                // ReSharper disable ConvertToLambdaExpression
                var firstNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Individual.FirstName.Contains(text)
                );

                var lastNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Individual.LastName.Contains(text)
                );

                var identityCardNumberSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Individual.IdentityCardNumber.Contains(text)
                );

                var cityNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.City.Contains(text)
                );

                var postalCodeSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.PostalCode.Contains(text)
                );

                var address1Spec = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.AddressLine1.Contains(text) 
                );

                var address2Spec = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.AddressLine2.Contains(text) 
                );

                var addressStreetSpec = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.Street.Contains(text) 
                );

                // Description is the only field read from the sample itself; every other check
                // goes through the MorguePatient or MorgueTechnician navigation.
                var spec = new DirectSpecification<MorguePatientSample>(
                    c => c.Description.Contains(text)
                );

                var personnelFirstNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorgueTechnician.FirstName.Contains(text)
                );

                var personnelOtherNamesSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorgueTechnician.OtherNames.Contains(text)
                );

                // ReSharper restore ConvertToLambdaExpression

                specification &= spec | firstNameSpec | lastNameSpec | identityCardNumberSpec |
                    cityNameSpec | postalCodeSpec | address1Spec | address2Spec | addressStreetSpec |
                    personnelFirstNameSpec | personnelOtherNamesSpec;

                // This runs after the text OR is built, so a numeric term widens the result rather
                // than narrowing it. For example, "42" keeps every text hit and also adds any
                // sample whose patient has SerialNumber 42, while "Smith" fails the parse and adds
                // nothing.
                int serialNum = 0;
                if (int.TryParse(text.StripPunctuation(), out serialNum)) {
                    var patientSerialNumSpec = new DirectSpecification<MorguePatientSample>(
                        x => x.MorguePatient.SerialNumber == serialNum);
                    // The whole spec can take this OR because its base is the match-all default.
                    // The patient-scoped overload below ORs into a separate text spec instead, so
                    // its base filter is kept.
                    specification |= patientSerialNumSpec;
                }
            }

            return specification;
        }

        /// <summary>
        /// Runs the same search as the overload above, but it is seeded with a patient-key filter
        /// instead of the match-all default. Blank text therefore returns every sample of that
        /// patient, and other text narrows them to samples with a matching field or serial number.
        /// </summary>
        public static Specification<MorguePatientSample> MorguePatientSampleFullText(Guid morguePatientId, string text) {
            Specification<MorguePatientSample> specification = 
                new DirectSpecification<MorguePatientSample>(x => x.MorguePatientId == morguePatientId); 

            if (!string.IsNullOrWhiteSpace(text)) {
                // ReSharper disable ConvertToLambdaExpression
                var firstNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Individual.FirstName.Contains(text)
                );

                var lastNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Individual.LastName.Contains(text)
                );

                var identityCardNumberSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Individual.IdentityCardNumber.Contains(text)
                );

                var cityNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.City.Contains(text)
                );

                var postalCodeSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.PostalCode.Contains(text)
                );

                var address1Spec = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.AddressLine1.Contains(text) 
                );

                var address2Spec = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.AddressLine2.Contains(text) 
                );

                var addressStreetSpec = new DirectSpecification<MorguePatientSample>(
                    c => c.MorguePatient.Address.Street.Contains(text) 
                );

                var spec = new DirectSpecification<MorguePatientSample>(
                    c => c.Description.Contains(text)
                );

                var personnelFirstNameSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorgueTechnician.FirstName.Contains(text)
                );

                var personnelOtherNamesSpec   = new DirectSpecification<MorguePatientSample>(
                    c => c.MorgueTechnician.OtherNames.Contains(text)
                );

                // ReSharper restore ConvertToLambdaExpression

                Specification<MorguePatientSample> textSpecification = spec | firstNameSpec | lastNameSpec | identityCardNumberSpec |
                    cityNameSpec | postalCodeSpec | address1Spec | address2Spec | addressStreetSpec |
                    personnelFirstNameSpec | personnelOtherNamesSpec;
                int serialNum = 0;
                if (int.TryParse(text.StripPunctuation(), out serialNum)) {
                    var patientSerialNumSpec = new DirectSpecification<MorguePatientSample>(
                        x => x.MorguePatient.SerialNumber == serialNum);
                    // The deceased limit still applies to a serial number match.
                    textSpecification |= patientSerialNumSpec;
                }

                // ANDing only after the serial OR is folded in keeps the patient key as an outer
                // condition: key AND (text OR serial).
                specification &= textSpecification;
            }

            return specification;
        }

        /// <summary>
        /// Specification for taken samples, that is a composite criteria
        /// </summary>
        /// <param name="morguePatientId">Unique Id of the Morgue Patient</param>
        public static Specification<MorguePatientSample> TakenSamples(Guid morguePatientId) {
            // Matches one patient's samples whose RecordStatus equals the Taken value of
            // BaseEnum.RecordStatusValue, so samples marked returned or disposed drop out.
            return new DirectSpecification<MorguePatientSample>(x => x.MorguePatientId == morguePatientId 
                && x.RecordStatus == (byte) BaseEnum.RecordStatusValue.Taken);
        }
    }
}
