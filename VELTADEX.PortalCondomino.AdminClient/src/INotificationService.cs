using VELTADEX.Contracts;

namespace VELTADEX.PortalCondomino.AdminClient;

/// <summary>
/// Queues e-mails in the main database for the tasks program to send.
/// </summary>
public interface INotificationService
{
    /// <summary>To the office's general address.</summary>
    IResult SendMessageToGeral(string subject, string body, bool isHtml = false);

    IResult SendMessage(string to, string subject, string body, bool isHtml = false, int priority = 50);
}
