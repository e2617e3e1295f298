/*
 * Holds one setting as a plain Name and Value string pair.
 */
namespace ObreVio.Objects.Domain
{
	public class SettingsDTO : IHRDTO
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}
}
