/*
 * Builds filters for patient documents. The search covers the owning patient's name, card number
 * and address fields as well as the document's own title, description and MIME type. Both
 * full-text overloads OR eleven contains-conditions together. When the text parses as an integer
 * after StripPunctuation, they also accept a match on the patient's serial number. The two
 * overloads differ in how that serial-number alternative joins the rest, which decides whether it
 * is subject to the other conditions.
 */
using System;

using Domain.Seedwork.Specification;

using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientDocumentAgg
{
    public static class MorguePatientDocumentSpecifications
    {
        public static Specification<MorguePatientDocument> DefaultSpec()
        {
            return new TrueSpecification<MorguePatientDocument>(); //Where
        }

        /// <summary>
        /// Returns every document of one patient, with no text condition.
        /// </summary>
        public static ISpecification<MorguePatientDocument> MorguePatientDocumentWithMorguePatientId(Guid morguePatientId)
        {
            return new DirectSpecification<MorguePatientDocument>(x => x.MorguePatientId == morguePatientId);
        }

        public static Specification<MorguePatientDocument> MorguePatientDocumentFullText(string text)
        {
            var spec = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Patient fields are reached through the MorguePatient navigation, so each of
                // these conditions filters on the related patient row.
                var spec10 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Individual.FirstName.Contains(text));
                var spec11 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Individual.LastName.Contains(text));
                var spec15 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Individual.IdentityCardNumber.Contains(text));
                var spec17 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.City.Contains(text));
                var spec18 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.PostalCode.Contains(text));
                var spec21 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.AddressLine1.Contains(text));
                var spec22 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.AddressLine2.Contains(text));
                var spec23 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.Street.Contains(text));

                var spec40 = new DirectSpecification<MorguePatientDocument>(c => c.FileTitle.Contains(text));
                var spec41 = new DirectSpecification<MorguePatientDocument>(c => c.FileDescription.Contains(text));
                var spec42 = new DirectSpecification<MorguePatientDocument>(c => c.FileMIMEType.Contains(text));

                // DefaultSpec is always true, so after this And the spec is just the eleven-way
                // OR. A document matches when the text appears in any of the listed fields.
                spec = spec.And(spec10 | spec11 | spec15 | spec17 | spec18 | spec21 | spec22 | spec23 | spec40 | spec41 | spec42);

                int nText;
                // Text that parses as an integer also gets an exact serial-number match. When
                // parsing fails, only the contains-conditions apply.
                if (int.TryParse(text.StripPunctuation(), out nText))
                {
                    var spec30 = new DirectSpecification<MorguePatientDocument>(x => x.MorguePatient.SerialNumber == nText);
                    // This Or wraps the whole spec, so a document whose patient has this serial
                    // number matches even when none of its fields contain the text. For example,
                    // when the parsed value is 42, documents of patient 42 are returned together
                    // with any document containing the text.
                    spec = spec.Or(spec30);
                }

            }
            return spec;
        }

        //MorguePatientId
        public static Specification<MorguePatientDocument> MorguePatientDocumentFullText(Guid morguePatientId, string text)
        {
            // Here the patient id is the outer condition, and the text only narrows that patient's
            // documents further.
            Specification<MorguePatientDocument> spec = new DirectSpecification<MorguePatientDocument>(x => x.MorguePatientId == morguePatientId);
            // Blank text skips this block, and the result is every document of the patient.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec10 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Individual.FirstName.Contains(text));
                var spec11 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Individual.LastName.Contains(text));
                var spec15 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Individual.IdentityCardNumber.Contains(text));
                var spec17 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.City.Contains(text));
                var spec18 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.PostalCode.Contains(text));
                var spec21 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.AddressLine1.Contains(text));
                var spec22 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.AddressLine2.Contains(text));
                var spec23 = new DirectSpecification<MorguePatientDocument>(c => c.MorguePatient.Address.Street.Contains(text));

                var spec40 = new DirectSpecification<MorguePatientDocument>(c => c.FileTitle.Contains(text));
                var spec41 = new DirectSpecification<MorguePatientDocument>(c => c.FileDescription.Contains(text));
                var spec42 = new DirectSpecification<MorguePatientDocument>(c => c.FileMIMEType.Contains(text));

                // The text alternatives are collected separately so that the serial-number option
                // can join them before the single And with the patient id.
                var textSpec = spec10 | spec11 | spec15 | spec17 | spec18 | spec21 | spec22 | spec23 | spec40 | spec41 | spec42;

                int nText;
                if (int.TryParse(text.StripPunctuation(), out nText))
                {
                    var spec30 = new DirectSpecification<MorguePatientDocument>(x => x.MorguePatient.SerialNumber == nText);
                    // The patient-id condition still applies to a serial-number match.
                    textSpec = textSpec.Or(spec30);
                }

                spec = spec.And(textSpec);
            }
            return spec;
        }
    }
}
