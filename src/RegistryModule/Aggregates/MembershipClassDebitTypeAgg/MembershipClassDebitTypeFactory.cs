/*
 * Creates a class-to-debit-type link from two Ids, calling GenerateNewIdentity and stamping
 * CreatedDate with DateTime.Now.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassDebitTypeAgg
{
    public static class MembershipClassDebitTypeFactory
    {
        public static MembershipClassDebitType CreateMembershipClassDebitType(System.Guid membershipClassId, System.Guid debitTypeId)
        {
            var membershipClassDebitType = new MembershipClassDebitType();
            membershipClassDebitType.GenerateNewIdentity();
            // The non-nullable argument is lifted into the nullable property, so links made here
            // never have a null class Id.
            membershipClassDebitType.MembershipClassId = membershipClassId;
            membershipClassDebitType.DebitTypeId = debitTypeId;
            membershipClassDebitType.CreatedDate = System.DateTime.Now;

            return membershipClassDebitType;
        }
    }
}
