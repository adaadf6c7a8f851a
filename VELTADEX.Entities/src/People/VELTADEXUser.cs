/*
 * Maps a user account with a name, a login name, a password and an admin flag. All four are
 * required. ToString shows UserName rather than Name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities.People
{
    [Table("myUser")]
    public class VELTADEXUser : INotifyPropertyChanged
    {
        /// <summary>
        /// Identity key, assigned by the database on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [Column("nome")]
        public string Name { get; set; }

        [Required]
        [Column("utilizador")]
        public string UserName { get; set; }

        [Required]
        [Column("password")]
        public string Password { get; set; }

        [Required]
        [Column("isAdmin")]
        public bool IsAdmin { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public override string ToString()
        {
            return UserName;
        }
    }
}
