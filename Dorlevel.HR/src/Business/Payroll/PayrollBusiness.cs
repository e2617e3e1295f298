/*
 * Builds payslip PDFs from PayslipEntity rows and records whether an employee has confirmed
 * payslips for given months. GetPayrollPayslip selects one payroll code's slips across a range of
 * months and passes them to the shared Pdf helper, which makes one page per slip.
 * GetPdfBytesByText uses the same helper for any text. PayslipPayrollIntegration lists the months
 * that have payslips, and PayrollAgreementBusiness reads and sets confirmation rows for a pair of
 * months.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Entity.Payroll;
using Dorlevel.HR.Entity.User;
using Dorlevel.HR.Integration.Payroll;
using Dorlevel.HR.Lib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ObreVio.Objects.Domain.Finance;

namespace Dorlevel.HR.Business.Payroll
{
    /// <summary>Payslips as PDF: one page a month of the asked range, for the employee's payroll code in the firm.</summary>
    public class PayrollBusiness
    {
        public byte[] GetPayrollPayslip(int employeeId, string company, string code, int year, int month, int? yearEnd, int? monthEnd, string pw)
        {
            // A month is turned into a single count so that ranges can cross a year. Example:
            // 11/2023 is 2023*12+11 = 24287 and 2/2024 is 24290, so four months are covered.
            var from = year * 12 + month;
            // When yearEnd or monthEnd is missing or not positive, the range is just the start
            // month. An end before the start matches nothing and leads to the exception below.
            var to = yearEnd > 0 && monthEnd > 0 ? yearEnd.Value * 12 + monthEnd.Value : from;
            // The employee's slips for this code are loaded first; the firm and month filters run
            // in memory. An empty company matches every firm. The result is sorted by month so the
            // pages come out in date order.
            var slips = HRSession.Run(s => s.QueryOver<PayslipEntity>().Where(p => p.EmployeeId == employeeId && p.Code == code).List()
                .Where(p => (string.IsNullOrEmpty(company) || p.Company == company) && p.Year * 12 + p.Month >= from && p.Year * 12 + p.Month <= to)
                .OrderBy(p => p.Year).ThenBy(p => p.Month).ToList());
            if (slips.Count == 0)
                throw new KeyNotFoundException("No payslip of " + code + " for " + month + "/" + year + ".");
            // Each page begins with an "MM/YYYY" line, followed by the slip content split into one
            // paragraph per line.
            return Pdf(slips.Select(p => (p.Month.ToString("00") + "/" + p.Year + "\n" + p.Content).Split('\n')), pw);
        }

        /// <summary>Whether the payroll code is the signed-in user's.</summary>
        public bool IsPayrollForLoggedUser(string code)
        {
            return HRSession.Run(s =>
            {
                var user = s.Get<HRUserBaseEntity>(LogonDetail.Current.UserId);
                // A missing user, or a user with no EmployeeId, gives false without querying the
                // payslips.
                return user?.EmployeeId != null && s.QueryOver<PayslipEntity>().Where(p => p.EmployeeId == user.EmployeeId.Value && p.Code == code).RowCount() > 0;
            });
        }

        public byte[] GetPdfBytesByText(string text)
        {
            // Null text becomes a single page with one empty paragraph, and there is no password.
            return Pdf(new[] { (text ?? string.Empty).Split('\n') }, null);
        }

        /// <summary>A page for each set of lines; with a password the file opens only with it.</summary>
        private static byte[] Pdf(IEnumerable<string[]> pages, string password)
        {
            using (var stream = new MemoryStream())
            {
                var pdf = new Document();
                var writer = PdfWriter.GetInstance(pdf, stream);
                if (!string.IsNullOrEmpty(password))
                    writer.SetEncryption(true, password, password, PdfWriter.AllowPrinting);
                pdf.Open();
                var first = true;
                foreach (var page in pages)
                {
                    // A new page is started before every set of lines except the first, so the
                    // first set goes on the page that Open creates.
                    if (!first) pdf.NewPage();
                    first = false;
                    foreach (var line in page)
                        pdf.Add(new Paragraph(line));
                }
                // Close writes the finished file into the stream. ToArray still works afterwards
                // because a MemoryStream keeps its buffer after it is closed.
                pdf.Close();
                return stream.ToArray();
            }
        }
    }

    /// <summary>The payroll integration over the payslips the payroll writes into the HR database.</summary>
    public class PayslipPayrollIntegration : IPayrollIntegration
    {
        public IList<PeriodInfoDTO> GetPayrollPeriods(int employeeId)
        {
            // Lists each year and month that has at least one payslip, once only, newest first.
            // Anonymous types compare by value, so Distinct removes repeated months.
            return HRSession.Run(s => s.QueryOver<PayslipEntity>().Where(p => p.EmployeeId == employeeId).List()
                .Select(p => new { p.Year, p.Month }).Distinct().OrderByDescending(p => p.Year).ThenByDescending(p => p.Month)
                .Select(p => new PeriodInfoDTO { Year = p.Year, Month = p.Month }).ToList<PeriodInfoDTO>());
        }
    }

    /// <summary>The employee's agreement (confirmation) of the payslips of two months.</summary>
    public class PayrollAgreementBusiness : Interfaces.Payroll.IPayrollAgreementBusiness
    {
        public PayrollAgreementInfoDTO GetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth)
        {
            return HRSession.Run(s =>
            {
                // Rows whose Confirmation is false are left out, so an unconfirmed row counts the
                // same as a missing one.
                var agreed = s.QueryOver<PayrollAgreementDTO>().Where(a => a.EmployeeId == employeeId && a.Confirmation).List();
                return new PayrollAgreementInfoDTO
                {
                    Description = firstMonth.ToString("00") + "/" + firstYear + " - " + secondMonth.ToString("00") + "/" + secondYear,
                    Confirmation = agreed.Any(a => a.Year == firstYear && a.Month == firstMonth) && agreed.Any(a => a.Year == secondYear && a.Month == secondMonth)
                };
            });
        }

        /// <summary>Confirms both months; the answer is how many confirmations were new.</summary>
        public int SetPayrollAgreementStatus(int employeeId, int firstYear, int firstMonth, int secondYear, int secondMonth)
        {
            return HRSession.Run(s =>
            {
                var added = 0;
                // Distinct means that a pair naming the same month twice is handled once, so the
                // result is at most 1 in that case.
                foreach (var period in new[] { Tuple.Create(firstYear, firstMonth), Tuple.Create(secondYear, secondMonth) }.Distinct())
                {
                    var current = s.QueryOver<PayrollAgreementDTO>().Where(a => a.EmployeeId == employeeId && a.Year == period.Item1 && a.Month == period.Item2).SingleOrDefault();
                    if (current == null)
                    {
                        // A missing month gets a new row with an id from NextId. The flush writes
                        // it right away, before the next query in the loop.
                        s.Save(new PayrollAgreementDTO { Id = Absentee.Leave.NextId<PayrollAgreementDTO>(s, "Id"), EmployeeId = employeeId, Year = period.Item1, Month = period.Item2, Confirmation = true });
                        s.Flush();
                        added++;
                    }
                    else if (!current.Confirmation)
                    {
                        current.Confirmation = true;
                        s.Update(current);
                        added++;
                    }
                }
                return added;
            }, true);
        }
    }
}
