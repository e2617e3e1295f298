using System;
using ObreVio.Objects.Domain.SuggestionComplaint;

namespace Dorlevel.HR.Business.SuggestionComplaint
{
    public class SuggestionBiz
    {
    
        public object GetEmployeesSuggestionList(int employeeId) { throw new System.NotImplementedException(); }
        public object GetSuggestionSituationList() { throw new System.NotImplementedException(); }
        public object GetCategoryList() { throw new System.NotImplementedException(); }
        public void Add(SuggestionDTO model) { throw new System.NotImplementedException(); }
        public void Delete(int id) { throw new System.NotImplementedException(); }
        public object GetDto(int? id) { throw new System.NotImplementedException(); }
        public void Edit(SuggestionDTO dto) { throw new System.NotImplementedException(); }
    }
}
