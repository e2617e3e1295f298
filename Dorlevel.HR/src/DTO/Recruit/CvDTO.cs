/*
 * The main record of a CV. It holds a summary and source, the candidate's name, state flags,
 * personal and military details, and disability, conviction and terror-victim data. It also holds
 * education levels, work and salary expectations, and up to three country and city choices. Every
 * property is a string, so flags, dates and amounts stay in whatever text form the caller sets;
 * this type neither parses nor checks them.
 */
using ObreVio.Objects.Domain;

namespace Dorlevel.HR.DTO.Recruit
{
    public class CvDTO : IHRDTO
    {
        public string CvShortDesc { get; set; }
        public string CvSourceCode { get; set; }
        public string Objective { get; set; }
        public string EmployerSearchKey { get; set; }
        public string CvName { get; set; }
        public string CvSurname { get; set; }
        /// <summary>
        /// Active, ClasicCv and DeletedCv are separate string flags; setting one does not change
        /// the others.
        /// </summary>
        public string Active { get; set; }
        public string ClasicCv { get; set; }
        public string DeletedCv { get; set; }
        public string Gender { get; set; }
        public string CivilState { get; set; }
        public string MilitaryState { get; set; }
        public string MilitaryStateDate { get; set; }
        public string MilitaryStateDesc { get; set; }
        public string Smoke { get; set; }
        public string Society { get; set; }
        public string Hobby { get; set; }
        /// <summary>
        /// The disability group runs to DisabilityExpireDate, and its dates are plain strings like
        /// every other field here.
        /// </summary>
        public string IsDisability { get; set; }
        public string DisabilityCode { get; set; }
        public string DisabilityDegree { get; set; }
        public string DisabilityRatio { get; set; }
        public string DisabilityDefinition { get; set; }
        public string TermDisability { get; set; }
        public string DisabilityStartDate { get; set; }
        public string DisabilityExpireDate { get; set; }
        public string ConvictedPreviously { get; set; }
        public string Convicted { get; set; }
        public string ConvictedCategoryCode { get; set; }
        public string TerrorVictim { get; set; }
        public string TerrorVictimDesc { get; set; }
        public string CurrentEducationLevel { get; set; }
        public string GraduatedEducationLevel { get; set; }
        public string ComputerKnowledge { get; set; }
        public string BenefitExpectation { get; set; }
        public string NumberOfChildren { get; set; }
        public string AbleToTravel { get; set; }
        public string TotalWorkExperience { get; set; }
        public string WorkingType { get; set; }
        /// <summary>
        /// Salary amounts and SalaryCurrency are separate strings, so an amount carries no currency
        /// of its own.
        /// </summary>
        public string SalaryExpectation { get; set; }
        public string Company { get; set; }
        public string RegistrationNumber { get; set; }
        public string LastSalary { get; set; }
        public string SalaryCurrency { get; set; }
        /// <summary>
        /// Country1Code to Country3Code pair with City1Code to City3Code by their number.
        /// </summary>
        public string Country1Code { get; set; }
        public string Country2Code { get; set; }
        public string Country3Code { get; set; }
        public string City1Code { get; set; }
        public string City2Code { get; set; }
        public string City3Code { get; set; }
    }
}
