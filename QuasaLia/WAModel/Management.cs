/*
 * Plain data holders for a page's editable content and for a logged user operation, whose
 * properties the data layer maps to table columns.
 */
using System;

namespace QuasaLia.WAModel.Management
{
    public class PageMaintenance
    {
        public string LocationName { get; set; }
        public string Content { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// Update writes this property, but GetModel never reads it back.
        /// </summary>
        public DateTime LastUpdatedTime { get; set; }
    }

    public class OperationalTransaction
    {
        public string CreatedBy { get; set; }
        public DateTime CreateTime { get; set; }
        public string LoginName { get; set; }
        public string OperationDescription { get; set; }
        public string OperationResult { get; set; }
        public string OperationType { get; set; }
    }

    public enum OperationType
    {
        编辑FAQ
    }
}
