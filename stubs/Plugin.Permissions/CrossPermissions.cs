// Stand-in for Plugin.Permissions (CrossPermissions), which no registry here serves.
// There is no device to ask: every permission requested is granted.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        private static IPermissions _current;

        /// <summary>The permission service, a PermissionsImplementation.</summary>
        public static IPermissions Current => _current ?? (_current = new PermissionsImplementation());
    }

    public class PermissionsImplementation : IPermissions
    {
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in permissions)
                results[permission] = PermissionStatus.Granted;
            return Task.FromResult(results);
        }
    }
}
