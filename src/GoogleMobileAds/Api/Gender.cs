namespace GoogleMobileAds.Api
{
    // Represents the gender passed in an ad request.
    //
    // This ad network feature is deprecated, set the value to `UNKNOWN` when
    // building your request.
    public enum Gender
    {
        // Unknown gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female,
    }
}
