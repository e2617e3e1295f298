/*
 * Stores and lists files attached to an absence, and builds the absence's printable form. An
 * upload is checked against the absence and its file content inside one HRSession.Run call, then
 * saved with the next free DocumentId. The list reads every document row of the absence but copies
 * only metadata into the DTOs, leaving Content out. The form gathers text lines from the absence,
 * its type, the employee's name and Leave's duration text. It then writes them into an in-memory
 * PDF with iTextSharp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorlevel.Framework.Resource;
using Dorlevel.HR.Business.Interfaces.Api.Leave;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity.Employee;
using Dorlevel.HR.Resource;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.Base;
using ObreVio.Objects.Enums;

namespace Dorlevel.HR.Business.Absentee
{
    /// <summary>
    /// The documents of an absence (the upload names the absence by Id and carries the file in
    /// Document) and the absence's form as a PDF.
    /// </summary>
    public class AbsenceDocumentBusiness : IAbsenceDocumentBusiness
    {
        /// <summary>Stores the file under the absence: empty on success, else the reason.</summary>
        public object AddAbsenceDocument(AbsenteeDocumentDTO absenteeDocument)
        {
            var document = absenteeDocument.Document;
            return HRSession.Run(s =>
            {
                // The absence is checked before the file, so an unknown absence is reported even
                // when no file came with the upload.
                if (s.Get<AbsenteeEntity>(absenteeDocument.Id) == null)
                    return NLanguageResource.Translate(LangAbsence.LeaveNotFound);
                // A null document, null content and zero bytes all give the same message, and
                // nothing is saved.
                if (document == null || document.Content == null || document.Content.Length == 0)
                    return NLanguageResource.Translate(LangAbsence.DocumentEmpty);
                // DocumentId is the largest stored DocumentId plus one (Leave.NextId), read in the
                // same session as the save. ContentLength is taken from the byte count, and a
                // missing DocumentDate falls back to the current time.
                var entity = new AbsenteeDocumentEntity
                {
                    DocumentId = Leave.NextId<AbsenteeDocumentEntity>(s, "DocumentId"),
                    AbsenteeId = absenteeDocument.Id,
                    FileName = document.FileName,
                    FileType = document.FileType,
                    Description = document.Description,
                    Content = document.Content,
                    ContentLength = document.Content.Length,
                    DocumentDate = document.DocumentDate ?? DateTime.Now,
                    InsertDate = DateTime.Now
                };
                s.Save(entity);
                // The new id is written back into the caller's DTO, so the caller can read it
                // after the call returns.
                absenteeDocument.DocumentId = entity.DocumentId;
                // The cast gives both return branches of the lambda the same type; an empty string
                // is the success result.
                return (object)string.Empty;
            }, true);
        }

        /// <summary>The absence's documents (without their content).</summary>
        public List<AbsenteeDocumentDTO> GetAbsenceDocumentList(int absenceId)
        {
            // Filters by absence in the query, then sorts by DocumentId in memory; an absence with
            // no documents gives an empty list. StorageType is always DataBase here.
            return HRSession.Run(s => s.QueryOver<AbsenteeDocumentEntity>().Where(d => d.AbsenteeId == absenceId).List().OrderBy(d => d.DocumentId).Select(d => new AbsenteeDocumentDTO
            {
                Id = d.AbsenteeId,
                DocumentId = d.DocumentId,
                Document = new DocumentDTO
                {
                    Id = d.DocumentId,
                    FileName = d.FileName,
                    FileType = d.FileType,
                    Description = d.Description,
                    ContentLength = d.ContentLength,
                    DocumentDate = d.DocumentDate,
                    InsertDate = d.InsertDate,
                    StorageType = DocStorageTypeEnum.DataBase
                }
            }).ToList());
        }

        /// <summary>Deletes the document with this id.</summary>
        public void Delete(int id)
        {
            HRSession.Write(s =>
            {
                // An unknown id is ignored, so deleting the same document twice does nothing the
                // second time.
                var d = s.Get<AbsenteeDocumentEntity>(id);
                if (d != null) s.Delete(d);
            });
        }

        /// <summary>The absence form: the employee, type, dates, duration and state of the absence, as a PDF.</summary>
        public object GetAbsenceDocumentForm(int absenceId, ReportContentTypeEnum contentType)
        {
            // The header is set before any check, so error results carry it too; e.g. absence 42
            // gives "attachment; filename=absence-42.pdf".
            var form = new AbsenteeDocumentFormDTO { HeaderName = "Content-Disposition", HeaderValue = "attachment; filename=absence-" + absenceId + ".pdf" };
            var lines = HRSession.Run(s =>
            {
                var a = s.Get<AbsenteeEntity>(absenceId);
                // Null is the not-found signal checked after the session ends.
                if (a == null) return null;
                // A missing type gives an empty line instead of failing the form.
                var type = s.Get<AbsenceTypeDTO>(a.AbsenceTypeId);
                return new[]
                {
                    HRSession.NameOf(s, a.EmployeeId),
                    type == null ? string.Empty : type.Name,
                    a.AbsenteeBeginDate.ToString("yyyy-MM-dd HH:mm") + " - " + a.BackToWorkDate.ToString("yyyy-MM-dd HH:mm"),
                    Leave.DurationInfo(a.RequestedDays, a.RequestedHours, a.RequestedMinute),
                    a.AbsenteeReason ?? string.Empty,
                    NLanguageResource.Translate(a.State)
                };
            });
            // Not-found is checked before the content type, so an unknown absence reports
            // LeaveNotFound whatever format was asked for.
            if (lines == null)
            {
                form.Error = NLanguageResource.Translate(LangAbsence.LeaveNotFound);
                return form;
            }
            // Only PDF is built; any other format returns the form with an error and no Content.
            if (contentType != ReportContentTypeEnum.PDF)
            {
                form.Error = NLanguageResource.Translate(LangAbsence.FormContentTypeNotSupported);
                return form;
            }
            using (var stream = new MemoryStream())
            {
                var pdf = new Document();
                // The writer sends the document's output into the MemoryStream, which must stay
                // open until ToArray runs.
                PdfWriter.GetInstance(pdf, stream);
                pdf.Open();
                pdf.Add(new Paragraph(NLanguageResource.Translate(LangAbsence.AbsenceForm)));
                foreach (var line in lines)
                    pdf.Add(new Paragraph(line));
                // Close finishes the PDF into the stream, so it must come before ToArray.
                pdf.Close();
                form.Content = stream.ToArray();
            }
            // ContentType is set only on the success path.
            form.ContentType = "application/pdf";
            return form;
        }
    }
}
