using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dorlevel.HR.DTO.Employee;
using Dorlevel.HR.Entity.B2E;
using Dorlevel.HR.Lib;
using NHibernate;
using Newtonsoft.Json;
using ObreVio.Objects.Domain.B2E;
using ObreVio.Objects.Domain.Employee;

namespace Dorlevel.HR.Business.B2E
{
    /// <summary>
    /// The requested (temp) copies of the self-service records (B2EChangeEntity) beside the real
    /// ones, and the roots that show them side by side. A root holds one Real/Temp pair or several
    /// (bank accounts 1–5, languages 1–3, study sections), numbered from 1 in the order they are
    /// declared. The real copies are the employee's own records (a driver licence's slot is its
    /// record's id); only schooling's real copies are kept here.
    /// </summary>
    public static class B2EChangeStore
    {
        public const string BankAccount = "BankAccount";
        public const string BodySizes = "BodySizes";
        public const string Communication = "Communication";
        public const string ForeignLanguage = "ForeignLanguage";
        public const string Identity = "Identity";
        public const string Study = "Study";
        public const string DriversLicense = "DriversLicense";

        public static T Real<T>(ISession s, int employeeId, string kind, int slot) where T : class
        {
            return (T)RealOf(s, employeeId, kind, slot, typeof(T));
        }

        public static T Temp<T>(ISession s, int employeeId, string kind, int slot) where T : class
        {
            return Read<T>(Find(s, employeeId, kind, slot, true));
        }

        public static B2EChangeEntity Find(ISession s, int employeeId, string kind, int slot, bool temp)
        {
            return s.QueryOver<B2EChangeEntity>().Where(x => x.EmployeeId == employeeId && x.Kind == kind && x.Slot == slot && x.IsTemp == temp).List().FirstOrDefault();
        }

        public static IList<B2EChangeEntity> Temps(ISession s, int employeeId)
        {
            return s.QueryOver<B2EChangeEntity>().Where(x => x.EmployeeId == employeeId && x.IsTemp).List();
        }

        public static T Read<T>(B2EChangeEntity row) where T : class
        {
            return row == null ? null : JsonConvert.DeserializeObject<T>(row.Data);
        }

        /// <summary>Writes a copy in place of the one of its employee, kind, slot and side; returns its row id.</summary>
        public static int Save(ISession s, int employeeId, string kind, int slot, bool temp, object data)
        {
            return Save(s, Find(s, employeeId, kind, slot, temp), employeeId, kind, slot, temp, data);
        }

        public static int Save(ISession s, B2EChangeEntity row, int employeeId, string kind, int slot, bool temp, object data)
        {
            if (row == null)
            {
                var max = s.QueryOver<B2EChangeEntity>().Select(NHibernate.Criterion.Projections.Max<B2EChangeEntity>(x => x.Id)).SingleOrDefault<int?>() ?? 0;
                row = new B2EChangeEntity { Id = max + 1, EmployeeId = employeeId, Kind = kind, Slot = slot, IsTemp = temp };
                s.Save(row);
            }
            row.Data = JsonConvert.SerializeObject(data);
            row.ChangeDate = DateTime.Now;
            return row.Id;
        }

        /// <summary>The root of a record with its real and temp copies filled in; FromReal when no change is pending (the temp is then the real copy, which the form edits).</summary>
        public static TRoot Root<TRoot>(ISession s, int employeeId, string kind) where TRoot : new()
        {
            var root = new TRoot();
            var code = typeof(TRoot).GetProperty("EmployeeCode");
            if (code != null) code.SetValue(root, employeeId);
            var fromReal = true;
            foreach (var pair in Pairs(root, true))
            {
                var type = pair.Item2.GetProperty("Real").PropertyType;
                var real = RealOf(s, employeeId, kind, pair.Item1, type);
                pair.Item2.GetProperty("Real").SetValue(pair.Item3, real);
                var temp = Read(Find(s, employeeId, kind, pair.Item1, true), type);
                pair.Item2.GetProperty("Temp").SetValue(pair.Item3, temp ?? real);
                fromReal &= temp == null;
            }
            typeof(TRoot).GetProperty("FromReal").SetValue(root, fromReal);
            return root;
        }

        /// <summary>Keeps each temp copy that the root carries as the employee's requested change; the real copies stay as they are.</summary>
        public static void SaveTemps(ISession s, int employeeId, string kind, object root)
        {
            foreach (var pair in Pairs(root, false))
            {
                var temp = pair.Item2.GetProperty("Temp").GetValue(pair.Item3);
                if (temp != null)
                    Save(s, employeeId, kind, pair.Item1, true, temp);
            }
        }

        // (slot, pair type, pair object): the root itself when it has Real/Temp (slot 0), else its pair properties.
        private static IEnumerable<Tuple<int, Type, object>> Pairs(object root, bool create)
        {
            if (IsPair(root.GetType()))
            {
                yield return Tuple.Create(0, root.GetType(), root);
                yield break;
            }
            var slot = 0;
            foreach (var p in root.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => IsPair(p.PropertyType)))
            {
                slot++;
                var pair = p.GetValue(root);
                if (pair == null && create)
                {
                    pair = Activator.CreateInstance(p.PropertyType);
                    p.SetValue(root, pair);
                }
                if (pair != null)
                    yield return Tuple.Create(slot, p.PropertyType, pair);
            }
        }

        private static bool IsPair(Type t)
        {
            return t.GetProperty("Real") != null && t.GetProperty("Temp") != null;
        }

        private static object Read(B2EChangeEntity row, Type type)
        {
            return row == null ? null : JsonConvert.DeserializeObject(row.Data, type);
        }

        /// <summary>The real copy that a temp row stands beside, as JSON (null when there is none).</summary>
        public static string RealData(ISession s, B2EChangeEntity temp)
        {
            var real = RealOf(s, temp.EmployeeId, temp.Kind, temp.Slot, null);
            return real == null ? null : JsonConvert.SerializeObject(real);
        }

        // The real copy from the employee's records; schooling's as kept here.
        private static object RealOf(ISession s, int employeeId, string kind, int slot, Type type)
        {
            if (kind == Identity)
            {
                var identity = s.Get<EmployeeIdentityDTO>(employeeId);
                if (identity == null) return null;
                var real = new B2EIdentityDTO().InjectFrom<B2EIdentityDTO>(identity, true);
                real.EmployeeCode = employeeId;
                return real;
            }
            if (kind == ForeignLanguage)
            {
                var e = s.Get<EmployeeApiDTO>(employeeId);
                if (e == null) return null;
                var n = "Language" + slot;
                Func<string, object> field = name => typeof(EmployeeApiDTO).GetProperty(n + name).GetValue(e);
                return new B2EForeignLanguageDTO
                {
                    LanguageCode = (int?)field("Code"),
                    LearnedPlace = (string)field("LearnedPlace"),
                    ReadingLevelCode = (int?)field("ReadingCode"),
                    WritingLevelCode = (int?)field("WritingCode"),
                    SpeakingLevelCode = (int?)field("SpeakingCode"),
                    GeneralLevelCode = (int?)field("GeneralCode")
                };
            }
            if (kind == BankAccount)
            {
                var e = s.Get<EmployeeBankAccountDTO>(employeeId);
                if (e == null) return null;
                Func<string, string> field = name => (string)typeof(EmployeeBankAccountDTO).GetProperty("BankAccount" + slot + name).GetValue(e);
                return new B2EBankAccountDTO { BankCode = field("BankCode"), AgencyCode = field("AgencyCode"), AccountNo = field("AccountNo"), Iban = field("Iban") };
            }
            if (kind == BodySizes)
            {
                var sizes = s.Get<EmployeeBodySizeDTO>(employeeId);
                return sizes == null ? null : new B2EBodySizesDTO().InjectFrom<B2EBodySizesDTO>(sizes, true);
            }
            if (kind == Communication)
            {
                var communication = s.Get<EmployeeCommuncationDTO>(employeeId);
                if (communication == null) return null;
                var real = new B2ECommunicationDTO().InjectFrom<B2ECommunicationDTO>(communication, true);
                real.EmployeeCode = employeeId;
                return real;
            }
            if (kind == DriversLicense)
            {
                var licence = s.Get<EmployeeDriverLicenseDTO>(slot);
                return licence == null ? null : new B2EDriversLicenseDTO().InjectFrom<B2EDriversLicenseDTO>(licence, true);
            }
            return Read(Find(s, employeeId, kind, slot, false), type);
        }
    }
}
