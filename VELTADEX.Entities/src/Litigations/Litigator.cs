using System;

namespace VELTADEX.Entities.Litigations
{
    /// <summary>
    /// Descreve um Litigante, ou seja, um utilizador que instaura um litigio e que possui os seus dados correspondentes, não necessariamente um condómino proprietário.
    /// </summary>
    public class Litigator
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Internal setters, so Litigation can update contacts while Name and Id stay fixed.
        /// </summary>
        public string Address { get; internal set; }
        public string PhoneNumber { get; internal set; }
        public string Email { get; internal set; }

        public Litigator(int id, string name, string address, string phoneNumber, string email)
        {
            Id = id;
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Address = address ?? throw new ArgumentNullException(nameof(address));
            PhoneNumber = phoneNumber ?? throw new ArgumentNullException(nameof(phoneNumber));
            Email = email ?? throw new ArgumentNullException(nameof(email));
        }
        /// <summary>
        /// The display text is the name alone.
        /// </summary>
        public override string ToString() => Name;
    }
}
