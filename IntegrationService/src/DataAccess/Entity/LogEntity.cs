/*
 * Maps one row of table VELMEVOLOG, a log message with its time, keyed by the nullable Guid LOGID
 * and written only through LogDAO.Insert.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IntegrationService.DataAccess.Entity
{
    [Table("VELMEVOLOG")]
    public class LogEntity
    {
        [Key]
        [Column("LOGID")]
        public Guid? LogId { get; set; }

        [Column("DATE")]
        public DateTime Date { get; set; }

        [Column("MESSAGE")]
        public string Message { get; set; }
    }
}
