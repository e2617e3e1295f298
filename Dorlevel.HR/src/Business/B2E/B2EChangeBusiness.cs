/*
 * Serves the employee self-service screens. Each change class reads an employee's real and
 * requested values through B2EChangeStore inside HRSession.Run, and stores requests through
 * B2EChangeStore inside HRSession.Write. Driver licences keep several records per employee, which
 * are paired with their requests by slot. The personal information class builds one mail listing
 * every pending requested change against its real value and sends it once the session work is
 * over. The scheduler turns the employee's leave plans into calendar events.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using Dorlevel.HR.Business.Interfaces.Api.B2E;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.DTO.Api.B2E.Scheduler;
using Dorlevel.HR.Lib.Mail;
using Newtonsoft.Json;
using ObreVio.Objects.Domain.Absentee;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.UI.ViewData;

namespace Dorlevel.HR.Business.B2E
{
    // The self-service change requests: each keeps the employee's requested values as a temp copy
    // beside the real record (B2EChangeStore), which it does not touch.
    public class B2EBankAccountBusiness : IB2EBankAccountBusiness
    {
        public object GetRootById(int employeeId)
        {
            return HRSession.Run(s => B2EChangeStore.Root<B2EBankAccountsRootDTO>(s, employeeId, B2EChangeStore.BankAccount));
        }

        /// <summary>
        /// The whole root is handed to SaveTemps, which stores its requested values for the root's
        /// employee code and this kind.
        /// </summary>
        public void SaveOrUpdateTemp(B2EBankAccountsRootDTO root)
        {
            HRSession.Write(s => B2EChangeStore.SaveTemps(s, root.EmployeeCode, B2EChangeStore.BankAccount, root));
        }
    }

    public class B2EBodySizesBusiness : IB2EBodySizesBusiness
    {
        public object GetRootById(int employeeId)
        {
            return HRSession.Run(s => B2EChangeStore.Root<B2EBodySizesRootDTO>(s, employeeId, B2EChangeStore.BodySizes));
        }

        public void SaveOrUpdateTemp(B2EBodySizesRootDTO root)
        {
            HRSession.Write(s => B2EChangeStore.SaveTemps(s, root.EmployeeCode, B2EChangeStore.BodySizes, root));
        }
    }

    public class B2ECommunicationBusiness : IB2ECommunicationBusiness
    {
        public object GetRootById(int employeeId)
        {
            return HRSession.Run(s => B2EChangeStore.Root<B2ECommunicationRootDTO>(s, employeeId, B2EChangeStore.Communication));
        }

        public void SaveOrUpdate(B2ECommunicationDTO communication)
        {
            // Communication is stored as a single record per employee: slot 0, marked as a temp.
            HRSession.Write(s => B2EChangeStore.Save(s, communication.EmployeeCode, B2EChangeStore.Communication, 0, true, communication));
        }
    }

    public class B2EForeignLanguageBusiness : IB2EForeignLanguageBusiness
    {
        public object GetRootById(int employeeId)
        {
            return HRSession.Run(s => B2EChangeStore.Root<B2EForeignLanguagesRootDTO>(s, employeeId, B2EChangeStore.ForeignLanguage));
        }

        public void SaveOrUpdateTemp(B2EForeignLanguagesRootDTO root)
        {
            HRSession.Write(s => B2EChangeStore.SaveTemps(s, root.EmployeeCode, B2EChangeStore.ForeignLanguage, root));
        }
    }

    public class B2EIdentityBusiness : IB2EIdentityBusiness
    {
        public object GetRootById(int employeeId)
        {
            return HRSession.Run(s => B2EChangeStore.Root<B2EIdentityRootDTO>(s, employeeId, B2EChangeStore.Identity));
        }

        public void SaveOrUpdate(B2EIdentityDTO identity)
        {
            HRSession.Write(s => B2EChangeStore.Save(s, identity.EmployeeCode, B2EChangeStore.Identity, 0, true, identity));
        }
    }

    public class B2EStudyBusiness : IB2EStudyBusiness
    {
        public object GetRootById(int employeeId)
        {
            return HRSession.Run(s => B2EChangeStore.Root<B2EStudyRootDTO>(s, employeeId, B2EChangeStore.Study));
        }

        public void SaveOrUpdateTemp(B2EStudyRootDTO root)
        {
            HRSession.Write(s => B2EChangeStore.SaveTemps(s, root.EmployeeCode, B2EChangeStore.Study, root));
        }
    }

    /// <summary>
    /// Driver licences: the employee's licence records (real) and temp ones, each with its own id. A
    /// temp made from a real licence keeps that licence's id as its slot, so the two are shown as one
    /// pair; a new licence's temp has slot 0.
    /// </summary>
    public class B2EDriversLicenseBusiness : IB2EDriversLicenseBusiness
    {
        /// <summary>
        /// Pairs every real licence with its request and then adds the requests for new licences. A
        /// temp whose slot is neither 0 nor the id of a current licence appears in neither part.
        /// </summary>
        public object GetRootListByEmployeeId(int employeeId)
        {
            return HRSession.Run(s =>
            {
                // Temps are ordered by Id, so when two temps share a slot the oldest one is
                // paired.
                var temps = s.QueryOver<Entity.B2E.B2EChangeEntity>().Where(x => x.EmployeeId == employeeId && x.Kind == B2EChangeStore.DriversLicense && x.IsTemp).List().OrderBy(x => x.Id).ToList();
                var roots = s.QueryOver<DTO.Employee.EmployeeDriverLicenseDTO>().Where(x => x.EmployeeId == employeeId).List().OrderBy(x => x.Id).Select(real =>
                {
                    // FromReal is true when the licence has no pending request, meaning the root
                    // shows only the real record.
                    var temp = temps.FirstOrDefault(t => t.Slot == real.Id);
                    return new B2EDriversLicenseRootDTO { EmployeeCode = employeeId, FromReal = temp == null, Real = B2EChangeStore.Real<B2EDriversLicenseDTO>(s, employeeId, B2EChangeStore.DriversLicense, real.Id), Temp = Licence(temp) };
                }).ToList();
                // Requests for new licences have no real side, so Real stays unset on these roots.
                roots.AddRange(temps.Where(t => t.Slot == 0).Select(t => new B2EDriversLicenseRootDTO { EmployeeCode = employeeId, Temp = Licence(t) }));
                return roots;
            });
        }

        public object GetTempById(int id)
        {
            return HRSession.Run(s => Licence(Row(s, id, true)));
        }

        public object GetRealById(int id)
        {
            return HRSession.Run(s => B2EChangeStore.Real<B2EDriversLicenseDTO>(s, 0, B2EChangeStore.DriversLicense, id));
        }

        public void SaveTemp(B2EDriversLicenseDTO temp)
        {
            // No existing row and slot 0 are passed, so the licence is stored as a new licence's
            // request of the DTO's employee.
            HRSession.Write(s => B2EChangeStore.Save(s, null, temp.EmployeeId, B2EChangeStore.DriversLicense, 0, true, temp));
        }

        /// <summary>The requested change of a real licence (temp.Id is the real one's id).</summary>
        public void SaveTempFromReal(B2EDriversLicenseDTO temp)
        {
            HRSession.Write(s => B2EChangeStore.Save(s, temp.EmployeeId, B2EChangeStore.DriversLicense, temp.Id, true, temp));
        }

        /// <summary>
        /// Replaces only the stored values of an existing request. The row's own employee, kind and
        /// slot are kept, so the DTO cannot move the request elsewhere.
        /// </summary>
        public void UpdateTemp(B2EDriversLicenseDTO temp)
        {
            HRSession.Write(s =>
            {
                var row = Row(s, temp.Id, true);
                // The id must name a temp licence row. Ids of real rows or of other kinds fail the
                // same way as ids that do not exist.
                if (row == null)
                    throw new KeyNotFoundException("Driver licence change " + temp.Id + " does not exist");
                B2EChangeStore.Save(s, row, row.EmployeeId, row.Kind, row.Slot, true, temp);
            });
        }

        /// <summary>
        /// Returns null unless the row exists, holds a driver licence and its temp flag equals the
        /// one asked for.
        /// </summary>
        private static Entity.B2E.B2EChangeEntity Row(NHibernate.ISession s, int id, bool temp)
        {
            var row = s.Get<Entity.B2E.B2EChangeEntity>(id);
            return row != null && row.Kind == B2EChangeStore.DriversLicense && row.IsTemp == temp ? row : null;
        }

        // The licence as stored, carrying its own row id.
        private static B2EDriversLicenseDTO Licence(Entity.B2E.B2EChangeEntity row)
        {
            var licence = B2EChangeStore.Read<B2EDriversLicenseDTO>(row);
            // The stored id is replaced by the row's id, so a later GetTempById or UpdateTemp
            // addresses this change row rather than the real licence.
            if (licence != null) licence.Id = row.Id;
            return licence;
        }
    }

    /// <summary>
    /// The change mail: when the employee has pending changes, the HR mail address (setting
    /// HRMailAddress) gets one mail that lists each changed field with its real and requested value.
    /// </summary>
    public class B2EPersonalInformationBusiness : IB2EPersonalInformationBusiness
    {
        public void SendChangeMailIfTempExists(int employeeId)
        {
            // The lambda fills these values, and the mail is sent only after HRSession.Run has
            // returned. The 0 that the lambda returns carries no meaning.
            string subject = null, body = null;
            HRSession.Run(s =>
            {
                var temps = B2EChangeStore.Temps(s, employeeId);
                // With no pending change, subject stays null and no mail is sent.
                if (temps.Count == 0) return 0;
                var text = new StringBuilder();
                foreach (var temp in temps.OrderBy(t => t.Kind).ThenBy(t => t.Slot))
                {
                    // The stored request is parsed as a flat JSON object of field names and
                    // values.
                    var requested = JsonConvert.DeserializeObject<Dictionary<string, object>>(temp.Data);
                    var realData = B2EChangeStore.RealData(s, temp);
                    // When the request has no real record, an empty dictionary stands in, so every
                    // requested field is listed with an empty old value.
                    var real = realData == null ? new Dictionary<string, object>() : JsonConvert.DeserializeObject<Dictionary<string, object>>(realData);
                    // The header is the kind, followed by the slot only when the slot is not 0.
                    text.AppendLine(temp.Kind + (temp.Slot == 0 ? string.Empty : " " + temp.Slot) + ":");
                    // Nested objects and arrays are skipped, so only plain values are compared.
                    foreach (var field in requested.Where(f => !(f.Value is Newtonsoft.Json.Linq.JContainer)))
                    {
                        object old;
                        real.TryGetValue(field.Key, out old);
                        // Values are compared as text, and a missing or null value reads as empty.
                        // With a real Iban "A" and a requested Iban "B" plus a new field Bank "X",
                        // the lines are "Iban: A -> B" and "Bank:  -> X", while 5 against "5"
                        // produces no line. A kind whose fields all match still adds its header.
                        if (!Equals(Convert.ToString(old), Convert.ToString(field.Value)))
                            text.AppendLine("  " + field.Key + ": " + old + " -> " + field.Value);
                    }
                }
                subject = "Personal information change request: " + HRSession.NameOf(s, employeeId) + " (" + employeeId + ")";
                body = text.ToString();
                return 0;
            });
            if (subject != null)
                HRMailSender.Send(ConfigurationManager.AppSettings["HRMailAddress"], subject, body);
        }

        public B2EPersonalInformationViewData GetB2EViewData(int employeeId)
        {
            // Returns empty view data for every employee.
            return new B2EPersonalInformationViewData();
        }
    }

    /// <summary>The employee's own scheduler: the planned leaves.</summary>
    public class SchedulerBusiness : ISchedulerBusiness
    {
        public object GetEventsByEmployeeId(int employeeId)
        {
            // Every plan of the employee becomes one event, earliest begin date first.
            return HRSession.Run(s => s.QueryOver<AbsenteePlanDTO>().Where(p => p.EmployeeId == employeeId).List()
                .OrderBy(p => p.PlanBeginDate)
                .Select(p => (BaseSchedulerEventModel)new LeavePlanSchedulerEventModel
                {
                    // A fresh Guid is made on each call, so event ids change from one request to
                    // the next.
                    Id = Guid.NewGuid(),
                    Title = HRSession.NameOf(s, employeeId),
                    Description = p.PlannedDays.HasValue ? p.PlannedDays + " days" : null,
                    IsAllDay = !p.HalfDayBegin && !p.HalfDayEnd,
                    Start = p.PlanBeginDate,
                    End = p.PlanEndDate,
                    StateDisplay = p.State.ToString()
                }).ToList());
        }

        public B2ESchedulerViewData GetB2EViewData(int employeeId)
        {
            var data = new B2ESchedulerViewData();
            // The scheduler's menu item is always shown.
            data.MenuItem.Visible = true;
            return data;
        }
    }
}
