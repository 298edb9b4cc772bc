/*
 * Models a bank with a short numeric code, a description and its branches. The branch collection
 * is created empty on first read, so callers can add to BankBranches without a null check.
 */
using System;
using System.Collections.Generic;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BankAgg
{
    using Seedwork;
    using BankBranchAgg;
    using Infrastructure.Crosscutting.Framework.Utils;
    using AdministrationModule.Aggregates.CurrencyAgg;

    public class Bank : Entity
    {
        public Int16 Code { get; set; }
        public String Description { get; set; }

        public virtual ICollection<BankBranch> BankBranches
        {
            get
            {
                if (_bankBranches == null)
                {
                    _bankBranches = new HashSet<BankBranch>();
                }
                return _bankBranches;
            }
            // Whatever sequence is assigned is copied into a new HashSet, so entries equal under
            // BankBranch equality collapse to one.
            private set
            {
                _bankBranches = new HashSet<BankBranch>(value);
            }
        }
        private HashSet<BankBranch> _bankBranches;

        public Bank()
        {

        }
    }
}
