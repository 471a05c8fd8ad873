/*
 * Holds one vehicle search result and maps its Status text to an icon file name.
 */
using System;

namespace Syvelia.Mobile.Core.Models
{
    public class VehicleSearchItemsModel
    {
        public int Id { get; set; }
        public string VRN { get; set; }
        public string FleetNumber { get; set; }
        public string TrailerFleetVRN { get; set; }
        public string Description { get; set; }
        public string Status { get; set; }
        public string StatusIcon
        {
            get
            {
                // Status must not be null. The match ignores case, so "active" or "Active" gives
                // active.png. "INACTIVE" and any other value give deleted.png.
                if (Status.ToUpper() == "ACTIVE")
                {
                    return "active.png";
                }
                else if (Status.ToUpper() == "INACTIVE")
                {
                    return "deleted.png";
                }

                return "deleted.png";
            }
        }
    }
}
