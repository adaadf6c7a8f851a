using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.UTL.Models
{
    /// <summary>
    /// Uma definição guardada na base de dados (config.settings).
    /// </summary>
    [Table("settings", Schema = "config")]
    public class AppSetting
    {
        [Key]
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
