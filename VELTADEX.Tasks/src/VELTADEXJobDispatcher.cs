using Serilog;
using VELTADEX.Contracts.Messaging;

namespace VELTADEX.Tasks
{
    /// <summary>
    /// Despacha as mensagens que os trabalhos publicam (por exemplo o fim de uma importação)
    /// para o registo do programa, o único ouvinte que as tarefas têm.
    /// </summary>
    public class VELTADEXJobDispatcher : IMessageProducer
    {
        private static readonly ILogger log = Log.ForContext<VELTADEXJobDispatcher>();

        public void Publish<T>(T message) => log.Information("Mensagem publicada: {@Message}", message);
    }
}
