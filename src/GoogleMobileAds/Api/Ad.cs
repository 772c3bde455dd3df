/*
 * Enum values for a banner's screen position and a three-valued gender.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition : int
    {
        Top,
        Bottom
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
