using System.Collections.Generic;
using System;
using ObreVio.Objects.Domain.SuggestionComplaint;

namespace Dorlevel.HR.Business.SuggestionComplaint
{
    public static class SuggestionBiz
    {
    
        public static List<SuggestionDTO> GetEmployeesSuggestionList(int employeeId) { throw new System.NotImplementedException(); }
        public static List<SuggestionSituationDTO> GetSuggestionSituationList() { throw new System.NotImplementedException(); }
        public static List<SuggestionCategoryDTO> GetCategoryList() { throw new System.NotImplementedException(); }
        public static void Add(SuggestionDTO model) { throw new System.NotImplementedException(); }
        public static void Delete(int id) { throw new System.NotImplementedException(); }
        public static SuggestionDTO GetDto(int? id) { throw new System.NotImplementedException(); }
        public static void Edit(SuggestionDTO dto) { throw new System.NotImplementedException(); }
    }
}
