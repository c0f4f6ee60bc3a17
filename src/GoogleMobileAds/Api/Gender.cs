namespace GoogleMobileAds.Api
{
    // Represents the user's gender, conforming to the values supported by
    // Google's publisher console.
    public enum Gender
    {
        // Unspecified gender.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
