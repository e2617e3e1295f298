/*
 * Reads, creates, edits and deletes employee suggestions and lists their categories and
 * situations, all through HRSession sessions. Fill attaches category and situation objects to a
 * suggestion's stored codes, and NextKey hands out the next integer key; both are internal so the
 * assignment logic can call them inside its own session. The situation is stored on the suggestion
 * as a string code and parsed to an int only when filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.HR.DataAccess;
using Dorlevel.HR.Lib;
using NHibernate;
using NHibernate.Criterion;
using ObreVio.Objects.Domain.SuggestionComplaint;

namespace Dorlevel.HR.Business.SuggestionComplaint
{
    /// <summary>Suggestions and complaints of employees, with their categories and situations.</summary>
    public static class SuggestionBiz
    {
        public static List<SuggestionDTO> GetEmployeesSuggestionList(int employeeId)
        {
            // Codes grow by one per insert, so descending Code puts the newest suggestion first.
            return HRSession.Run(s => s.CreateCriteria<SuggestionDTO>().Add(Restrictions.Eq("EmployeeCode", employeeId)).AddOrder(Order.Desc("Code"))
                .List<SuggestionDTO>().Select(x => Fill(s, x)).ToList());
        }

        public static List<SuggestionSituationDTO> GetSuggestionSituationList()
        {
            return HRSession.Run(s => s.CreateCriteria<SuggestionSituationDTO>().AddOrder(Order.Asc("Code")).List<SuggestionSituationDTO>().ToList());
        }

        public static List<SuggestionCategoryDTO> GetCategoryList()
        {
            return HRSession.Run(s => s.CreateCriteria<SuggestionCategoryDTO>().AddOrder(Order.Asc("Code")).List<SuggestionCategoryDTO>().ToList());
        }

        /// <summary>A new suggestion gets the next code, today's stamp and its category's first situation.</summary>
        public static void Add(SuggestionDTO model)
        {
            // Validation runs before a session is opened, so an invalid model writes nothing.
            HRValidation.Validate(model);
            HRSession.Write(s =>
            {
                var category = s.Get<SuggestionCategoryDTO>(model.CategoryCode);
                // A situation set by the caller is kept; otherwise the category's SituationCode is
                // taken, so a category with SituationCode 1 gives "1". With no such category the
                // situation stays empty.
                if (string.IsNullOrEmpty(model.SituationCode) && category != null)
                    model.SituationCode = category.SituationCode.ToString();
                // Code is the largest stored Code plus one, so the first suggestion gets 1.
                model.Code = NextKey<SuggestionDTO>(s, "Code");
                // Local time of the server, overwriting any stamp the caller set.
                model.InsertDate = DateTime.Now;
                s.Save(model);
            });
        }

        public static void Delete(int id)
        {
            HRSession.Write(s =>
            {
                var current = s.Get<SuggestionDTO>(id);
                // An unknown id is ignored rather than raised, so deleting twice does nothing the
                // second time.
                if (current != null) s.Delete(current);
            });
        }

        public static SuggestionDTO GetDto(int? id)
        {
            return id.HasValue ? HRSession.Run(s => Fill(s, s.Get<SuggestionDTO>(id.Value))) : null;
        }

        /// <summary>The employee's text and category change; who wrote it, when, and its situation stay.</summary>
        public static void Edit(SuggestionDTO dto)
        {
            HRValidation.Validate(dto);
            HRSession.Write(s =>
            {
                // The stored row is updated rather than the incoming dto, so only the four fields
                // copied below change.
                var current = s.Get<SuggestionDTO>(dto.Code);
                if (current == null)
                    throw new KeyNotFoundException("Suggestion " + dto.Code + " not found.");
                current.Name = dto.Name;
                current.Suggestion = dto.Suggestion;
                current.CategoryCode = dto.CategoryCode;
                current.PrizePunishmentCode = dto.PrizePunishmentCode;
                s.Update(current);
            });
        }

        internal static SuggestionDTO Fill(ISession s, SuggestionDTO dto)
        {
            if (dto == null) return null;
            dto.Category = s.Get<SuggestionCategoryDTO>(dto.CategoryCode);
            int situation;
            // SituationCode is text; a null or non-numeric code gives a null Situation instead of
            // an exception.
            dto.Situation = int.TryParse(dto.SituationCode, out situation) ? s.Get<SuggestionSituationDTO>(situation) : null;
            return dto;
        }

        internal static int NextKey<T>(ISession s, string key) where T : class
        {
            // Maximum of the named property over every row of T; an empty table yields null and so
            // a first key of 1, and a maximum of 7 yields 8.
            var max = s.CreateCriteria<T>().SetProjection(Projections.Max(key)).UniqueResult();
            return (max == null ? 0 : Convert.ToInt32(max)) + 1;
        }
    }
}
