/*
 * Groups the view data of eleven areas in one object and constructs each area up front, so none
 * starts null. Areas with tabs create their TabModel objects in their own constructors. None of
 * them builds TabsByIndex, so InitTabsByIndex still has to be called on each before any tab
 * lookup.
 */
namespace ObreVio.Objects.UI.ViewData
{
    public class B2EViewData
    {
        public B2EViewData()
        {
            Leave = new B2ELeaveViewData();
            Education = new B2EEducationViewData();
            Debit = new B2EDebitViewData();
            Performance = new B2EPerformanceViewData();
            Scheduler = new B2ESchedulerViewData();
            Organisation = new B2EOrganisationViewData();
            Finance = new B2EFinanceViewData();
            SuggestionComplaint = new B2ESuggestionComplaintViewData();
            Survey = new B2ESurveyViewData();
            Advertisement = new B2EAdvertisementViewData();
            PersonalInformation = new B2EPersonalInformationViewData();
        }

        public B2ELeaveViewData Leave { get; set; }
        public B2EEducationViewData Education { get; set; }
        public B2EDebitViewData Debit { get; set; }
        public B2EPerformanceViewData Performance { get; set; }
        public B2ESchedulerViewData Scheduler { get; set; }
        public B2EOrganisationViewData Organisation { get; set; }
        public B2EFinanceViewData Finance { get; set; }
        public B2ESuggestionComplaintViewData SuggestionComplaint { get; set; }
        public B2ESurveyViewData Survey { get; set; }
        public B2EAdvertisementViewData Advertisement { get; set; }
        public B2EPersonalInformationViewData PersonalInformation { get; set; }
    }

    /// <summary>
    /// An empty base that gives the area classes one shared type; it adds no members.
    /// </summary>
    public abstract class B2EViewDataBase
    {
    }
}
