/*
 * Holds one employee row for custom search results, with name parts, photo bytes and position. It
 * composes a display name from the name parts.
 */
using System;
using ObreVio.Objects.Domain;
using ObreVio.Objects.Domain.Organization;

namespace ObreVio.Objects.UI
{
	[Serializable]
	public class EmployeeCustomSearchDTO : IHRDTO
	{
		public int EmployeeId { get; set; }
		public string Name { get; set; }
		public string SecondName { get; set; }
		public string FirstSurname { get; set; }
		public string Surname { get; set; }
		public string FullName
		{
			// The second name and first surname are added only when non-empty. Name "A",
			// SecondName "B", FirstSurname null and Surname "C" give "A B C".
			get { return string.Format("{0} {1}", string.IsNullOrEmpty(this.SecondName) ? this.Name : this.Name+" "+this.SecondName, string.IsNullOrEmpty(this.FirstSurname) ? this.Surname: this.FirstSurname+" "+this.Surname); }
		}
	    public virtual byte[] ProfilePhoto { get; set; }
		public virtual string PositionCode { get; set; }
		public PositionDTO Position { get; set; }
    }
}
