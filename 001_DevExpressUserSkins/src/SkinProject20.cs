/*
 * Supplies a fixed pair of skin name strings through one read-only property.
 */
namespace DevExpress.UserSkins
{
    public class SkinProject20
    {
        public SkinProject20() { }
        public string[] SkinInfo1
        {
            get
            {
                // Each get builds a new array, so caller changes never reach later reads.
                var results = new string[2];
                results[0] = "MySkin_Office 20131";
                results[1] = "myskin_office 20131.";
                return results;
            }
        }

    }
}
