// Stand-ins for the platform services that the game only binds or injects (social network, dialogs,
// analytics, crash reports, rate-us, interstitial ads, store): empty, as nothing of theirs is called.
namespace TabTale
{
    public class ISocialNetworkService { }

    public class SocialServiceEvents { }

    public class SocialSync { }

    public class IGeneralDialogService { }

    public class DeltaDNAEventsService { }

    public interface ICrashTools { }

    public class PSdkCrashTools : ICrashTools { }

    public interface IRateUsService { }

    public class RateUsService : IRateUsService { }

    public class InterstitialChecker { }

    public class Store { }
}

namespace TabTale.Analytics
{
    public interface IAnalyticsService { }

    public class AnalyticsService : IAnalyticsService { }
}
