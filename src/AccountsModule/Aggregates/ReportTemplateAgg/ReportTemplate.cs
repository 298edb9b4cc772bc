/*
 * Models a report template node with spreadsheet cell settings and an optional template file.
 * Templates form a tree through ParentId, Parent and Children. A lock flag can be switched only
 * through Lock and UnLock. The factory creates a template with a new identity and most of its
 * settings, but it never sets Depth, TemplateFile or IsLocked, so these keep their defaults: 0,
 * null and false.
 */
using System;
using System.Collections.Generic;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg
{
    public class ReportTemplate : Entity
    {
        // Use HashSet for a faster search
        private HashSet<ReportTemplate> _children;

        // Parent
        public Guid? ParentId { get; set; }
        /// <summary>
        /// Has a private setter, so code here changes the parent only through ParentId.
        /// </summary>
        public virtual ReportTemplate Parent { get; private set; }

        public string Description { get; set; }

        public short Category { get; set; }

        public string SpreadsheetCellReference { get; set; }

        public byte SpreadsheetCellValueComputationMode { get; set; }

        public string SpreadsheetCellValueComputationTag { get; set; }

        public string TemplateFileName { get; set; }

        public string TemplateFileTitle { get; set; }

        public string TemplateFileDescription { get; set; }

        public string TemplateFileMIMEType { get; set; }

        public virtual File TemplateFile { get; set; }

        /// <summary>
        /// The factory does not assign this, so it stays 0 until set elsewhere.
        /// </summary>
        public int Depth { get; set; }

        public bool AbsoluteCellValue { get; set; }

        /// <summary>
        /// Only Lock and UnLock change this, and a new template starts unlocked.
        /// </summary>
        public bool IsLocked { get; private set; }

        // Children
        public virtual ICollection<ReportTemplate> Children
        {
            // Creates the set on first read, so callers never get null and can add children at
            // once.
            get { return _children ?? (_children = new HashSet<ReportTemplate>()); }
            // Copies the given items into a new HashSet instead of keeping the caller's
            // collection. A null value makes the HashSet constructor throw ArgumentNullException.
            private set { _children = new HashSet<ReportTemplate>(value); }
        }

        /// <summary>
        /// Calling this on a template that is already locked changes nothing.
        /// </summary>
        public void Lock()
        {
            if (IsLocked) return;
            IsLocked = true;
        }

        /// <summary>
        /// Calling this on a template that is already unlocked changes nothing.
        /// </summary>
        public void UnLock()
        {
            if (!IsLocked) return;
            IsLocked = false;
        }
    }

    public static class ReportTemplateFactory
    {
        /// <summary>
        /// A null parentId makes a root template, which is what ParentReportTemplates selects.
        /// </summary>
        public static ReportTemplate CreateReportTemplate(Guid? parentId, string description, int category, string spreadsheetCellReference, int spreadsheetCellValueComputationMode, string spreadsheetCellValueComputationTag, string templateFileName, string templateFileTitle, string templateFileDescription, string templateFileMimeType, bool absoluteCellValue)
        {
            var @reportTemplate = new ReportTemplate();
            @reportTemplate.GenerateNewIdentity();
            @reportTemplate.ParentId = parentId;
            @reportTemplate.Description = description;
            // Narrows category to short and the computation mode to byte. Out-of-range ints do not
            // keep their value; in an unchecked context, 256 becomes 0 as a byte.
            @reportTemplate.Category = (short)category;
            @reportTemplate.SpreadsheetCellReference = spreadsheetCellReference;
            @reportTemplate.SpreadsheetCellValueComputationMode = (byte)spreadsheetCellValueComputationMode;
            @reportTemplate.SpreadsheetCellValueComputationTag = spreadsheetCellValueComputationTag;
            @reportTemplate.TemplateFileName = templateFileName;
            @reportTemplate.TemplateFileTitle = templateFileTitle;
            @reportTemplate.TemplateFileDescription = templateFileDescription;
            @reportTemplate.TemplateFileMIMEType = templateFileMimeType;
            @reportTemplate.AbsoluteCellValue = absoluteCellValue;
            @reportTemplate.CreatedDate = DateTime.Now;

            return @reportTemplate;
        }
    }
}
