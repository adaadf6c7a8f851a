/*
 * Turns a message into an Email job row on the main database context and saves it at once.
 * SendMessageToGeral only passes a fixed address to SendMessage. Failures come back as a failed
 * Result instead of an exception.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging;
using VELTADEX.Contracts;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.Entities.Jobs;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

/// <summary>
/// Queues each message as an "Email" job of the main database, serialized as the desktop's
/// ScheduledMessage, as the desktop's NotificationService does; the tasks program sends it.
/// </summary>
public class NotificationService : INotificationService
{
    private const string GeralAddress = "geral@company.example";

    private readonly ILogger<NotificationService> _logger;
    private readonly IGCIContext _db;

    public NotificationService(ILogger<NotificationService> logger, IGCIContext db)
    {
        _logger = logger;
        _db = db;
    }

    public IResult SendMessageToGeral(string subject, string body, bool isHtml = false)
    {
        return SendMessage(GeralAddress, subject, body, isHtml);
    }

    /// <summary>
    /// The subject also becomes the job's Description, and priority is stored as given. Each job
    /// gets five retries.
    /// </summary>
    public IResult SendMessage(string to, string subject, string body, bool isHtml = false, int priority = 50)
    {
        try
        {
            // The anonymous object's property names become the JSON field names of the payload, so
            // renaming one changes what the reader sees. Type is always 0 and the attachment list
            // is always empty.
            _db.JobSchedules.Add(new JobSchedule
            {
                Type = "Email",
                Description = subject,
                Priority = priority,
                MaxRetries = 5,
                SerializedObject = JsonSerializer.Serialize(new { To = to, Subject = subject, Body = body, IsBodyHtml = isHtml, Type = 0, Attachments = Array.Empty<object>() }),
                CreatedOn = DateTime.Now,
                CreatedBy = "portal"
            });
            _db.SaveChanges();
            return new Result(true);
        }
        catch (Exception ex)
        {
            // Any error in building or saving the job is logged here, so callers must check the
            // returned Result.
            _logger.LogError(ex, "Erro ao colocar mensagem em fila: {Message}", ex.Message);
            return new Result(false, ex.Message);
        }
    }
}
