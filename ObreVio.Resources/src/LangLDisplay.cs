/*
 * Holds string constants whose values repeat their member names. They cover yes/no answers,
 * education levels and school kinds, grading scales, and personal, identity, passport, contact and
 * address fields. They also cover clothing sizes, requests, debits and advances, language skills,
 * organisation units, targets, absences, bank details and evaluation periods. The class has no
 * state or methods, and the compiler copies each value to its point of use. The run from Required
 * to Currency repeats LangModel's members with the same values, and a few names also match
 * LangController.
 */
using System;

namespace ObreVio.Resources
{
	/// <summary>
	/// Const members are implicitly static in C#, so instances of this class carry nothing and no
	/// object is needed to use them.
	/// </summary>
	public class LangLDisplay
	{
		/// <summary>
		/// Yes and No are plain words; this class supplies no mapping from a bool to either value.
		/// </summary>
		public const string No = "No";
		public const string Yes = "Yes";
		/// <summary>
		/// Six education levels. Their declaration order carries no ranking, because constants,
		/// unlike enum members, have no ordinal value to sort or compare by.
		/// </summary>
		public const string VocationalSchool = "VocationalSchool";
		public const string Doctorate = "Doctorate";
		public const string Literate = "Literate";
		public const string University = "University";
		public const string MiddleSchool = "MiddleSchool";
		public const string PrimarySchool = "PrimarySchool";
		/// <summary>
		/// Four institution kinds held as independent strings, so adding a kind means adding a
		/// constant here whose value matches its name.
		/// </summary>
		public const string Public = "Public";
		public const string Private = "Private";
		public const string Foundation = "Foundation";
		public const string Abroad = "Abroad";
		/// <summary>
		/// Grading-scale names for hundred, ten, five and four point systems. The numbers appear
		/// only in the names and values, and nothing here converts a grade from one scale to
		/// another.
		/// </summary>
		public const string NoteSystemHundered = "NoteSystemHundered";
		public const string NoteSystemTen = "NoteSystemTen";
		public const string NoteSystemFive = "NoteSystemFive";
		public const string NoteSystemFour = "NoteSystemFour";
		public const string CertificateName = "CertificateName";
		/// <summary>
		/// OtherCity and OtherCityLabel further down are separate values, so one cannot be matched
		/// by the other.
		/// </summary>
		public const string OtherCity = "OtherCity";
		/// <summary>
		/// Language, LanguageId and ForeignLanguageName are three different strings, though all
		/// concern language fields.
		/// </summary>
		public const string Language = "Language"; 
		/// <summary>
		/// From UniversityName down to BeginYear the entries run in descending alphabetical order.
		/// The order has no effect at run time; it only helps when scanning for a name.
		/// </summary>
		public const string UniversityName = "UniversityName";
		public const string UniversityType = "UniversityType";
		public const string UniversityDegreeType = "UniversityDegreeType";
		/// <summary>
		/// First, master, doctorate and third university entries each have their own name, city and
		/// faculty constants rather than a shared one with a number.
		/// </summary>
		public const string ThirdUniversityFaculty = "ThirdUniversityFaculty";
		public const string ThirdUniversity = "ThirdUniversity";
		public const string Scholarship = "Scholarship";
		public const string PublishedThesisAndArticles = "PublishedThesisAndArticles";
		public const string PrimarySchoolName = "PrimarySchoolName";
		public const string PrepEducation = "PrepEducation";
		public const string OtherUniversity = "OtherUniversity";
		public const string OtherSection = "OtherSection";
		public const string OtherInstitute = "OtherInstitute";
		public const string OtherFaculty = "OtherFaculty";
		public const string OtherCountry = "OtherCountry";
		public const string OtherCityLabel = "OtherCityLabel";
		public const string NoteSystem = "NoteSystem";
		public const string MasterUniversityStudiedCity = "MasterUniversityStudiedCity";
		public const string MasterUniversityName = "MasterUniversityName";
		public const string Master = "Master";
		public const string LanguageId = "LanguageId";
		public const string IsGraduatedThesis = "IsGraduatedThesis";
		public const string IsGraduated = "IsGraduated";
		public const string InstituteName = "InstituteName";
		public const string Institute = "Institute";
		public const string HighSchoolType = "HighSchoolType";
		public const string HighSchoolSection = "HighSchoolSection";
		public const string HighSchool = "HighSchool";
		public const string GraduationYear = "GraduationYear";
		public const string GraduationGrade = "GraduationGrade";
		public const string GraduatedEducationLevel = "GraduatedEducationLevel";
		public const string FirstUniversityStudiedCity = "FirstUniversityStudiedCity";
		public const string FirstUniversityFaculty = "FirstUniversityFaculty";
		public const string FirstUniversity = "FirstUniversity";
		public const string FacultyName = "FacultyName";
		public const string EndYear = "EndYear";
		public const string EducationType = "EducationType";
		public const string DoctorateUniversityStudiedCity = "DoctorateUniversityStudiedCity";
		public const string DoctorateUniversityName = "DoctorateUniversityName";
		public const string CurrentEducationLevel = "CurrentEducationLevel";
		public const string BeginYear = "BeginYear";
		/// <summary>
		/// Body measurements and clothing sizes; the values are names only and carry no unit.
		/// </summary>
		public const string ShoeSize = "ShoeSize";
		public const string HatSize = "HatSize";
		public const string ShirtSize = "ShirtSize";
		public const string PantsSize = "PantsSize";
		public const string PersonWeight = "PersonWeight";
		public const string Height = "Height";
		/// <summary>
		/// From Required through Currency, the members and values repeat LangModel's entry for
		/// entry. A change made on one side leaves the other untouched, so both must be edited to
		/// keep them equal.
		/// </summary>
		public const string Required = "Required";
		/// <summary>
		/// NameSurname also equals LangController.NameSurname.
		/// </summary>
		public const string NameSurname = "NameSurname";
		public const string EducationName = "EducationName";
		public const string Description = "Description";
		public const string RequestReason = "RequestReason";
		public const string RequestDate = "RequestDate";
		public const string RequestStatus = "RequestStatus";
		public const string EmployeeName = "EmployeeName";
		public const string BeginDate = "BeginDate";
		public const string EndDate = "EndDate";
		public const string Category = "Category";
		public const string InternalExternal = "InternalExternal";
		public const string Duration = "Duration";
		public const string EducationPurpose = "EducationPurpose";
		public const string EducationLocation = "EducationLocation";
		public const string Nationality = "Nationality";
		public const string Country = "Country";
		/// <summary>
		/// Identity document fields; IdentityNo and IdentityRegistryNo are separate values, as are
		/// IdentityOrder and FamilyOrder.
		/// </summary>
		public const string IdentityNo = "IdentityNo";
		public const string FathersName = "FathersName";
		public const string MothersName = "MothersName";
		public const string DateOfBirth = "DateOfBirth";
		public const string PlaceOfBirth = "PlaceOfBirth";
		public const string CountryOfBirth = "CountryOfBirth";
		public const string Religion = "Religion";
		public const string BloodGroup = "BloodGroup";
		public const string City = "City";
		public const string Town = "Town";
		public const string Village = "Village";
		public const string Locality = "Locality";
		public const string VolumeNo = "VolumeNo";
		public const string FamilyOrder = "FamilyOrder";
		public const string IdentityOrder = "IdentityOrder";
		public const string GivenDate = "GivenDate";
		public const string SerialNo = "SerialNo";
		public const string IdentityRegistryNo = "IdentityRegistryNo";
		public const string GivenPlace = "GivenPlace";
		public const string IdentityGivenReason = "IdentityGivenReason";
		public const string FiscalAdministration = "FiscalAdministration";
		public const string TaxIdNumber = "TaxIdNumber";
		/// <summary>
		/// Passport fields; PassportNo and ExpiryDate sit with them, while Location is a general
		/// name that this block shares.
		/// </summary>
		public const string PassportNo = "PassportNo";
		public const string Location = "Location";
		public const string ExpiryDate = "ExpiryDate";
		public const string PassportPoliceStationAppr = "PassportPoliceStationAppr";
		public const string PassportTranslation = "PassportTranslation";
		public const string PassportDescription = "PassportDescription";
		/// <summary>
		/// Contact fields; Internal1 and Internal2 are two separate values with a digit suffix, not
		/// one value with an index.
		/// </summary>
		public const string WorkEmail = "WorkEmail";
		public const string PersonalEmail = "PersonalEmail";
		public const string Internal1 = "Internal1";
		public const string Internal2 = "Internal2";
		public const string WorkGSM = "WorkGSM";
		public const string PersonalGSM = "PersonalGSM";
		public const string HomePhone = "HomePhone";
		public const string OtherPhone = "OtherPhone";
		/// <summary>
		/// Address parts, followed by Code and Name pairs for city, country, town and locality. The
		/// code and the name of each place are always separate constants.
		/// </summary>
		public const string HomeAddress = "HomeAddress";
		public const string PostalCode = "PostalCode";
		public const string OtherAddress = "OtherAddress";
		public const string OtherCityCode = "OtherCityCode";
		public const string Boulevard = "Boulevard";
		public const string Street = "Street";
		public const string Avenue = "Avenue";
		public const string OuterDoorNo = "OuterDoorNo";
		public const string IndoorNo = "IndoorNo";
		public const string CityCode = "CityCode";
		public const string PhonePrefix = "PhonePrefix";
		public const string CityName = "CityName";
		public const string CountryCode = "CountryCode";
		public const string CountryName = "CountryName";
		public const string TownCode = "TownCode";
		public const string TownName = "TownName";
		public const string LocalityCode = "LocalityCode";
		public const string LocalityName = "LocalityName";
		public const string StringLengthErrorMessage = "StringLengthErrorMessage";
		public const string PositionDescription = "PositionDescription";
		public const string Status = "Status";
		/// <summary>
		/// Status words. Approved and Rejected equal the same-named constants in LangController,
		/// while Waiting has no counterpart there.
		/// </summary>
		public const string Waiting = "Waiting";
		public const string Approved = "Approved";
		public const string Rejected = "Rejected";
		public const string Quantity = "Quantity";
		public const string WithdrawnDate = "WithdrawnDate";
		public const string MaterialName = "MaterialName";
		/// <summary>
		/// Debit and advance fields. RequestedDate and RequestDate are different values, so one
		/// does not stand in for the other.
		/// </summary>
		public const string DebitType = "DebitType";
		public const string Debt = "Debt";
		public const string Advance = "Advance";
		public const string Type = "Type";
		public const string RequestedAmount = "RequestedAmount";
		public const string RequestedDate = "RequestedDate";
		public const string RequestedInstallmentCount = "RequestedInstallmentCount";
		public const string Currency = "Currency";
		/// <summary>
		/// From here on, the entries exist in this class but not in LangModel.
		/// </summary>
		public const string WantToUseDate = "WantToUseDate";
		public const string InterimPeriodName = "InterimPeriodName";
		public const string InterimPeriodEndDate = "InterimPeriodEndDate";
		public const string Code = "Code";
		public const string Name = "Name";
		/// <summary>
		/// Reading, Writing and Speaking are separate skill names, and ForeignLanguageLevel further
		/// down is another distinct value.
		/// </summary>
		public const string ForeignLanguageName = "ForeignLanguageName";
		public const string Reading = "Reading";
		public const string Writing = "Writing";
		public const string Speaking = "Speaking";
		public const string EducationLevel = "EducationLevel";
		public const string UniversitySection = "UniversitySection";
		public const string MilitaryService = "MilitaryService";
		public const string Smoking = "Smoking";
		/// <summary>
		/// DrivingLicense differs from DriversLicenseType further down, so the two names are not
		/// interchangeable.
		/// </summary>
		public const string DrivingLicense = "DrivingLicense";
		public const string CivilStatus = "CivilStatus";
		public const string Gender = "Gender";
		/// <summary>
		/// Min and Max are bare names with no numeric value attached.
		/// </summary>
		public const string Min = "Min";
		public const string Max = "Max";
		/// <summary>
		/// Organisation units from MainRegion down to Unit; the order is not enforced as a
		/// hierarchy by this class.
		/// </summary>
		public const string MainRegion = "MainRegion";
		public const string SubRegion = "SubRegion";
		public const string Section = "Section";
		public const string Department = "Department";
		public const string Unit = "Unit";
		public const string RecruitmentReason = "RecruitmentReason";
		public const string RequestedDateOfWork = "RequestedDateOfWork";
		public const string GradeNumberValue = "GradeNumberValue";
		/// <summary>
		/// Level equals LangController.Level.
		/// </summary>
		public const string Level = "Level";
		public const string Position = "Position";
		public const string SequenceNo = "SequenceNo";
		public const string Explanation = "Explanation";
		/// <summary>
		/// SqlText is only a name string; the class holds no query text.
		/// </summary>
		public const string SqlText = "SqlText";
		public const string Weight = "Weight";
		public const string Condition = "Condition";
		public const string TargetRealizationValue = "TargetRealizationValue";
		public const string IntegrationCode = "IntegrationCode";
		public const string NotJoinReason = "NotJoinReason";
		public const string LearnedPlace = "LearnedPlace";
		public const string ForeignLanguageLevel = "ForeignLanguageLevel";
		/// <summary>
		/// Absence fields. AbsenteeDuration is a different value from the general Duration above,
		/// and AbsenteeBeginDate differs from BeginDate.
		/// </summary>
		public const string ProcessTypeName = "ProcessTypeName";
		public const string BackToWorkDate = "BackToWorkDate";
		public const string AbsenceTypeName = "AbsenceTypeName";
		public const string AbsenteeDuration = "AbsenteeDuration";
		public const string AbsenteeReason = "AbsenteeReason";
		public const string AbsenteeBeginDate = "AbsenteeBeginDate";
		/// <summary>
		/// Bank account fields, each its own value.
		/// </summary>
		public const string Bank = "Bank";
		public const string Agency = "Agency";
		public const string AccountNo = "AccountNo";
		public const string Iban = "Iban";
		public const string DocumentNumber = "DocumentNumber";
		public const string DriversLicenseType = "DriversLicenseType";
		public const string GivenCity = "GivenCity";
		public const string GivenTown = "GivenTown";
		/// <summary>
		/// InterimPeriod and MainPeriod are distinct from InterimPeriodName and
		/// InterimPeriodEndDate declared earlier.
		/// </summary>
		public const string InterimPeriod = "InterimPeriod";
		public const string MainPeriod = "MainPeriod";
		public const string GeneralEvalutionNote = "GeneralEvalutionNote";
	}
}
