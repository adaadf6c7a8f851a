using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Views.Maintenance
{
    public static class MaintenanceExtensionMethods
    {
        public static string GetRoleDescription(this ApplicationUserEntityModel model)
        {
            // Any "Manager" role gives "Gestor". A null or empty Roles gives "Técnico".
            var role = model.Roles?.Contains("Manager") == true ? "Gestor" : "Técnico";
            return role;
        }
    }
}
