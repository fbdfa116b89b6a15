/*
 * Declares the two handset kinds, display and remote, as an enum.
 */
namespace LANTATOR
{
    public class Lantek
    {
		public enum HandsetType {Display, Remote};
    }
}
