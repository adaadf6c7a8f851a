using System.Diagnostics.Metrics;

namespace VELTADEX.PortalCondomino.Infrastructure.Metrics;

/// <summary>
/// The meter of the web pages, which Startup's metrics export.
/// </summary>
public class WebUseMetrics
{
    public WebUseMetrics(IMeterFactory meterFactory)
    {
        Meter = meterFactory.Create("VELTADEX.PortalCondomino.WebMeter");
    }

    public Meter Meter { get; }
}

/// <summary>
/// The meter of the admin API.
/// </summary>
public class ApiUseMetrics
{
    public ApiUseMetrics(IMeterFactory meterFactory)
    {
        Meter = meterFactory.Create("VELTADEX.PortalCondomino.ApiMeter");
    }

    public Meter Meter { get; }
}

/// <summary>
/// The meter of the mobile API.
/// </summary>
public class MobileUseMetrics
{
    public MobileUseMetrics(IMeterFactory meterFactory)
    {
        Meter = meterFactory.Create("VELTADEX.PortalCondomino.MobileMeter");
    }

    public Meter Meter { get; }
}
