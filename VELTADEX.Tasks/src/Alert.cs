namespace VELTADEX.Tasks
{
    /// <summary>
    /// Encapsulates an alert 
    /// as <see cref="AlertId"/> identifying the alert
    /// and <see cref="Entity"/> as the object referred by such alert
    /// </summary>
    public class Alert<T>
    {
        /// <summary>
        /// Identifies the alert, separately from the entity it refers to.
        /// </summary>
        public int AlertId { get; set; }
        public T Entity { get; set; }
    }
}
