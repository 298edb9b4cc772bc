/*
 * Builds query specifications over Role: a match-all default, a description text search, and a
 * lookup by any number of ids. Each one starts from a true spec and adds a condition only when its
 * input is usable. As a result, blank text, a null array and an empty array all leave every role
 * matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg
{
    public class RoleSpecifications
    {
        public static Specification<Role> DefaultSpec()
        {
            Specification<Role> spec = new TrueSpecification<Role>();
            return spec;
        }

        public static Specification<Role> FullText(string text)
        {
            Specification<Role> spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSepecDescription = new DirectSpecification<Role>(c => c.Description.Contains(text));
                spec &= textSepecDescription;
            }

            return spec;
        }

        public static ISpecification<Role> RoleWithId(params Guid[] ids)
        {
            Specification<Role> spec = new TrueSpecification<Role>();
            var idSpecs = new List<Specification<Role>>();

            if (ids != null)
            {
                // One equality spec is built per id, so ids {a, b, c} give three specs.
                Array.ForEach(ids, id =>
                {
                    var idSpec = new DirectSpecification<Role>(x => x.Id == id);
                    idSpecs.Add(idSpec);
                });

                if (idSpecs.Any())
                {
                    // The specs are OR-ed left to right, so {a, b, c} becomes (Id==a | Id==b) |
                    // Id==c before it is AND-ed onto the true spec. A duplicate id only repeats a
                    // clause.
                    var orSpec = idSpecs[0];
                    for (var i = 1; i < idSpecs.Count; i++)
                    {
                        orSpec |= idSpecs[i];
                    }
                    spec &= orSpec;
                }
            }

            return spec;
        }
    }
}
