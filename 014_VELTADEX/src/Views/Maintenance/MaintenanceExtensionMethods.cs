using VELTADEX.Maintenance.Entities.EntityModels;

namespace VELTADEX.Views.Maintenance
{
    public static class MaintenanceExtensionMethods
    {
        public static string GetRoleDescription(this ApplicationUserEntityModel model)
        {
            // Only the first role is checked. A null Roles gives "Técnico", and an empty Roles
            // fails on the index.
            var role = model.Roles?[0] == "Manager" ? "Gestor" : "Técnico";
            return role;
        }
    }
}
