/*
 * Builds filters over suppressed permissions: a match-all default, or a match on any of several
 * temporary role ids. The id filter ORs one equality test per id and ANDs the result onto an
 * always-true spec.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Domain.Seedwork.Specification;


namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeSuppressedPermissionAgg {
    public static class EmployeeSuppressedPermissionSpecifications {
        public static Specification<EmployeeSuppressedPermission> DefaultSpec() {
            Specification<EmployeeSuppressedPermission> spec = new TrueSpecification<EmployeeSuppressedPermission>();
            return spec;
        }


        public static ISpecification<EmployeeSuppressedPermission> EmployeeSuppressedPermissionWithEmployeeTemporaryRoleId(params Guid[] employeeTemporaryRoleIds) {
            Specification<EmployeeSuppressedPermission> spec = new TrueSpecification<EmployeeSuppressedPermission>();
            List<Specification<EmployeeSuppressedPermission>> employeeTemporaryRoleIdSpecs = new List<Specification<EmployeeSuppressedPermission>>();

            // A null or empty array leaves the always-true spec, so every suppressed permission
            // matches rather than none.
            if (employeeTemporaryRoleIds != null) {
                Array.ForEach(employeeTemporaryRoleIds, employeeTemporaryRoleId => {
                    Specification<EmployeeSuppressedPermission> directSpec = new DirectSpecification<EmployeeSuppressedPermission>(x => x.EmployeeTemporaryRoleId == employeeTemporaryRoleId);
                    employeeTemporaryRoleIdSpecs.Add(directSpec);
                });

                if (employeeTemporaryRoleIdSpecs.Any()) {
                    // Seeds with the first spec and ORs the rest in; for ids A, B and C the result
                    // is A || B || C. Duplicate ids only repeat a term.
                    var compositeSpec = employeeTemporaryRoleIdSpecs[0];
                    for (int i = 1; i < employeeTemporaryRoleIdSpecs.Count; i++) {
                        compositeSpec |= employeeTemporaryRoleIdSpecs[i];
                    }

                    spec &= compositeSpec;
                }
            }

            return spec;
        }
    }
}
