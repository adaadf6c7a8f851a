namespace VELTADEX.Contracts.Messaging
{
    /// <summary>
    /// Publica uma mensagem para quem a queira ouvir.
    /// </summary>
    public interface IMessageProducer
    {
        void Publish<T>(T message);
    }
}
