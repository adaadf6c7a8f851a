namespace VELTADEX.Contracts
{
    /// <summary>
    /// Dá acesso aos serviços registados, sem entregar o contentor a quem os usa.
    /// </summary>
    public interface IServicesProvider
    {
        T Resolve<T>() where T : class;
    }
}
