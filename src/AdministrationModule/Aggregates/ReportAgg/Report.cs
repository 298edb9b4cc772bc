/*
 * Models a report as a node in a tree: ParentId links it to its parent and Children holds its
 * sub-reports. Each report also keeps a name, path, query text and integer category.
 */
using System;
using System.Collections.Generic;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ReportAgg
{
    using Seedwork;
    using ValueObjects;
    using Infrastructure.Crosscutting.Framework.Utils;

    public class Report : Entity
    {
        public Guid? ParentId { get; set; }
        public virtual Report Parent { get; private set; }

        public string ReportName { get; set; }
        public string ReportPath { get; set; }
        public string ReportQuery { get; set; }
        public int Category { get; set; }

        /// <summary>
        /// Depth starts at 0 and changes only when set from outside; nothing in Report computes it
        /// from the parent chain.
        /// </summary>
        private  int _depth = 0;
        public int Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }

        public virtual ICollection<Report> Children
        {
            get
            {
                if (_children == null)
                {
                    _children = new HashSet<Report>();
                }
                return _children;
            }
            // Assigning Children copies the sequence into a new HashSet; reading it creates an
            // empty set first if none exists.
            private set
            {
                _children = new HashSet<Report>(value);
            }
        }
        private HashSet<Report> _children;

        public Report()
        {

        }
    }
}
