/*
 * Holds string constants whose values repeat their member names. They cover field names for
 * people, education, identity, passport, contact, address, requests and debits, followed by a
 * short set of required-field and format messages. Every member from Required to Currency also
 * exists in LangLDisplay with the same value, and NameSurname matches LangController too. The
 * class has no state or methods, and the compiler copies each const value into the code that uses
 * it.
 */
using System;

namespace ObreVio.Resources
{
	/// <summary>
	/// Const members are implicitly static, so callers use the class name, as in
	/// LangModel.FieldIsRequired, and never need an instance.
	/// </summary>
	public class LangModel
	{
		/// <summary>
		/// Required and FieldIsRequired are separate constants with different values, so code
		/// comparing against one does not match the other.
		/// </summary>
		public const string Required = "Required";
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
		public const string PassportNo = "PassportNo";
		public const string Location = "Location";
		public const string ExpiryDate = "ExpiryDate";
		public const string PassportPoliceStationAppr = "PassportPoliceStationAppr";
		public const string PassportTranslation = "PassportTranslation";
		public const string PassportDescription = "PassportDescription";
		public const string WorkEmail = "WorkEmail";
		public const string PersonalEmail = "PersonalEmail";
		public const string Internal1 = "Internal1";
		public const string Internal2 = "Internal2";
		public const string WorkGSM = "WorkGSM";
		public const string PersonalGSM = "PersonalGSM";
		public const string HomePhone = "HomePhone";
		public const string OtherPhone = "OtherPhone";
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
		/// <summary>
		/// StringLengthErrorMessage holds the same value as the constant of that name in
		/// LangLDisplay.
		/// </summary>
		public const string StringLengthErrorMessage = "StringLengthErrorMessage";
		public const string PositionDescription = "PositionDescription";
		public const string Status = "Status";
		/// <summary>
		/// Waiting, Approved and Rejected are three status strings. Approved and Rejected equal the
		/// same-named constants in LangController and LangLDisplay.
		/// </summary>
		public const string Waiting = "Waiting";
		public const string Approved = "Approved";
		public const string Rejected = "Rejected";
		public const string Quantity = "Quantity";
		public const string WithdrawnDate = "WithdrawnDate";
		public const string MaterialName = "MaterialName";
		public const string DebitType = "DebitType";
		public const string Debt = "Debt";
		public const string Advance = "Advance";
		public const string Type = "Type";
		public const string RequestedAmount = "RequestedAmount";
		public const string RequestedDate = "RequestedDate";
		public const string RequestedInstallmentCount = "RequestedInstallmentCount";
		public const string Currency = "Currency";
		/// <summary>
		/// AfterEducationScore and the members after it are found only in this class, not in
		/// LangLDisplay.
		/// </summary>
		public const string AfterEducationScore = "AfterEducationScore";
		/// <summary>
		/// AbsenteeBeginDateIsRequired differs from LangLDisplay.AbsenteeBeginDate by its suffix,
		/// so the two never compare equal. The same holds for BackToWorkDateIsRequired against
		/// BackToWorkDate.
		/// </summary>
		public const string AbsenteeBeginDateIsRequired = "AbsenteeBeginDateIsRequired";
		/// <summary>
		/// AbsenteeTypeIsRequired uses Absentee, while LangController.AbsenceType and
		/// LangLDisplay.AbsenceTypeName use Absence, so matching must follow each exact spelling.
		/// </summary>
		public const string AbsenteeTypeIsRequired = "AbsenteeTypeIsRequired";
		public const string BackToWorkDateIsRequired = "BackToWorkDateIsRequired";
		/// <summary>
		/// EmailFormatNotValid is a format message, unlike the IsRequired entries around it.
		/// </summary>
		public const string EmailFormatNotValid = "EmailFormatNotValid";
		public const string PasswordIsRequired = "PasswordIsRequired";
		public const string PositionIsRequired = "PositionIsRequired";
		/// <summary>
		/// PersonalCountIsRequired and PositionIsRequired are independent values; neither shares
		/// text with a field-name constant in this class.
		/// </summary>
		public const string PersonalCountIsRequired = "PersonalCountIsRequired";
		public const string FieldIsRequired = "FieldIsRequired";
	}
}
